// The start: stands in for Rhino, doing its part and no more. It loads the plug-ins (.rhp) and
// Grasshopper files (.gha) named on its command line, and a model file of objects, one a line, each
// as points "x,y,z" parted by spaces; raises Idle once; then runs each command typed on standard
// input, its prompts reading the following lines, and prints the result and the objects after each.
using System;
using System.IO;
using System.Linq;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;
using Rhino.PlugIns;

static class Program
{
    static void Main(string[] args)
    {
        // Rhino's command line is Unicode, whatever the locale says.
        Console.InputEncoding = Console.OutputEncoding = new System.Text.UTF8Encoding(false);
        var doc = RhinoDoc.ActiveDoc = new RhinoDoc();
        foreach (string arg in args)
        {
            if (arg.EndsWith(".rhp"))
                Console.WriteLine($"{Path.GetFileName(arg)}: {PlugIn.LoadPlugIn(arg, out Guid _)}");
            else if (arg.EndsWith(".gha"))
                foreach (GH_Component c in GH_ComponentServer.LoadGHA(arg))
                {
                    c.ComputeData();
                    Console.WriteLine($"{c.Name} ({c.NickName}) {c.Category}/{c.SubCategory} {c.Exposure} {c.ComponentGuid} " +
                        $"icon {c.Icon_24x24.Width}x{c.Icon_24x24.Height}: {c.Description}; solved, clipping box {c.ClippingBox}");
                }
            else
                foreach (string line in File.ReadLines(arg).Where(l => l.Trim().Length > 0))
                    doc.Objects.Add(new PointCloud(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(ParsePoint)), null);
        }
        RhinoApp.RaiseIdle();
        PrintObjects(doc);
        string command;
        while ((command = Console.ReadLine()) != null)
        {
            if (command.Trim().Length == 0) continue;
            Console.WriteLine($"{command.Trim()}: {RhinoApp.ExecuteCommand(doc, command.Trim())}");
            PrintObjects(doc);
        }
    }

    static Point3d ParsePoint(string text)
    {
        double[] xyz = text.Split(',').Select(double.Parse).ToArray();
        return new Point3d(xyz[0], xyz[1], xyz[2]);
    }

    static void PrintObjects(RhinoDoc doc)
    {
        int number = 0;
        foreach (var obj in doc.Objects)
        {
            var color = obj.Attributes.ObjectColor;
            Console.WriteLine($"  object {++number}: colour {color.R},{color.G},{color.B} ({obj.Attributes.ColorSource}), box {obj.Geometry.GetBoundingBox(Plane.WorldXY)}");
        }
    }
}
