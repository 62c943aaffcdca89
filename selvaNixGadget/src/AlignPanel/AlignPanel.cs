/*
 * Provides a Rhino panel whose buttons align or evenly space the selected objects along the X, Y
 * or Z axis of either the active construction plane or the world XY plane. The constructor creates
 * the controls, lays them out, wires events and then syncs the selection label, in that order
 * because each step reads fields the previous one set. Rhino's static selection events keep the
 * label and button enablement current, and Dispose detaches them. Align buttons go through
 * CallAlignAction, which gathers the plane, the selected groups and their overall bounding box
 * before a per-button move runs. Distribute buttons go through Distribute, which picks center or
 * gap spacing from the radio list, and every move runs inside PerformUndoableAction under a text
 * label.
 */
using System;
using System.Linq;

namespace selvaNixGadget.AlignPanel
{
    /// <summary>
    /// The fixed GUID is the panel's identity; PanelId reads it back through Type.GUID, so changing
    /// it gives the panel a different id.
    /// </summary>
    [System.Runtime.InteropServices.Guid("37aafe87-4536-429d-b4d2-42ffb9a23959")]
    public class AlignPanel : Eto.Forms.Panel
    {
        /// <summary>
        /// Shows how many objects are selected; ApplySelectedCount rewrites it on every selection
        /// change.
        /// </summary>
        private Eto.Forms.Label _selectionLbl;

        /// <summary>
        /// Each axis row has an axis icon (an ImageView, not clickable) and four buttons: min-side
        /// align, center align, max-side align, and distribute.
        /// </summary>
        private Eto.Forms.ImageView _xImage;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _xlBtn;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _xcBtn;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _xrBtn;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _xeBtn;

        private Eto.Forms.ImageView _yImage;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _ylBtn;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _ycBtn;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _yrBtn;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _yeBtn;

        private Eto.Forms.ImageView _zImage;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _zlBtn;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _zcBtn;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _zrBtn;
        private RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton _zeBtn;

        private Eto.Forms.Label _alignToLbl;
        /// <summary>
        /// Its "cplane" or "world" key decides which plane GetSeletedPlane returns, and that plane
        /// is read again on each click.
        /// </summary>
        private Eto.Forms.RadioButtonList _alignToRbl;

        /// <summary>
        /// The distribute radio list's key ("center" or "gap") picks the spacing mode in
        /// Distribute; any other key does nothing.
        /// </summary>
        private Eto.Forms.Label _distributeLbl;
        private Eto.Forms.RadioButtonList _distributeRbl;

        /// <summary>
        /// Type.GUID returns the value from the Guid attribute above, so this id stays fixed across
        /// runs.
        /// </summary>
        public static System.Guid PanelId => typeof(AlignPanel).GUID;
        /// <summary>
        /// The initial 5 is only a fallback; InitializeComponents replaces it before
        /// InitializeLayout reads it.
        /// </summary>
        private int _buttonSpacing = 5;

        /// <summary>
        /// The serial number parameter is not read by the constructor.
        /// </summary>
        public AlignPanel(uint n_documentRuntimeSerialNumber)
        {
            // Styling currently has an empty body; it runs first so any styling it gains applies
            // before the controls exist.
            Styling();
            InitializeComponents();
            InitializeLayout();
            RegisterEvents();

            // Runs last because it writes the label and toggles the buttons, which exist only
            // after InitializeComponents.
            ApplySelectedCount();
        }

        //  Create
        private void Styling()
        {

        }

