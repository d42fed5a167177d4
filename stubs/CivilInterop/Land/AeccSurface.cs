// Stand-in for the civil layer's COM interop: a surface, wrapping the drawing surface.
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Civil.DatabaseServices;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccSurface : AeccEntity, IAeccSurface
    {
        public AeccSurface(ObjectId id) : base(id)
        {
            if (!(Read() is Surface))
                throw new ArgumentException("The object is not a surface.", nameof(id));
        }

        protected Surface Surface => (Surface)Read();

        public override string Name
        {
            get => Surface.Name;
            set => ((Surface)Write()).Name = value;
        }

        public string DisplayName => Surface.Name;

        public string Description
        {
            get => Surface.Description;
            set => ((Surface)Write()).Description = value;
        }

        public string Layer
        {
            get => Surface.Layer;
            set => ((Surface)Write()).Layer = value;
        }

        public string StyleName
        {
            get => Surface.StyleName;
            set => ((Surface)Write()).StyleName = value;
        }

        /// <summary>
        /// Always a TIN surface here, unlike the civil layer, which reports the kind of the surface
        /// itself, such as grid or volume.
        /// </summary>
        public virtual AeccSurfaceType Type => AeccSurfaceType.aecckTinSurface;

        public virtual double FindElevationAtXY(double X, double Y) => Surface.FindElevationAtXY(X, Y);

        /// <summary>The triangle corners as x, y, z triples.</summary>
        public object Points
        {
            get
            {
                var corners = Surface.TriangleCorners;
                var result = new double[corners.Count * 3];
                for (int i = 0; i < corners.Count; i++)
                {
                    result[3 * i] = corners[i].X;
                    result[3 * i + 1] = corners[i].Y;
                    result[3 * i + 2] = corners[i].Z;
                }
                return result;
            }
        }

        /// <summary>Where the plan edges of the triangles cross the entity: x, y, z triples (the elevation on the surface).</summary>
        public object IntersectWith(AcadEntity IntersectObject, AcExtendOption option)
        {
            var other = (Entity)IntersectObject.ObjectId.GetObject(OpenMode.ForRead);
            var corners = Surface.TriangleCorners;
            var found = new Point3dCollection();
            for (int i = 0; i + 2 < corners.Count; i += 3)
            {
                for (int e = 0; e < 3; e++)
                {
                    var edge = new Line(corners[i + e], corners[i + (e + 1) % 3]);
                    var points = new Point3dCollection();
                    bool extendOther = option == AcExtendOption.acExtendBoth || option == AcExtendOption.acExtendOtherEntity;
                    edge.IntersectWith(other, extendOther ? Intersect.ExtendArgument : Intersect.OnBothOperands, points, IntPtr.Zero, IntPtr.Zero);
                    foreach (Point3d p in points)
                        if (!found.Cast<Point3d>().Any(q => Math.Abs(q.X - p.X) < 1e-9 && Math.Abs(q.Y - p.Y) < 1e-9))
                            found.Add(p);
                }
            }
            var result = new double[found.Count * 3];
            for (int k = 0; k < found.Count; k++)
            {
                result[3 * k] = found[k].X;
                result[3 * k + 1] = found[k].Y;
                result[3 * k + 2] = found[k].Z;
            }
            return result;
        }

        public void Rotate(object BasePoint, double RotationAngle)
        {
            var p = (double[])BasePoint;
            ((Surface)Write()).RotateAbout(new Point3d(p[0], p[1], 0), RotationAngle);
        }

        /// <summary>The plan extents of the triangles (lowest and highest corner) as x, y, z arrays.</summary>
        public void GetBoundingBox(ref object MinPoint, ref object MaxPoint)
        {
            var corners = Surface.TriangleCorners;
            if (corners.Count == 0)
                throw new InvalidOperationException("The surface has no triangles.");
            MinPoint = new[] { corners.Min(c => c.X), corners.Min(c => c.Y), corners.Min(c => c.Z) };
            MaxPoint = new[] { corners.Max(c => c.X), corners.Max(c => c.Y), corners.Max(c => c.Z) };
        }

        public AeccHideBoundaries HiddenBoundaries => new AeccHideBoundaries(this);
    }
}
