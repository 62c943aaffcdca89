// Stand-in for the host: Rhino's document with its object table, selection and its three static
// selection events, groups, undo records and the active viewport's construction plane.
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Geometry;

namespace Rhino
{
    public class RhinoDoc
    {
        private static uint s_serialNumbers;
        private uint _undoSerialNumber;

        public RhinoDoc()
        {
            RuntimeSerialNumber = ++s_serialNumbers;
            Objects = new ObjectTable(this);
            Groups = new GroupTable(this);
        }

        public static RhinoDoc ActiveDoc { get; set; }
        public uint RuntimeSerialNumber { get; }
        public ObjectTable Objects { get; }
        public GroupTable Groups { get; }
        public ViewTable Views { get; } = new ViewTable();
        /// <summary>The names of the finished undo records, oldest first.</summary>
        public List<string> UndoRecordNames { get; } = new List<string>();

        public static event EventHandler<RhinoObjectSelectionEventArgs> SelectObjects;
        public static event EventHandler<RhinoObjectSelectionEventArgs> DeselectObjects;
        public static event EventHandler<RhinoDeselectAllObjectsEventArgs> DeselectAllObjects;

        /// <summary>A record begun while another is open joins that one and gives 0.</summary>
        public uint BeginUndoRecord(string description)
        {
            if (_undoSerialNumber != 0) return 0;
            UndoRecordNames.Add(description);
            return _undoSerialNumber = (uint)UndoRecordNames.Count;
        }

        public bool EndUndoRecord(uint undoRecordSerialNumber)
        {
            if (undoRecordSerialNumber == 0 || undoRecordSerialNumber != _undoSerialNumber) return false;
            _undoSerialNumber = 0;
            return true;
        }

        /// <summary>
        /// The event arguments name no objects here; Rhino's tell which objects changed selection
        /// and whether they were selected.
        /// </summary>
        internal void OnSelection(bool selected) =>
            (selected ? SelectObjects : DeselectObjects)?.Invoke(this, new RhinoObjectSelectionEventArgs());
        internal void OnDeselectAll() => DeselectAllObjects?.Invoke(this, new RhinoDeselectAllObjectsEventArgs());
    }
}

namespace Rhino.DocObjects
{
    public enum ObjectType { AnyObject = 0 }
    public enum ObjectColorSource { ColorFromLayer = 0, ColorFromObject = 1 }

    public class RhinoObjectSelectionEventArgs : EventArgs { }
    public class RhinoDeselectAllObjectsEventArgs : EventArgs { }

    public class ObjectAttributes
    {
        private readonly List<int> _groups = new List<int>();
        public System.Drawing.Color ObjectColor { get; set; } = System.Drawing.Color.Black;
        public ObjectColorSource ColorSource { get; set; }
        public void AddToGroup(int groupIndex) => _groups.Add(groupIndex);
        /// <summary>The groups the object is in, innermost first; null when it is in none.</summary>
        public int[] GetGroupList() => _groups.Count == 0 ? null : _groups.ToArray();
    }

    public class RhinoObject
    {
        private bool _selected;

        internal RhinoObject(RhinoDoc doc, GeometryBase geometry, ObjectAttributes attributes)
        {
            Document = doc;
            Geometry = geometry;
            Attributes = attributes ?? new ObjectAttributes();
        }

        public Guid Id { get; } = Guid.NewGuid();
        public RhinoDoc Document { get; }
        public GeometryBase Geometry { get; }
        public ObjectAttributes Attributes { get; }
        /// <summary>
        /// Only gives true; Rhino writes the object's changed attributes and geometry back into the
        /// document here.
        /// </summary>
        public bool CommitChanges() => true;
        public int IsSelected(bool checkSubObjects) => _selected ? 1 : 0;

        public int Select(bool on)
        {
            if (_selected == on) return 0;
            _selected = on;
            Document.OnSelection(on);
            return 1;
        }

        internal void Unselect() => _selected = false;
    }

    /// <summary>An object picked at a prompt.</summary>
    public class ObjRef
    {
        private readonly RhinoObject _object;
        public ObjRef(RhinoObject rhinoObject) { _object = rhinoObject; }
        public RhinoObject Object() => _object;
    }
}

namespace Rhino.DocObjects.Tables
{
    public class ObjectTable : IEnumerable<RhinoObject>
    {
        private readonly RhinoDoc _doc;
        private readonly List<RhinoObject> _objects = new List<RhinoObject>();

        internal ObjectTable(RhinoDoc doc) { _doc = doc; }

        public Guid Add(GeometryBase geometry, ObjectAttributes attributes)
        {
            var rhinoObject = new RhinoObject(_doc, geometry, attributes);
            _objects.Add(rhinoObject);
            return rhinoObject.Id;
        }

        public RhinoObject FindId(Guid id) => _objects.FirstOrDefault(o => o.Id == id);

        /// <summary>
        /// includeLights and includeGrips are ignored, as no object here is a light or a grip.
        /// </summary>
        public IEnumerable<RhinoObject> GetSelectedObjects(bool includeLights, bool includeGrips) =>
            _objects.Where(o => o.IsSelected(false) != 0).ToList();

        public int UnselectAll()
        {
            int count = GetSelectedObjects(false, false).Count();
            _objects.ForEach(o => o.Unselect());
            _doc.OnDeselectAll();
            return count;
        }

        /// <summary>The object keeps its id; deleteOriginal has nothing else to do here.</summary>
        public Guid Transform(RhinoObject obj, Transform xform, bool deleteOriginal) =>
            obj.Geometry.Transform(xform) ? obj.Id : Guid.Empty;

        public IEnumerator<RhinoObject> GetEnumerator() => _objects.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GroupTable
    {
        private readonly RhinoDoc _doc;
        private int _count;

        internal GroupTable(RhinoDoc doc) { _doc = doc; }

        public int Add(IEnumerable<Guid> objectIds)
        {
            foreach (RhinoObject obj in objectIds.Select(_doc.Objects.FindId))
                obj.Attributes.AddToGroup(_count);
            return _count++;
        }
    }

    public class ViewTable
    {
        public RhinoView ActiveView { get; } = new RhinoView();
    }
}

namespace Rhino.Display
{
    public class RhinoView
    {
        public RhinoViewport ActiveViewport { get; } = new RhinoViewport();
    }

    public class RhinoViewport
    {
        private Plane _plane = Plane.WorldXY;
        public Plane ConstructionPlane() => _plane;
        public void SetConstructionPlane(Plane plane) => _plane = plane;
    }
}
