// Stand-in for the civil layer: a corridor slope/elevation target, a profile whose elevation is read.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SlopeElevationTarget
    {
        public SlopeElevationTarget(ObjectId profileId)
        {
            TargetId = profileId;
        }

        public ObjectId TargetId { get; }

        public double GetElevation(ObjectId alignmentId, double station, AlignmentSide side)
        {
            var profile = (Profile)HostApplicationServices.WorkingDatabase.TransactionManager.GetObject(TargetId, OpenMode.ForRead);
            return profile.ElevationAt(station);
        }
    }
}
