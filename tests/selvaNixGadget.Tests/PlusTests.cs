/*
 * Inspects the companion plug-in as loaded in the test host. Every one of its commands is run by
 * name and must fail with the missing-script message, and its Grasshopper components are loaded,
 * checked for name, category, exposure and icon size, and solved.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Commands;
using Xunit;

public class PlusTests
{
    [Fact]
    public void EveryPlusCommandRunsByNameAndReportsItsMissingScript()
    {
        // One command's name is taken already, and loading reports the clash.
        Assert.Contains("Command FilletCornerCutting exists already", Host.LoadOutput);
        // The companion's assembly is the only loaded one holding this type.
        Assembly plus = AppDomain.CurrentDomain.GetAssemblies().Single(a => a.GetType("RhinoCodePlatform.Rhino3D.Projects.Plugin.ProjectPlugin") != null);
        // Each Command subclass is created just to read its English name, and duplicates are
        // dropped before counting.
        string[] names = plus.GetTypes().Where(t => t.IsSubclassOf(typeof(Command)))
            .Select(t => ((Command)Activator.CreateInstance(t)).EnglishName).Distinct().ToArray();
        Assert.Equal(34, names.Length);
        foreach (string name in names)
        {
            Result result = Result.Nothing;
            string output = Host.Capture(() => result = RhinoApp.ExecuteCommand(RhinoDoc.ActiveDoc, name));
            Assert.Equal(Result.Failure, result);
            Assert.Equal($"The {name} command's script is not bundled in this build", output.Trim());
        }
    }

    [Fact]
    public void GhaComponentsLoadAndSolveToNothingWithoutScripts()
    {
        var components = GH_ComponentServer.LoadGHA(Path.Combine(Host.Bin, "selvaNixGadgetPlus.gha")).OrderBy(c => c.Name).ToList();
        Assert.Equal(new[] { "ChangeDegree Pts|ChDegPtsCrv|Curve", "Extrude|Extrude mesh|Meshes", "SymmetricCrv|SymmetricCrv|Curve" },
            components.Select(c => $"{c.Name}|{c.NickName}|{c.SubCategory}"));
        foreach (GH_Component c in components)
        {
            Assert.Equal("selvaNixGadgetPlus", c.Category);
            // Each component's type name ends with the first eight hex digits of its id.
            Assert.EndsWith(c.ComponentGuid.ToString().Substring(0, 8), c.GetType().Name);
            Assert.Equal(GH_Exposure.primary, c.Exposure);
            Assert.Equal(new System.Drawing.Size(24, 24), c.Icon_24x24.Size);
            c.ComputeData();
            // Drawing with null arguments and solving with no script must not throw, and leave no
            // valid clipping box.
            c.DrawViewportWires(null);
            c.DrawViewportMeshes(null);
            Assert.False(c.ClippingBox.IsValid);
            c.RemovedFromDocument(new GH_Document());
        }
    }
}
