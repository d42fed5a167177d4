using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class Offset : GeometryElement
    {
        public List<Link> Links { get; set; }
        public List<Point> Points { get; set; }

        public Offset()
        {
            Links = new List<Link>();
        }

        public double OffsetDistance { get; set; }

        /// <summary>
        /// Check equality between two offsets according to their links contents
        /// </summary>
        /// <param name="peer"></param>
        /// <returns></returns>
        public bool CompareWith(Offset peer)
        {
            // Different link counts can never match, so this exits before the pairwise search.
            if (Links.Count != peer.Links.Count)
            {
                return false;
            }

            // Work on a copy so each peer link is consumed once; duplicate links must be matched
            // by as many duplicates in the peer.
            List<Link> peerLinks = new List<Link>();
            peerLinks.AddRange(peer.Links);

            foreach (var link in this.Links)
            {
                Link matchedLink = null;
                foreach (var peerLink in peerLinks)
                {
                    if (link.Equals(peerLink))
                    {
                        matchedLink = peerLink;
                        break;
                    }
                }
                // An unmatched link leaves its peer counterpart in the list, so the final count
                // check fails.
                if (matchedLink != null)
                {
                    peerLinks.Remove(matchedLink);
                }
            }

            // Equal counts plus every peer link consumed means both offsets hold the same links,
            // in any order.
            return peerLinks.Count == 0;
        }

        /// <summary>
        /// Offset only allows one closed link at the moment, so validate it and fill in the points list
        /// </summary>
        /// <returns></returns>
        private List<Point> ValidateClosure()
        {
            List<Point> points = null;
            if (Links.Count > 0)
            {
                // Initialize the offset geometry
                points = new List<Point>();

                // Start with the first link
                points.AddRange(Links[0].Points);

                // then find other links, based on where the first gets to
                List<Link> visitedLinks = new List<Link>();
                visitedLinks.Add(Links[0]);
                // Index of the current open end of the chain; each found link continues from here.
                int lastIndex = points.Count - 1;

                // keep looking until we've visited all the links.
                while (visitedLinks.Count < Links.Count)
                {
                    // FindNext marks the found link as visited, so the loop always advances or
                    // stops.
                    List<Point> morePoints = FindNext(points[lastIndex], visitedLinks);
                    if (morePoints == null)
                    {
                        // a link couldn't be found. Stop the loop.
                        break;
                    }

                    points.AddRange(morePoints);
                    lastIndex = points.Count - 1;
                }

                // A closed outline needs every link used and the last point equal to the first;
                // otherwise null is returned.
                if ((visitedLinks.Count < Links.Count) || (!points[0].Equals(points[lastIndex])))
                {
                    // All the links were not visited and the geometry does not come full circle
                    return null;
                }

                // Only visited links are valid.
                Links = visitedLinks;
            }

            // Null when there are no links, so callers cannot tell an empty offset from a failed
            // closure.
            return points;
        }

        /// <summary>
        /// Find a link connected to the given point
        /// </summary>
        /// <param name="connectedPoint"></param>
        /// <param name="visited"></param>
        /// <returns></returns>
        private List<Point> FindNext(Point connectedPoint, List<Link> visited)
        {
            // Starts at 1 because the first link always seeds the chain.
            for (int i = 1; i < Links.Count; i++)
            {
                if (!visited.Contains(Links[i]))
                {
                    // Found a new link. Check its start and end points
                    if (Links[i].Points[0].Equals(connectedPoint))
                    {
                        visited.Add(Links[i]);

                        //Skip the first point since it overlaps with existing links
                        List<Point> morePoints = new List<Point>();
                        morePoints.AddRange(Links[i].Points);
                        morePoints.RemoveAt(0);
                        return morePoints;
                    }
                    else if (Links[i].Points[Links[i].Points.Count - 1].Equals(connectedPoint))
                    {
                        visited.Add(Links[i]);

                        //Same as above. Skip the first point and use reversed points
                        List<Point> morePoints = new List<Point>();
                        morePoints.AddRange(Links[i].Points);
                        morePoints.Reverse();
                        morePoints.RemoveAt(0);
                        return morePoints;
                    }
                }
            }

            return null;
        }
    }
}
