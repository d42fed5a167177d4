// Stand-in for the host CAD program's COM interop: a drawing entity, wrapping the entity it stands for.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Interop.Common
{
    public class AcadEntity : AcadObject
    {
        public AcadEntity(ObjectId id) : base(id) { }

        protected Entity Entity => (Entity)Read();

        public string Layer
        {
            get => Entity.Layer;
            set => ((Entity)Write()).Layer = value;
        }

        public string Linetype
        {
            get => Entity.Linetype;
            set => ((Entity)Write()).Linetype = value;
        }

        public bool Visible
        {
            get => Entity.Visible;
            set => ((Entity)Write()).Visible = value;
        }

        public AcadAcCmColor TrueColor
        {
            get => new AcadAcCmColorClass(Entity.Color);
            set => ((Entity)Write()).Color = ((AcadAcCmColorClass)value).Color;
        }

        public AcColor color
        {
            get => (AcColor)Entity.ColorIndex;
            set => ((Entity)Write()).ColorIndex = (int)value;
        }

        /// <summary>Rotates the entity about a point (x, y, z array) by an angle in radians.</summary>
        public void Rotate(object BasePoint, double RotationAngle)
        {
            var p = ComPoint.From(BasePoint);
            ((Entity)Write()).TransformBy(Matrix3d.Rotation(RotationAngle, Vector3d.ZAxis, p));
        }

        /// <summary>Where this entity and the other cross in plan, as x, y, z triples; the option says which are extended.</summary>
        public object IntersectWith(object IntersectObject, AcExtendOption option)
        {
            var other = (Entity)((AcadObject)IntersectObject).ObjectId.GetObject(OpenMode.ForRead);
            var type = option == AcExtendOption.acExtendBoth ? Intersect.ExtendBoth
                : option == AcExtendOption.acExtendThisEntity ? Intersect.ExtendThis
                : option == AcExtendOption.acExtendOtherEntity ? Intersect.ExtendArgument
                : Intersect.OnBothOperands;
            var points = new Point3dCollection();
            Entity.IntersectWith(other, type, points, System.IntPtr.Zero, System.IntPtr.Zero);
            var result = new double[points.Count * 3];
            for (int k = 0; k < points.Count; k++)
            {
                result[3 * k] = points[k].X;
                result[3 * k + 1] = points[k].Y;
                result[3 * k + 2] = points[k].Z;
            }
            return result;
        }

        /// <summary>The corners of the entity's extents as (x, y, z) arrays.</summary>
        public void GetBoundingBox(ref object MinPoint, ref object MaxPoint)
        {
            var extents = Entity.GeometricExtents;
            MinPoint = ComPoint.ToArray(extents.MinPoint);
            MaxPoint = ComPoint.ToArray(extents.MaxPoint);
        }
    }
}
