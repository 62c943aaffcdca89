/*
 * Registers a Rhino command named FilletCornerCutting; each run calls ProjectPlugin.Initialize
 * first, then passes the document and run mode to ProjectPlugin.RunCode and returns its result.
 */
using System;
using Rhino;
using Rhino.DocObjects;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Display;


namespace RhinoCodePlatform
{
    namespace Rhino3D
    {
        namespace Projects
        {
            namespace Plugin {
                /// <summary>
                /// The constructor stores the new object in the static Instance property, so
                /// Instance holds the most recently constructed command. Its fixed CommandId is
                /// passed to RunCode on every run.
                /// </summary>
                [CommandStyle(Style.ScriptRunner)]
                public class ProjectCommand_4c783236 : Command { public System.Guid CommandId { get; } = new System.Guid("4c783236-11ff-438a-bc58-405630522dd9"); public ProjectCommand_4c783236() { Instance = this; } public static ProjectCommand_4c783236 Instance { get; private set; } public override string EnglishName => "FilletCornerCutting"; protected override string CommandContextHelpUrl => @""; protected override Result RunCommand(RhinoDoc doc, RunMode mode) { ProjectPlugin.Initialize(); return ProjectPlugin.RunCode(this, CommandId, doc, mode); } }
            }
        }
    }
}
