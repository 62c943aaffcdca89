using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;

using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Runtime;

using Grasshopper;
using Grasshopper.Kernel;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
  /// <summary>
  /// Grasshopper node "Extrude" under selvaNixGadgetPlus, Meshes. It declares no parameters and
  /// forwards menus, solving, preview and clean-up to m_script, which may be null.
  /// </summary>
  public sealed class ProjectComponent_68a1132d : ProjectComponent_Base
  {
    #region Id and Icon

    /// <summary>
    /// Must equal the ComponentGuid text; it is the key GetResource uses for this node's script
    /// data.
    /// </summary>
    static readonly string s_scriptDataId = "68a1132d-fdd0-487b-8426-eb0426df6e37";
    static readonly string s_scriptIconData = "iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAAA+JJREFUSEvdlGtMW2Ucxv8KfoA6GBuUQgttAZcxbuPaHh1KoQU3Qgf9IgvuYmbCVmAZ2FGwl0FhwbkMcMPbopjwYTI2LOKsI3MqOsYc5SZsMezmlSHbgkLiTCQ+5py6tnTGWD4Zn+RN/ifnvM8vz3nec4j+1xKJRH4+Pj4aYXjgUWnEqo9SEsQTMdLg0bjHBF0x0uAOX1/fCiLK9Nz3b/RwyOpHq8WioMtFm2QL/Sd34fp5PaY+N6LrmBYzwyYM9pSjsvRpVOzInJGIgq5FSUIOEFGop9HfiRcjXj1g63hu/o9vD2L4TC2GbDVgZ3b1dVbhm4v7uXl6uB69HXu5+UJPGeQpkVPr4yNUnobuEq6JCpu80Kt3GrKro02Le1ebuHnh6wM4/ka58965kzpcGzA7r40Vyh+IqMTTmNVDRNR2sbds3vrOHvw0anFumvrChE+7dbgzvh+fnSjFa01bcOzlEoz3VeLHIRPaW3fh9xtNuNpfjRwm+hciOuxpzilkFe+6Xqu4NzNiQXf7Hs78xvkadL5agrwn1/2WlcD/2aCOvPVCvmShWBl/69msiGllqvC7WEnwnQ1JoulyRejs65rgWSIyeHpzymaibzdon5jJZaTfq5WJdzU5a+c2p4XOtBXx59p2JOF2cxpuvrQe828pcMKUD3TmAu0MxhvksBtTgUNRsO0ULPwj4O45LRZtxei3PIWzumTAIgAOStBXzeATXRyICLZ9ybDWbXICJhtlGDF7AcCZLbjcqsKXxnQn4HhZBuKF/hxgpf8jOFKhcALG6jNwyeAtoEWJgRddgM2pYZz5/RUVFoC5t7M5wESDHMOmZQAGDRkcwLqNj+w4PjbGB3HmtWopTFvluHk005HAIsOQNx3cf0XuCd6vYqDLDXcC3jW6OhitXwZgskWFQYML0FctWwLoNLqdIssySr7yigp2kwvQU8VgX54L4H5M2QR2bzv4qpntwAU4rWNQnSfkADVqKT6wuAATjXKMmlO8A0y0qDBkcpTMAqxVLMCRgAV0mVwdjNTJYDc6AB+Xhs0TEfsbf1DugPFm5ZLv4L3KpYDTbgnYUzTmbYLxZhXsZhfAWvU49H8B9AVSnDK7EtjrZBgxOQDd2wRsgnJPb04FObFjs2d3c4Cxw0pcMqY5AUe2JiAnNpADJEsCUMiIUVsYhUZNJOoKJWgqikSrOnhxYyxvwNPXqeef2bBGJRMvnjJm4tD2ROzOEmIvw8PO9BW/5sevHGViArREFE1Ea4loHREllSoEOk1yoKUocUVDXLhfgafnAzJoFeLtudI3i9L5V5ho3ofFSf75ROTn+dx/Rn8CCawY8hk6iVYAAAAASUVORK5CYII=";

    #endregion

    /// <summary>
    /// Saved definitions find this node by this Guid, so changing it orphans them.
    /// </summary>
    public override Guid ComponentGuid => new Guid("68a1132d-fdd0-487b-8426-eb0426df6e37");

    public override bool Obsolete => false;

    public override GH_Exposure Exposure => GH_Exposure.primary;

    /// <summary>
    /// The name is "Extrude", and the nickname and description are both "Extrude mesh".
    /// </summary>
    public ProjectComponent_68a1132d() : base(GetResource(s_scriptDataId), s_scriptIconData, "Extrude", "Extrude mesh",
      "Extrude mesh", "selvaNixGadgetPlus", "Meshes") { }

    protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
    {
      base.AppendAdditionalComponentMenuItems(menu);
      if (m_script == null)
        return;
      m_script.AppendAdditionalMenuItems(menu, this);
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
    }

    protected override void BeforeSolveInstance()
    {
      if (m_script != null)
        m_script.BeforeSolve(this);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // With no script, DA is left untouched and the node outputs nothing.
      if (m_script == null)
        return;
      m_script.Solve(this, DA);
    }

    protected override void AfterSolveInstance()
    {
      if (m_script != null)
        m_script.AfterSolve(this);
    }

    public override void RemovedFromDocument(GH_Document document)
    {
      // Runs before the base removal and is handed m_script even when it is null.
      ProjectComponentPlugin.DisposeScript(this, m_script);
      base.RemovedFromDocument(document);
    }

    public override BoundingBox ClippingBox
    {
      get
      {
        // An empty box keeps a node with no script out of the viewport bounds.
        if (m_script == null)
          return BoundingBox.Empty;
        return m_script.GetClipBox(this);
      }
    }

    public override void DrawViewportWires(IGH_PreviewArgs args)
    {
      if (m_script == null)
        return;
      m_script.DrawWires(this, args);
    }

    public override void DrawViewportMeshes(IGH_PreviewArgs args)
    {
      if (m_script == null)
        return;
      m_script.DrawMeshes(this, args);
    }
  }
}
