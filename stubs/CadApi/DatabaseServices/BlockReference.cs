// Stand-in for the host CAD program's API: an insert of a block definition (position, rotation, scale, attributes, dynamic properties).
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockReference : Entity
    {
        [DrawingField]
        private List<ObjectId> attributeIds = new List<ObjectId>();

        private List<DynamicBlockReferenceProperty> dynamicProperties = new List<DynamicBlockReferenceProperty>();

        public BlockReference() { }

        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
        }

        public Point3d Position { get; set; }
        public double Rotation { get; set; }
        public Scale3d ScaleFactors { get; set; } = new Scale3d(1);
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public ObjectId BlockTableRecord { get; set; }

        /// <summary>
        /// Here this is always the same id as BlockTableRecord. In AutoCAD, a dynamic insert drawn
        /// from an anonymous block returns the dynamic definition here and the anonymous block from
        /// BlockTableRecord.
        /// </summary>
        public ObjectId DynamicBlockTableRecord => BlockTableRecord;

        public bool IsDynamicBlock => dynamicProperties.Count > 0;

        public string Name => (BlockTableRecord.IsNull ? null : (BlockTableRecord.Database.Find(BlockTableRecord.OldId) as SymbolTableRecord)?.Name) ?? string.Empty;

        internal List<ObjectId> AttributeIds => attributeIds;

        public AttributeCollection AttributeCollection => new AttributeCollection(this);

        public DynamicBlockReferencePropertyCollection DynamicBlockReferencePropertyCollection
            => new DynamicBlockReferencePropertyCollection(dynamicProperties);

        /// <summary>Block coordinates to world: scale, then rotate about the normal, then move to the position.</summary>
        public Matrix3d BlockTransform
        {
            get
            {
                var scale = new Matrix3d(new double[]
                {
                    ScaleFactors.X, 0, 0, 0,
                    0, ScaleFactors.Y, 0, 0,
                    0, 0, ScaleFactors.Z, 0,
                    0, 0, 0, 1,
                });
                return Matrix3d.Displacement(Position.GetAsVector()) * Matrix3d.Rotation(Rotation, Normal, Point3d.Origin) * scale;
            }
            set
            {
                // Position from the origin's image, scales from the axis lengths, rotation from the X axis in the plane.
                var cs = value.CoordinateSystem3d;
                Position = cs.Origin;
                Normal = cs.Zaxis.GetNormal();
                ScaleFactors = new Scale3d(cs.Xaxis.Length, cs.Yaxis.Length, cs.Zaxis.Length);
                var x = cs.Xaxis.GetNormal();
                var refX = new Plane(Point3d.Origin, Normal).UAxis.GetNormal();
                var refY = Normal.CrossProduct(refX);
                Rotation = Math.Atan2(x.DotProduct(refY), x.DotProduct(refX));
            }
        }

        /// <summary>Sets every dynamic property back to the value the definition gives it.</summary>
        public void ResetBlock()
        {
            foreach (var p in dynamicProperties)
                p.Reset();
        }

        /// <summary>
        /// Empty in this stub, so nothing is flagged. AutoCAD marks the reference's graphics as
        /// modified so that they are regenerated.
        /// </summary>
        public void RecordGraphicsModified(bool setModified) { }

        public override Extents3d GeometricExtents
        {
            get
            {
                var btr = BlockTableRecord.IsNull ? null : BlockTableRecord.Database.Find(BlockTableRecord.OldId) as BlockTableRecord;
                var ext = new Extents3d(Position, Position);
                if (btr == null)
                    return ext;
                var m = BlockTransform;
                foreach (var e in btr.Entities())
                {
                    var b = e.Bounds;
                    if (b == null)
                        continue;
                    var box = b.Value;
                    box.TransformBy(m);
                    ext.AddExtents(box);
                }
                return ext;
            }
        }

        /// <summary>
        /// The normal is kept and one scale (the length of the transformed X direction) is applied
        /// to all three factors, so a mirror or a tilt of the plane is not reflected here, unlike
        /// AutoCAD, which carries these into the normal and factors.
        /// </summary>
        public override void TransformBy(Matrix3d transform)
        {
            var x = transform * new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0);
            Position = Position.TransformBy(transform);
            Rotation = Math.Atan2(x.Y, x.X);
            double s = x.Length;
            ScaleFactors = new Scale3d(ScaleFactors.X * s, ScaleFactors.Y * s, ScaleFactors.Z * s);
            if (database == null)
                return;
            foreach (var id in attributeIds)
                (database.Find(id.OldId) as Entity)?.TransformBy(transform);
        }

        protected override void AfterClone()
        {
            attributeIds = new List<ObjectId>();
            dynamicProperties = dynamicProperties.ConvertAll(p => p.Copy());
        }
    }
}
