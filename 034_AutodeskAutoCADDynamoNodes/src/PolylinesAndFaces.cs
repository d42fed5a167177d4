/*
 * Wraps AutoCAD 2D polylines, 3D polylines and 3D faces as Dynamo objects, each class reading its
 * entity by casting the inherited AcObject. The ByPoints and ByGeometry factories resolve a layer
 * and block, then pass Object.CommonConstruct one lambda that creates an empty entity and a second
 * that fills it; the polyline fillers return false without touching the entity when the existing
 * flag is set. The setters raise the entity to write with UpgradeOpen, change one property, then
 * DowngradeOpen back to read. DoExportGeometry goes the other way and rebuilds a Dynamo PolyCurve
 * from the stored vertices.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using DynamoServices;
using System;
using System.Collections.Generic;
using System.Linq;
using Pt2d = Autodesk.AutoCAD.Geometry.Point2d;
using Pt3d = Autodesk.AutoCAD.Geometry.Point3d;
using AcFace = Autodesk.AutoCAD.DatabaseServices.Face;


namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Dynamo node for a lightweight AutoCAD polyline: planar vertices at one elevation, with
    /// optional bulges (arcs) and widths per segment.
    /// </summary>
    [RegisterForTrace]
    public class Polyline : Curve
    {
        internal Autodesk.AutoCAD.DatabaseServices.Polyline ThePolyline
        {
            // The "as" cast yields null when the wrapped object is not a lightweight polyline, so
            // the members below assume a matching wrapper.
            get { return AcObject as Autodesk.AutoCAD.DatabaseServices.Polyline; }
        }

        internal Polyline(Autodesk.AutoCAD.DatabaseServices.Polyline acPolyline, bool isDynamoOwned)
            : base(acPolyline, isDynamoOwned)
        { }

        public override Autodesk.DesignScript.Geometry.Vector Normal()
        {
            return ThePolyline.Normal.ToDyn();
        }

        public override Curve SetNormal(Autodesk.DesignScript.Geometry.Vector normal)
        {
            // A null normal leaves the entity unchanged and still returns this object, so chained
            // calls keep working.
            if (normal != null)
            {
                // The entity is held open for read; it is raised to write only for the assignment
                // and lowered again right after, so it stays readable for later calls.
                ThePolyline.UpgradeOpen();
                ThePolyline.Normal = normal.ToAc();
                ThePolyline.DowngradeOpen();
            }
            return this;
        }

        public override double Thickness()
        {
            return ThePolyline.Thickness;
        }

        public override Curve SetThickness(double thickness)
        {
            ThePolyline.UpgradeOpen();
            ThePolyline.Thickness = thickness;
            ThePolyline.DowngradeOpen();
            return this;
        }

        public override Curve SetClosed(bool closed)
        {
            ThePolyline.UpgradeOpen();
            ThePolyline.Closed = closed;
            ThePolyline.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// An empty or whitespace layer name falls back to the context's current layer, and a null
        /// block falls back to model space.
        /// </summary>
        public static Polyline ByPoints(IList<Autodesk.DesignScript.Geometry.Point> points, string layerName = "", [DefaultArgument("null")] Block block = null)
        {
            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();

            return Object.CommonConstruct<Polyline, Autodesk.AutoCAD.DatabaseServices.Polyline>(layerName, block,
                ctx => new Autodesk.AutoCAD.DatabaseServices.Polyline(),
                (ctx, polyline, existing) =>
                {
                    if (existing)
                        return false;

                    // Only X and Y of each point become a vertex, with zero bulge and zero widths.
                    // The Z of the first point becomes the elevation and later Z values are
                    // dropped, so (0,0,5),(10,0,7) gives vertices (0,0),(10,0) at elevation 5.
                    var index = 0;
                    foreach (var vertex in points)
                    {
                        Pt2d p = new Pt2d(vertex.X, vertex.Y);
                        polyline.AddVertexAt(index++, p, 0.0, 0.0, 0.0);
                    }
                    // An empty list yields a polyline with no vertices and leaves the elevation
                    // unchanged.
                    if (points.Count > 0)
                        polyline.Elevation = points[0].Z;
                    return true;
                });
        }

        public static Polyline ByGeometry(Autodesk.DesignScript.Geometry.Curve curve, string layerName = "", [DefaultArgument("null")] Block block = null)
        {
            ArgumentNullException.ThrowIfNull(curve, nameof(curve));

            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();

            return Object.CommonConstruct<Polyline, Autodesk.AutoCAD.DatabaseServices.Polyline>(layerName, block,
                ctx => new Autodesk.AutoCAD.DatabaseServices.Polyline(),
                (ctx, polyline, existing) =>
                {
                    if (existing)
                        return false;

                    List<Autodesk.DesignScript.Geometry.Curve> subCurves = [];

                    if (curve is PolyCurve) // It his most common form in Dynamo
                    {
                        // A PolyCurve is split into its own segments, so its arcs and lines carry
                        // over exactly; any other curve is replaced by an approximation made of
                        // arcs and lines.
                        var s = curve.Explode(); // Explode is less heavy than interrogating the polycurve itself
                        subCurves.AddRange(s.Cast<Autodesk.DesignScript.Geometry.Curve>());
                    }
                    else // Approximate curve
                        subCurves = curve.ApproximateWithArcAndLineSegments().ToList();

                    // Vertex 0 is the start of the first segment and each segment adds its end
                    // point, so n segments give n+1 vertices, and segment i runs from vertex i to
                    // vertex i+1.
                    polyline.AddVertexAt(0, subCurves[0].StartPoint.ToAc2d(), 0.0, 0.0, 0.0);

                    int index = 1;
                    foreach (var segment in subCurves)
                        polyline.AddVertexAt(index++, segment.EndPoint.ToAc2d(), 0.0, 0.0, 0.0);
                    index = 0;

                    // The bulge for segment i is stored on its start vertex i, which the index
                    // reset above lines up with subCurves.
                    foreach (var segment in subCurves)
                    {
                        if (segment is Autodesk.DesignScript.Geometry.Arc arc)
                        {
                            // The bulge is tan(sweep/4): a 180° arc gives tan(45°) = 1.
                            // Multiplying by the normal's Z makes it negative when the arc's
                            // normal points down, e.g. -1 for that half circle drawn clockwise in
                            // plan.
                            polyline.SetBulgeAt(index, Math.Tan(0.25 * arc.SweepAngle.ToRad()) * arc.Normal.Z);
                        }
                        index++;
                    }

                    if (curve.IsClosed)
                        polyline.Closed = true;

                    // As in ByPoints, the polyline sits at one elevation, taken from the Z of the
                    // first segment's start.
                    polyline.Elevation = subCurves[0].StartPoint.Z;
                    return true;
                });
        }

        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            Autodesk.DesignScript.Geometry.PolyCurve pc = null;

            var polyline = ThePolyline;
            List<Autodesk.DesignScript.Geometry.Curve> curves = new List<Autodesk.DesignScript.Geometry.Curve>();

            // A closed polyline has one more segment than an open one, running from the last
            // vertex back to vertex 0. Four vertices give 3 segments when open and 4 when closed.
            var numSegments = polyline.Closed ? polyline.NumberOfVertices : polyline.NumberOfVertices - 1;
            for (int i = 0; i < numSegments; i++)
            {
                // See of this segment is an arc...
                if (polyline.GetBulgeAt(i) != 0.0)
                {
                    // A nonzero bulge marks an arc segment, which AddArc turns into a three-point
                    // Dynamo arc.
                    AddArc(polyline.GetArcSegmentAt(i));
                }
                else
                {
                    // A segment with a zero bulge is read as a line; a null result or one whose
                    // ends coincide adds nothing.
                    var seg = polyline.GetLineSegmentAt(i);

                    if (seg == null)
                        continue;

                    // Line may be 0 length if there is a bulge on a vertex
                    else if (seg.StartPoint != seg.EndPoint)
                    {
                        // The temporary points are disposed when the block ends; the new line
                        // keeps its own geometry.
                        using var p1 = Autodesk.DesignScript.Geometry.Point.ByCoordinates(seg.StartPoint.X, seg.StartPoint.Y, seg.StartPoint.Z);
                        using var p2 = Autodesk.DesignScript.Geometry.Point.ByCoordinates(seg.EndPoint.X, seg.EndPoint.Y, seg.EndPoint.Z);
                        curves.Add(Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(p1, p2));
                    }
                }

            }

            // The segments are joined within a 0.001 tolerance and the loose curves are then
            // disposed. When no segment is produced, null is returned.
            if (curves.Count > 0)
            {
                pc = PolyCurve.ByJoinedCurves(curves, 0.001);
                foreach (var c in curves)
                    c?.Dispose();
            }

            return pc;
            // Captures the curves list from the enclosing method and appends to it; a null arc is
            // ignored.
            void AddArc(CircularArc3d arc)
            {
                if (arc == null)
                    return;

                Pt3d startPt = arc.StartPoint;
                // The point at the middle of the arc's parameter interval, with its start and end,
                // fixes the arc uniquely, including which side it bulges to.
                var domain = ((Autodesk.AutoCAD.Geometry.Curve3d)arc).GetInterval();
                Pt3d midPt = ((Autodesk.AutoCAD.Geometry.Curve3d)arc).EvaluatePoint((domain.LowerBound + domain.UpperBound) * 0.5);
                Pt3d endPt = arc.EndPoint;

                using (var p1 = Autodesk.DesignScript.Geometry.Point.ByCoordinates(startPt.X, startPt.Y, startPt.Z))
                using (var p2 = Autodesk.DesignScript.Geometry.Point.ByCoordinates(midPt.X, midPt.Y, midPt.Z))
                using (var p3 = Autodesk.DesignScript.Geometry.Point.ByCoordinates(endPt.X, endPt.Y, endPt.Z))
                    curves.Add(Autodesk.DesignScript.Geometry.Arc.ByThreePoints(p1, p2, p3));
            }
        }

        public double GlobalWidth
        {
            get { return ThePolyline.ConstantWidth; }
        }

        public Polyline SetGlobalWidth(double globalWidth)
        {
            ThePolyline.UpgradeOpen();
            // Negative widths are stored as their magnitude, so -2 becomes 2; the segment width
            // setters below do the same.
            ThePolyline.ConstantWidth = Math.Abs(globalWidth);
            ThePolyline.DowngradeOpen();
            return this;
        }

        public double Elevation
        {
            get { return ThePolyline.Elevation; }
        }

        public Polyline SetElevation(double elevation)
        {
            ThePolyline.UpgradeOpen();
            ThePolyline.Elevation = elevation;
            ThePolyline.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Valid indices run from 0 to NumberOfVertices - 1; anything else throws before the entity
        /// is read.
        /// </summary>
        public double EndSegmentWidth(int segmentIndex)
        {
            if (segmentIndex < 0 || segmentIndex >= ThePolyline.NumberOfVertices)
                throw new ArgumentOutOfRangeException(nameof(segmentIndex));
            return ThePolyline.GetEndWidthAt(segmentIndex);
        }

        public double StartSegmentWidth(int segmentIndex)
        {
            if (segmentIndex < 0 || segmentIndex >= ThePolyline.NumberOfVertices)
                throw new ArgumentOutOfRangeException(nameof(segmentIndex));
            return ThePolyline.GetStartWidthAt(segmentIndex);
        }

        public bool HasWidth
        {
            get
            {
                return ThePolyline.HasWidth;
            }
        }

        public bool GenerateLinetype
        {
            get
            {
                // Exposes the entity's Plinegen flag, which controls whether the linetype pattern
                // runs continuously across vertices.
                return ThePolyline.Plinegen;
            }
        }

        public Polyline SetGenerateLinetype(bool generateLinetype)
        {
            ThePolyline.UpgradeOpen();
            ThePolyline.Plinegen = generateLinetype;
            ThePolyline.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Same index range as the getters. The check runs before UpgradeOpen, so a bad index never
        /// leaves the entity open for write.
        /// </summary>
        public Polyline SetEndSegmentWidth(int segmentIndex, double endWidth)
        {
            if (segmentIndex < 0 || segmentIndex >= ThePolyline.NumberOfVertices)
                throw new ArgumentOutOfRangeException(nameof(segmentIndex));
            ThePolyline.UpgradeOpen();
            ThePolyline.SetEndWidthAt(segmentIndex, Math.Abs(endWidth));
            ThePolyline.DowngradeOpen();
            return this;
        }

        public Polyline SetStartSegmentWidth(int segmentIndex, double startWidth)
        {
            if (segmentIndex < 0 || segmentIndex >= ThePolyline.NumberOfVertices)
                throw new ArgumentOutOfRangeException(nameof(segmentIndex));
            ThePolyline.UpgradeOpen();
            ThePolyline.SetStartWidthAt(segmentIndex, Math.Abs(startWidth));
            ThePolyline.DowngradeOpen();
            return this;
        }

        public override string ToString()
        {
            // Length is formatted with three decimals.
            return $"Polyline(Layer = {ThePolyline.Layer}, Linetype = {ThePolyline.Linetype}, Length = {ThePolyline.Length:N3})";
        }
    }

    /// <summary>
    /// Dynamo node for an AutoCAD 3D polyline, whose vertices are separate database objects owned
    /// by the polyline and keep their full Z.
    /// </summary>
    [RegisterForTrace]
    public class Polyline3D : Curve
    {
        internal Autodesk.AutoCAD.DatabaseServices.Polyline3d ThePolyline3d
        {
            get { return AcObject as Autodesk.AutoCAD.DatabaseServices.Polyline3d; }
        }

        internal Polyline3D(Autodesk.AutoCAD.DatabaseServices.Polyline3d acPolyline3d, bool isDynamoOwned)
            : base(acPolyline3d, isDynamoOwned)
        { }

        /// <summary>
        /// Only the closed flag changes; the vertex objects are not touched.
        /// </summary>
        public override Curve SetClosed(bool closed)
        {
            ThePolyline3d.UpgradeOpen();
            ThePolyline3d.Closed = closed;
            ThePolyline3d.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Layer and block defaults follow the same rules as Polyline.ByPoints.
        /// </summary>
        public static Polyline3D ByPoints(IList<Autodesk.DesignScript.Geometry.Point> points, string layerName = "", [DefaultArgument("null")] Block block = null)
        {
            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();

            return Object.CommonConstruct<Polyline3D, Autodesk.AutoCAD.DatabaseServices.Polyline3d>(layerName, block,
                ctx => new Autodesk.AutoCAD.DatabaseServices.Polyline3d(),
                (ctx, polyline3d, existing) =>
                {
                    if (existing)
                        return false;

                    // Each vertex is appended to the polyline first and then registered with the
                    // transaction as a new object, so its lifetime follows the transaction.
                    var tr = ctx.Transaction;
                    foreach (var vertex in points)
                    {
                        var polylineVertex3d = new PolylineVertex3d(vertex.ToAc());
                        polyline3d.AppendVertex(polylineVertex3d);
                        tr.AddNewlyCreatedDBObject(polylineVertex3d, true);
                    }
                    return true;
                });
        }

        public static Polyline3D ByGeometry(Autodesk.DesignScript.Geometry.Curve curve, string layerName = "", [DefaultArgument("null")] Block block = null)
        {
            ArgumentNullException.ThrowIfNull(curve, nameof(curve));

            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();

            // Unlike Polyline.ByGeometry, no bulges are stored: every segment, arcs included,
            // becomes a straight chord between its end points. An arc from (0,0,0) to (2,0,0)
            // therefore turns into a straight 2-unit segment.
            return Object.CommonConstruct<Polyline3D, Autodesk.AutoCAD.DatabaseServices.Polyline3d>(layerName, block,
                ctx => new Autodesk.AutoCAD.DatabaseServices.Polyline3d(),
                (ctx, polyline3d, existing) =>
                {
                    if (existing)
                        return false;

                    // Analyze if geometry is a polycurve
                    List<Autodesk.DesignScript.Geometry.Curve> subCurves = [];

                    if (curve is PolyCurve) // It his most common form in Dynamo
                    {
                        var s = curve.Explode(); // Explode is less heavy than interrogating the polycurve itself
                        subCurves.AddRange(s.Cast<Autodesk.DesignScript.Geometry.Curve>());
                    }
                    else // Approximate curve
                        subCurves = curve.ApproximateWithArcAndLineSegments().ToList();

                    var tr = ctx.Transaction;

                    // Add first vertex
                    var polylineVertex3d = new PolylineVertex3d(subCurves[0].StartPoint.ToAc());
                    polyline3d.AppendVertex(polylineVertex3d);
                    tr.AddNewlyCreatedDBObject(polylineVertex3d, true);

                    // Add subSegments' end points
                    foreach (var c in subCurves)
                    {
                        polylineVertex3d = new PolylineVertex3d(c.EndPoint.ToAc());
                        polyline3d.AppendVertex(polylineVertex3d);
                        tr.AddNewlyCreatedDBObject(polylineVertex3d, true);
                    }

                    if (curve.IsClosed)
                        polyline3d.Closed = true;

                    return true;
                });
        }

        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            // A document context on the polyline's own database supplies the transaction used to
            // open the vertices, and it is disposed when the method returns.
            using var dc = new Autodesk.AutoCAD.DynamoApp.Services.DocumentContext(ThePolyline3d?.Database);

            Autodesk.DesignScript.Geometry.PolyCurve pc = null;

            // Only simple (unfitted) 3D polylines are exported; for spline-fitted types null is
            // returned.
            if (ThePolyline3d.PolyType != Poly3dType.SimplePoly)
                return pc;

            List<Autodesk.DesignScript.Geometry.Point> points = [];

            // Enumerating the polyline yields the ObjectIds of its vertex objects. Each one is
            // opened for read, and any id that does not open as a PolylineVertex3d is skipped.
            foreach (ObjectId id in ThePolyline3d)
            {
                var v = dc.Transaction.GetObject(id, OpenMode.ForRead) as PolylineVertex3d;
                if (v != null) points.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(v.Position.X, v.Position.Y, v.Position.Z));
            }

            if (points.Count > 0)
            {
                // The points are joined with straight segments, and the polyline's closed flag
                // decides whether a closing segment is added.
                pc = PolyCurve.ByPoints(points, ThePolyline3d.Closed);
            }

            // The temporary points are disposed whether or not a PolyCurve was built.
            foreach (var pt in points)
                pt?.Dispose();

            return pc;
        }

        public override string ToString()
        {
            return $"Polyline3D(Layer = {ThePolyline3d.Layer}, Length = {ThePolyline3d.Length:N3})";
        }
    }

    /// <summary>
    /// Dynamo node for an AutoCAD 3D face, which always stores exactly four corners; a triangle
    /// repeats its last corner.
    /// </summary>
    [RegisterForTrace]
    public class Face : Object
    {
        internal AcFace TheFace
        {
            get { return AcObject as AcFace; }
        }

        internal Face(AcFace acFace, bool isDynamoOwned)
            : base(acFace, isDynamoOwned)
        { }

        public static Face ByGeometry(Autodesk.DesignScript.Geometry.Face face, string layerName = "", [DefaultArgument("null")] Block block = null)
        {
            ArgumentNullException.ThrowIfNull(face, nameof(face));

            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();

            // Unlike the polyline builders, this fill callback does not check the existing flag;
            // it sets all four corners on every call.
            return Object.CommonConstruct<Face, AcFace>
                (layerName, block,
                ctx => new AcFace(),
                (ctx, aFace, existing) =>
                {
                    // Vertex 3 must be repeated for faces that are triangular 
                    for (int i = 0; i < 4; i++)
                    {
                        // Indices past the end of the vertex list read the previous index instead.
                        // With three vertices, i = 0,1,2 read directly and i = 3 reads vertex 2
                        // again; with four or more, only the first four are used.
                        var p = face.Vertices[i >= face.Vertices.Length ? (i - 1) : i].PointGeometry;
                        aFace.SetVertexAt((short)i, new Pt3d(p.X, p.Y, p.Z));
                    }
                    return true;
                });
        }

        [IsVisibleInDynamoLibrary(false)]
        public Autodesk.DesignScript.Geometry.Face Geometry
        {
            get
            {
                var f = TheFace;

                List<Autodesk.DesignScript.Geometry.Point> points = [];
                // Corner reads stop at the first exception, so points holds only the corners read
                // before any failure.
                for (short i = 0; i < 4; i++)
                {
                    try
                    {
                        var pt3d = f.GetVertexAt(i);
                        points.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(pt3d.X, pt3d.Y, pt3d.Z));
                    }
                    catch { 
                        break; 
                    }
                }

                // Pruning within 0.001 removes the repeated corner of a triangular face, so a
                // triangle gives three perimeter points instead of four.
                var surf = Autodesk.DesignScript.Geometry.Surface.ByPerimeterPoints
                    (Autodesk.DesignScript.Geometry.Point.PruneDuplicates(points, 0.001));

                Autodesk.DesignScript.Geometry.Face result = null;

                // A Face is returned only when the surface has exactly one face. Otherwise its
                // faces and the surface are disposed and null is returned.
                if (surf != null && surf.Faces != null && surf.Faces.Length == 1)
                {
                    result = surf.Faces[0];
                }
                else if (surf != null)
                {
                    // If we created a surface but couldn't extract a simple face, clean it up
                    if (surf.Faces != null)
                        foreach (var item in surf.Faces)
                            item?.Dispose();
                    surf.Dispose();
                }

                // The perimeter points are temporary and disposed after the surface is built.
                foreach (var pt in points)
                    pt?.Dispose();

                return result;
            }
        }

        public Face SetVertexLocation(short vertexIndex, Autodesk.DesignScript.Geometry.Point vertexLocation)
        {
            // Valid corner indices are 0 through 3; setting corner 3 equal to corner 2 makes the
            // face a triangle.
            ArgumentOutOfRangeException.ThrowIfLessThan(vertexIndex, 0);
            ArgumentOutOfRangeException.ThrowIfGreaterThan(vertexIndex, 3);

            TheFace.UpgradeOpen();
            TheFace.SetVertexAt(vertexIndex, vertexLocation.ToAc());
            TheFace.DowngradeOpen();
            return this;
        }

        public override string ToString()
        {
            // Only the layer is shown, since a face has no length.
            return $"Face(Layer = {TheFace.Layer})";
        }
    }
}
