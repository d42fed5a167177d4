using System.Collections.Generic;
using System.Linq;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Everything one run of a subassembly creates: its points, links, shapes and loop ends,
    /// looked up by their names (GeometryId). The workflow passes it from activity to activity as
    /// the Geometry argument.
    /// </summary>
    public class Geometry
    {
        /// <summary>
        /// Cycles offered to the shape picker are at most this many links long, and at most this
        /// many are offered, so a dense network cannot stall the picker.
        /// </summary>
        private const int MaxDummyShapeLinks = 12;
        private const int MaxDummyShapes = 64;

        public Geometry()
        {
            Points = new List<Point>();
            Links = new List<Link>();
            Shapes = new List<Shape>();
            LoopLastPoint = new Dictionary<string, Point>();
            elevationTargets = new Dictionary<string, PreviewElevationTarget>();
            offsetTargets = new Dictionary<string, PreviewOffsetTarget>();
            surfaceTargets = new Dictionary<string, PreviewSurfaceTarget>();
        }

        /// <summary>
        /// The preview targets made during the run, by name, for the preview to draw.
        /// </summary>
        public Dictionary<string, PreviewElevationTarget> elevationTargets { get; private set; }

        public Dictionary<string, PreviewOffsetTarget> offsetTargets { get; private set; }

        public Dictionary<string, PreviewSurfaceTarget> surfaceTargets { get; private set; }

        public List<Point> Points { get; private set; }

        public List<Link> Links { get; private set; }

        public List<Shape> Shapes { get; private set; }

        /// <summary>
        /// The last point each loop made, by loop name.
        /// </summary>
        public Dictionary<string, Point> LoopLastPoint { get; private set; }

        /// <summary>
        /// Named mark points shared between activities (and, in a corridor, between subassemblies).
        /// </summary>
        public IMarkPointManager MarkPointManager { get; set; }

        /// <summary>
        /// The point of that name; when several have it, the one made last. Null if none.
        /// </summary>
        public Point GetPoint(string pointId)
        {
            for (int i = Points.Count - 1; i >= 0; i--)
            {
                if (Points[i].GeometryId == pointId)
                    return Points[i];
            }
            return null;
        }

        /// <summary>
        /// The link of that name; when several have it, the one made last. Null if none.
        /// </summary>
        public Link GetLink(string linkId)
        {
            for (int i = Links.Count - 1; i >= 0; i--)
            {
                if (Links[i].GeometryId == linkId)
                    return Links[i];
            }
            return null;
        }

        public Shape GetShape(string shapeId)
        {
            for (int i = Shapes.Count - 1; i >= 0; i--)
            {
                if (Shapes[i].GeometryId == shapeId)
                    return Shapes[i];
            }
            return null;
        }

        /// <summary>
        /// The last point of the loop of that name; null when the loop has not run.
        /// </summary>
        public Point GetLoopEndPoint(string loopId)
        {
            Point point;
            if (loopId != null && LoopLastPoint.TryGetValue(loopId, out point))
                return point;
            return null;
        }

        /// <summary>
        /// Adds a DummyShape, named geometryName, for every closed ring the given links form, so
        /// the preview can offer them for picking. Returns how many were added.
        /// </summary>
        public int GenerateDummyShapes(string geometryName, int activityId, List<Link> possibleLinks)
        {
            RemoveDummyShapes();
            var links = possibleLinks.Where(l => l != null && l.Points.Count >= 2).ToList();
            var found = new List<List<Link>>();
            var keys = new HashSet<string>();

            for (int start = 0; start < links.Count && found.Count < MaxDummyShapes; start++)
            {
                var path = new List<Link> { links[start] };
                FindRings(links, start, links[start].StartPoint, links[start].EndPoint, path, found, keys);
            }

            foreach (var ring in found)
            {
                var shape = new DummyShape { GeometryId = geometryName, DisplayName = geometryName, ActivityId = activityId };
                shape.Links.AddRange(ring);
                Shapes.Add(shape);
            }
            return found.Count;
        }

        /// <summary>
        /// Depth-first walk from the open end; only links after the first one in list order are
        /// used, so each ring is found from its lowest link.
        /// </summary>
        private static void FindRings(List<Link> links, int first, Point ringStart, Point openEnd, List<Link> path,
            List<List<Link>> found, HashSet<string> keys)
        {
            if (found.Count >= MaxDummyShapes || path.Count > MaxDummyShapeLinks)
                return;
            for (int i = first + 1; i < links.Count; i++)
            {
                var link = links[i];
                if (path.Contains(link))
                    continue;
                Point next;
                if (GeometryUtility.FuzzyEqual(link.StartPoint, openEnd))
                    next = link.EndPoint;
                else if (GeometryUtility.FuzzyEqual(link.EndPoint, openEnd))
                    next = link.StartPoint;
                else
                    continue;

                path.Add(link);
                if (GeometryUtility.FuzzyEqual(next, ringStart))
                {
                    var key = string.Join("|", path.Select(l => links.IndexOf(l)).OrderBy(n => n));
                    if (keys.Add(key))
                        found.Add(new List<Link>(path));
                }
                else
                {
                    FindRings(links, first, ringStart, next, path, found, keys);
                }
                path.RemoveAt(path.Count - 1);
            }
        }

        public void RemoveDummyShapes()
        {
            Shapes.RemoveAll(s => s is DummyShape);
        }
    }
}
