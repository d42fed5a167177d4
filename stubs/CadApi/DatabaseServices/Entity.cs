// Stand-in for the host CAD program's API: a drawable object kept in a block (layer, colour, linetype, ...).
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class Entity : DBObject
    {
        protected Entity() { }

        public string Layer { get; set; } = "0";
        public string Linetype { get; set; } = "ByLayer";
        public double LinetypeScale { get; set; } = 1.0;
        public LineWeight LineWeight { get; set; } = LineWeight.ByLayer;
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        public bool Visible { get; set; } = true;
        public Transparency Transparency { get; set; } = new Transparency(TransparencyMethod.ByLayer);
        public string Material { get; set; } = "ByLayer";
        public string PlotStyleName { get; set; } = "ByLayer";

        public HyperLinkCollection Hyperlinks { get; } = new HyperLinkCollection();

        public int ColorIndex
        {
            get => Color.ColorIndex;
            set => Color = Color.FromColorIndex(ColorMethod.ByAci, (short)value);
        }

        /// <summary>The layer record named by <see cref="Layer"/> in the entity's database.</summary>
        public ObjectId LayerId
        {
            get => LookupIn(database?.LayerTableId ?? ObjectId.Null, Layer);
            set => Layer = NameOf(value) ?? Layer;
        }

        public ObjectId LinetypeId
        {
            get => LookupIn(database?.LinetypeTableId ?? ObjectId.Null, Linetype);
            set => Linetype = NameOf(value) ?? Linetype;
        }

        public ObjectId BlockId => OwnerId;

        public string BlockName => OwnerId.IsNull ? string.Empty : NameOf(OwnerId) ?? string.Empty;

        private ObjectId LookupIn(ObjectId tableId, string name)
        {
            if (database == null || tableId.IsNull)
                return ObjectId.Null;
            return (database.Find(tableId.OldId) as SymbolTable)?.Lookup(name) ?? ObjectId.Null;
        }

        private static string NameOf(ObjectId id)
        {
            if (id.IsNull)
                return null;
            return (id.Database.Find(id.OldId) as SymbolTableRecord)?.Name;
        }

        /// <summary>Takes layer, linetype and colour from the current settings of a database.</summary>
        public void SetDatabaseDefaults(Database db)
        {
            if (db == null)
                return;
            Layer = NameOf(db.Clayer) ?? "0";
            Linetype = NameOf(db.Celtype) ?? "ByLayer";
            Color = db.Cecolor;
            LinetypeScale = db.Celtscale;
        }

        public void SetDatabaseDefaults() => SetDatabaseDefaults(database ?? HostApplicationServices.WorkingDatabase);

        public void SetPropertiesFrom(Entity other)
        {
            Layer = other.Layer;
            Linetype = other.Linetype;
            LinetypeScale = other.LinetypeScale;
            LineWeight = other.LineWeight;
            Color = other.Color;
            Visible = other.Visible;
        }

        /// <summary>Box around the entity; an entity without geometry has none.</summary>
        public virtual Extents3d GeometricExtents => throw new Exception(ErrorStatus.NullExtents);

        public override Extents3d? Bounds
        {
            get
            {
                try
                {
                    return GeometricExtents;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public virtual void TransformBy(Matrix3d transform)
        {
            throw new Exception(ErrorStatus.NotApplicable);
        }

        public virtual Entity GetTransformedCopy(Matrix3d transform)
        {
            var copy = (Entity)Clone();
            copy.TransformBy(transform);
            return copy;
        }

        /// <summary>Adds to points where this entity and the other cross in plan (straight pieces only).</summary>
        public void IntersectWith(Entity entityPointer, Intersect intersectType, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
            => EntityIntersection.Find(this, entityPointer, intersectType, points);

        /// <summary>The straight pieces IntersectWith works on; an entity of another shape gives its own.</summary>
        protected internal virtual System.Collections.Generic.IEnumerable<LineSegment3d> IntersectionSegments() => EntityIntersection.SegmentsOf(this);

        /// <summary>
        /// Adds the snap points of the mode on the entity's straight pieces, seen from above: their
        /// ends, their middles, or (near) the one point nearest the pick in plan; other modes add none.
        /// </summary>
        public void GetObjectSnapPoints(ObjectSnapModes snapMode, int gsSelectionMark, Point3d pickPoint, Point3d lastPoint, Matrix3d viewTransform, Point3dCollection snapPoints, IntegerCollection geometryIds)
        {
            // The selection mark, last point, view transform and geometry ids are ignored in this
            // stub, and a polyline's arc segments are snapped as straight chords between their
            // vertices, whereas AutoCAD snaps to the arc itself.
            Point3d? nearest = null;
            foreach (var piece in IntersectionSegments())
            {
                Point3d a = piece.StartPoint, b = piece.EndPoint;
                if (snapMode == ObjectSnapModes.ModeEnd)
                {
                    snapPoints.Add(a);
                    snapPoints.Add(b);
                }
                else if (snapMode == ObjectSnapModes.ModeMid)
                    snapPoints.Add(a + (b - a) * 0.5);
                else if (snapMode == ObjectSnapModes.ModeNear)
                {
                    double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
                    double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((pickPoint.X - a.X) * dx + (pickPoint.Y - a.Y) * dy) / len2));
                    Point3d p = a + (b - a) * t;
                    if (nearest == null || PlanDistance(p, pickPoint) < PlanDistance(nearest.Value, pickPoint))
                        nearest = p;
                }
            }
            if (nearest != null)
                snapPoints.Add(nearest.Value);
        }

        private static double PlanDistance(Point3d a, Point3d b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));

        public virtual void Explode(DBObjectCollection entitySet)
        {
            throw new Exception(ErrorStatus.NotApplicable);
        }

        /// <summary>
        /// Does nothing in this stub; AutoCAD shows the entity highlighted in the drawing window.
        /// </summary>
        public void Highlight() { }

        /// <summary>
        /// Does nothing in this stub; AutoCAD removes the highlight.
        /// </summary>
        public void Unhighlight() { }
    }
}
