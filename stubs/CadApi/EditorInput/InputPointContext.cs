// Stand-in for the host CAD program's API: where the cursor is and what lies under it.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public class InputPointContext
    {
        private readonly FullSubentityPath[] picked;

        public InputPointContext(Point3d rawPoint, FullSubentityPath[] pickedEntities)
        {
            RawPoint = rawPoint;
            picked = pickedEntities;
        }

        public Point3d RawPoint { get; }

        /// <summary>True once the host has worked out the point (snaps applied).</summary>
        public bool PointComputed { get; set; }

        public PointHistoryBits History { get; set; }

        public ObjectSnapMasks ObjectSnapMask { get; set; }

        public Point3d ObjectSnappedPoint { get; set; }

        /// <summary>The entities under the cursor; null when there are none.</summary>
        public FullSubentityPath[] GetPickedEntities() => picked;
    }
}
