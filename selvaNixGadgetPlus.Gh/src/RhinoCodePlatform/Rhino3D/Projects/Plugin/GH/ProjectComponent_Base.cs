using System;
using System.Drawing;
using System.IO;

using Grasshopper.Kernel;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
  /// <summary>
  /// The base of the project's components: the icon is decoded from its PNG data, and m_script is
  /// the script the host hands in for bundled script data; it stays null when there is none.
  /// </summary>
  public abstract class ProjectComponent_Base : GH_Component
  {
    protected IGH_ComponentScript m_script = null;
    readonly Bitmap m_icon;

    protected ProjectComponent_Base(string scriptData, string iconData, string name, string nickname, string description, string category, string subCategory)
      : base(name, nickname, description, category, subCategory)
    {
      m_icon = new Bitmap(new MemoryStream(Convert.FromBase64String(iconData)));
    }

    protected override Bitmap Icon => m_icon;

    /// <summary>The embedded resource of this id, or null when the assembly bundles none.</summary>
    public static string GetResource(string id)
    {
      using (Stream stream = typeof(ProjectComponent_Base).Assembly.GetManifestResourceStream(id))
      {
        if (stream == null)
          return null;
        using (var reader = new StreamReader(stream))
          return reader.ReadToEnd();
      }
    }
  }

  public static class ProjectComponentPlugin
  {
    /// <summary>Releases the component's script, if it has one.</summary>
    public static void DisposeScript(GH_Component component, IGH_ComponentScript script)
    {
      (script as IDisposable)?.Dispose();
    }
  }
}
