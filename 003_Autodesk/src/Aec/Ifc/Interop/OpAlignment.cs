/*
 * Converts one civil alignment between the drawing and the IFC framework objects, in either
 * direction. For export, the constructor with an object id and a matrix is used. Export then reads
 * the alignment in the caller's transaction and turns each line or arc into a horizontal segment,
 * with points, directions, lengths and radii taken through the matrix. The result is returned and
 * also kept in FwObject. For import, the constructor with an FwAlignment is used, and Import
 * creates a new alignment, fills it from straight segments in its own transaction and keeps the
 * new id in ObjectId.
 */
namespace Autodesk.Aec.Ifc.Interop
{
    using System;
    using Autodesk.Aec.Ifc.FrameWork;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.Civil.ApplicationServices;
    using Autodesk.Civil.DatabaseServices;

    /// <summary>
    /// Exchanges one alignment: its horizontal elements become IFC horizontal segments (export), or
    /// an IFC alignment becomes an alignment in the drawing (import).
    /// </summary>
    public class OpAlignment : OpObjectBase
    {
        /// <summary>
        /// Export side: the alignment to read, and the matrix that every exported point, direction
        /// and length goes through.
        /// </summary>
        public OpAlignment(ObjectId id, Matrix3d transformation) : base(id, transformation)
        {
        }

        /// <summary>
        /// Import side: the framework alignment that Import rebuilds in a drawing.
        /// </summary>
        public OpAlignment(FwAlignment fwAlignment) : base(fwAlignment)
        {
        }

        /// <summary>
        /// Lines and arcs in station order, their points and directions taken through the
        /// transformation; an arc's radius is positive where it turns left.
        /// </summary>
        public override FwObjectBase Export(TransactionManager tm)
        {
            Alignment alignment = (Alignment)tm.GetObject(this.ObjectId, OpenMode.ForRead, false);
            FwAlignment fwAlignment = new FwAlignment();
            fwAlignment.Name = alignment.Name;
            fwAlignment.Description = alignment.Description;
            fwAlignment.StartDistAlong = alignment.StartingStation;

            // Worked numbers: the identity gives xAxis (1,0) and yAxis (0,1), a cross product of
            // 1, so it is not mirrored; mirroring across Y gives xAxis (-1,0), a cross product of
            // -1, so it is mirrored.
            Vector3d xAxis = Vector3d.XAxis.TransformBy(this.Transformation);
            Vector3d yAxis = Vector3d.YAxis.TransformBy(this.Transformation);
            // The length of the transformed X axis is the single scale factor applied to lengths
            // and radii below.
            double scale = xAxis.Length;
            // A mirroring transformation turns left-hand arcs into right-hand ones.
            bool mirrored = xAxis.X * yAxis.Y - xAxis.Y * yAxis.X < 0;

            foreach (AlignmentEntity entity in alignment.Entities)
            {
                FwAlignmentHorizontalSegment segment = new FwAlignmentHorizontalSegment();
                AlignmentCurve curve = entity as AlignmentCurve;
                if (entity is AlignmentLine)
                {
                    segment.PredefinedType = FwAlignmentHorizontalSegmentType.LINE;
                    // A line's direction runs from its start to its end; with the identity, (0,0)
                    // to (3,4) gives atan2(4,3), about 0.93 rad.
                    Vector2d along = curve.EndPoint - curve.StartPoint;
                    segment.StartDirection = Direction(along.X, along.Y);
                }
                else if (entity is AlignmentArc)
                {
                    AlignmentArc arc = (AlignmentArc)entity;
                    segment.PredefinedType = FwAlignmentHorizontalSegmentType.CIRCULARARC;
                    Vector2d radial = arc.StartPoint - arc.CenterPoint;
                    // The tangent is the radial direction turned a quarter towards the travel.
                    Vector2d tangent = arc.Clockwise ? new Vector2d(radial.Y, -radial.X) : new Vector2d(-radial.Y, radial.X);
                    // For a counter-clockwise arc centred at (0,0) and starting at (1,0), radial
                    // is (1,0) and tangent (0,1), so the direction is π/2; a clockwise arc gives
                    // (0,-1) and -π/2.
                    segment.StartDirection = Direction(tangent.X, tangent.Y);
                    bool left = !arc.Clockwise ^ mirrored;
                    // A counter-clockwise arc without mirroring is a left turn with a positive
                    // radius: radius 50 at scale 2 is exported as 100, and a clockwise arc as
                    // -100. Start and end radius are the same because an arc's curvature is
                    // constant.
                    segment.StartRadiusOfCurvature = (left ? 1 : -1) * arc.Radius * scale;
                    segment.EndRadiusOfCurvature = segment.StartRadiusOfCurvature;
                }
                else
                {
                    // Any element that is neither a line nor an arc stops the whole export, so no
                    // partial alignment is returned.
                    throw new NotSupportedException("Alignment element " + entity.EntityId + " (" + entity.EntityType + ") has no IFC horizontal segment here.");
                }

                // The 2D start point is set at elevation 0 before it is transformed.
                Point3d start = new Point3d(curve.StartPoint.X, curve.StartPoint.Y, 0).TransformBy(this.Transformation);
                segment.StartPointX = start.X;
                segment.StartPointY = start.Y;
                // Length is scaled like the radii, so 12.5 at scale 2 becomes 25.
                segment.SegmentLength = curve.Length * scale;
                fwAlignment.HorizontalSegments.Add(segment);
            }

            // Kept on the operation as well as returned.
            this.FwObject = fwAlignment;
            return fwAlignment;
        }

        /// <summary>
        /// The direction through the transformation, radians counter-clockwise from +X.
        /// </summary>
        private double Direction(double x, double y)
        {
            // Only the rotation and scale of the matrix act on a vector, not its translation;
            // Atan2 then gives an angle from -π to π.
            Vector3d v = new Vector3d(x, y, 0).TransformBy(this.Transformation);
            return Math.Atan2(v.Y, v.X);
        }

        /// <summary>
        /// Makes a named alignment from the line segments, starting at the IFC start station.
        /// </summary>
        public override ObjectId Import(Database db)
        {
            // FwObject is cast, so Import throws unless the operation holds an FwAlignment.
            FwAlignment fwAlignment = (FwAlignment)this.FwObject;
            ObjectId id = Alignment.Create(CivilDocument.GetCivilDocument(db), fwAlignment.Name, ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                Alignment alignment = (Alignment)tr.GetObject(id, OpenMode.ForWrite);
                // A missing IFC description becomes an empty string.
                alignment.Description = fwAlignment.Description ?? string.Empty;
                alignment.StartingStation = fwAlignment.StartDistAlong;
                foreach (FwAlignmentHorizontalSegment segment in fwAlignment.HorizontalSegments)
                {
                    // An arc or any other segment type throws before Commit, so none of the edits
                    // made in this transaction are committed.
                    if (segment.PredefinedType != FwAlignmentHorizontalSegmentType.LINE)
                        throw new NotSupportedException("Only straight IFC alignment segments are imported.");
                    Point3d start = new Point3d(segment.StartPointX, segment.StartPointY, 0);
                    // Direction in radians and the length give the end point: direction 0 and
                    // length 10 from (5,5) end at (15,5), and π/2 ends at (5,15).
                    Vector3d along = new Vector3d(Math.Cos(segment.StartDirection), Math.Sin(segment.StartDirection), 0) * segment.SegmentLength;
                    alignment.Entities.AddFixedLine(start, start + along);
                }
                tr.Commit();
            }
            // The new alignment's id is kept on the operation and also returned.
            this.ObjectId = id;
            return id;
        }
    }
}
