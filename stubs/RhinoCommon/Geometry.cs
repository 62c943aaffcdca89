// Stand-in for the host: the few Rhino.Geometry value types the plug-ins use, and one plain
// geometry with extent (a point cloud), in place of Rhino's geometry kernel.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public static Vector3d operator *(Vector3d v, double t) => new Vector3d(v.X * t, v.Y * t, v.Z * t);
        public static double operator *(Vector3d a, Vector3d b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        public static Vector3d CrossProduct(Vector3d a, Vector3d b) => new Vector3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        public override string ToString() => $"{X:0.###},{Y:0.###},{Z:0.###}";
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Point3d Origin => new Point3d(0, 0, 0);
        public static Point3d operator +(Point3d a, Point3d b) => new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Point3d operator +(Point3d a, Vector3d b) => new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3d operator /(Point3d p, double t) => new Point3d(p.X / t, p.Y / t, p.Z / t);
        public override string ToString() => $"{X:0.###},{Y:0.###},{Z:0.###}";
    }

    public struct Plane
    {
        /// <summary>The axes are made orthonormal: X along xDirection, Y in the plane of both.</summary>
        public Plane(Point3d origin, Vector3d xDirection, Vector3d yDirection)
        {
            Origin = origin;
            XAxis = xDirection * (1 / xDirection.Length);
            Vector3d z = Vector3d.CrossProduct(xDirection, yDirection);
            ZAxis = z * (1 / z.Length);
            YAxis = Vector3d.CrossProduct(ZAxis, XAxis);
        }
        public Point3d Origin { get; }
        public Vector3d XAxis { get; }
        public Vector3d YAxis { get; }
        public Vector3d ZAxis { get; }
        public static Plane WorldXY => new Plane(Point3d.Origin, new Vector3d(1, 0, 0), new Vector3d(0, 1, 0));
        /// <summary>The point's coordinates along this plane's axes.</summary>
        public Point3d RemapToPlaneSpace(Point3d point)
        {
            Vector3d v = point - Origin;
            return new Point3d(v * XAxis, v * YAxis, v * ZAxis);
        }
    }

    public struct BoundingBox
    {
        public BoundingBox(Point3d min, Point3d max) { Min = min; Max = max; }
        public Point3d Min { get; private set; }
        public Point3d Max { get; private set; }
        public static BoundingBox Empty => new BoundingBox(new Point3d(1, 1, 1), new Point3d(-1, -1, -1));
        public bool IsValid => Min.X <= Max.X && Min.Y <= Max.Y && Min.Z <= Max.Z;

        /// <summary>Corner 0 is the minimum; 1, 3 and 4 are one step from it along X, Y and Z.</summary>
        public Point3d[] GetCorners() => new[]
        {
            Min, new Point3d(Max.X, Min.Y, Min.Z), new Point3d(Max.X, Max.Y, Min.Z), new Point3d(Min.X, Max.Y, Min.Z),
            new Point3d(Min.X, Min.Y, Max.Z), new Point3d(Max.X, Min.Y, Max.Z), Max, new Point3d(Min.X, Max.Y, Max.Z)
        };

        public void Union(BoundingBox other)
        {
            if (!other.IsValid) return;
            if (!IsValid) { this = other; return; }
            Min = new Point3d(Math.Min(Min.X, other.Min.X), Math.Min(Min.Y, other.Min.Y), Math.Min(Min.Z, other.Min.Z));
            Max = new Point3d(Math.Max(Max.X, other.Max.X), Math.Max(Max.Y, other.Max.Y), Math.Max(Max.Z, other.Max.Z));
        }
        public override string ToString() => IsValid ? $"{Min} to {Max}" : "empty";
    }

    /// <summary>Only translations are made by the plug-ins.</summary>
    public struct Transform
    {
        /// <summary>
        /// Only a translation vector is kept, and multiplying moves a point by it; Rhino's
        /// Transform is a 4x4 matrix that can also rotate, scale, shear and project.
        /// </summary>
        private Vector3d _move;
        public static Transform Translation(Vector3d motion) => new Transform { _move = motion };
        public static Point3d operator *(Transform xform, Point3d point) => point + xform._move;
    }

    public abstract class GeometryBase
    {
        /// <summary>The box of the geometry in the plane's coordinates.</summary>
        public abstract BoundingBox GetBoundingBox(Plane plane);
        public abstract bool Transform(Transform xform);
    }

    public class PointCloud : GeometryBase
    {
        private List<Point3d> _points;
        public PointCloud(IEnumerable<Point3d> points) { _points = points.ToList(); }
        public override BoundingBox GetBoundingBox(Plane plane)
        {
            BoundingBox box = BoundingBox.Empty;
            foreach (Point3d p in _points.Select(plane.RemapToPlaneSpace))
                box.Union(new BoundingBox(p, p));
            return box;
        }
        public override bool Transform(Transform xform)
        {
            _points = _points.Select(p => xform * p).ToList();
            return true;
        }
    }
}