        /// <summary>
        /// Every icon is rendered from an embedded SVG at double the toolbar bitmap size and then
        /// shown in a control at the toolbar size.
        /// </summary>
        private void InitializeComponents()
        {
            // For a toolbar bitmap size of 24x24 this gives controls of 24x24 pixels.
            Eto.Drawing.Size right_size = new Eto.Drawing.Size(Rhino.UI.Toolbar.BitmapSize.Width, Rhino.UI.Toolbar.BitmapSize.Height);
            // With the same 24x24 toolbar size the bitmaps are rendered at 48x48, twice the size
            // they are shown at.
            Eto.Drawing.Size large_size = new Eto.Drawing.Size(Rhino.UI.Toolbar.BitmapSize.Width * 2, Rhino.UI.Toolbar.BitmapSize.Height * 2);
            // Spacing scales with the toolbar icon width: a width of 24 gives 6 pixels between
            // buttons, with the remainder dropped by integer division.
            _buttonSpacing = Rhino.UI.Toolbar.BitmapSize.Width / 4;

            _selectionLbl = new Eto.Forms.Label
            {
                TextAlignment = Eto.Forms.TextAlignment.Left
            };

            // Resource names must match the embedded resource paths exactly, including case, or
            // the bitmap cannot be created.
            _xImage = new Eto.Forms.ImageView { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.x.svg", large_size), Size = right_size };
            _xlBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.x-left.svg", large_size), Size = right_size };
            _xcBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.x-centers.svg", large_size), Size = right_size };
            _xrBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.x-right.svg", large_size), Size = right_size };
            _xeBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.x-Distribute.svg", large_size), Size = right_size };

            _yImage = new Eto.Forms.ImageView { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.y.svg", large_size), Size = right_size };
            _ylBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.y-left.svg", large_size), Size = right_size };
            _ycBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.y-centers.svg", large_size), Size = right_size };
            _yrBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.y-right.svg", large_size), Size = right_size };
            _yeBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.y-Distribute.svg", large_size), Size = right_size };

            _zImage = new Eto.Forms.ImageView { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.z.svg", large_size), Size = right_size };
            // The Z row uses bottom and top icons where the X and Y rows use left and right, but
            // its click handlers still follow the same min, center, max pattern.
            _zlBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.z-bottom.svg", large_size), Size = right_size };
            _zcBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.z-centers.svg", large_size), Size = right_size };
            _zrBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.z-top.svg", large_size), Size = right_size };
            _zeBtn = new RhinoGadgetLibrary.EtoCommonLib.CustomControls.ImageButton { Image = SvgBitmap("selvaNixGadget.EmbeddedResources.z-Distribute.svg", large_size), Size = right_size };

            _alignToLbl = new Eto.Forms.Label
            {
                Text = GL.L.STR("Align To : ")
            };

            // Index 0 (CPlane) is selected at startup, so actions use the active construction
            // plane until the user switches to World.
            _alignToRbl = new Eto.Forms.RadioButtonList
            {
                Items =
                {
                    new Eto.Forms.ListItem{Text=GL.L.STR("CPlane "), Key = "cplane"},
                    new Eto.Forms.ListItem{Text=GL.L.STR("World"), Key="world"}
                },
                SelectedIndex = 0,
                Orientation = Eto.Forms.Orientation.Horizontal
            };

            _distributeLbl = new Eto.Forms.Label
            {
                Text = GL.L.STR("Distribute : ")
            };

            // SelectedKey "center" makes center mode the default for the distribute buttons.
            _distributeRbl = new Eto.Forms.RadioButtonList
            {
                Items =
                {
                    new Eto.Forms.ListItem{Text=GL.L.STR("Center"), Key = "center"},
                    new Eto.Forms.ListItem{Text=GL.L.STR("Gap"), Key="gap"}
                },
                Orientation = Eto.Forms.Orientation.Horizontal,
                Spacing = new Eto.Drawing.Size(5, 15),
                SelectedKey = "center"
            };
        }

        /// <summary>
        /// In Eto's DynamicLayout a null entry in a row acts as a stretching spacer, so the nulls
        /// on both ends of each row center its controls.
        /// </summary>
        private void InitializeLayout()
        {
            // These defaults apply to every vertical section that does not pass its own padding or
            // spacing.
            Eto.Forms.DynamicLayout optionLayout = new Eto.Forms.DynamicLayout
            {
                DefaultPadding = new Eto.Drawing.Padding(3),
                DefaultSpacing = new Eto.Drawing.Size(5, 0)
            };

            // The selection label sits in its own separate row, so its width does not affect the
            // column widths of the button grid.
            optionLayout.BeginVertical(new Eto.Drawing.Padding(9));
            optionLayout.AddSeparateRow(null, _selectionLbl, null);
            optionLayout.EndVertical();

            optionLayout.BeginVertical(new Eto.Drawing.Padding(4));
            // A row holding only null adds an empty vertical gap whose height comes from the
            // section padding, here 4.
            optionLayout.AddRow(null);
            optionLayout.EndVertical();

            // xscale and yscale are false so the 3x5 icon grid keeps its natural size, and button
            // spacing applies both between columns and between rows.
            optionLayout.BeginVertical(new Eto.Drawing.Padding(0, 0, 4, 0), spacing: new Eto.Drawing.Size(_buttonSpacing, _buttonSpacing), xscale: false, yscale: false);
            optionLayout.AddRow(null, _xImage, _xlBtn, _xcBtn, _xrBtn, _xeBtn, null);
            optionLayout.AddRow(null, _yImage, _ylBtn, _ycBtn, _yrBtn, _yeBtn, null);
            optionLayout.AddRow(null, _zImage, _zlBtn, _zcBtn, _zrBtn, _zeBtn, null);
            optionLayout.EndVertical();

            optionLayout.BeginVertical(new Eto.Drawing.Padding(6));
            optionLayout.AddRow(null);
            optionLayout.EndVertical();

            optionLayout.BeginVertical(new Eto.Drawing.Padding(3));
            optionLayout.AddRow(null, _alignToLbl, _alignToRbl, null);
            optionLayout.AddRow(null, _distributeLbl, _distributeRbl, null);
            optionLayout.EndVertical();

            // The padding value comes from C.RADIO_PADDING and sets the empty space below the
            // radio lists.
            optionLayout.BeginVertical(new Eto.Drawing.Padding(C.RADIO_PADDING));
            optionLayout.AddRow(null);
            optionLayout.EndVertical();

            // Assigning Content is what shows the layout; until then the panel is empty.
            Content = optionLayout;
        }

        /// <summary>
        /// Handlers are attached after the controls exist; attaching them earlier would dereference
        /// null fields.
        /// </summary>
        private void RegisterEvents()
        {
            // These are static Rhino events, so they hold a reference to this panel until Dispose
            // removes them.
            Rhino.RhinoDoc.SelectObjects += OnSelectObjects;
            Rhino.RhinoDoc.DeselectObjects += OnDeselectObjects;
            Rhino.RhinoDoc.DeselectAllObjects += OnDeselectAllObjects;

            // Only the align-to list and the twelve buttons get handlers here; the three axis
            // ImageViews get none.
            _alignToRbl.SelectedIndexChanged += OnPlaneRbl_IndexChanged;
            _xlBtn.Click += OnXL_Button_Clicked;
            _xcBtn.Click += OnXC_Button_Clicked;
            _xrBtn.Click += OnXR_Button_Clicked;
            _xeBtn.Click += OnXE_Button_Clicked;
            _ylBtn.Click += OnYL_Button_Clicked;
            _ycBtn.Click += OnYC_Button_Clicked;
            _yrBtn.Click += OnYR_Button_Clicked;
            _yeBtn.Click += OnYE_Button_Clicked;
            _zlBtn.Click += OnZL_Button_Clicked;
            _zcBtn.Click += OnZC_Button_Clicked;
            _zrBtn.Click += OnZR_Button_Clicked;
            _zeBtn.Click += OnZE_Button_Clicked;

            _distributeRbl.SelectedIndexChanged += OnDistributeRbl_IndexChanged;
        }

        protected override void Dispose(bool disposing)
        {
            // The static events would otherwise keep the panel alive and update its disposed controls.
            Rhino.RhinoDoc.SelectObjects -= OnSelectObjects;
            Rhino.RhinoDoc.DeselectObjects -= OnDeselectObjects;
            Rhino.RhinoDoc.DeselectAllObjects -= OnDeselectAllObjects;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets all fifteen controls at once: three axis icons and twelve buttons.
        /// </summary>
        private void EnableAlignButtons(bool b_enable)
        {
            // The chained assignment evaluates right to left, and every target receives the same
            // b_enable value.
            _zeBtn.Enabled = _zrBtn.Enabled = _zcBtn.Enabled = _zlBtn.Enabled = _zImage.Enabled = _yeBtn.Enabled = _yrBtn.Enabled = _ycBtn.Enabled = _ylBtn.Enabled = _yImage.Enabled = _xeBtn.Enabled = _xrBtn.Enabled = _xcBtn.Enabled = _xlBtn.Enabled = _xImage.Enabled = b_enable;
        }

        //  Logic
        public void ApplySelectedCount()
        {
            // Counts the current selection each time, so the result does not depend on which event
            // triggered the call.
            int cnt = RhinoGadgetLibrary.RhinoCommonLib.RCL.GetSelectedObjectsCnt(false, false);

            // Align and distribute need at least two objects, so zero or one selected disables
            // every axis control.
            if (cnt < 2)
            {
                // Both branches use a fixed format string whose trailing spaces are part of the
                // label text, so the label length changes little between counts.
                _selectionLbl.Text = GL.L.STR("{0} object selected                      ", cnt);
                EnableAlignButtons(false);
            }
            else
            {
                _selectionLbl.Text = GL.L.STR("{0} objects selected                     ", cnt);
                EnableAlignButtons(true);
            }
        }

        /// <summary>
        /// Uses the executing assembly, so the resource must be embedded in this plugin's assembly,
        /// and it picks the dark or light variant from the host's current dark-mode state.
        /// </summary>
        private static Eto.Drawing.Bitmap SvgBitmap(string s_resourceName, Eto.Drawing.Size p_size)
        {
            return Rhino.UI.ImageResources.CreateEtoBitmap(s_resourceName, System.Reflection.Assembly.GetExecutingAssembly(), p_size.Width, p_size.Height, Rhino.Runtime.HostUtils.RunningInDarkMode);
        }

        /// <summary>
        /// Reads the active viewport's construction plane at the moment of the call, so switching
        /// views between clicks changes the plane used.
        /// </summary>
        public Rhino.Geometry.Plane GetSeletedPlane()
        {
            return _alignToRbl.SelectedKey == "cplane" ? Rhino.RhinoDoc.ActiveDoc.Views.ActiveView.ActiveViewport.ConstructionPlane() : Rhino.Geometry.Plane.WorldXY;
        }

        /// <summary>
        /// Builds everything the align callbacks need and then calls fn_action once with the plane,
        /// the selected objects grouped into lists, and one bounding box around all of them.
        /// </summary>
        public void CallAlignAction(Action<Rhino.Geometry.Plane, System.Collections.Generic.List<System.Collections.Generic.List<Rhino.DocObjects.RhinoObject>>, Rhino.Geometry.BoundingBox> fn_action)
        {
            // The plane is fetched first because the bounding box below is measured against it.
            Rhino.Geometry.Plane plane = GetSeletedPlane();
            System.Collections.Generic.List<Rhino.DocObjects.RhinoObject> selectedObjects = RhinoGadgetLibrary.RhinoCommonLib.RCL.GetSelectedObjects(false, false);
            // This overall box is the common target: each group's matching edge or center is moved
            // to the corresponding edge or center of this box.
            Rhino.Geometry.BoundingBox bbxAll = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(selectedObjects, plane);
            // Objects are grouped so each group moves by one shared offset and keeps its internal
            // arrangement.
            System.Collections.Generic.List<System.Collections.Generic.List<Rhino.DocObjects.RhinoObject>> listOfGrpObjs = RhinoGadgetLibrary.RhinoCommonLib.RCL.ListOfGroupObjects(selectedObjects);

            // The callback moves the objects; this method itself changes nothing in the document.
            fn_action(plane, listOfGrpObjs, bbxAll);
            // Gives focus back to Rhino's main window after a button click.
            Rhino.RhinoApp.SetFocusToMainWindow();
        }

        /// <summary>
        /// Dispatches to center or gap spacing; both run inside their own undoable action, nested
        /// within the one started by the calling button handler.
        /// </summary>
        private void Distribute(System.Collections.Generic.List<Rhino.DocObjects.RhinoObject> p_objs, char c_direction)
        {
            // Any direction other than uppercase X, Y or Z returns without moving anything.
            if (!"XYZ".Contains(c_direction))
                return;

            // A key other than "center" or "gap" matches no case and leaves the objects unmoved.
            switch (_distributeRbl.SelectedKey)
            {
                case ("center"):
                    {
                        // The label format fills the direction character into the text, for
                        // example "X".
                        RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Center-Distribute evenly along {0}-Axis", c_direction), () =>
                        {
                            Distribute_CenterMode(p_objs, c_direction);
                        });
                        break;
                    }
                case ("gap"):
                    {
                        RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Gap-Distribute evenly along {0}-Axis", c_direction), () =>
                        {
                            Distribute_GapMode(p_objs, c_direction);
                        });
                        break;
                    }
            }

        }

        /// <summary>
        /// Keeps the lowest and highest group centers fixed and places the groups between them at
        /// equal center-to-center steps along the chosen axis of the selected plane.
        /// </summary>
        private void Distribute_CenterMode(System.Collections.Generic.List<Rhino.DocObjects.RhinoObject> p_objs, char c_direction)
        {
            Rhino.Geometry.Plane plane = GetSeletedPlane();
            // The groups are rebuilt here from the flat object list, and each group is moved as
            // one unit.
            System.Collections.Generic.List<System.Collections.Generic.List<Rhino.DocObjects.RhinoObject>> listOfGrpObjs = RhinoGadgetLibrary.RhinoCommonLib.RCL.ListOfGroupObjects(p_objs);
            System.Collections.Generic.List<double> locs = new System.Collections.Generic.List<double>();

            // First pass: records each group's bounding-box center on the chosen axis, in the
            // original group order.
            foreach (System.Collections.Generic.List<Rhino.DocObjects.RhinoObject> objs in listOfGrpObjs)
            {
                Rhino.Geometry.BoundingBox bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(objs, plane);
                double center = 0;

                // Corner 1 minus corner 0 is the box extent along X, corner 3 minus 0 along Y, and
                // corner 4 minus 0 along Z; half of it plus corner 0 gives the center.
                if (c_direction == 'X')
                    center = ((bbx.GetCorners()[1].X - bbx.GetCorners()[0].X) / 2 + bbx.GetCorners()[0].X);
                else if (c_direction == 'Y')
                    center = ((bbx.GetCorners()[3].Y - bbx.GetCorners()[0].Y) / 2 + bbx.GetCorners()[0].Y);
                else
                    center = ((bbx.GetCorners()[4].Z - bbx.GetCorners()[0].Z) / 2 + bbx.GetCorners()[0].Z);

                locs.Add(center);
            }

            // Zip pairs groups with centers by position, so this must happen before locs is sorted
            // below, or the pairing would be wrong.
            var pairs = listOfGrpObjs
                .Zip(locs, (objs, loc) => new { Obj = objs, Loc = loc })
                .OrderBy(pair => pair.Loc)
                .ToList();
            // After reordering, listOfGrpObjs[i] is the group whose center is the i-th smallest.
            listOfGrpObjs = pairs.Select(pair => pair.Obj).ToList();

            // Sorting locs only supplies the first and last centers; it must come after the
            // pairing above.
            locs.Sort();
            double start = locs[0];
            double end = locs[locs.Count - 1];
            // With centers 0, 3 and 10 the interval is (10 - 0) / 2 = 5; an empty list throws at
            // locs[0], and a single group divides by zero but the loop below then does not run.
            double interval = (end - start) / (locs.Count - 1);

            // The first and last groups are skipped, so the two extreme groups never move.
            for (int i = 1; i < listOfGrpObjs.Count - 1; i++)
            {
                var objs = listOfGrpObjs[i];
                var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(objs, plane);
                double center = 0;
                Rhino.Geometry.Vector3d axis;

                if (c_direction == 'X')
                {
                    axis = plane.XAxis;
                    center = (bbx.GetCorners()[1].X - bbx.GetCorners()[0].X) / 2 + bbx.GetCorners()[0].X;
                }
                else if (c_direction == 'Y')
                {
                    axis = plane.YAxis;
                    center = (bbx.GetCorners()[3].Y - bbx.GetCorners()[0].Y) / 2 + bbx.GetCorners()[0].Y;
                }
                else
                {
                    axis = plane.ZAxis;
                    center = (bbx.GetCorners()[4].Z - bbx.GetCorners()[0].Z) / 2 + bbx.GetCorners()[0].Z;
                }

                // Target center for slot i; in the 0, 3, 10 example the middle group's target is 0
                // + 5 * 1 = 5.
                double next = start + interval * i;
                // Scaling the unit plane axis by target minus current center gives the move; in
                // the example 5 - 3 = 2 units along the axis.
                axis *= (next - center);
                RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(objs, axis);
            }

        }

        /// <summary>
        /// Keeps the outer groups fixed and moves the groups between them so that the empty gap
        /// between each neighbouring pair of bounding boxes is equal along the chosen axis.
        /// </summary>
        private void Distribute_GapMode(System.Collections.Generic.List<Rhino.DocObjects.RhinoObject> p_objs, char c_direction)
        {
            Rhino.Geometry.Plane plane = GetSeletedPlane();
            System.Collections.Generic.List<System.Collections.Generic.List<Rhino.DocObjects.RhinoObject>> listOfGrpObjs = RhinoGadgetLibrary.RhinoCommonLib.RCL.ListOfGroupObjects(p_objs);
            System.Collections.Generic.List<double> locs = new System.Collections.Generic.List<double>();
            // Holds each group's extent on the chosen axis, in the same order as locs.
            System.Collections.Generic.List<double> widths = new System.Collections.Generic.List<double>();

            foreach (System.Collections.Generic.List<Rhino.DocObjects.RhinoObject> objs in listOfGrpObjs)
            {
                Rhino.Geometry.BoundingBox bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(objs, plane);
                double center = 0;
                double width = 0;

                // Width and center come from the same corner pairs as in center mode.
                if (c_direction == 'X')
                {
                    width = (bbx.GetCorners()[1].X - bbx.GetCorners()[0].X);
                    center = width / 2 + bbx.GetCorners()[0].X;
                }
                else if (c_direction == 'Y')
                {
                    width = (bbx.GetCorners()[3].Y - bbx.GetCorners()[0].Y);
                    center = width / 2 + bbx.GetCorners()[0].Y;
                }
                else
                {
                    width = (bbx.GetCorners()[4].Z - bbx.GetCorners()[0].Z);
                    center = width / 2 + bbx.GetCorners()[0].Z;
                }

                widths.Add(width);
                locs.Add(center);
            }

            // Both Zip calls pair by the still unsorted locs, so group order and width order end
            // up sorted by the same centers.
            var pairs = listOfGrpObjs
                .Zip(locs, (objs, loc) => new { Obj = objs, Loc = loc })
                .OrderBy(pair => pair.Loc)
                .ToList();
            listOfGrpObjs = pairs.Select(pair => pair.Obj).ToList();

            // Because OrderBy is stable, groups with equal centers keep the same relative order in
            // both sorted lists.
            var widthPairs = widths
                .Zip(locs, (width, loc) => new { Width = width, Loc = loc })
                .OrderBy(pair => pair.Loc)
                .ToList();
            widths = widthPairs.Select(pair => pair.Width).ToList();

            // Sorted last so the two Zip calls above still see locs in original order.
            locs.Sort();
            double start = locs[0];
            double end = locs[locs.Count - 1];
            double startWidth = widths[0];
            double endWidth = widths[widths.Count - 1];
            double totalWidth = widths.Sum();
            // Example: widths 2, 4, 2 with centers 0, 3, 10 give totalWidth 8, and 8 - (2 + 2) / 2
            // = 6; then (10 - 0 - 6) / 2 = 2 is the gap.
            double interval = (end - start - (totalWidth - (startWidth + endWidth) / 2)) / (locs.Count - 1);
            // cur tracks the center of the most recently placed group, starting at the fixed first
            // group.
            double cur = start;

            // Like center mode, this moves only the inner groups; the first and last keep their
            // places.
            for (int i = 1; i < listOfGrpObjs.Count - 1; i++)
            {
                var objs = listOfGrpObjs[i];
                var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(objs, plane);
                double center = 0;
                Rhino.Geometry.Vector3d axis;

                if (c_direction == 'X')
                {
                    axis = plane.XAxis;
                    center = (bbx.GetCorners()[1].X - bbx.GetCorners()[0].X) / 2 + bbx.GetCorners()[0].X;
                }
                else if (c_direction == 'Y')
                {
                    axis = plane.YAxis;
                    center = (bbx.GetCorners()[3].Y - bbx.GetCorners()[0].Y) / 2 + bbx.GetCorners()[0].Y;
                }
                else
                {
                    axis = plane.ZAxis;
                    center = (bbx.GetCorners()[4].Z - bbx.GetCorners()[0].Z) / 2 + bbx.GetCorners()[0].Z;
                }

                // Next center = previous center + half the previous width + gap + half this width;
                // in the example 0 + 1 + 2 + 2 = 5, so the middle box spans 3 to 7, leaving gaps
                // of 2 on both sides.
                double next = cur + widths[i - 1] / 2 + interval + widths[i] / 2;
                axis *= (next - center);
                RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(objs, axis);

                // Each placement builds on the previous one's target center rather than on its
                // original center.
                cur = next;
            }

        }

        //  Events
        private void OnSelectObjects(object p_sender, Rhino.DocObjects.RhinoObjectSelectionEventArgs p_e)
        {
            // Each of the three selection handlers re-runs the same count so the label and buttons
            // follow the current selection.
            ApplySelectedCount();
        }

        private void OnDeselectObjects(object p_sender, Rhino.DocObjects.RhinoObjectSelectionEventArgs p_e)
        {
            ApplySelectedCount();
        }

        private void OnDeselectAllObjects(object p_sender, Rhino.DocObjects.RhinoDeselectAllObjectsEventArgs p_e)
        {
            ApplySelectedCount();
        }

        /// <summary>
        /// Only writes the newly selected key to the Rhino command line; the plane itself is read
        /// when an action runs.
        /// </summary>
        private void OnPlaneRbl_IndexChanged(object? p_sender, EventArgs p_e)
        {
            Rhino.RhinoApp.WriteLine("selected : " + _alignToRbl.SelectedKey);
        }

        private void OnDistributeRbl_IndexChanged(object? p_sender, EventArgs p_e)
        {
            Rhino.RhinoApp.WriteLine("selected : " + _distributeRbl.SelectedKey);
        }

        /// <summary>
        /// For each group, takes the X component of the vector built between the overall box's
        /// corner 0 and the group's corner 0 and moves the group along the plane's X axis by that
        /// amount.
        /// </summary>
        private void OnXL_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Align Left along X-axis"), () =>
            {
                CallAlignAction((plane, listOfGrpObjs, bbxAll) =>
                {
                    foreach (var group in listOfGrpObjs)
                    {
                        var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(group, plane);
                        // Corner 0 holds the minimum coordinates, so this compares the overall
                        // box's low X side with the group's low X side.
                        var dist = RhinoGadgetLibrary.RhinoCommonLib.RCL.VectorCreate(bbxAll.GetCorners()[0], bbx.GetCorners()[0]);
                        // Only the X component is used, so the groups stay where they are on Y and
                        // Z.
                        var axis = plane.XAxis * dist.X;
                        RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(group, axis);
                    }
                });
            });
        }

