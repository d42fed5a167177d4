/*
 * Holds the settings for a range filter applied to surface triangles, grid cells and COGO points.
 * It also holds the tests that decide whether one item falls inside the ranges. A single set of
 * coordinate bounds serves the XY tests and the Z tests. Separate minimum/maximum pairs, stored as
 * Point2d X and Y, serve the edge slope and edge length tests. The four flags only switch the
 * filter on through IsActive. The individual test methods do not read them, so callers must check
 * the flags before calling the matching test. Every test returns true when the item lies within
 * the inclusive bounds, and false as soon as any vertex or edge falls outside.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPointAndTriangleFilter
    {
        /// <summary>
        /// Each flag turns on one kind of test. IsActive reports whether any flag is set, but the
        /// test methods run regardless of these flags.
        /// </summary>
        internal bool   FilterByXYRange { get; set; }
        internal bool   FilterByElevationRange { get; set; }
        internal bool   FilterByEdgeSlopeRange { get; set; }
        internal bool   FilterByEdgeLengthRange { get; set; }

        /// <summary>
        /// The X and Y of these bounds are used by the XY tests and the Z by the elevation tests.
        /// Minimum is expected to be component-wise no greater than maximum, otherwise no item can
        /// pass.
        /// </summary>
        internal Point3d CoordinateValueMinimum { get; set; }
        internal Point3d CoordinateValueMaximum { get; set; }
        /// <summary>
        /// X holds the lowest allowed absolute edge slope and Y the highest.
        /// </summary>
        internal Point2d EdgeSlopeValueMinMax   { get; set; }
        internal Point2d EdgeSlopeRangeMinMax   { get; set; }
        /// <summary>
        /// X holds the shortest allowed 2D edge length and Y the longest.
        /// </summary>
        internal Point2d EdgeLengthValueMinMax  { get; set; }

        /// <summary>
        /// True when at least one of the four filter flags is set. It is false after Initialize.
        /// </summary>
        internal bool   IsActive
        {
            get
            {
                if  (FilterByXYRange == true)
                    return true;
                if (FilterByElevationRange == true)
                    return true;
                if (FilterByEdgeLengthRange == true)
                    return true;
                if (FilterByEdgeSlopeRange == true)
                    return true;

                return false;
            }
        }

        //
        // constructors
        //
        internal CvxPointAndTriangleFilter() { Initialize(); }

        /// <summary>
        /// Resets every flag to off and every range to 0 to 100. That range applies on each
        /// coordinate axis, to slopes and to lengths.
        /// </summary>
        internal void   Initialize()
        {
            FilterByXYRange = false;
            FilterByElevationRange = false;
            FilterByEdgeSlopeRange = false;
            FilterByEdgeLengthRange = false;

            CoordinateValueMinimum = new Point3d(0, 0, 0);
            CoordinateValueMaximum = new Point3d(100, 100, 100);
            EdgeSlopeValueMinMax = new Point2d(0, 100);
            EdgeLengthValueMinMax = new Point2d(0, 100);
            EdgeSlopeRangeMinMax = new Point2d(0, 100);
        }

        /// <summary>
        /// A triangle passes only if all three vertices lie inside the XY box, with the bounds
        /// themselves counting as inside. For example, with the default 0 to 100 box, a triangle
        /// with vertex X values 10, 100 and 50 passes. Moving one vertex to X = 100.5 makes it
        /// fail.
        /// </summary>
        internal bool   IsTriangleFilteredByXY(CvxSurfaceTriangle triangle)
        {
            if (triangle.Vertex1Coordinate.X < CoordinateValueMinimum.X)
                return false;
            if (triangle.Vertex2Coordinate.X < CoordinateValueMinimum.X)
                return false;
            if (triangle.Vertex3Coordinate.X < CoordinateValueMinimum.X)
                return false;

            if (triangle.Vertex1Coordinate.X > CoordinateValueMaximum.X)
                return false;
            if (triangle.Vertex2Coordinate.X > CoordinateValueMaximum.X)
                return false;
            if (triangle.Vertex3Coordinate.X > CoordinateValueMaximum.X)
                return false;

            if (triangle.Vertex1Coordinate.Y < CoordinateValueMinimum.Y)
                return false;
            if (triangle.Vertex2Coordinate.Y < CoordinateValueMinimum.Y)
                return false;
            if (triangle.Vertex3Coordinate.Y < CoordinateValueMinimum.Y)
                return false;

            if (triangle.Vertex1Coordinate.Y > CoordinateValueMaximum.Y)
                return false;
            if (triangle.Vertex2Coordinate.Y > CoordinateValueMaximum.Y)
                return false;
            if (triangle.Vertex3Coordinate.Y > CoordinateValueMaximum.Y)
                return false;

            return true;
        }

        /// <summary>
        /// Same all-vertices rule as the XY test, applied to elevation against the Z of the two
        /// coordinate bounds.
        /// </summary>
        internal bool   IsTriangleFilteredByZ(CvxSurfaceTriangle triangle)
        {
            if (triangle.Vertex1Coordinate.Z < CoordinateValueMinimum.Z)
                return false;
            if (triangle.Vertex2Coordinate.Z < CoordinateValueMinimum.Z)
                return false;
            if (triangle.Vertex3Coordinate.Z < CoordinateValueMinimum.Z)
                return false;

            if (triangle.Vertex1Coordinate.Z > CoordinateValueMaximum.Z)
                return false;
            if (triangle.Vertex2Coordinate.Z > CoordinateValueMaximum.Z)
                return false;
            if (triangle.Vertex3Coordinate.Z > CoordinateValueMaximum.Z)
                return false;

            return true;
        }

        /// <summary>
        /// Slopes are compared by magnitude, so a downhill edge of -12 is treated as 12. With a
        /// range of 5 to 10, slopes 6, -7 and 9 pass, while a slope of -11 fails.
        /// </summary>
        internal bool   IsTriangleFilteredByEdgeSlope(CvxSurfaceTriangle triangle)
        {
            double   edgeSlopeSide1 = Math.Abs(triangle.EdgeSlopes.X);
            double   edgeSlopeSide2 = Math.Abs(triangle.EdgeSlopes.Y);
            double   edgeSlopeSide3 = Math.Abs(triangle.EdgeSlopes.Z);

            if (edgeSlopeSide1 < EdgeSlopeValueMinMax.X)
                return false;
            if (edgeSlopeSide2 < EdgeSlopeValueMinMax.X)
                return false;
            if (edgeSlopeSide3 < EdgeSlopeValueMinMax.X)
                return false;

            if (edgeSlopeSide1 > EdgeSlopeValueMinMax.Y)
                return false;
            if (edgeSlopeSide2 > EdgeSlopeValueMinMax.Y)
                return false;
            if (edgeSlopeSide3 > EdgeSlopeValueMinMax.Y)
                return false;

            return true;
        }

        /// <summary>
        /// The three components of Edge2DLengths are treated as the three edge lengths, and each
        /// must lie within the inclusive length range.
        /// </summary>
        internal bool   IsTriangleFilteredByEdgeLength(CvxSurfaceTriangle triangle)
        {
            if (triangle.Edge2DLengths.X < EdgeLengthValueMinMax.X)
                return false;
            if (triangle.Edge2DLengths.Y < EdgeLengthValueMinMax.X)
                return false;
            if (triangle.Edge2DLengths.Z < EdgeLengthValueMinMax.X)
                return false;

            if (triangle.Edge2DLengths.X > EdgeLengthValueMinMax.Y)
                return false;
            if (triangle.Edge2DLengths.Y > EdgeLengthValueMinMax.Y)
                return false;
            if (triangle.Edge2DLengths.Z > EdgeLengthValueMinMax.Y)
                return false;

            return true;
        }

        /// <summary>
        /// A grid cell passes only when all four corners lie inside the XY box. A single corner
        /// outside is enough to reject it.
        /// </summary>
        internal bool   IsCellFilteredByXY(CvxSurfaceCell cvxCell)
        {
            if (cvxCell.VertexBlCoordinate.X < CoordinateValueMinimum.X)
                return false;
            if (cvxCell.VertexBrCoordinate.X < CoordinateValueMinimum.X)
                return false;
            if (cvxCell.VertexTlCoordinate.X < CoordinateValueMinimum.X)
                return false;
            if (cvxCell.VertexTrCoordinate.X < CoordinateValueMinimum.X)
                return false;

            if (cvxCell.VertexBlCoordinate.X > CoordinateValueMaximum.X)
                return false;
            if (cvxCell.VertexBrCoordinate.X > CoordinateValueMaximum.X)
                return false;
            if (cvxCell.VertexTlCoordinate.X > CoordinateValueMaximum.X)
                return false;
            if (cvxCell.VertexTrCoordinate.X > CoordinateValueMaximum.X)
                return false;

            if (cvxCell.VertexBlCoordinate.Y < CoordinateValueMinimum.Y)
                return false;
            if (cvxCell.VertexBrCoordinate.Y < CoordinateValueMinimum.Y)
                return false;
            if (cvxCell.VertexTlCoordinate.Y < CoordinateValueMinimum.Y)
                return false;
            if (cvxCell.VertexTrCoordinate.Y < CoordinateValueMinimum.Y)
                return false;

            if (cvxCell.VertexBlCoordinate.Y > CoordinateValueMaximum.Y)
                return false;
            if (cvxCell.VertexBrCoordinate.Y > CoordinateValueMaximum.Y)
                return false;
            if (cvxCell.VertexTlCoordinate.Y > CoordinateValueMaximum.Y)
                return false;
            if (cvxCell.VertexTrCoordinate.Y > CoordinateValueMaximum.Y)
                return false;

            return true;
        }

        /// <summary>
        /// All four cell corners must lie within the Z range of the coordinate bounds.
        /// </summary>
        internal bool   IsCellFilteredByZ(CvxSurfaceCell cvxCell)
        {
            if (cvxCell.VertexBlCoordinate.Z < CoordinateValueMinimum.Z)
                return false;
            if (cvxCell.VertexBrCoordinate.Z < CoordinateValueMinimum.Z)
                return false;
            if (cvxCell.VertexTlCoordinate.Z < CoordinateValueMinimum.Z)
                return false;
            if (cvxCell.VertexTrCoordinate.Z < CoordinateValueMinimum.Z)
                return false;

            if (cvxCell.VertexBlCoordinate.Z > CoordinateValueMaximum.Z)
                return false;
            if (cvxCell.VertexBrCoordinate.Z > CoordinateValueMaximum.Z)
                return false;
            if (cvxCell.VertexTlCoordinate.Z > CoordinateValueMaximum.Z)
                return false;
            if (cvxCell.VertexTrCoordinate.Z > CoordinateValueMaximum.Z)
                return false;

            return true;
        }

        /// <summary>
        /// All four cell edge slopes are compared by absolute value against the slope range, just
        /// as the triangle slope test does.
        /// </summary>
        internal bool   IsCellFilteredByEdgeSlope(CvxSurfaceCell cvxCell)
        {
            double edgeSlopeTop = Math.Abs(cvxCell.EdgeSlopeTop);
            double edgeSlopeRight = Math.Abs(cvxCell.EdgeSlopeRight);
            double edgeSlopeBottom = Math.Abs(cvxCell.EdgeSlopeBottom);
            double edgeSlopeLeft = Math.Abs(cvxCell.EdgeSlopeLeft);

            if (edgeSlopeTop < EdgeSlopeValueMinMax.X)
                return false;
            if (edgeSlopeRight < EdgeSlopeValueMinMax.X)
                return false;
            if (edgeSlopeBottom < EdgeSlopeValueMinMax.X)
                return false;
            if (edgeSlopeLeft < EdgeSlopeValueMinMax.X)
                return false;

            if (edgeSlopeTop > EdgeSlopeValueMinMax.Y)
                return false;
            if (edgeSlopeRight > EdgeSlopeValueMinMax.Y)
                return false;
            if (edgeSlopeBottom > EdgeSlopeValueMinMax.Y)
                return false;
            if (edgeSlopeLeft > EdgeSlopeValueMinMax.Y)
                return false;

            return true;
        }

        /// <summary>
        /// A COGO point passes when its X and Y both lie within the inclusive coordinate bounds.
        /// </summary>
        internal bool   IsCogoPointFilteredByXY(CvxCogoPoint point)
        {
            if (point.Coordinate.X < CoordinateValueMinimum.X)
                return false;
            if (point.Coordinate.X > CoordinateValueMaximum.X)
                return false;

            if (point.Coordinate.Y < CoordinateValueMinimum.Y)
                return false;
            if (point.Coordinate.Y > CoordinateValueMaximum.Y)
                return false;

            return true;
        }

        /// <summary>
        /// A COGO point passes when its elevation lies within the Z of the coordinate bounds, ends
        /// included.
        /// </summary>
        internal bool   IsCogoPointFilteredByZ(CvxCogoPoint point)
        {
            if (point.Coordinate.Z < CoordinateValueMinimum.Z)
                return false;
            if (point.Coordinate.Z > CoordinateValueMaximum.Z)
                return false;

            return true;
        }
    }
}
