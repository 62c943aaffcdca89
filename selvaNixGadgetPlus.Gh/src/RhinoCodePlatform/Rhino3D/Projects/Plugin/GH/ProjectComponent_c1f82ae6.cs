/*
 * Grasshopper component that holds no logic of its own and forwards its work to a script object,
 * m_script, taken from the base class. Its constructor passes the base class a resource looked up
 * by s_scriptDataId, plus icon data and display strings. Grasshopper then calls
 * BeforeSolveInstance, SolveInstance once per iteration, and AfterSolveInstance, and each call is
 * passed on to the script. Menu items, clipping box and viewport drawing are passed on in the same
 * way. When the component leaves a document, the script is disposed.
 */
#pragma warning disable CS0105

using System;
using Grasshopper;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;
using System.Windows.Forms;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
    public sealed class ProjectComponent_c1f82ae6 : ProjectComponent_Base
    {

        public override bool Obsolete => false;
        /// <summary>
        /// Grasshopper uses this id to recreate the component when a saved document is loaded, so
        /// changing it would stop older files from finding this component.
        /// </summary>
        public override Guid ComponentGuid { get; } = new Guid("c1f82ae6-4e81-4699-9424-03ebf1b09fef");
        public override GH_Exposure Exposure { get; } = GH_Exposure.primary;

        /// <summary>
        /// The resource key and icon come from the static fields below; the five strings are the
        /// display texts handed on to the base constructor.
        /// </summary>
        public ProjectComponent_c1f82ae6() : base(
            ProjectComponent_Base.GetResource(s_scriptDataId),
            s_scriptIconData,
            "ChangeDegree Pts",
            "ChDegPtsCrv",
            "Change curve degree, keep points locations",
            "selvaNixGadgetPlus",
            "Curve")
        {
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);
            m_script?.AppendAdditionalMenuItems(menu, this);
        }
        
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }
        
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
        }
        
        /// <summary>
        /// Like the other forwarders, this uses ?. so that with no script loaded the call does
        /// nothing.
        /// </summary>
        protected override void BeforeSolveInstance()
        {
            m_script?.BeforeSolve(this);
        }
        
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            m_script?.Solve(this, DA);
        }
        
        protected override void AfterSolveInstance()
        {
            m_script?.AfterSolve(this);
        }
        
        public override void RemovedFromDocument(GH_Document document)
        {
            // The script is disposed before the base class runs its own removal handling.
            ProjectComponentPlugin.DisposeScript(this, m_script);
            base.RemovedFromDocument(document);
        }

        /// <summary>
        /// With no script loaded, an empty box is returned so the preview contributes nothing to
        /// viewport clipping; otherwise the script's box is returned.
        /// </summary>
        public override BoundingBox ClippingBox => m_script == null ? BoundingBox.Empty : m_script.GetClipBox(this);
        public override void DrawViewportWires(IGH_PreviewArgs args)
        {
            m_script?.DrawWires(this, args);
        }
        public override void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            m_script?.DrawMeshes(this, args);
        }
        
        /// <summary>
        /// This holds the same text as ComponentGuid and is the key used to fetch the script
        /// resource in the constructor.
        /// </summary>
        private static readonly string s_scriptDataId = @"c1f82ae6-4e81-4699-9424-03ebf1b09fef";
        private static readonly string s_scriptIconData = @"iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAAAMlJREFUSEtjYBgFFAB7JAwCCkh8EBtZjQCSPqLBAwYGhgYoToDSC6C0A5IYCJegayYGHEBjwwzGJm+AxCYaYLNgDQMDwwQ0eVjQkQywWYDNByAxUHCSDN4zMDDsh2JQEIAsOA/lg8IfJAaTD0fXPApGKuDn5z9tbGz8HoSR0jsxYAJMH8gMdEk4EBYWPv8fCqBJErk8wofh+kBmoJsLB1xcXCf+///fAMJoZREh/ACmD2QGurnIADlzIedkQgCkFqYPZMYoGAVUBAAUJ1bXs0FpFQAAAABJRU5ErkJggg==";
    }
}
