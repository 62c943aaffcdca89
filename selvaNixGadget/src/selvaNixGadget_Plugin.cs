/*
 * On load, hooks the application Idle event and registers a per-document Align panel with an
 * embedded SVG icon and a localized title. The Idle handler unhooks itself before doing anything
 * else, so the load attempt runs once, after start-up rather than inside OnLoad.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using System;
using System.IO;

namespace selvaNixGadget
{
    /// <summary>
    /// Rhino plug-in that, once the application is idle after start-up, loads the companion
    /// selvaNixGadgetPlus.rhp if it is not loaded yet.
    /// </summary>
    public class selvaNixGadget_Plugin : Rhino.PlugIns.PlugIn
    {
        public selvaNixGadget_Plugin()
        {
            if (Instance is null)
                Instance = this;
        }

        ///<summary>Gets the only instance of the selvaNixGadget plug-in.</summary>
        public static selvaNixGadget_Plugin Instance { get; private set; }

        protected override Rhino.PlugIns.LoadReturnCode OnLoad(ref string errorMessage)
        {
            RhinoApp.Idle += OnRhinoIdle;
            Rhino.UI.Panels.RegisterPanel(this, typeof(AlignPanel.AlignPanel), GL.L.STR("Align"), typeof(AlignPanel.AlignPanel).Assembly, "selvaNixGadget.EmbeddedResources.x-centers.svg", Rhino.UI.PanelType.PerDoc);
            return Rhino.PlugIns.LoadReturnCode.Success;
        }

        private void OnRhinoIdle(object sender, EventArgs e)
        {
            RhinoApp.Idle -= OnRhinoIdle;
            string target_plugin = "selvaNixGadgetPlus.rhp";
            string path_guid = "745de2c1-6042-4acb-9827-caf24ce3c863";
            string target_guid = "640f2789-2e10-42b2-8247-95387ae69fe1";
            // The companion file is expected in the folder of the plug-in registered under
            // path_guid; the path is joined with a literal backslash.
            string plugin_path = Path.GetDirectoryName(Rhino.PlugIns.PlugIn.PathFromId(new Guid(path_guid))) + "\\" + target_plugin;

            // 이미 로드 돼 있다면 로드하지 않는다
            Rhino.PlugIns.PlugIn.PlugInExists(new Guid(target_guid), out bool loaded, out bool found);
            // Only the loaded flag is checked and found is ignored, so a plug-in that is installed
            // but not loaded still goes through LoadPlugIn.
            if (loaded)
                return;
            
            var load_result = Rhino.PlugIns.PlugIn.LoadPlugIn(plugin_path, out Guid id);
            // SuccessAlreadyLoaded is reported the same way as Success; every other result only
            // prints a message and leaves this plug-in's own load unaffected.
            switch (load_result)
            {
                case Rhino.PlugIns.LoadPlugInResult.Success:
                case Rhino.PlugIns.LoadPlugInResult.SuccessAlreadyLoaded:
                    RhinoApp.WriteLine($"The {target_plugin} plugin is loaded");
                    break;
                default:
                    RhinoApp.WriteLine($"Unable to load the {target_plugin} plugin");
                    break;
            }
        }
    }
}
