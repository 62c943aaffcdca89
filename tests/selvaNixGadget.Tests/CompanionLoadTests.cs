/*
 * Checks that the main plug-in loads its companion from its own folder on the first Idle, both
 * inside the test host and in the start program run as a child process. It also checks that
 * nothing is loaded when the companion is already present, and that an error is written when it
 * cannot be found.
 */
using System;
using System.IO;
using Rhino;
using Rhino.PlugIns;
using Xunit;

public class CompanionLoadTests
{
    [Fact]
    public void FirstIdleLoadsPlusFromBesideTheHandlerRunsOnce()
    {
        Assert.Contains("The selvaNixGadgetPlus.rhp plugin is loaded", Host.LoadOutput);
        PlugIn.PlugInExists(new Guid("640f2789-2e10-42b2-8247-95387ae69fe1"), out bool loaded, out bool _);
        Assert.True(loaded);
        // A second Idle writes nothing, so the loading handler does not run again.
        Assert.Equal("", Host.Capture(RhinoApp.RaiseIdle));
    }

    [Fact]
    public void StartLoadsPlusBesideAndRunsItsCommand()
    {
        string output = Host.RunStart("Randomize\n", "selvaNixGadget.rhp");
        Assert.Contains("The selvaNixGadgetPlus.rhp plugin is loaded", output);
        Assert.Contains("The Randomize command's script is not bundled in this build\nRandomize: Failure", output);
    }

    [Fact]
    public void NothingHappensWhenPlusIsLoadedAlready()
    {
        // With the companion named first, the main plug-in finds it loaded and says nothing about
        // it.
        string output = Host.RunStart("", "selvaNixGadgetPlus.rhp", "selvaNixGadget.rhp");
        Assert.Contains("selvaNixGadget.rhp: Success", output);
        Assert.DoesNotContain("selvaNixGadgetPlus.rhp plugin", output);
    }

    [Fact]
    public void MissingPlusIsReported()
    {
        // A fresh temporary folder holding only the main plug-in leaves no companion beside it.
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        File.Copy(Path.Combine(Host.Bin, "selvaNixGadget.rhp"), Path.Combine(folder, "selvaNixGadget.rhp"));
        string output = Host.RunStart("", Path.Combine(folder, "selvaNixGadget.rhp"));
        Assert.Contains("Unable to load the selvaNixGadgetPlus.rhp plugin", output);
    }
}
