/*
 * Defines a sealed Grasshopper component that hands its work to a script object held in the
 * inherited m_script field. The constructor looks up the script resource by an id string equal to
 * the component GUID. It passes that resource, the icon data, the names, the description and the
 * tab and panel labels to the base class. Each menu, solve and preview hook checks m_script for
 * null, then forwards to the matching script call along with this component. When the component
 * leaves a document, the script is passed to the plugin for disposal before the base handler runs.
 */
namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    namespace GH
    {
        public sealed class ProjectComponent_420275a4 : ProjectComponent_Base
        {
            public override bool Obsolete { get { return false; } }
            /// <summary>
            /// The text is identical to s_scriptDataId, so the component's identity and the script
            /// resource it loads stay tied together; changing one without the other breaks that
            /// link.
            /// </summary>
            public override System.Guid ComponentGuid { get { return new System.Guid("420275a4-5ee8-4c0a-9c7d-44bd33cddbe3"); } }
            public override Grasshopper.Kernel.GH_Exposure Exposure { get { return Grasshopper.Kernel.GH_Exposure.primary; } }

            /// <summary>
            /// This key is passed to GetResource in the constructor to fetch this component's
            /// script.
            /// </summary>
            private static readonly string s_scriptDataId = "420275a4-5ee8-4c0a-9c7d-44bd33cddbe3";
            /// <summary>
            /// This string is handed unchanged to the base constructor as the component's icon.
            /// </summary>
            private static readonly string s_scriptIconData = "iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAAAVxJREFUSEtjYBhkIAGKaQYOQDHNwAQophkYDSLcQF5e2kFGRrpFQkJsPoiNLk8xEBER3j537pzPS2fN+mEmLrYdXZ5SkMDPz/d91aoVD1cvWvTaTUjweyEnZwG6IkrAe35+3g5ZWekGEPYWEugoZGd/j66IFKAgKyuzH4SlpCQvMzAwPICKwyO5gJ39gbq0xHWYunJ2dgVUI6AAFGG2ttaPY2Ojb4uLi4Fc9R+EAwMD/vz///9/WFjoB6SUA0+mhezsDSlhoZ9BalKDAv8UsrP/B2FdSfH3SXHRt0FmghMDiJg+ffpjkEJJSYnbINeDDLC2tnw1YcKE9+bmpn9hYsgZrZ6fX8DJwuzvskkT39tbW74CiYF8oSEleRtk1soZMxAW2NpaP0lKSrwkKysNz0QgcRiGiaHnA2xqQGYkJyVesrO1fkJOcqZ5TqZ5WUS7ogIKRoOIIBj6QUQyAAAhF4VPtmqztQAAAABJRU5ErkJggg==";
            public ProjectComponent_420275a4()
                : base(
                  ProjectComponent_Base.GetResource(s_scriptDataId),
                  s_scriptIconData,
                  "SymmetricCrv",
                  "SymmetricCrv",
                  "Symmetric curves; both in X and Y axis",
                  "selvaNixGadgetPlus",
                  "Curve")
            {
            }

            // System handler for the AdditionalComponentMenuItems call
            protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                // Base items are added first, so any items from the script follow them in the
                // menu.
                base.AppendAdditionalComponentMenuItems(menu);
                // Without a script, the menu holds only the base items.
                if (m_script == null) return;
                m_script.AppendAdditionalMenuItems(menu, this);
            }

            // System handler for the RegisterInputParams call
            protected override void RegisterInputParams(Grasshopper.Kernel.GH_Component.GH_InputParamManager pManager)
            {

            }

            // System handler for the RegisterOutputParams call
            protected override void RegisterOutputParams(Grasshopper.Kernel.GH_Component.GH_OutputParamManager pManager)
            {

            }

            // System handler for the BeforeSolveInstance call
            protected override void BeforeSolveInstance()
            {
                if (m_script == null) return;
                // Grasshopper calls this once per solution, before SolveInstance runs for each
                // data iteration.
                m_script.BeforeSolve(this);
            }

            // System handler for the SolveInstance call
            protected override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess DA)
            {
                if (m_script == null) return;
                // DA exposes the inputs and outputs for the current iteration only.
                m_script.Solve(this, DA);
            }

            // System handler for the AfterSolveInstance call
            protected override void AfterSolveInstance()
            {
                if (m_script == null) return;
                m_script.AfterSolve(this);
            }

            // System method to remove the script engine from the rhino script system
            public override void RemovedFromDocument(Grasshopper.Kernel.GH_Document document)
            {
                // The script is disposed before the base removal logic runs.
                ProjectComponentPlugin.DisposeScript(this, m_script);
                base.RemovedFromDocument(document);
            }

            // System method to get the clipping box for the component
            public override Rhino.Geometry.BoundingBox ClippingBox
            {
                get
                {
                    // An empty box adds nothing to the preview bounds.
                    if (m_script == null) return Rhino.Geometry.BoundingBox.Empty;
                    return m_script.GetClipBox(this);
                }
            }

            // System method to draw wires for the component
            public override void DrawViewportWires(Grasshopper.Kernel.IGH_PreviewArgs args)
            {
                if (m_script == null) return;
                // This handles the wireframe preview pass; meshes are drawn separately below.
                m_script.DrawWires(this, args);
            }

            // System method to draw meshes or textures for the component
            public override void DrawViewportMeshes(Grasshopper.Kernel.IGH_PreviewArgs args)
            {
                if (m_script == null) return;
                // This handles the shaded preview pass, which runs apart from the wire pass.
                m_script.DrawMeshes(this, args);
            }
        }
    }
}
