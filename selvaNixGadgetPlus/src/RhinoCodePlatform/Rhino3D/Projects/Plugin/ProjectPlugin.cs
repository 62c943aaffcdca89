using System;
using System.Collections.Generic;

using Rhino;
using Rhino.Commands;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  /// <summary>
  /// The plug-in of selvaNixGadgetPlus.rhp. Its commands run scripts that the plug-in bundles as
  /// embedded resources named by the command id.
  /// </summary>
  public class ProjectPlugin : Rhino.PlugIns.PlugIn
  {
    static HashSet<string> s_scriptIds;

    /// <summary>Collects the bundled script ids once; later calls find them ready.</summary>
    public static void Initialize()
    {
      if (s_scriptIds != null)
        return;
      s_scriptIds = new HashSet<string>(typeof(ProjectPlugin).Assembly.GetManifestResourceNames(), StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// A bundled script is run by the host's script runtime, which this build does not have, and
    /// this build bundles no script, so each run reports which of the two is missing.
    /// </summary>
    public static Result RunCode(Command command, Guid id, RhinoDoc doc, RunMode mode)
    {
      RhinoApp.WriteLine(s_scriptIds.Contains(id.ToString())
        ? $"The {command.EnglishName} command's script needs the script runtime of the host"
        : $"The {command.EnglishName} command's script is not bundled in this build");
      return Result.Failure;
    }
  }
}
