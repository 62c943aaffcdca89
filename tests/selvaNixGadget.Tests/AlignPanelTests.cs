/*
 * Drives the alignment panel the way a user would: each test builds a document of selected boxes,
 * opens the panel by its id, changes its options and fires a button through its click callback. It
 * then reads back the objects' bounding boxes and the document's undo record names. The expected
 * numbers come from the box coordinates given, measured along the active CPlane or the world axes.
 */
using System;
using System.Linq;
using Eto;
using Eto.Forms;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.UI;
using Xunit;

public class AlignPanelTests
{
    static readonly Guid PanelId = new Guid("37aafe87-4536-429d-b4d2-42ffb9a23959");

    /// <summary>A new document whose objects, one a box, are all selected.</summary>
    static RhinoDoc Selected(params (double[] min, double[] max)[] boxes)
    {
        RhinoDoc doc = Host.NewDoc(boxes);
        foreach (RhinoObject obj in doc.Objects)
            obj.Select(true);
        return doc;
    }

    static (double[], double[]) B(double x0, double y0, double z0, double x1, double y1, double z1) =>
        (new[] { x0, y0, z0 }, new[] { x1, y1, z1 });

    static Panel Open(RhinoDoc doc)
    {
        // The panel comes from the plug-in loaded by Host's static constructor, which the call to
        // NewDoc in Selected has already run.
        Assert.True(Panels.OpenPanel(PanelId));
        return (Panel)Panels.GetPanel(PanelId, doc);
    }

    /// <summary>Clicks the button, counted along the rows X, Y, Z: left, centre, right, distribute.</summary>
    static void Click(Panel panel, int button)
    {
        // The index counts only Button children, in order: four to a row, so 0 to 3 are X, 4 to 7
        // are Y and 8 to 11 are Z; button 5, for example, is Y centre. Calling OnClick through the
        // callback runs the panel's handler with no window shown.
        Button b = panel.Children.OfType<Button>().ElementAt(button);
        ((Button.ICallback)((ICallbackSource)b).Callback).OnClick(b, EventArgs.Empty);
    }

    static BoundingBox Box(params RhinoObject[] objs)
    {
        // Starting empty makes the result the union of the given objects' boxes alone.
        BoundingBox box = BoundingBox.Empty;
        foreach (RhinoObject obj in objs)
            box.Union(obj.Geometry.GetBoundingBox(Plane.WorldXY));
        return box;
    }

    /// <summary>
    /// Any axis other than 0 or 1 reads Z.
    /// </summary>
    static double At(Point3d p, int axis) => axis == 0 ? p.X : axis == 1 ? p.Y : p.Z;

    [Fact]
    public void LabelAndButtonsFollowTheSelection()
    {
        RhinoDoc doc = Selected(B(0, 0, 0, 1, 1, 1), B(2, 0, 0, 3, 1, 1), B(4, 0, 0, 5, 1, 1));
        Panel panel = Open(doc);
        void Expect(string text, bool enabled)
        {
            Assert.Equal(text, panel.Children.OfType<Label>().First().Text.TrimEnd());
            Assert.All(panel.Children.OfType<Button>(), b => Assert.Equal(enabled, b.Enabled));
        }
        // With two or more objects selected, the label counts them and every button is enabled.
        Expect("3 objects selected", true);
        Assert.All(panel.Children.OfType<ImageView>(), view => Assert.NotNull(view.Image));
        Assert.All(panel.Children.OfType<Button>(), b => Assert.NotNull(b.Image));
        doc.Objects.First().Select(false);
        Expect("2 objects selected", true);
        doc.Objects.UnselectAll();
        // Zero and one selected both take the singular wording, and the buttons stay disabled.
        Expect("0 object selected", false);
        doc.Objects.First().Select(true);
        Expect("1 object selected", false);
    }

    [Theory]
    [InlineData(0, 0, 0, "Align Left along X-axis")]
    [InlineData(5, 1, 1, "Align Center along Y-axis")]
    [InlineData(10, 2, 2, "Align Right along Z-axis")]
    public void AlignMovesEachGroupAsOneInOneUndoRecord(int button, int axis, int edge, string undoName)
    {
        RhinoDoc doc = Selected(B(0, 0, 0, 2, 2, 2), B(5, 1, 3, 6, 4, 5), B(8, 6, 1, 9, 7, 2), B(3, 9, 7, 4, 10, 8));
        RhinoObject[] o = doc.Objects.ToArray();
        // Grouping the second and third objects makes them one unit that must move together.
        doc.Groups.Add(new[] { o[1].Id, o[2].Id });
        BoundingBox[] before = o.Select(obj => Box(obj)).ToArray();
        // Edge 0 is the box's minimum along the axis, 1 its middle and 2 its maximum.
        double Edge(BoundingBox box) => new[] { At(box.Min, axis), (At(box.Min, axis) + At(box.Max, axis)) / 2, At(box.Max, axis) }[edge];
        // For button 0 the target is the smallest X of all four boxes, 0, so the group, spanning X
        // 5 to 9, shifts by -5 as a whole. For button 10 it is the largest Z, 8, so the group,
        // topping out at Z 5, rises by 3.
        double target = Edge(Box(o));

        Click(Open(doc), button);

        foreach (RhinoObject[] unit in new[] { new[] { o[0] }, new[] { o[1], o[2] }, new[] { o[3] } })
            Assert.Equal(target, Edge(Box(unit)), 9);
        // Both group members get the same displacement.
        Assert.Equal(Box(o[1]).Min - before[1].Min, Box(o[2]).Min - before[2].Min);
        // Only the chosen axis may change; every other coordinate keeps its value.
        for (int i = 0; i < o.Length; i++)
            for (int a = 0; a < 3; a++)
                if (a != axis)
                    Assert.Equal(At(before[i].Min, a), At(Box(o[i]).Min, a), 9);
        // The whole move is a single undo record named after the action.
        Assert.Equal(new[] { undoName }, doc.UndoRecordNames);
    }

