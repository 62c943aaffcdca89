// Stand-in for the host: Rhino.UI's toolbar size, image resources and panels, and the Eto platform
// that Rhino supplies. The platform is headless: one proxy serves every Eto handler interface and
// keeps the property values set on it, so Eto controls can be built and read with no window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Rhino.PlugIns;

namespace Rhino.UI
{
    public static class Toolbar
    {
        public static System.Drawing.Size BitmapSize => new System.Drawing.Size(24, 24);
    }

    public static class ImageResources
    {
        /// <summary>A blank bitmap of the size asked for, or null when the resource is missing.</summary>
        public static Eto.Drawing.Bitmap CreateEtoBitmap(string resourceName, Assembly assembly, int width, int height, bool darkMode)
        {
            if (assembly.GetManifestResourceInfo(resourceName) == null) return null;
            return new Eto.Drawing.Bitmap(width, height, Eto.Drawing.PixelFormat.Format32bppRgba);
        }
    }

    public enum PanelType { PerDoc = 0, System = 1 }

    public static class Panels
    {
        private static readonly Dictionary<Guid, Type> s_types = new Dictionary<Guid, Type>();
        private static readonly Dictionary<(Guid, uint), object> s_open = new Dictionary<(Guid, uint), object>();

        public static void RegisterPanel(PlugIn plugIn, Type type, string caption, Assembly iconAssembly, string iconResourceId, PanelType panelType)
        {
            if (iconAssembly.GetManifestResourceInfo(iconResourceId) == null)
                throw new ArgumentException($"No icon resource {iconResourceId}", nameof(iconResourceId));
            s_types[type.GUID] = type;
            RhinoApp.WriteLine($"Panel {caption} registered");
        }

        /// <summary>Creates the panel for the active document, with its runtime serial number, once.</summary>
        public static bool OpenPanel(Guid panelId)
        {
            if (!s_types.TryGetValue(panelId, out Type type)) return false;
            if (Eto.Platform.Instance == null) Eto.Platform.Initialize(new HeadlessPlatform());
            uint serialNumber = RhinoDoc.ActiveDoc.RuntimeSerialNumber;
            if (!s_open.ContainsKey((panelId, serialNumber)))
                s_open[(panelId, serialNumber)] = Activator.CreateInstance(type, serialNumber);
            return true;
        }

        public static object GetPanel(Guid panelId, RhinoDoc rhinoDoc) =>
            s_open.TryGetValue((panelId, rhinoDoc.RuntimeSerialNumber), out object panel) ? panel : null;
    }

    public class HeadlessPlatform : Eto.Platform
    {
        public HeadlessPlatform()
        {
            foreach (Type type in typeof(Eto.Widget).Assembly.GetTypes().Where(t => t.IsInterface && typeof(Eto.Widget.IHandler).IsAssignableFrom(t)))
            {
                MethodInfo create = typeof(DispatchProxy).GetMethod(nameof(DispatchProxy.Create)).MakeGenericMethod(type, typeof(Handler));
                Add(type, () => create.Invoke(null, null));
            }
        }

        public override string ID => "Headless";

        public class Handler : DispatchProxy
        {
            private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                string name = method.Name.Substring(method.Name.IndexOf('_') + 1);
                if (method.Name.StartsWith("set_"))
                    _values[name] = args[args.Length - 1];
                else if (method.Name.StartsWith("get_") && _values.TryGetValue(name, out object value))
                    return value;
                Type type = method.ReturnType;
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
