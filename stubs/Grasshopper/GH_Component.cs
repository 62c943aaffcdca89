// Stand-in for the host: the part of Grasshopper that a .gha's components override and call, the
// script interface through which the host hands bundled scripts to them, and loading a .gha.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
    public enum GH_Exposure { primary = 2 }

    public class GH_Document { }
    public interface IGH_DataAccess { }
    public interface IGH_PreviewArgs { }

    /// <summary>A script the host runs on a component's behalf.</summary>
    public interface IGH_ComponentScript
    {
        void AppendAdditionalMenuItems(ToolStripDropDown menu, GH_Component component);
        void BeforeSolve(GH_Component component);
        void Solve(GH_Component component, IGH_DataAccess access);
        void AfterSolve(GH_Component component);
        BoundingBox GetClipBox(GH_Component component);
        void DrawWires(GH_Component component, IGH_PreviewArgs args);
        void DrawMeshes(GH_Component component, IGH_PreviewArgs args);
    }

    public abstract class GH_Component
    {
        protected GH_Component(string name, string nickname, string description, string category, string subCategory)
        {
            (Name, NickName, Description, Category, SubCategory) = (name, nickname, description, category, subCategory);
            RegisterInputParams(new GH_InputParamManager());
            RegisterOutputParams(new GH_OutputParamManager());
        }

        public string Name { get; }
        public string NickName { get; }
        public string Description { get; }
        public string Category { get; }
        public string SubCategory { get; }
        public abstract Guid ComponentGuid { get; }
        public virtual bool Obsolete => false;
        public virtual GH_Exposure Exposure => GH_Exposure.primary;
        protected virtual Bitmap Icon => null;
        public Bitmap Icon_24x24 => Icon;
        public virtual BoundingBox ClippingBox => BoundingBox.Empty;

        protected abstract void RegisterInputParams(GH_InputParamManager pManager);
        protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
        protected virtual void BeforeSolveInstance() { }
        protected abstract void SolveInstance(IGH_DataAccess DA);
        protected virtual void AfterSolveInstance() { }
        protected virtual void AppendAdditionalComponentMenuItems(ToolStripDropDown menu) { }
        public virtual void RemovedFromDocument(GH_Document document) { }
        public virtual void DrawViewportWires(IGH_PreviewArgs args) { }
        public virtual void DrawViewportMeshes(IGH_PreviewArgs args) { }

        /// <summary>Solves the component once.</summary>
        public void ComputeData()
        {
            // Here SolveInstance runs exactly once, with a data access that gives no input;
            // Grasshopper instead gathers the input data and calls SolveInstance once for each
            // iteration over it.
            BeforeSolveInstance();
            SolveInstance(new DataAccess());
            AfterSolveInstance();
        }

        public class GH_InputParamManager { }
        public class GH_OutputParamManager { }
        private class DataAccess : IGH_DataAccess { }
    }

    public static class GH_ComponentServer
    {
        /// <summary>Loads a .gha from its bytes, as Grasshopper does, and creates one of each of its components.</summary>
        public static List<GH_Component> LoadGHA(string path) =>
            Assembly.Load(System.IO.File.ReadAllBytes(path)).GetTypes()
                .Where(t => t.IsSubclassOf(typeof(GH_Component)) && !t.IsAbstract)
                .Select(t => (GH_Component)Activator.CreateInstance(t)).ToList();
    }
}
