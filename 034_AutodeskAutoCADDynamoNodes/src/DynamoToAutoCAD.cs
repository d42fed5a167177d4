using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Geometry;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;
using Vector3d = Autodesk.AutoCAD.Geometry.Vector3d;
using Line = Autodesk.DesignScript.Geometry.Line;
using Arc = Autodesk.DesignScript.Geometry.Arc;
using Plane = Autodesk.AutoCAD.Geometry.Plane;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Static helpers that turn Dynamo geometry into AutoCAD geometry; the attribute keeps the
    /// class out of the Dynamo library.
    /// </summary>
    [Autodesk.DesignScript.Runtime.SupressImportIntoVMAttribute]
    public static class DynamoToAutoCAD
    {
        /// <summary>
        /// Convert Dynamo Point to AutoCAD 2D point
        /// </summary>
        /// <param name="dynPoint"></param>
        /// <returns></returns>
        public static Point2d ToPoint2d(Autodesk.DesignScript.Geometry.Point dynPoint)
        {
            return new Point2d(dynPoint.X, dynPoint.Y);
        }

        /// <summary>
        /// Convert Dynamo Vector to AutoCAD 2D Vector
        /// </summary>
        /// <param name="dynVector"></param>
        /// <returns></returns>
        public static Vector2d ToVector2d(Vector dynVector)
        {
            return new Vector2d(dynVector.X, dynVector.Y);
        }

        /// <summary>
        /// Convert Dynamo Vector to AutoCAD 3D Vector
        /// </summary>
        /// <param name="dynVector"></param>
        /// <returns></returns>
        public static Vector3d ToVector3d(Vector dynVector)
        {
            return new Vector3d(dynVector.X, dynVector.Y, dynVector.Z);
        }

        /// <summary>
        /// Convert Dynamo Line (Curve) to AutoCAD 2D LineSegment
        /// </summary>
        /// <param name="dynLine"></param>
        /// <returns></returns>
        public static LineSegment2d ToLineSegment2d(Autodesk.DesignScript.Geometry.Line dynLine)
        {
            // Z is dropped, so a 3D line is projected onto the XY plane.
            return new LineSegment2d(
              ToPoint2d(dynLine.StartPoint),
              ToPoint2d(dynLine.EndPoint));
        }

        /// <summary>
        /// Convert Dynamo Line (Curve) to AutoCAD 3D LineSegment
        /// </summary>
        /// <param name="dynLine"></param>
        /// <returns></returns>
        public static LineSegment3d ToLineSegment3d(Autodesk.DesignScript.Geometry.Line dynLine)
        {
            return new LineSegment3d(
              dynLine.StartPoint.ToAc(),
              dynLine.EndPoint.ToAc());
        }

        /// <summary>
        /// Convert Dynamo Arc to AutoCAD 2D CircularArc
        /// </summary>
        /// <param name="dynArc"></param>
        /// <returns></returns>
        public static CircularArc2d ToCircularArc2d(Autodesk.DesignScript.Geometry.Arc dynArc)
        {
            // The three-point constructor needs a point on the arc; parameter 0.5 gives its
            // midpoint, so the arc's direction is kept.
            return new CircularArc2d(
              ToPoint2d(dynArc.StartPoint),
              ToPoint2d(dynArc.PointAtParameter(0.5)),
              ToPoint2d(dynArc.EndPoint));
        }

        /// <summary>
        /// Convert Dynamo Arc to AutoCAD 3D CircularArc
        /// </summary>
        /// <param name="dynArc"></param>
        /// <returns></returns>
        public static CircularArc3d ToCircularArc3d(Autodesk.DesignScript.Geometry.Arc dynArc)
        {
            return new CircularArc3d(
              dynArc.StartPoint.ToAc(),
              dynArc.PointAtParameter(0.5).ToAc(),
              dynArc.EndPoint.ToAc());
        }

        /// <summary>
        /// Convert Dynamo PolyCurve to AutoCAD Polyline
        /// </summary>
        /// <param name="dynPolyCurve"></param>
        /// <returns></returns>
        public static Autodesk.AutoCAD.DatabaseServices.Polyline ToPolyline(PolyCurve dynPolyCurve)
        {
            // polycurve must be planar.
            var curves = dynPolyCurve.Curves().ToList();
            // The polyline is created empty; if the polycurve is not planar it is returned without
            // vertices.
            var pLine = new Autodesk.AutoCAD.DatabaseServices.Polyline();

            //Inside this using block we don't need to specify 
            //the database during entity creation
            using (new DocumentContext(Document.Current.AcDocument.Database))
            {
                // Only planar chains are converted, because every vertex is stored as a 2D point
                // in one plane.
                var planar = dynPolyCurve.IsPlanar;
                if (planar)
                {
                    //checking whether polycurve is incw, when not reversing it
                    bool wasReversed = false;
                    // A normal with negative Z is reversed first, so the plane faces +Z and the
                    // bulge signs match; the result is reversed back at the end.
                    if (dynPolyCurve.Normal.Z < 0)
                    {
                        dynPolyCurve = dynPolyCurve.Reverse() as PolyCurve;
                        curves = dynPolyCurve.Curves().ToList();
                        wasReversed = true;
                    }
                    //its t = start point,  n = normal (given as 0,0,1) and then its the plane
                    Vector3d planeNormal = new Vector3d(0, 0, 1);
                    // A near-zero normal, as from a straight chain, would give an invalid plane,
                    // so the default +Z normal is kept.
                    if (dynPolyCurve.Normal.Length > 0.00001)
                        planeNormal = dynPolyCurve.Normal.ToAc();
                    // The plane starts at the chain's start point, so every vertex is stored in
                    // that plane's 2D coordinates.
                    var plane = new Plane(dynPolyCurve.StartPoint.ToAc(), planeNormal);
                    //here is the magic. I check in which part of the polyline we're in, in order to decide which case to use to get the bulge value
                    for (int i = 0; i < curves.Count; i++)
                    {
                        try
                        {
                            var crv = curves[i];
                            // Frames at the start, middle and end of each segment tell a line from
                            // an arc from a full circle.
                            var start_cs = crv.CoordinateSystemAtParameter(0);
                            var end_cs = crv.CoordinateSystemAtParameter(1);
                            var center_cs = crv.CoordinateSystemAtParameter(0.5);
                            //line
                            if (Math.Abs(start_cs.YAxis.Dot(center_cs.YAxis) - 1) < 0.00001 &&
                                Math.Abs(center_cs.YAxis.Dot(end_cs.YAxis) - 1) < 0.00001)
                            {
                                // On a straight segment the frame's Y axis stays the same, so all
                                // dot products are 1 and only the start vertex is added with bulge
                                // 0.
                                var ac_point = start_cs.Origin.ToAc().Convert2d(plane);                                //projecting point on plane
                                pLine.AddVertexAt(pLine.NumberOfVertices, ac_point, 0, 0, 0);                                //adding vertex with bulge 0
                                // The last segment also adds its end point; for all other segments
                                // the next segment's start supplies it.
                                if (i == curves.Count - 1)
                                {
                                    ac_point = end_cs.Origin.ToAc().Convert2d(plane);                                    //projecting point on plane
                                    pLine.AddVertexAt(pLine.NumberOfVertices, ac_point, 0, 0, 0);                                    //adding vertex with bulge 0
                                }
                            }
                            //arc
                            else if (Math.Abs(start_cs.Origin.DistanceTo(end_cs.Origin)) > 0.0001)
                            {
                                // An arc's start and end differ; a closed curve with no distance
                                // between them falls through to the circle case.
                                var dyn_arc = Autodesk.DesignScript.Geometry.Arc.ByThreePoints(start_cs.Origin, center_cs.Origin, end_cs.Origin);
                                var sweep = dyn_arc.SweepAngle;
                                sweep *= Math.PI / 180.0;
                                if (sweep < 0)
                                    sweep = (2 * Math.PI + sweep) % (2 * Math.PI);
                                // The bulge is tan(sweep/4); for example a 90° sweep gives
                                // 1.5708/4 = 0.3927, and tan of that is about 0.414.
                                sweep = sweep / 4;
                                var bulge = Math.Tan(sweep);
                                // The arc's turn direction in the plane sets the sign; clockwise
                                // arcs get a negative bulge.
                                if (new CircularArc2d(dyn_arc.StartPoint.ToAc().Convert2d(plane),
                                            dyn_arc.PointAtParameter(0.5 * (dyn_arc.ParameterAtPoint(dyn_arc.EndPoint) + dyn_arc.ParameterAtPoint(dyn_arc.StartPoint))).ToAc().Convert2d(plane),
                                            dyn_arc.EndPoint.ToAc().Convert2d(plane)).IsClockWise)
                                    bulge = -bulge;
                                //projecting point on plane
                                pLine.AddVertexAt(pLine.NumberOfVertices, start_cs.Origin.ToAc().Convert2d(plane), bulge, 0, 0);
                                if (i == curves.Count - 1)
                                {
                                    pLine.AddVertexAt(pLine.NumberOfVertices, end_cs.Origin.ToAc().Convert2d(plane), bulge, 0, 0);
                                }
                            }
                            //circle
                            else
                            {
                                // A full circle cannot be a single bulge segment, so it is split
                                // into two half-circles through the points at 0.25 and 0.5.
                                start_cs = crv.CoordinateSystemAtParameter(0);
                                center_cs = crv.CoordinateSystemAtParameter(0.5);
                                Autodesk.DesignScript.Geometry.Point center_point = center_cs.Origin;
                                var center_point_1of4 = crv.CoordinateSystemAtParameter(0.25).Origin;
                                var dyn_arc = Autodesk.DesignScript.Geometry.Arc.ByThreePoints(start_cs.Origin, center_point_1of4, center_point);
                                var sweep = dyn_arc.SweepAngle;
                                sweep *= Math.PI / 180.0;
                                if (sweep < 0)
                                    sweep = (2 * Math.PI + sweep) % (2 * Math.PI);
                                sweep = sweep / 4;
                                var bulge = Math.Tan(sweep);
                                if (new CircularArc2d(dyn_arc.StartPoint.ToAc().Convert2d(plane),
                                            dyn_arc.PointAtParameter(0.5 * (dyn_arc.ParameterAtPoint(dyn_arc.EndPoint) + dyn_arc.ParameterAtPoint(dyn_arc.StartPoint))).ToAc().Convert2d(plane),
                                            dyn_arc.EndPoint.ToAc().Convert2d(plane)).IsClockWise)
                                    bulge = -bulge;
                                //projecting point on plane
                                pLine.AddVertexAt(pLine.NumberOfVertices, start_cs.Origin.ToAc().Convert2d(plane), bulge, 0, 0);
                                //second half
                                start_cs = crv.CoordinateSystemAtParameter(0.5);
                                var end_cs_ = crv.CoordinateSystemAtParameter(1);
                                var center_ = crv.CoordinateSystemAtParameter(0.75).Origin;
                                pLine.AddVertexAt(pLine.NumberOfVertices, start_cs.Origin.ToAc().Convert2d(plane), bulge, 0, 0);
                                // The end point of a closed circle equals its start; bulge 0 there
                                // ends the chain.
                                pLine.AddVertexAt(pLine.NumberOfVertices, end_cs.Origin.ToAc().Convert2d(plane), 0, 0, 0);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A segment that fails is logged as a warning and skipped, so the
                            // polyline may have fewer vertices than the chain has segments.
                            DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(ex.Message);
                            continue;
                        }
                    }
                    //returning to wcs
                    var transformation = Matrix3d.PlaneToWorld(plane);
                    // The vertices are plane coordinates; this transform moves the polyline back
                    // into world coordinates.
                    pLine.TransformBy(transformation);
                    if (wasReversed)
                    {
                        //reverasing back if needed
                        pLine.ReverseCurve();
                    }
                }
            }

            return pLine;
        }
    }
}
