/*
 * Converts AutoCAD entities and AutoCAD geometry-library objects into Dynamo DesignScript
 * geometry. ToGeometry and the two ToCurve overloads test the runtime type of the input and pass
 * it to a per-shape converter. Lines, arcs and splines are rebuilt from points. Polylines are
 * split into line and arc segments that are then joined, elliptical arcs get their angles
 * recovered in the ellipse's own frame, and solids make a round trip through a temporary SAT file.
 * Intermediate Dynamo points, coordinate systems and segment curves are disposed once the result
 * exists, and many failures are logged as DynamoServices warnings and end in a null result.
 * ExtractSolids separately walks exploded entities to gather their Solid3d pieces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using NurbSurface = Autodesk.AutoCAD.Geometry.NurbSurface;
using Surface = Autodesk.AutoCAD.Geometry.Surface;
using PlanarEntity = Autodesk.AutoCAD.Geometry.PlanarEntity;
using LinearEntity3d = Autodesk.AutoCAD.Geometry.LinearEntity3d;
using SplineEntity3d = Autodesk.AutoCAD.Geometry.SplineEntity3d;
using CubicSplineCurve3d = Autodesk.AutoCAD.Geometry.CubicSplineCurve3d;
using Arc = Autodesk.DesignScript.Geometry.Arc;
using Circle = Autodesk.DesignScript.Geometry.Circle;
using Cone = Autodesk.DesignScript.Geometry.Cone;
using Curve = Autodesk.DesignScript.Geometry.Curve;
using Cylinder = Autodesk.DesignScript.Geometry.Cylinder;
using Ellipse = Autodesk.DesignScript.Geometry.Ellipse;
using Helix = Autodesk.DesignScript.Geometry.Helix;
using Line = Autodesk.DesignScript.Geometry.Line;
using Plane = Autodesk.DesignScript.Geometry.Plane;
using Solid = Autodesk.DesignScript.Geometry.Solid;
using Sphere = Autodesk.DesignScript.Geometry.Sphere;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// The attribute keeps this class out of what the DesignScript VM imports, so its methods are
    /// called from C# code. The class holds no state beyond the tolerance constant below, 0.00001.
    /// It is used as the shortest distance between line endpoints for the point-to-point
    /// construction, and as the margin in radians for deciding that an ellipse spans a full 2π.
    /// </summary>
    [SupressImportIntoVM]
    public static class AutoCADToDynamo
    {
        /// <summary>
        /// Tolerance to create Geometry object
        /// </summary>
        private const double tolerance = 0.00001;

        /*-----------POINT------------*/
        //Point
        public static Autodesk.DesignScript.Geometry.Point ToPoint(DBPoint acadPoint)
        {
            // Only the entity's Position is carried over; no other DBPoint property reaches the
            // Dynamo point.
            return acadPoint.Position.ToDyn();
        }

        /*-----------MESH------------*/
        //Mesh
        public static Autodesk.DesignScript.Geometry.Mesh ToMesh(this SubDMesh mesh)
        {
            // Stays null unless the Dynamo mesh is built, so a logged failure ends in a null
            // return.
            Autodesk.DesignScript.Geometry.Mesh solution = null;
            Point3dCollection vertices = mesh.Vertices;
            List<Autodesk.DesignScript.Geometry.Point> vertexList = new List<Autodesk.DesignScript.Geometry.Point>();
            List<IndexGroup> indexgroups = new List<IndexGroup>();
            // Vertices are converted in the SubDMesh's own order, so the face indices read below
            // address positions in vertexList directly.
            foreach (Point3d vertex in vertices)
            {
                vertexList.Add(vertex.ToDyn());
            }
            try
            {
                // FaceArray is a flat run of records, each a vertex count followed by that many
                // vertex indices. For example [3, 0, 1, 2, 4, 2, 3, 4, 5] holds the triangle {0,
                // 1, 2} and the quad {2, 3, 4, 5}.
                var faceArray = mesh.FaceArray.ToArray();
                int numberOfInts = 0;
                List<List<int>> faceLists = new List<List<int>>();
                // The loop header has no increment because the step size depends on the count just
                // read.
                for (int j = 0; j < faceArray.Length;)
                {
                    numberOfInts = faceArray[j];
                    List<int> faceList = new List<int>();
                    for (int k = j + 1; k <= j + numberOfInts; k++)
                    {
                        faceList.Add(faceArray[k]);
                    }
                    faceLists.Add(faceList);
                    // Jump past the count and its indices. In the example j goes 0, then 4, then
                    // 9, and 9 equals the array length, so the loop stops.
                    j = j + numberOfInts + 1;
                }
                foreach (List<int> faceIds in faceLists)
                {
                    IndexGroup indexgroup = null;
                    // A three-index face becomes a triangle group and a four-index face a quad
                    // group; the indices are cast to uint for IndexGroup.ByIndices.
                    if (faceIds.Count == 3)
                    {
                        indexgroup = IndexGroup.ByIndices((uint)faceIds[0], (uint)faceIds[1], (uint)faceIds[2]);
                    }
                    else if (faceIds.Count == 4)
                    {
                        indexgroup = IndexGroup.ByIndices((uint)faceIds[0], (uint)faceIds[1], (uint)faceIds[2], (uint)faceIds[3]);
                    }

                    indexgroups.Add(indexgroup);
                }
                // Each index group refers to positions in vertexList, which is why the vertex
                // order was kept unchanged above.
                solution = Autodesk.DesignScript.Geometry.Mesh.ByPointsIndexGroups(vertexList.ToArray(), indexgroups.ToArray());
                return solution;
            }
            catch (Exception e)
            {
                // Any exception from parsing the faces or building the mesh is only logged;
                // execution falls through and returns the still-null solution.
                DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(e.Message);

            }
            return solution;
        }
        
        /*-----------SOLID------------*/
        //Solid
        public static Autodesk.DesignScript.Geometry.Solid ToSolid(this Solid3d acadSolid)
        {
            // Export it out to some temporary file
            string tempFile = Path.Combine(
                Path.GetTempPath(),
                 Guid.NewGuid().ToString() + ".sat"); // ACIS format

            // Create a collection of DBObjects to export
            DBObjectCollection coll = new DBObjectCollection();
            // The GUID file name gives each call its own SAT file in the temp folder, so repeated
            // or concurrent conversions do not write over one another.
            try
            {
                coll.Add(acadSolid);
                // AcisOut writes the objects in the collection, here just this solid, into the SAT
                // file that the import below reads back.
                Body.AcisOut(tempFile, coll);

                // Import the solid using Dynamo's GeometryFromSat& API
                // The unit parameter = -1 because Autodesk.AutoCAD.DatabaseServices.Solid has already transformed to meter
                // More information -1 please refer to Autodesk.DesignScript.Geometry.DesignScriptEntity()
                Autodesk.DesignScript.Geometry.Geometry[] geos = Autodesk.DesignScript.Geometry.Geometry.ImportFromSAT(tempFile, -1);

                // The Solid3d should give only one solid, but clean out anything
                // else, in case
                if (geos != null && geos.Length == 1)
                {
                    // The as cast yields null when the single imported object is not a Solid, so
                    // this path can also return null.
                    return geos[0] as Autodesk.DesignScript.Geometry.Solid; // We got our solid
                }
                else
                {
                    // Clean out anything else
                    if (geos != null)
                    {
                        // With zero or several imported objects none is chosen. All are disposed,
                        // and control reaches the final return null.
                        foreach (var geo in geos)
                        {
                            geo?.Dispose();
                        }
                    }
                }
            }
            catch
            { 
                // Fail silently
            }
            finally
            {
                // Objects should be disposed
                // Clean everything up
                try
                {
                    // The finally block also runs after the return inside the try, so the
                    // temporary file is deleted on success as well as on failure.
                    coll?.Dispose();
                    if (File.Exists(tempFile)) { File.Delete(tempFile); }
                }
                catch
                { 
                    // Fail silently also
                }
            }

            // Reached when the import gave no single object, or when export or import threw, since
            // the catch above swallows every exception.
            return null; // We failed => returning null
        }
        
        /*-----------CURVE------------*/
        // Curve
        public static Autodesk.DesignScript.Geometry.Curve ToCurve(Autodesk.AutoCAD.Geometry.Curve2d acadCurve)
        {
            // Any Curve2d type not matched below leaves this null.
            Autodesk.DesignScript.Geometry.Curve solution = null;
            if (acadCurve is Autodesk.AutoCAD.Geometry.Line2d)
            {
                solution = ToLine((Autodesk.AutoCAD.Geometry.Line2d)acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.Geometry.LineSegment2d)
            {
                solution = ToLine((Autodesk.AutoCAD.Geometry.LineSegment2d)acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.Geometry.CircularArc2d)
            {
                solution = ToArc((Autodesk.AutoCAD.Geometry.CircularArc2d)acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.Geometry.EllipticalArc2d)
            {
                solution = ToEllipseArc((Autodesk.AutoCAD.Geometry.EllipticalArc2d)acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.Geometry.CubicSplineCurve2d ||
                acadCurve is Autodesk.AutoCAD.Geometry.NurbCurve2d ||
                acadCurve is Autodesk.AutoCAD.Geometry.SplineEntity2d)
            {
                // All three spline kinds are cast to SplineEntity2d, so overload resolution picks
                // the control-point ToNurbsCurve(SplineEntity2d). The fit-point overloads for
                // CubicSplineCurve2d and NurbCurve2d are not reached from here.
                solution = ToNurbsCurve((Autodesk.AutoCAD.Geometry.SplineEntity2d)acadCurve);
            }
            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Curve ToCurve(this Autodesk.AutoCAD.DatabaseServices.Curve acadCurve)
        {
            // Database curve types with a dedicated converter are matched first. Every other curve
            // entity falls through to the GetGeCurve branch.
            Autodesk.DesignScript.Geometry.Curve solution = null;
            if (acadCurve is Autodesk.AutoCAD.DatabaseServices.Line)
            {
                solution = ToLine((Autodesk.AutoCAD.DatabaseServices.Line)acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.DatabaseServices.Arc)
            {
                solution = ToArc((Autodesk.AutoCAD.DatabaseServices.Arc)acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.DatabaseServices.Circle)
            {
                solution = ToCircle((Autodesk.AutoCAD.DatabaseServices.Circle)acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.DatabaseServices.Ellipse)
            {
                solution = ToEllipse((Autodesk.AutoCAD.DatabaseServices.Ellipse)acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.DatabaseServices.Helix)
            {
                solution = ToHelix((Autodesk.AutoCAD.DatabaseServices.Helix)acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.DatabaseServices.Polyline)
            {
                solution = ToPolyCurve((Autodesk.AutoCAD.DatabaseServices.Polyline)acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.DatabaseServices.Polyline2d)
            {
                solution = ToPolyCurve((Autodesk.AutoCAD.DatabaseServices.Polyline2d) acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.DatabaseServices.Polyline3d)
            {
                solution = ToPolyCurve((Autodesk.AutoCAD.DatabaseServices.Polyline3d) acadCurve);
            }
            else if (acadCurve is Autodesk.AutoCAD.DatabaseServices.Spline)
            {
                solution = ToNurbsCurve((Autodesk.AutoCAD.DatabaseServices.Spline)acadCurve);
            }
            else
            {
                try
                {
                    // GetGeCurve gives the entity's curve as a geometry-library object, which is
                    // then matched against the geometry types that have converters; any other
                    // result leaves solution null.
                    var geometryCurve = acadCurve.GetGeCurve();

                    if (geometryCurve is LineSegment3d)
                    {
                        solution = ToLine((LineSegment3d)geometryCurve);
                    }
                    else if (geometryCurve is Line3d)
                    {
                        solution = ToLine((Line3d)geometryCurve);
                    }
                    else if (geometryCurve is CircularArc3d)
                    {
                        solution = ToArc((CircularArc3d)geometryCurve);
                    }
                    else if (geometryCurve is EllipticalArc3d)
                    {
                        solution = ToEllipseArc((EllipticalArc3d)geometryCurve);
                    }
                    else if (geometryCurve is NurbCurve3d)
                    {
                        // NurbCurve3d is itself a SplineEntity3d, so it has to be tested first.
                        // Swapping the two branches would send NURBS curves to the control-point
                        // overload instead of the fit-point one.
                        solution = ToNurbsCurve((NurbCurve3d)geometryCurve);
                    }
                    else if (geometryCurve is SplineEntity3d)
                    {
                        solution = ToNurbsCurve((SplineEntity3d)geometryCurve);
                    }
                }
                catch (Exception e)
                {
                    // A failure in GetGeCurve or in a converter is logged, and null is returned.
                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(e.Message);
                }
            }

            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Line ToLine(Autodesk.AutoCAD.DatabaseServices.Line acadLine)
        {
            Autodesk.DesignScript.Geometry.Line solution = null;

            using (var p1 = acadLine.StartPoint.ToDyn())
            using (var p2 = acadLine.EndPoint.ToDyn())
            {
                // The two-point constructor runs only when the converted endpoints lie more than
                // tolerance apart, so coincident endpoints skip it.
                if (p1.DistanceTo(p2) > tolerance)
                {
                    solution = Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(p1, p2);
                }

                if (solution == null)
                {
                    // With the endpoints within tolerance, the line is built from the start point,
                    // the end-minus-start vector and the entity's Length.
                    solution = Autodesk.DesignScript.Geometry.Line.ByStartPointDirectionLength(p1,
                            (acadLine.EndPoint - acadLine.StartPoint).ToDyn(), acadLine.Length);
                }
            }
            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Line ToLine(Autodesk.AutoCAD.Geometry.Line2d acadLine)
        {
            Autodesk.DesignScript.Geometry.Line solution = null;

            using (var p1 = acadLine.StartPoint.ToDyn())
            using (var p2 = acadLine.EndPoint.ToDyn())
            {
                if (p1.DistanceTo(p2) > tolerance)
                {
                    solution = Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(p1, p2);
                }

                // For a Line2d this fallback runs only when both a start point and an end point
                // exist. Its length is measured between the parameters of those two points;
                // otherwise null is returned.
                if (solution == null && acadLine.HasStartPoint && acadLine.HasEndPoint)
                {
                    solution = Autodesk.DesignScript.Geometry.Line.ByStartPointDirectionLength(p1,
                        acadLine.Direction.ToDyn(), acadLine.GetLength(acadLine.GetParameterOf(acadLine.StartPoint),
                        acadLine.GetParameterOf(acadLine.EndPoint)));
                }
            }

            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Line ToLine(Autodesk.AutoCAD.Geometry.Line3d acadLine)
        {
            Autodesk.DesignScript.Geometry.Line solution = null;

            using (var p1 = acadLine.StartPoint.ToDyn())
            using (var p2 = acadLine.EndPoint.ToDyn())
            {
                if (p1.DistanceTo(p2) > tolerance)
                {
                    solution = Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(p1, p2);
                }

                // Same rule as the Line2d overload, except that tolerance is also passed on to
                // GetLength.
                if (solution == null && acadLine.HasStartPoint && acadLine.HasEndPoint)
                {
                    solution = Autodesk.DesignScript.Geometry.Line.ByStartPointDirectionLength(p1, acadLine.Direction.ToDyn(),
                        acadLine.GetLength(acadLine.GetParameterOf(acadLine.StartPoint), 
                        acadLine.GetParameterOf(acadLine.EndPoint),tolerance));
                }
            }

            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Line ToLine(Autodesk.AutoCAD.Geometry.LineSegment2d acadLine)
        {
            Autodesk.DesignScript.Geometry.Line solution = null;

            using (var p1 = acadLine.StartPoint.ToDyn())
            using (var p2 = acadLine.EndPoint.ToDyn())
            {
                if (p1.DistanceTo(p2) > tolerance)
                {
                    solution = Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(p1, p2);
                }

                // This fallback takes the segment's Direction and Length.
                if (solution == null)
                {
                    solution = Autodesk.DesignScript.Geometry.Line.ByStartPointDirectionLength(p1,
                        acadLine.Direction.ToDyn(), acadLine.Length);
                }
            }

            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Line ToLine(Autodesk.AutoCAD.Geometry.LineSegment3d acadLine)
        {
            Autodesk.DesignScript.Geometry.Line solution = null;

            using (var p1 = acadLine.StartPoint.ToDyn())
            using (var p2 = acadLine.EndPoint.ToDyn())
            {
                // This overload has no fallback, so a segment at most tolerance long yields null.
                // ToPolyCurve and ToPolyCurveOrCurves skip null segments, so zero-length polyline
                // segments are dropped there.
                if (p1.DistanceTo(p2) > tolerance)
                {
                    solution = Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(p1, p2);
                }
            }

            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Arc ToArc(Autodesk.AutoCAD.DatabaseServices.Arc acadArc)
        {
            Autodesk.DesignScript.Geometry.Arc solution = null;
            // The arc is rebuilt from three points: the start, the point halfway along the arc
            // length, and the end. For a radius-2 quarter arc from (2,0) to (0,2) about the
            // origin, Length is π, so the middle point lies at distance π/2 along the arc, at (√2,
            // √2).
            using (var p1 = acadArc.StartPoint.ToDyn())
            using (var p2 = acadArc.GetPointAtDist(acadArc.Length / 2.00).ToDyn())
            using (var p3 = acadArc.EndPoint.ToDyn())
            {
                // ByThreePoints runs from p1 through p2 to p3, so the arc keeps the entity's start
                // and end.
                solution = Autodesk.DesignScript.Geometry.Arc.ByThreePoints(p1, p2, p3);
            }


            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Arc ToArc(this Autodesk.AutoCAD.Geometry.CircularArc2d acadArc)
        {
            Autodesk.DesignScript.Geometry.Arc solution = null;
            // Here the middle point comes from the parameter interval instead of arc length: the
            // midpoint of the interval, π/4 for an interval of [0, π/2]. The Interval is
            // disposable, so it is held in a using like the points.
            using (var p1 = acadArc.StartPoint.ToDyn())
            using (var dparam = acadArc.GetInterval())
            using (var p2 = acadArc.EvaluatePoint(dparam.LowerBound + dparam.Length / 2.00).ToDyn())
            using (var p3 = acadArc.EndPoint.ToDyn())
            {
                solution = Autodesk.DesignScript.Geometry.Arc.ByThreePoints(p1, p2, p3);
            }

            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Arc ToArc(Autodesk.AutoCAD.Geometry.CircularArc3d acadArc)
        {
            Autodesk.DesignScript.Geometry.Arc solution = null;
            // Same three-point construction as the CircularArc2d overload, applied to a 3D arc.
            using (var p1 = acadArc.StartPoint.ToDyn())
            using (var dparam = acadArc.GetInterval())
            using (var p2 = acadArc.EvaluatePoint(dparam.LowerBound + dparam.Length / 2.00).ToDyn())
            using (var p3 = acadArc.EndPoint.ToDyn())
            {
                solution = Autodesk.DesignScript.Geometry.Arc.ByThreePoints(p1, p2, p3);
            }

            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Circle ToCircle(Autodesk.AutoCAD.DatabaseServices.Circle acadCircle)
        {
            Autodesk.DesignScript.Geometry.Circle solution = null;
            using (var p1 = acadCircle.Center.ToDyn())
            using (var p2 = acadCircle.Normal.ToDyn())
            {
                // Center, Radius and Normal fix the circle completely, so no start point is
                // passed.
                solution = Autodesk.DesignScript.Geometry.Circle.ByCenterPointRadiusNormal(p1, acadCircle.Radius, p2);
            }

            return solution;
        }

        // Check line and arc segments for a polyline
        public static PolyCurve ToPolyCurve(this Autodesk.AutoCAD.DatabaseServices.Polyline acadPolyline)
        {
            // Returns null when no segment converts or when the join throws.
            PolyCurve polyCurve = null;
            List<Autodesk.DesignScript.Geometry.Curve> curves = new List<Autodesk.DesignScript.Geometry.Curve>();

            // An open polyline with n vertices has n - 1 segments; a closed one has n, the last
            // joining vertex n - 1 back to vertex 0. Four vertices give 3 segments when open and 4
            // when closed.
            var segmentCount = acadPolyline.Closed ? acadPolyline.NumberOfVertices : acadPolyline.NumberOfVertices - 1;

            for (int i = 0; i < segmentCount; i++)
            {
                // A non-zero bulge marks segment i as an arc, and a zero bulge as a straight
                // segment; each kind is fetched with its own accessor.
                double bulge = acadPolyline.GetBulgeAt(i);
                if (bulge != 0.0)
                {
                    var arcSegment = acadPolyline.GetArcSegmentAt(i);
                    if (arcSegment != null)
                    {
                        var geoArc = ToArc(arcSegment);
                        if (geoArc != null)
                        {
                            curves.Add(geoArc);
                        }
                    }
                }
                else
                {
                    var lineSegment = acadPolyline.GetLineSegmentAt(i);
                    if (lineSegment != null)
                    {
                        var geoLine = ToLine(lineSegment);
                        if (geoLine != null)
                        {
                            curves.Add(geoLine);
                        }
                    }
                }
            }

            if (curves.Count > 0)
            {
                try
                {
                    // Joins the segments with a join tolerance of 0.001 and no trimming, so
                    // consecutive segments have to meet end to end within that distance.
                    polyCurve = PolyCurve.ByJoinedCurves(curves, 0.001, false, 0.0);
                }
                catch (Exception e)
                {
                    // A failed join is logged and polyCurve stays null.
                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(e.Message);
                }

                // The separate segments are disposed whether or not the join succeeded; only the
                // joined PolyCurve is returned.
                foreach (Autodesk.DesignScript.Geometry.Curve curve in curves)
                {
                    curve?.Dispose();
                }
            }

            return polyCurve;
        }

        public static IList<Autodesk.DesignScript.Geometry.Curve> ToPolyCurveOrCurves(Autodesk.AutoCAD.DatabaseServices.Polyline acadPolyline)
        {
            // Unlike ToPolyCurve, this returns a list. It holds one joined PolyCurve when the join
            // succeeds, the separate segment curves when it throws, and nothing when no segment
            // converts.
            List<Autodesk.DesignScript.Geometry.Curve> polyCurve = new List<Autodesk.DesignScript.Geometry.Curve>();
            List<Autodesk.DesignScript.Geometry.Curve> curves = new List<Autodesk.DesignScript.Geometry.Curve>();

            // Segments are counted and classified exactly as in ToPolyCurve(Polyline).
            var segmentCount = acadPolyline.Closed ? acadPolyline.NumberOfVertices : acadPolyline.NumberOfVertices - 1;

            for (int i = 0; i < segmentCount; i++)
            {
                double bulge = acadPolyline.GetBulgeAt(i);
                if (bulge != 0.0)
                {
                    var arcSegment = acadPolyline.GetArcSegmentAt(i);
                    if (arcSegment != null)
                    {
                        var geoArc = ToArc(arcSegment);
                        if (geoArc != null)
                        {
                            curves.Add(geoArc);
                        }
                    }
                }
                else
                {
                    var lineSegment = acadPolyline.GetLineSegmentAt(i);
                    if (lineSegment != null)
                    {
                        var geoLine = ToLine(lineSegment);
                        if (geoLine != null)
                        {
                            curves.Add(geoLine);
                        }
                    }
                }
            }

            if (curves.Count > 0)
            {
                try
                {
                    polyCurve.Add(PolyCurve.ByJoinedCurves(curves, 0.001, false, 0.0));
                }
                catch (Exception)
                {
                    // No warning is logged here; the failure shows only as several curves in the
                    // result instead of one.
                    polyCurve.AddRange(curves); //Keep original curves
                }

                foreach (Autodesk.DesignScript.Geometry.Curve curve in curves)
                {
                    curve?.Dispose();
                }
            }

            return polyCurve;
        }

        public static PolyCurve ToPolyCurve(this Autodesk.AutoCAD.DatabaseServices.Polyline2d acadPolyline)
        {
            PolyCurve polyCurve = null;
            // The Polyline2d is converted into a temporary lightweight Polyline so that the
            // segment-by-segment conversion above can be reused. The using disposes the temporary
            // entity afterwards.
            using (Autodesk.AutoCAD.DatabaseServices.Polyline newTempPoly = new Autodesk.AutoCAD.DatabaseServices.Polyline())
            {
                newTempPoly.ConvertFrom(acadPolyline, false);
                polyCurve = ToPolyCurve(newTempPoly);
            }
            return polyCurve;
        }

        public static PolyCurve ToPolyCurve(this Autodesk.AutoCAD.DatabaseServices.Polyline3d acadPolyline)
        {
            PolyCurve solution = null;
            List<Autodesk.DesignScript.Geometry.Point> vertices = new List<Autodesk.DesignScript.Geometry.Point>();
            // The vertices of a Polyline3d are read through a transaction on the current
            // document's database, held by this context and disposed when the using block ends.
            using (var documentContext = new DocumentContext(Document.Current.AcDocument.Database))
            {
                try
                {
                    // Enumeration can yield vertex ObjectIds or vertex objects. An id is opened
                    // read-only through the transaction, and a vertex object is used directly.
                    foreach (var value in acadPolyline)
                    {
                        if (value is ObjectId vertexId)
                        {
                            // An id that does not open as a PolylineVertex3d produces a warning
                            // and is skipped.
                            if (documentContext.Transaction.GetObject(vertexId, OpenMode.ForRead) is PolylineVertex3d vertex3d)
                            {
                                try
                                {
                                    // A single vertex that fails to convert is logged and skipped,
                                    // so the rest of the polyline still converts.
                                    vertices.Add(vertex3d.Position.ToDyn());
                                }
                                catch (Exception e)

                                {
                                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(e.Message);
                                }

                            }
                            else
                            {
                                DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(string.Format(Resources.Resources.EXCEPTION_MESSAGE_VERTEX_NULL));
                            }
                        }

                        if (value is PolylineVertex3d vertex)
                        {
                            try
                            {
                                vertices.Add(vertex.Position.ToDyn());
                            }
                            catch (Exception e)
                            {
                                DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(e.Message);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure during enumeration is logged, and the vertices gathered so far are
                    // still used below.
                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(e.Message);
                }
            }

            var round = 5;  // Only duplicate and similar vertices that are accurate in the 5th decimal place can be removed.
            // Points are grouped by coordinates rounded to five decimals, and only the first of
            // each group is kept, in order of first appearance. (1.000004, 2, 0) and (1.000001, 2,
            // 0) both round to (1, 2, 0), so the second is dropped even when other vertices lie
            // between them.
            vertices = vertices.GroupBy(p => new Tuple<double, double, double>(Math.Round(p.X, round), Math.Round(p.Y, round), Math.Round(p.Z, round)))
                .Select(g => g.First()).ToList();
            // PruneDuplicates then removes points that still coincide under Dynamo's own test.
            vertices = Autodesk.DesignScript.Geometry.Point.PruneDuplicates(vertices).ToList();
            // At least two distinct points are needed; fewer leave solution null.
            if (vertices.Count > 1)
            {
                // The Closed flag is passed on, so a closed 3D polyline yields a closed PolyCurve.
                solution = PolyCurve.ByPoints(vertices, acadPolyline.Closed);
            }

            // Dispose points
            foreach (Autodesk.DesignScript.Geometry.Point p in vertices)
            {
                // The kept points are disposed here because the PolyCurve has already been built
                // from them.
                p?.Dispose();
            }

            return solution;
        }

        public static NurbsCurve ToNurbsCurve(CubicSplineCurve2d spline)
        {
            // The curve is interpolated through the fit points with the source's degree by
            // NurbsCurve.ByPoints, so the source's control points and knots are not carried over.
            List<Autodesk.DesignScript.Geometry.Point> fitPoints = new List<Autodesk.DesignScript.Geometry.Point>();
            for (int i = 0; i < spline.NumFitPoints; i++)
            {
                fitPoints.Add(spline.GetFitPointAt(i).ToDyn());
            }

            NurbsCurve solution = NurbsCurve.ByPoints(fitPoints, spline.Degree);
            // Dispose points
            foreach (Autodesk.DesignScript.Geometry.Point p in fitPoints)
            {
                // The temporary points are disposed once the curve exists, and the list is cleared
                // so it holds no disposed objects.
                p?.Dispose();
            }
            fitPoints.Clear();
            return solution;
        }

        public static NurbsCurve ToNurbsCurve(CubicSplineCurve3d spline)
        {
            List<Autodesk.DesignScript.Geometry.Point> fitPoints = new List<Autodesk.DesignScript.Geometry.Point>();
            // Same steps as the 2D fit-point overload; the 3D API names the count
            // NumberOfFitPoints and the accessor FitPointAt.
            for (int i = 0; i < spline.NumberOfFitPoints; i++)
            {
                fitPoints.Add(spline.FitPointAt(i).ToDyn());
            }

            NurbsCurve solution = NurbsCurve.ByPoints(fitPoints, spline.Degree);
            // Dispose points
            foreach (Autodesk.DesignScript.Geometry.Point p in fitPoints)
            {
                p?.Dispose();
            }
            fitPoints.Clear();
            return solution;
        }

        public static NurbsCurve ToNurbsCurve(SplineEntity2d spline)
        {
            List<Autodesk.DesignScript.Geometry.Point> controlPoints = new List<Autodesk.DesignScript.Geometry.Point>();
            for (int i = 0; i < spline.NumControlPoints; i++)
            {
                // Control-point form: the source's control points, degree and closed state go to
                // NurbsCurve.ByControlPoints, so weights and knot vector are not taken over.
                controlPoints.Add(spline.GetControlPointAt(i).ToDyn());
            }

            NurbsCurve solution = NurbsCurve.ByControlPoints(controlPoints, spline.Degree, spline.IsClosed());
            // Dispose points
            foreach (Autodesk.DesignScript.Geometry.Point p in controlPoints)
            {
                p?.Dispose();
            }
            controlPoints.Clear();
            return solution;
        }

        public static NurbsCurve ToNurbsCurve(SplineEntity3d spline)
        {
            List<Autodesk.DesignScript.Geometry.Point> controlPoints = new List<Autodesk.DesignScript.Geometry.Point>();
            for (int i = 0; i < spline.NumberOfControlPoints; i++)
            {
                // Same control-point construction for a 3D spline entity; ToCurve routes
                // NurbCurve3d to the fit-point overload below instead.
                controlPoints.Add(spline.ControlPointAt(i).ToDyn());
            }

            NurbsCurve solution = NurbsCurve.ByControlPoints(controlPoints, spline.Degree, spline.IsClosed());
            // Dispose points
            foreach (Autodesk.DesignScript.Geometry.Point p in controlPoints)
            {
                p?.Dispose();
            }
            controlPoints.Clear();
            return solution;
        }

        public static NurbsCurve ToNurbsCurve(Autodesk.AutoCAD.Geometry.NurbCurve2d curve)
        {
            List<Autodesk.DesignScript.Geometry.Point> fitPoints = new List<Autodesk.DesignScript.Geometry.Point>();
            for (int i = 0; i < curve.NumFitPoints; i++)
            {
                // A NurbCurve2d passed here directly is interpolated through its fit points, while
                // ToCurve(Curve2d) sends NurbCurve2d to the SplineEntity2d overload instead.
                fitPoints.Add(curve.GetFitPointAt(i).ToDyn());
            }

            NurbsCurve solution = NurbsCurve.ByPoints(fitPoints, curve.Degree);
            // Dispose points
            foreach (Autodesk.DesignScript.Geometry.Point p in fitPoints)
            {
                p?.Dispose();
            }
            fitPoints.Clear();
            return solution;
        }

        public static NurbsCurve ToNurbsCurve(NurbCurve3d curve)
        {
            List<Autodesk.DesignScript.Geometry.Point> fitPoints = new List<Autodesk.DesignScript.Geometry.Point>();
            for (int i = 0; i < curve.NumFitPoints; i++)
            {
                // This fit-point path for 3D NURBS curves is the one reached from ToCurve's
                // GetGeCurve branch.
                fitPoints.Add(curve.GetFitPointAt(i).ToDyn());
            }

            NurbsCurve solution = NurbsCurve.ByPoints(fitPoints, curve.Degree);
            // Dispose points
            foreach (Autodesk.DesignScript.Geometry.Point p in fitPoints)
            {
                p?.Dispose();
            }
            fitPoints.Clear();
            return solution;
        }

        public static NurbsCurve ToNurbsCurve(Autodesk.AutoCAD.DatabaseServices.Spline spline)
        {
            List<Autodesk.DesignScript.Geometry.Point> controlPoints = new List<Autodesk.DesignScript.Geometry.Point>();
            for (int i = 0; i < spline.NumControlPoints; i++)
            {
                // A Spline entity uses its control points together with its Degree and its Closed
                // property.
                controlPoints.Add(spline.GetControlPointAt(i).ToDyn());
            }

            NurbsCurve solution = NurbsCurve.ByControlPoints(controlPoints, spline.Degree, spline.Closed);
            // Dispose points
            foreach (Autodesk.DesignScript.Geometry.Point p in controlPoints)
            {
                p?.Dispose();
            }
            controlPoints.Clear();
            return solution;
        }
        /*-----------PLANE------------*/
        //Plane
        public static Plane ToPlane(Autodesk.AutoCAD.Geometry.Plane plane)
        {
            // Only a point on the plane and its normal are kept, so ByOriginNormal picks the
            // Dynamo plane's in-plane axes.
            return Autodesk.DesignScript.Geometry.Plane.ByOriginNormal(plane.PointOnPlane.ToDyn(), plane.Normal.ToDyn());
        }
        /*-----------SURFACE------------*/
        //Surface
        public static NurbsSurface ToNurbsSurface(NurbSurface surface)
        {
            // The flat ControlPoints collection is cut into rows of NumControlPointsInV points.
            // With 3 points in U and 4 in V, indices 0–3 form row 0, 4–7 row 1 and 8–11 row 2, so
            // the collection is read U-major. GroupBy buffers each converted point, so each Dynamo
            // point is created once, and the same objects reach the surface and the disposal loop.
            var points = surface.ControlPoints.Cast<Autodesk.AutoCAD.Geometry.Point3d>()
                .Select(x => x.ToDyn()).Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / surface.NumControlPointsInV)
                .Select(x => x.Select(v => v.Value))
                .ToArray();

            // One row for each U control point, matching the number of rows produced above.
            var controlPoints = new Autodesk.DesignScript.Geometry.Point[surface.NumControlPointsInU][];
            for (int i = 0; i < points.Length; i++) {
                controlPoints[i] = points[i].ToArray();
            }
            // The degree in each direction is passed along; weights and knots are not transferred.
            NurbsSurface solution = NurbsSurface.ByControlPoints(controlPoints, surface.DegreeInU, surface.DegreeInV);
            // Dispose the points
            for (int i=0; i< controlPoints.Length; i++)
            {
                // Each control point is disposed once the surface has been built.
                for (int j=0;j< controlPoints[i].Length; j++)
                {
                    controlPoints[i][j]?.Dispose();
                }
            }
            return solution;
        }
        /*-----------SPHERE------------*/
        //Sphere
        public static Sphere ToSphere(Autodesk.AutoCAD.Geometry.Sphere sphere)
        {
            // Center and radius fully define the sphere.
            return Sphere.ByCenterPointRadius(sphere.Center.ToDyn(), sphere.Radius);
        }
        /*-----------CONE------------*/
        //Cone
        public static Cone ToCone(Autodesk.AutoCAD.Geometry.Cone cone)
        {
            // The cone runs from the base center to the apex, with the base radius at the base
            // center.
            return Cone.ByPointsRadius(cone.BaseCenter.ToDyn(), cone.Apex.ToDyn(), cone.BaseRadius);
        }
        /*-----------CYLINDER------------*/
        //Cylinder
        public static Cylinder ToCylinder(Autodesk.AutoCAD.Geometry.Cylinder cylinder)
        {
            Cylinder solution = null;
            // A plane through the origin, normal to the axis of symmetry, yields a coordinate
            // system whose Z axis follows that axis, and the cylinder is built on it.
            using (var center = cylinder.Origin.ToDyn())
            using (var zAxis = Autodesk.DesignScript.Geometry.Plane.ByOriginNormal(center, cylinder.AxisOfSymmetry.ToDyn()))
            using (var cs = zAxis.ToCoordinateSystem())
            {
                // The height is the length of the Height interval; for an interval of [-1, 4] it
                // is 5.
                solution = Cylinder.ByRadiusHeight(cs, cylinder.Radius, cylinder.Height.UpperBound - cylinder.Height.LowerBound);
            }

            return solution;
        }

        public static Autodesk.DesignScript.Geometry.Curve ToEllipseArc(Autodesk.AutoCAD.Geometry.EllipticalArc2d arc)
        {
            Autodesk.DesignScript.Geometry.Curve circle = null;
         
            using (var center = arc.Center.ToDyn())
            using (var cs2 = CoordinateSystem.ByOriginVectors(center, arc.MajorAxis.ToDyn(), arc.MinorAxis.ToDyn()))
            {
                // Transforming from cs2 to this identity frame expresses the end and start points
                // in cs2's coordinates, so X runs along the major axis and Y along the minor.
                var cs1 = CoordinateSystem.Identity();

                var pnt2 = arc.EndPoint.ToDyn().Transform(cs2, cs1) as Autodesk.DesignScript.Geometry.Point;
                var pnt1 = arc.StartPoint.ToDyn().Transform(cs2, cs1) as Autodesk.DesignScript.Geometry.Point;
                // For a point (a·cos t, b·sin t), X divided by the major radius a is cos t, so
                // Acos returns the parameter angle t between 0 and 180 degrees. The ratio is
                // clamped to [-1, 1] first, because rounding can push it just past 1.
                var val = pnt2.X / arc.MajorRadius;

                if (val < -1)
                    val = -1.0;
                if (val > 1)
                    val = 1.0;
                var angEnd = AngleExtensions.ToDeg(Math.Acos(val));
                // Acos cannot tell the lower half from the upper, so a negative Y mirrors the
                // angle. With a = 4 and the point (0, -3), the ratio 0 gives 90 degrees, and Y < 0
                // turns it into 270.
                if (pnt2.Y < 0.0)
                    angEnd = 360.0 - angEnd;

                // For the occasional NaN
                if(double.IsNaN(angEnd))
                {
                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(string.Format(Resources.Resources.EXCEPTION_MESSAGE_VERTEX_NULL_INVALID_START_ANGLE, pnt2.X, arc.MajorRadius));
                    angEnd = 0;
                }

                val = pnt1.X / arc.MajorRadius;

                if (val < -1)
                    val = -1.0;
                if (val > 1)
                    val = 1.0;
                var angStart = AngleExtensions.ToDeg(Math.Acos(val));

                if (double.IsNaN(angStart))
                {
                    // If it fails again, show the part of the message so we see where this is failing
                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage($"StartAngle is not a valid number: {pnt1.X:0.000} / {arc.MajorRadius:0.000}");
                    angStart = 0;
                }

                if (pnt1.Y < 0.0)
                    angStart = 360.0 - angStart;
                // The sweep runs from start to end, and a negative difference wraps by 360. Start
                // 270 and end 90 give -180, which becomes 180.
                var sweepAngle = angEnd - angStart;
                if (sweepAngle < 0.0)
                    sweepAngle = 360.0 + sweepAngle;
                // A zero sweep, with start and end at the same angle, is taken as a closed
                // ellipse.
                if (sweepAngle <= 0.0)
                    circle = Ellipse.ByPlaneRadii(cs2.XYPlane, arc.MajorRadius, arc.MinorRadius);
                else
                    circle = EllipseArc.ByPlaneRadiiAngles(cs2.XYPlane, arc.MajorRadius, arc.MinorRadius, angStart, sweepAngle);

                // Dispose points and CS1
                pnt2?.Dispose();
                pnt1?.Dispose();
                cs1?.Dispose();
            }

            return circle;
        }

        public static Autodesk.DesignScript.Geometry.Curve ToEllipseArc(Autodesk.AutoCAD.Geometry.EllipticalArc3d arc)
        {
            Autodesk.DesignScript.Geometry.Curve circle = null;
            using (var center = arc.Center.ToDyn())
            using (var cs2 = CoordinateSystem.ByOriginVectors(center, arc.MajorAxis.ToDyn(), arc.MinorAxis.ToDyn()))
            {
                var cs1 = CoordinateSystem.Identity();

                // The 3D overload repeats the 2D steps. Both endpoints are expressed in the
                // ellipse's frame, and each angle comes from the clamped Acos of X over the major
                // radius, mirrored when Y is negative.
                var pnt2 = arc.EndPoint.ToDyn().Transform(cs2, cs1) as Autodesk.DesignScript.Geometry.Point;
                var pnt1 = arc.StartPoint.ToDyn().Transform(cs2, cs1) as Autodesk.DesignScript.Geometry.Point;
                var val = pnt2.X / arc.MajorRadius;

                if (val < -1)
                    val = -1.0;
                if (val > 1)
                    val = 1.0;
                var angEnd = AngleExtensions.ToDeg(Math.Acos(val));

                if (pnt2.Y < 0.0)
                    angEnd = 360.0 - angEnd;

                // For the occasional NaN
                if (double.IsNaN(angEnd))
                {
                    // A NaN end angle falls back to 0 with a warning that shows the two numbers
                    // used.
                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage($"EndAngle is not a valid number: {pnt2.X:0.000} / {arc.MajorRadius:0.000}");
                    angEnd = 0;
                }

                // Calculate the start angle
                val = pnt1.X / arc.MajorRadius;

                if (val < -1)
                    val = -1.0;
                if (val > 1)
                    val = 1.0;
                var angStart = AngleExtensions.ToDeg(Math.Acos(val));

                if (double.IsNaN(angStart))
                {
                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage($"StartAngle is not a valid number: {pnt1.X:0.000} / {arc.MajorRadius:0.000}");
                    angStart = 0;
                }

                // The start angle is mirrored after its NaN check, just as in the 2D overload.
                if (pnt1.Y < 0.0)
                    angStart = 360.0 - angStart;
                // Start 300 and end 30 give -270, which wraps to a 90 degree sweep.
                var sweepAngle = angEnd - angStart;
                if (sweepAngle < 0.0)
                    sweepAngle = 360.0 + sweepAngle;
                if (sweepAngle <= 0.0)
                {
                    // This is a full ellipse, not an elliptical arc:
                    circle = Ellipse.ByPlaneRadii(cs2.XYPlane, arc.MajorRadius, arc.MinorRadius);
                }
                else
                {
                    circle = EllipseArc.ByPlaneRadiiAngles(cs2.XYPlane, arc.MajorRadius, arc.MinorRadius, angStart, sweepAngle);
                }

                // Dispose points and CS1
                pnt2?.Dispose();
                pnt1?.Dispose();
                cs1?.Dispose();
            }
  
            return circle;
        }

        public static Autodesk.DesignScript.Geometry.Curve ToEllipse(Autodesk.AutoCAD.DatabaseServices.Ellipse arc)
        {
            Autodesk.DesignScript.Geometry.Curve circle = null;

            using (var center = arc.Center.ToDyn())
            {
                // Here the axis vectors are normalized before the frame is built, so its axes have
                // unit length whatever the magnitude of MajorAxis and MinorAxis.
                var cs2 = CoordinateSystem.ByOriginVectors(center, arc.MajorAxis.ToDyn().Normalized(),
                    arc.MinorAxis.ToDyn().Normalized());
                // The entity counts as a full ellipse when EndAngle minus StartAngle equals 2π
                // within tolerance. Only otherwise are the endpoint angles recovered; a full one
                // goes straight to a closed Ellipse.
                if (Math.Abs(arc.EndAngle - arc.StartAngle - 2 * Math.PI) > tolerance)
                {
                    var cs1 = CoordinateSystem.Identity();

                    // Same endpoint-angle method as ToEllipseArc: both endpoints are expressed in
                    // the ellipse's frame and measured against the major radius.
                    var pnt2 = arc.EndPoint.ToDyn().Transform(cs2, cs1) as Autodesk.DesignScript.Geometry.Point;
                    var pnt1 = arc.StartPoint.ToDyn().Transform(cs2, cs1) as Autodesk.DesignScript.Geometry.Point;
                    var val = pnt2.X / arc.MajorRadius;

                    if (val < -1)
                        val = -1.0;
                    if (val > 1)
                        val = 1.0;
                    var angEnd = AngleExtensions.ToDeg(Math.Acos(val));
                    if (pnt2.Y < 0.0)
                        angEnd = 360.0 - angEnd;

                    // For the occasional NaN
                    if (double.IsNaN(angEnd))
                    {
                        DynamoServices.LogWarningMessageEvents.OnLogWarningMessage($"EndAngle is not a valid number: {pnt2.X:0.000} / {arc.MajorRadius:0.000}");
                        angEnd = 0;
                    }

                    // Calculate the start angle
                    val = pnt1.X / arc.MajorRadius;

                    if (val < -1)
                        val = -1.0;
                    if (val > 1)
                        val = 1.0;
                    var angStart = AngleExtensions.ToDeg(Math.Acos(val));

                    if (double.IsNaN(angStart))
                    {
                        DynamoServices.LogWarningMessageEvents.OnLogWarningMessage($"StartAngle is not a valid number: {pnt1.X:0.000} / {arc.MajorRadius:0.000}");
                        angStart = 0;
                    }

                    if (pnt1.Y < 0.0)
                        angStart = 360.0 - angStart;
                    var sweepAngle = angEnd - angStart;
                    if (sweepAngle < 0.0)
                        sweepAngle = 360.0 + sweepAngle;
                    if (sweepAngle <= 0.0)
                    {
                        // This is a full ellipse, not an elliptical arc:
                        circle = Ellipse.ByPlaneRadii(cs2.XYPlane, arc.MajorRadius, arc.MinorRadius);
                    }
                    else
                    {
                        circle = EllipseArc.ByPlaneRadiiAngles(cs2.XYPlane, arc.MajorRadius, arc.MinorRadius, angStart,
                            sweepAngle);
                    }

                    // Dispose points and CS1
                    pnt2?.Dispose();
                    pnt1?.Dispose();
                    cs1?.Dispose();
                }
                else
                {
                    // A full 2π span needs no angles, only the frame's plane and the two radii.
                    circle = Ellipse.ByPlaneRadii(cs2.XYPlane, arc.MajorRadius, arc.MinorRadius);
                }

                // Dispose CS2
                cs2?.Dispose();
            }

            return circle;
        }

        public static Helix ToHelix(Autodesk.AutoCAD.DatabaseServices.Helix arc)
        {
            Helix solution = null;

            using (var origin = arc.StartPoint.ToDyn())
            using (var axis = arc.GetAxisPoint().ToDyn())
            using (var direction = arc.AxisVector.ToDyn())
            {
                // The helix gets a point on its axis, the axis direction and the start point,
                // followed by the entity's TurnHeight and Turns as the last two arguments.
                solution = Helix.ByAxis(axis, direction, origin, arc.TurnHeight, arc.Turns);
            }

            return solution;
        }

        /// <summary>
        /// Extracts all solids to collection
        /// </summary>
        public static void ExtractSolids(DBObject obj, IList<Solid3d> output)
        {
            // When obj is not an Entity, ent is null.
            var ent = obj as Entity;

            // Solids are collected as they are; any other entity is exploded and its pieces
            // searched recursively, and one that does not explode (a line, point or text) holds none.
            if (ent is Solid3d)
            {
                output.Add((Solid3d) obj);
                return;
            }

            // Each level of recursion collects its exploded pieces in its own fresh collection.
            var col = new DBObjectCollection();
            try
            {
                // Explode fills col with the entity's pieces and leaves the entity itself in
                // place.
                ent.Explode(col);
            }
            catch (Autodesk.AutoCAD.Runtime.Exception e) when (e.ErrorStatus == Autodesk.AutoCAD.Runtime.ErrorStatus.NotApplicable)
            {
                // NotApplicable means the entity cannot be exploded and so holds no solids; any
                // other AutoCAD error propagates to the caller.
                return;
            }

            foreach (var o in col)
            {
                // Recursion goes on until each piece is a solid or cannot be exploded, so a block
                // holding a block that holds a solid is unpacked two levels deep.
                ExtractSolids((DBObject)o, output);
                // The pieces are temporary; only the solids handed out are kept.
                if (!(o is Solid3d))
                    ((DBObject)o).Dispose();
            }
        }

        public static Autodesk.DesignScript.Geometry.Geometry ToGeometry(DBObject obj)
        {
            // Types other than DBPoint, Curve and Solid3d return null, and solids go through
            // ToSolid's SAT round trip.
            Autodesk.DesignScript.Geometry.Geometry solution = null;
            if (obj is DBPoint)
            {
                solution = ToPoint((DBPoint)obj);
            }
            else if (obj is Autodesk.AutoCAD.DatabaseServices.Curve)
            {
                solution = ToCurve((Autodesk.AutoCAD.DatabaseServices.Curve)obj);
            }
            else if (obj is Solid3d)
            {
                solution = ToSolid((Solid3d)obj);
            }
            return solution;
        }
    }
}
