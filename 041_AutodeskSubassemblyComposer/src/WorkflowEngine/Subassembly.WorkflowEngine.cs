/*
 * Point holds 2D coordinates measured from a shared origin and computes distances and slopes.
 * Shape takes an unordered set of links and turns them into closed outlines with an ordered list
 * of points. Reading Points runs the whole chain: ValidateClosure calls FindShape repeatedly to
 * split the links into closed loops, uses IsInsideShape to pick the loop that encloses all the
 * others, and ReOrderPoints walks each loop into point order. FindNext is the single step of every
 * walk, and it marks links as used in the visited list it is given. ReOrderPoints rewrites Links
 * and InternalShapes into the order in which they were walked.
 */
using System;
using System.Collections.Generic;
using Autodesk.SubassemblyComposer.GeomMath;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class Point : GeometryElement
    {
        /// <summary>
        /// The readonly modifier only fixes the reference; X and Y stay settable, so changing them
        /// changes Origin for every caller.
        /// </summary>
        public static readonly Point Origin = new Point(0.0, 0.0);

        /// <summary>
        /// These are static, so one origin is shared by all points; it stays at 0 until SetOrigin
        /// is called.
        /// </summary>
        private static double OriginOffset;
        private static double OriginElevation;

        /// <summary>
        /// Example: after SetOrigin(10, 5), a point at (2, -1) has Offset 12 and Elevation 4.
        /// </summary>
        public double Offset { get { return OriginOffset + X; } }
        public double Elevation { get { return OriginElevation + Y; } }

        public double X { get; set; }
        public double Y { get; set; }

        public static void SetOrigin(double Offset, double Elevation) { OriginOffset = Offset; OriginElevation = Elevation; }

        public Point() { }

        public Point(double X, double Y)
        {
            this.X = X;
            this.Y = Y;
        }

        public double DistanceTo(Point targetPoint)
        {
            return DistanceBetween(this, targetPoint);
        }

        /// <summary>
        /// This is plain Euclidean distance; (0,0) to (3,4) gives 5.
        /// </summary>
        public static double DistanceBetween(Point p1, Point p2)
        {
            double dx = Math.Abs(p1.X - p2.X);
            double dy = Math.Abs(p1.Y - p2.Y);
            return Math.Sqrt((dx * dx) + (dy * dy));
        }

        public double SlopeTo(Point targetPoint)
        {
            return SlopeBetween(this, targetPoint);
        }
        /// <summary>
        /// The run is taken as an absolute value, so only the change in Y sets the sign:
        /// (0,1)→(2,3) and (2,1)→(0,3) both give 1. When X differs by no more than 1e-08, the
        /// result is +∞ or −∞, depending on whether Y rises or falls, or 0 if the points coincide.
        /// </summary>
        public static double SlopeBetween(Point fromPoint, Point toPoint)
        {
            double returnSlope = 0.0;
            if (!GeometryUtility.FuzzyEqual(fromPoint.X, toPoint.X, 1e-08))
            {
                returnSlope = (toPoint.Y - fromPoint.Y) / System.Math.Abs(toPoint.X - fromPoint.X);
            }
            else //x is the same
            {
                if (GeometryUtility.FuzzyEqual(fromPoint.Y, toPoint.Y, 1e-08)) //y is the same
                { returnSlope = 0; }
                else
                {
                    if (fromPoint.Y < toPoint.Y)
                    {
                        returnSlope = Double.PositiveInfinity;
                    }
                    else
                    {
                        returnSlope = Double.NegativeInfinity;
                    }
                }
            }
            return returnSlope;
        }
    }
}

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class Shape : GeometryElement
    {
        /// <summary>
        /// This holds the unordered input links. ReOrderPoints may replace the list with the same
        /// links in walk order.
        /// </summary>
        public List<Link> Links { get; private set; }

        /// <summary>
        /// This is filled by ValidateClosure with the enclosing outline first, followed by the
        /// loops inside it.
        /// </summary>
        public List<Shape> InternalShapes { get; private set; }

        /// <summary>
        /// This caches the result of ValidateClosure. A null result is not kept, so each get
        /// retries until a result is found.
        /// </summary>
        private List<Point> _points;
        public Shape()
        {
            Links = new List<Link>();
            InternalShapes = new List<Shape>();
        }
        
        public List<Point> Points
        {
            get
            {
                if (_points == null)
                {
                    _points = ValidateClosure();                    
                }
                return _points;
            }
        }

        /// <summary>
        /// Each own link removes one Equals match from a copy of the peer's links, so the order of
        /// links does not matter but duplicates do. For example, [A,B] against [B,A] is true, but
        /// [A,A] against [A,B] leaves B unmatched and is false.
        /// </summary>
        public bool CompareWith(Shape peer)
        {
            if(Links.Count != peer.Links.Count)
            {
                return false;
            }

            List<Link> links = new List<Link>();
            links.AddRange(peer.Links);

            //find each link in peer shape
            foreach (var link in Links)
            {
                Link peerLink = null;

                foreach (var l in links)
                {
                    if (link.Equals(l))
                    {
                        peerLink = l;
                        break;
                    }
                }
                if (peerLink != null)
                {
                    // Removing the match stops one peer link from being matched twice.
                    links.Remove(peerLink);
                }
            }

            return links.Count == 0;
        }

        /// <summary>
        /// This checks only that each own link occurs somewhere in shape.Links, without counting
        /// duplicates. A shape with no links always gives true.
        /// </summary>
        public bool ContainAllLinks(Shape shape)
        {
            bool contains = true;
            foreach (var link in Links)
            {
                bool found = false;
                foreach (var l in shape.Links)
                {
                    if(link.Equals(l))
                    {
                        found = true;
                        break;
                    }
                }

                if(!found)
                {
                    contains = false;
                    break;
                }
            }

            return contains;
        }
        /// <summary>
        /// If all points of Shape is inside of another shape
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public bool IsInsideShape(Shape shape)
        {
            List<Point> pointsList = new List<Point>();
            List<Point> pointsOfShape = new List<Point>();
            for (int j = 0; j < Links.Count; j++)
            {
                pointsList.AddRange(Links[j].Points);
            }
            // ReOrderPoints also rewrites shape's Links into walk order. It returns an empty list
            // if shape's links do not form one closed loop.
            pointsOfShape = shape.ReOrderPoints();
            Point minPointOfShape1 = new Point();
            Point minPointOfShape2 = new Point();
            Point maxPointOfShape1 = new Point();
            Point maxPointOfShape2 = new Point();
            for (int i = 0; i < pointsList.Count; i++)
            {
                if (i == 0)
                {
                    minPointOfShape1.X = pointsList[i].X;
                    minPointOfShape1.Y = pointsList[i].Y;
                    maxPointOfShape1.X = pointsList[i].X;
                    maxPointOfShape1.Y = pointsList[i].Y;
                }
                else
                {
                    if (pointsList[i].X < minPointOfShape1.X)
                    {
                        minPointOfShape1.X = pointsList[i].X;
                    }
                    if (pointsList[i].Y < minPointOfShape1.Y)
                    {
                        minPointOfShape1.Y = pointsList[i].Y;
                    }
                    
                    if (pointsList[i].X > maxPointOfShape1.X)
                    {
                        maxPointOfShape1.X = pointsList[i].X;
                    }
                    if (pointsList[i].Y > maxPointOfShape1.Y)
                    {
                        maxPointOfShape1.Y = pointsList[i].Y;
                    }
                }
            }
            for (int i = 0; i < pointsOfShape.Count; i++)
            {
                if (i == 0)
                {
                    minPointOfShape2.X = pointsOfShape[i].X;
                    minPointOfShape2.Y = pointsOfShape[i].Y;
                    maxPointOfShape2.X = pointsOfShape[i].X;
                    maxPointOfShape2.Y = pointsOfShape[i].Y;
                }
                else
                {
                    if (pointsOfShape[i].X < minPointOfShape2.X)
                    {
                        minPointOfShape2.X = pointsOfShape[i].X;
                    }
                    if (pointsOfShape[i].Y < minPointOfShape2.Y)
                    {
                        minPointOfShape2.Y = pointsOfShape[i].Y;
                    }
                    if (pointsOfShape[i].X > maxPointOfShape2.X)
                    {
                        maxPointOfShape2.X = pointsOfShape[i].X;
                    }
                    if (pointsOfShape[i].Y > maxPointOfShape2.Y)
                    {
                        maxPointOfShape2.Y = pointsOfShape[i].Y;
                    }
                }
            }

            // Every endpoint and interior point of every own link must pass pointInPolygon. If
            // this shape has no links, the result is true.
            for (int i = 0; i < pointsList.Count; i++)
            {
                bool onBorder = false;
                if (!GeometryMath.pointInPolygon(pointsList[i], pointsOfShape, onBorder))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// This walks one closed loop, starting from the first link not yet in allVisitedLinks. On
        /// success it appends that loop's links to allVisitedLinks. If the walk does not close, it
        /// returns null and leaves the list unchanged.
        /// </summary>
        private Shape FindShape(List<Link> allLinks, List<Link> allVisitedLinks)
        {
            List<Point> tempPoints = null;
            Shape tempShape = null;
            List<Link> visitLinks = null;
            // Once every link is used, there is nothing left to start a loop from.
            if (allVisitedLinks.Count < allLinks.Count)
            {
                visitLinks = new List<Link>();
                for (int i = 0; i < allLinks.Count; i++)
                {
                    if (!allVisitedLinks.Contains(allLinks[i]))
                    {
                        visitLinks.Add(allLinks[i]);
                    }
                }
            }
            else
            {
                return null;
            }

            if (visitLinks.Count > 0)
            {
                tempShape = new Shape();

                tempPoints = new List<Point>();
                tempPoints.AddRange(visitLinks[0].Points);

                // The walk works on a copy, so a loop that fails to close leaves the caller's
                // visited list unchanged.
                List<Link> visited = new List<Link>(allVisitedLinks);
                visited.Add(visitLinks[0]);
                int end = tempPoints.Count - 1;
                // The walk does not stop when it returns to its start point. It keeps going while
                // FindNext finds a connected unused link, up to this.Links.Count in total.
                while (visited.Count < Links.Count)
                {
                    var newpoints = FindNext(tempPoints[end], visited);
                    if (newpoints == null)
                    {
                        break;
                    }
                    tempPoints.AddRange(newpoints);
                    end = tempPoints.Count - 1;
                }
                // The loop counts as closed only if the last point reached Equals the first point
                // of the starting link.
                if (!tempPoints[0].Equals(tempPoints[end]))
                {
                    return null;
                }
                // Only the links added during this walk become the new shape's links, in walk
                // order.
                tempShape.Links = visited.GetRange(allVisitedLinks.Count, visited.Count - allVisitedLinks.Count);
                allVisitedLinks.AddRange(tempShape.Links);
            }

            return tempShape;
        }

        /// <summary>
        /// Reorder the points along the connected links
        /// </summary>
        /// <returns></returns>
        private List<Point> ReOrderPoints()
        {
            // With no InternalShapes, all of Links must form one closed loop. Otherwise each
            // internal outline is walked in turn, and the points are concatenated, outer outline
            // first. Each outline's point run ends with its own start point repeated.
            List<Point> ptsList = new List<Point>();
            if (InternalShapes.Count == 0)
            {
                if (Links.Count > 0)
                {
                    List<Point> tempPoints = new List<Point>();
                    tempPoints.AddRange(Links[0].Points);
                    List<Link> visited = new List<Link>();
                    visited.Add(Links[0]);
                    // end always indexes the last point reached; each step starts from it.
                    int end = tempPoints.Count - 1;
                    while (visited.Count < Links.Count)
                    {
                        var newpoints = FindNext(tempPoints[end], visited);
                        if (newpoints == null)
                        {
                            break;
                        }
                        tempPoints.AddRange(newpoints);
                        end = tempPoints.Count - 1;
                    }
                    // Stopping before every link is used, or ending away from the start, gives an
                    // empty list.
                    if(visited.Count < Links.Count || !tempPoints[0].Equals(tempPoints[end]))
                    {
                        return ptsList;
                    }

                    // Links is replaced by the same links in walk order.
                    Links = visited;
                    ptsList.AddRange(tempPoints);
                }
            }
            else
            {
                for (int i = 0; i < InternalShapes.Count; i++)
                {
                    if (InternalShapes[i].Links.Count > 0)
                    {
                        List<Point> tempPoints = new List<Point>();
                        tempPoints.AddRange(InternalShapes[i].Links[0].Points);
                        // The links of the other outlines count as visited, so the walk keeps to
                        // this outline where outlines share a point.
                        List<Link> others = Links.FindAll(l => !InternalShapes[i].Links.Contains(l));
                        List<Link> visited = new List<Link>(others);
                        visited.Add(InternalShapes[i].Links[0]);
                        int end = tempPoints.Count - 1;
                        // The count subtracts the pre-marked others, so the loop ends once this
                        // outline's own links are all used.
                        while (visited.Count - others.Count < InternalShapes[i].Links.Count)
                        {
                            var newpoints = FindNext(tempPoints[end], visited);
                            if (newpoints == null)
                            {
                                break;
                            }
                            tempPoints.AddRange(newpoints);
                            end = tempPoints.Count - 1;
                        }
                        // A failure in any outline returns the empty list, dropping the points of
                        // outlines already walked.
                        if (visited.Count - others.Count < InternalShapes[i].Links.Count || !tempPoints[0].Equals(tempPoints[end]))
                        {
                            return ptsList;
                        }
                        // This stores the outline's links in walk order, without the other
                        // outlines' links that were marked visited up front.
                        InternalShapes[i].Links = visited.GetRange(others.Count, visited.Count - others.Count);
                        ptsList.AddRange(tempPoints);
                    }
                }
            }
            return ptsList;
        }

        /// <summary>
        /// This returns null if some links belong to no closed loop, or if no loop encloses all the
        /// others. Otherwise it fills InternalShapes and returns ReOrderPoints. With no links at
        /// all, it returns an empty list.
        /// </summary>
        private List<Point> ValidateClosure()
        {
            List<Link> visited = new List<Link>();
            Shape tempShape = null;

            List<Shape> shapes = new List<Shape>();

            // There are at most Links.Count attempts. A loop that fails to close leaves visited
            // unchanged, so the next attempt starts from the same link and fails the same way.
            for (int i = 0; i < Links.Count; i++)
            {
                tempShape = FindShape(Links, visited);

                if (tempShape != null)
                {
                    if(!shapes.Contains(tempShape))
                    {
                        shapes.Add(tempShape);
                    }
                }
                if (visited.Count == Links.Count)
                {
                    break;
                }
            }
            // Any unused link means the links do not split fully into closed loops.
            if (visited.Count < Links.Count)
            {
                return null;
            }
            bool isOutSideShape = true;
            // The first loop that every other loop passes IsInsideShape against is taken as the
            // outer one. A single loop qualifies with no checks.
            for (int i = 0; i < shapes.Count; i++)
            {
                Shape currentShape = shapes[i];
                isOutSideShape = true;
                for (int j = 0; j < shapes.Count; j++)
                {
                    if (j == i)
                    {
                        continue;
                    }
                    if(!shapes[j].IsInsideShape(currentShape))
                    {
                        isOutSideShape = false;
                        break;
                    }
                }
                if (isOutSideShape)
                {
                    // The outer loop goes first; the rest keep their found order.
                    InternalShapes.Add(shapes[i]);
                    for (int j = 0; j < shapes.Count; j++)
                    {
                        if (j == i)
                            continue;
                        InternalShapes.Add(shapes[j]);
                    }

                    break;
                }
            }
            // This is reached only when no loop enclosed all the others.
            if (!isOutSideShape) return null;


            return ReOrderPoints();
        }
        /// <summary>
        /// This finds the first unused link with an end at connectedPoint and marks it visited in
        /// the caller's list. It returns that link's points minus the shared one, reversed if the
        /// link was joined at its last point. It returns null when nothing connects.
        /// </summary>
        private List<Point> FindNext(Point connectedPoint, List<Link> visited)
        {
            // The scan starts at index 1, so Links[0] is never returned here.
            for (int i = 1; i < Links.Count; i++)
            {
                if (visited.Contains(Links[i]))
                {
                    continue;
                }
                if (Links[i].Points[0].Equals(connectedPoint))
                {
                    visited.Add(Links[i]);
                    List<Point> ptsList = new List<Point>();
                    ptsList.AddRange(Links[i].Points);
                    // For a link [A,B,C] joined at A, this returns [B,C].
                    ptsList.RemoveAt(0);
                    return ptsList;
                }
                else if (Links[i].Points[Links[i].Points.Count - 1].Equals(connectedPoint))
                {
                    visited.Add(Links[i]);
                    List<Point> ptsList = new List<Point>();
                    ptsList.AddRange(Links[i].Points);
                    // For a link [A,B,C] joined at C, this returns [B,A].
                    ptsList.Reverse();
                    ptsList.RemoveAt(0);
                    return ptsList;
                }
            }

            return null;
        }

    }
}
