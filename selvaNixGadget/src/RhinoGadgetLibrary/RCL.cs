using System;
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;

namespace RhinoGadgetLibrary.RhinoCommonLib
{
    /// <summary>
    /// Common RhinoCommon calls of the gadgets, on the active document.
    /// </summary>
    public static class RCL
    {
        private static readonly Guid s_selvaNixGadgetId = new Guid("745de2c1-6042-4acb-9827-caf24ce3c863");

        /// <summary>True when the selvaNixGadget plug-in is loaded; otherwise says so and gives false.</summary>
        public static bool CheckSelvaNixGadgetAndLog()
        {
            Rhino.PlugIns.PlugIn.PlugInExists(s_selvaNixGadgetId, out bool loaded, out bool _);
            if (!loaded)
                RhinoApp.WriteLine("The selvaNixGadget plugin is not loaded");
            return loaded;
        }

        public static List<RhinoObject> GetSelectedObjects(bool b_includeLights, bool b_includeGrips)
        {
            return RhinoDoc.ActiveDoc.Objects.GetSelectedObjects(b_includeLights, b_includeGrips).ToList();
        }

        public static int GetSelectedObjectsCnt(bool b_includeLights, bool b_includeGrips)
        {
            return GetSelectedObjects(b_includeLights, b_includeGrips).Count;
        }

        /// <summary>The box of all the objects in the plane's coordinates.</summary>
        public static BoundingBox BoundingBox(List<RhinoObject> l_objs, Plane p_plane)
        {
            BoundingBox bbx = Rhino.Geometry.BoundingBox.Empty;
            foreach (RhinoObject obj in l_objs)
                bbx.Union(obj.Geometry.GetBoundingBox(p_plane));
            return bbx;
        }

        /// <summary>
        /// The objects of one group together, in their outermost group, and each ungrouped object
        /// alone, in the order they first appear.
        /// </summary>
        public static List<List<RhinoObject>> ListOfGroupObjects(List<RhinoObject> l_objs)
        {
            var result = new List<List<RhinoObject>>();
            var groups = new Dictionary<int, List<RhinoObject>>();
            foreach (RhinoObject obj in l_objs)
            {
                int[] groupList = obj.Attributes.GetGroupList();
                if (groupList == null)
                {
                    result.Add(new List<RhinoObject> { obj });
                    continue;
                }
                int group = groupList[groupList.Length - 1];
                if (!groups.TryGetValue(group, out List<RhinoObject> members))
                {
                    members = groups[group] = new List<RhinoObject>();
                    result.Add(members);
                }
                members.Add(obj);
            }
            return result;
        }

        public static Vector3d VectorCreate(Point3d p_to, Point3d p_from)
        {
            return p_to - p_from;
        }

        public static void MoveObjects(List<RhinoObject> l_objs, Vector3d v_move)
        {
            Transform xform = Transform.Translation(v_move);
            foreach (RhinoObject obj in l_objs)
                RhinoDoc.ActiveDoc.Objects.Transform(obj, xform, true);
        }

        /// <summary>The objects picked at the prompt, or null when none are given.</summary>
        public static List<RhinoObject> Input_GetOjects(string s_prompt)
        {
            if (RhinoGet.GetMultipleObjects(s_prompt, false, ObjectType.AnyObject, out ObjRef[] objRefs) != Result.Success)
                return null;
            return objRefs.Select(objRef => objRef.Object()).ToList();
        }

        /// <summary>The typed text, or null when the prompt is cancelled or left empty.</summary>
        public static string Input_GetString(string s_prompt)
        {
            string text = null;
            if (RhinoGet.GetString(s_prompt, false, ref text) != Result.Success)
                return null;
            return text;
        }

        public static void SetObjectsColor(List<RhinoObject> l_objs, System.Drawing.Color c_color)
        {
            foreach (RhinoObject obj in l_objs)
            {
                obj.Attributes.ObjectColor = c_color;
                obj.Attributes.ColorSource = ObjectColorSource.ColorFromObject;
                obj.CommitChanges();
            }
        }
    }
}
