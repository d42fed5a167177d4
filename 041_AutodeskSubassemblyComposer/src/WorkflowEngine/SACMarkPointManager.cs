using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Mark points of a preview run: points set under a mark name by one activity and read back by
    /// later ones. Setting a name again replaces its point.
    /// </summary>
    public class SACMarkPointManager : IMarkPointManager
    {
        private readonly Dictionary<string, Point> _markPoints = new Dictionary<string, Point>();

        /// <summary>
        /// The point under that mark name; null when none was set.
        /// </summary>
        public Point GetMarkPoint(string name)
        {
            Point point;
            return name != null && _markPoints.TryGetValue(name, out point) ? point : null;
        }

        /// <summary>
        /// False for a missing name or point.
        /// </summary>
        public bool SetMarkPoint(string name, Point pt)
        {
            if (string.IsNullOrEmpty(name) || pt == null)
                return false;
            _markPoints[name] = pt;
            return true;
        }

        /// <summary>
        /// Whether the point of that name is marked, and under which mark name.
        /// </summary>
        public bool IsMarkPoint(string pointId, out string markName)
        {
            foreach (var pair in _markPoints)
            {
                if (pair.Value.GeometryId == pointId)
                {
                    markName = pair.Key;
                    return true;
                }
            }
            markName = null;
            return false;
        }
    }
}