        /// <summary>
        /// Aligns each group's X midpoint to the overall box's X midpoint.
        /// </summary>
        private void OnXC_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Align Center along X-axis"), () =>
            {
                CallAlignAction((plane, listOfGrpObjs, bbxAll) =>
                {
                    foreach (var group in listOfGrpObjs)
                    {
                        var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(group, plane);
                        // The midpoint of corners 0 and 1 lies at the box's X center, because
                        // those corners differ only in X.
                        var dist = RhinoGadgetLibrary.RhinoCommonLib.RCL.VectorCreate((bbxAll.GetCorners()[0] + bbxAll.GetCorners()[1]) / 2, (bbx.GetCorners()[0] + bbx.GetCorners()[1]) / 2);
                        var axis = plane.XAxis * dist.X;
                        RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(group, axis);
                    }
                });
            });
        }

        /// <summary>
        /// Aligns the high X side of each group with the high X side of the overall box.
        /// </summary>
        private void OnXR_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Align Right along X-axis"), () =>
            {
                CallAlignAction((plane, listOfGrpObjs, bbxAll) =>
                {
                    foreach (var group in listOfGrpObjs)
                    {
                        var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(group, plane);
                        // Corner 1 is the corner with the largest X and smallest Y and Z, so its X
                        // is the box's maximum X.
                        var dist = RhinoGadgetLibrary.RhinoCommonLib.RCL.VectorCreate(bbxAll.GetCorners()[1], bbx.GetCorners()[1]);
                        var axis = plane.XAxis * dist.X;
                        RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(group, axis);
                    }
                });
            });

        }

        /// <summary>
        /// Reads the current selection and hands it to Distribute with direction 'X'; grouping and
        /// sorting happen inside the distribute methods.
        /// </summary>
        private void OnXE_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Distribute evenly along X-axis"), () =>
            {
                // Selection is read inside the undoable action at click time, not cached from the
                // last selection event.
                System.Collections.Generic.List<Rhino.DocObjects.RhinoObject> objs = RhinoGadgetLibrary.RhinoCommonLib.RCL.GetSelectedObjects(false, false);
                Distribute(objs, 'X');
                Rhino.RhinoApp.SetFocusToMainWindow();
            });
        }

        /// <summary>
        /// Same pattern as the X handlers, but uses Y components and moves along the plane's Y
        /// axis.
        /// </summary>
        private void OnYL_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Align Left along Y-axis"), () =>
            {
                CallAlignAction((plane, listOfGrpObjs, bbxAll) =>
                {
                    foreach (var group in listOfGrpObjs)
                    {
                        var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(group, plane);
                        var dist = RhinoGadgetLibrary.RhinoCommonLib.RCL.VectorCreate(bbxAll.GetCorners()[0], bbx.GetCorners()[0]);
                        var axis = plane.YAxis * dist.Y;
                        RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(group, axis);
                    }
                });
            });
        }

        private void OnYC_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Align Center along Y-axis"), () =>
            {
                CallAlignAction((plane, listOfGrpObjs, bbxAll) =>
                {
                    foreach (var group in listOfGrpObjs)
                    {
                        var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(group, plane);
                        // Corners 0 and 3 differ only in Y, so their midpoint lies at the box's Y
                        // center.
                        var dist = RhinoGadgetLibrary.RhinoCommonLib.RCL.VectorCreate((bbxAll.GetCorners()[0] + bbxAll.GetCorners()[3]) / 2, (bbx.GetCorners()[0] + bbx.GetCorners()[3]) / 2);
                        var axis = plane.YAxis * dist.Y;
                        RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(group, axis);
                    }
                });
            });
        }

        /// <summary>
        /// Aligns each group's high Y side with the high Y side of the overall box.
        /// </summary>
        private void OnYR_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Align Right along Y-axis"), () =>
            {
                CallAlignAction((plane, listOfGrpObjs, bbxAll) =>
                {
                    foreach (var group in listOfGrpObjs)
                    {
                        var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(group, plane);
                        // Corner 3 carries the maximum Y with minimum X and Z.
                        var dist = RhinoGadgetLibrary.RhinoCommonLib.RCL.VectorCreate(bbxAll.GetCorners()[3], bbx.GetCorners()[3]);
                        var axis = plane.YAxis * dist.Y;
                        RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(group, axis);
                    }
                });
            });
        }

        private void OnYE_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Distribute evenly along Y-axis"), () =>
            {
                System.Collections.Generic.List<Rhino.DocObjects.RhinoObject> objs = RhinoGadgetLibrary.RhinoCommonLib.RCL.GetSelectedObjects(false, false);
                Distribute(objs, 'Y');
                Rhino.RhinoApp.SetFocusToMainWindow();
            });
        }

        /// <summary>
        /// The Z-axis handlers follow the X pattern but use corners 0 and 4, which differ only in
        /// Z.
        /// </summary>
        private void OnZL_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Align Left along Z-axis"), () =>
            {
                CallAlignAction((plane, listOfGrpObjs, bbxAll) =>
                {
                    foreach (var group in listOfGrpObjs)
                    {
                        var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(group, plane);
                        var dist = RhinoGadgetLibrary.RhinoCommonLib.RCL.VectorCreate(bbxAll.GetCorners()[0], bbx.GetCorners()[0]);
                        // Only the Z component is used, so X and Y positions are kept.
                        var axis = plane.ZAxis * dist.Z;
                        RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(group, axis);
                    }
                });
            });
        }

        private void OnZC_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Align Center along Z-axis"), () =>
            {
                CallAlignAction((plane, listOfGrpObjs, bbxAll) =>
                {
                    foreach (var group in listOfGrpObjs)
                    {
                        var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(group, plane);
                        var dist = RhinoGadgetLibrary.RhinoCommonLib.RCL.VectorCreate((bbxAll.GetCorners()[0] + bbxAll.GetCorners()[4]) / 2, (bbx.GetCorners()[0] + bbx.GetCorners()[4]) / 2);
                        var axis = plane.ZAxis * dist.Z;
                        RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(group, axis);
                    }
                });
            });
        }

        /// <summary>
        /// Aligns the top of each group with the top of the overall box.
        /// </summary>
        private void OnZR_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Align Right along Z-axis"), () =>
            {
                CallAlignAction((plane, listOfGrpObjs, bbxAll) =>
                {
                    foreach (var group in listOfGrpObjs)
                    {
                        var bbx = RhinoGadgetLibrary.RhinoCommonLib.RCL.BoundingBox(group, plane);
                        // Corner 4 carries the maximum Z, so this matches the tops of the two
                        // boxes.
                        var dist = RhinoGadgetLibrary.RhinoCommonLib.RCL.VectorCreate(bbxAll.GetCorners()[4], bbx.GetCorners()[4]);
                        var axis = plane.ZAxis * dist.Z;
                        RhinoGadgetLibrary.RhinoCommonLib.RCL.MoveObjects(group, axis);
                    }
                });
            });
        }

        /// <summary>
        /// Distributes the current selection along Z with the spacing mode chosen in the distribute
        /// radio list.
        /// </summary>
        private void OnZE_Button_Clicked(object? p_sender, EventArgs p_e)
        {
            RhinoGadgetLibrary.Wrapper.WRP.PerformUndoableAction(GL.L.STR("Distribute evenly along Z-axis"), () =>
            {
                System.Collections.Generic.List<Rhino.DocObjects.RhinoObject> objs = RhinoGadgetLibrary.RhinoCommonLib.RCL.GetSelectedObjects(false, false);
                Distribute(objs, 'Z');
                Rhino.RhinoApp.SetFocusToMainWindow();
            });
        }
    }
}
