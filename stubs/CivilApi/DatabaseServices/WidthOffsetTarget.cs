// Stand-in for the civil layer: a corridor width/offset target, an alignment whose distance from the baseline is read.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class WidthOffsetTarget
    {
        public WidthOffsetTarget(ObjectId targetAlignmentId)
        {
            TargetId = targetAlignmentId;
        }

        public ObjectId TargetId { get; }

        /// <summary>
        /// Offset from the alignment, at the station, of the target (positive to the right); offset
        /// gets the same, elevation 0.
        /// </summary>
        public double GetDistanceToAlignment(ObjectId alignmentId, double station, ref double offset, ref double elevation)
        {
            var tm = HostApplicationServices.WorkingDatabase.TransactionManager;
            var alignment = (Alignment)tm.GetObject(alignmentId, OpenMode.ForRead);
            var target = (Alignment)tm.GetObject(TargetId, OpenMode.ForRead);
            double x = 0, y = 0, targetStation = 0, fromTarget = 0;
            alignment.PointLocation(station, 0, ref x, ref y);
            target.StationOffset(x, y, ref targetStation, ref fromTarget);
            offset = -fromTarget;
            elevation = 0;
            return offset;
        }
    }
}