    [Fact]
    public void AlignFollowsTheCPlaneOrWorldAsChosen()
    {
        RhinoDoc doc = Selected(B(0, 0, 0, 1, 1, 1), B(3, 5, 0, 4, 6, 1));
        // The CPlane's X axis runs along world Y and its Y axis along world -X.
        doc.Views.ActiveView.ActiveViewport.SetConstructionPlane(new Plane(Point3d.Origin, new Vector3d(0, 1, 0), new Vector3d(-1, 0, 0)));
        Panel panel = Open(doc);
        RhinoObject moved = doc.Objects.Last();

        // Aligning left along the CPlane X aligns world Y minimums, so the second box drops from Y
        // 5 to 0 and keeps X 3.
        Click(panel, 0);
        Assert.Equal("3,0,0", Box(moved).Min.ToString());
        // The first radio list picks CPlane or world; with world, the same button aligns world X
        // minimums, moving the box from X 3 to 0.
        panel.Children.OfType<RadioButtonList>().First().SelectedKey = "world";
        Click(panel, 0);
        Assert.Equal("0,0,0", Box(moved).Min.ToString());
    }

    [Theory]
    // Centres 0, 3 and 10, each 2 wide: the middle goes to 5.
    [InlineData("center", 3, 0, 2, 4, 10, 5, "Distribute evenly along X-axis")]
    // Centres 0, 5 and 20, widths 2, 4 and 2: a gap of 7 on each side puts the middle at 10.
    [InlineData("gap", 11, 2, 3, 7, 20, 10, "Distribute evenly along Z-axis")]
    public void DistributeMovesOnlyTheInnerGroups(string mode, int button, int axis, double middleMin, double middleMax, double lastCentre, double expected, string undoName)
    {
        (double[], double[]) Span(double low, double high)
        {
            var min = new double[3];
            var max = new double[] { 1, 1, 1 };
            (min[axis], max[axis]) = (low, high);
            return (min, max);
        }
        // The outer box on the far side comes first and the inner one last, so document order does
        // not decide which object is the middle one.
        RhinoDoc doc = Selected(Span(lastCentre - 1, lastCentre + 1), Span(-1, 1), Span(middleMin, middleMax));
        Panel panel = Open(doc);
        // The last radio list picks the distribute mode.
        panel.Children.OfType<RadioButtonList>().Last().SelectedKey = mode;

        Click(panel, button);

        BoundingBox[] boxes = doc.Objects.Select(obj => Box(obj)).ToArray();
        // The two outer boxes keep their exact positions.
        Assert.Equal(lastCentre - 1, At(boxes[0].Min, axis));
        Assert.Equal(-1, At(boxes[1].Min, axis));
        Assert.Equal(expected, (At(boxes[2].Min, axis) + At(boxes[2].Max, axis)) / 2, 9);
        Assert.Equal(new[] { undoName }, doc.UndoRecordNames);
    }

    [Theory]
    [InlineData("center")]
    [InlineData("gap")]
    public void DistributeMovesAlongTheRotatedCPlane(string mode)
    {
        // The CPlane's X axis is the world's Y: centres 0, 3 and 10, each 2 wide, put the middle at 5.
        RhinoDoc doc = Selected(B(0, -1, 0, 1, 1, 1), B(0, 2, 0, 1, 4, 1), B(0, 9, 0, 1, 11, 1));
        doc.Views.ActiveView.ActiveViewport.SetConstructionPlane(new Plane(Point3d.Origin, new Vector3d(0, 1, 0), new Vector3d(-1, 0, 0)));
        Panel panel = Open(doc);
        panel.Children.OfType<RadioButtonList>().Last().SelectedKey = mode;

        Click(panel, 3);

        // Button 3 distributes along the CPlane X, that is world Y, so the middle box, 2 to 4,
        // moves to 4 to 6.
        Assert.Equal("0,4,0", Box(doc.Objects.ElementAt(1)).Min.ToString());
    }
}
