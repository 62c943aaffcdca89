using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Rhino;
using Rhino.Geometry;
using Rhino.PlugIns;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the host's part for the tests, once: loads selvaNixGadget.rhp from the build folder and
/// raises the first Idle, which loads the companion.
/// </summary>
static class Host
{
    public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
    public static readonly string LoadOutput;

    static Host()
    {
        RhinoDoc.ActiveDoc = new RhinoDoc();
        LoadOutput = Capture(() =>
        {
            PlugIn.LoadPlugIn(Path.Combine(Bin, "selvaNixGadget.rhp"), out Guid _);
            RhinoApp.RaiseIdle();
        });
    }

    /// <summary>Runs the action with the lines of input as the answers to its prompts, and gives what it wrote.</summary>
    public static string Capture(Action action, params string[] input)
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        Console.SetIn(new StringReader(string.Concat(input.Select(line => line + "\n"))));
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>A new active document holding one point cloud a box, each from its min to its max.</summary>
    public static RhinoDoc NewDoc(params (double[] min, double[] max)[] boxes)
    {
        var doc = RhinoDoc.ActiveDoc = new RhinoDoc();
        foreach (var (min, max) in boxes)
            doc.Objects.Add(new PointCloud(new[] { new Point3d(min[0], min[1], min[2]), new Point3d(max[0], max[1], max[2]) }), null);
        return doc;
    }

    /// <summary>Runs the start program in the build folder with these arguments and standard input, and gives its output.</summary>
    public static string RunStart(string input, params string[] args)
    {
        var start = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(Bin, "RhinoHost.exe") }.Concat(args).Select(a => $"\"{a}\"")))
        {
            UseShellExecute = false,
            WorkingDirectory = Bin,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process process = Process.Start(start))
        {
            process.StandardInput.Write(input);
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
