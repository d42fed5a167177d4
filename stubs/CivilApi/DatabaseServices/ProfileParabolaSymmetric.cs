// Stand-in for the civil layer: a symmetric parabolic vertical curve of a profile.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed partial class ProfileParabolaSymmetric : ProfileCurve
    {
        public override ProfileEntityType EntityType => ProfileEntityType.ParabolaSymmetric;

        public double ThroughPoint1Station => StartStation;
        public double ThroughPoint1Elevation => StartElevation;
        public double ThroughPoint2Station => PVIStation;
        public double ThroughPoint2Elevation => PVIElevation - TangentOffsetAtPVI * (GradeChange < 0 ? 1 : -1);
        public double ThroughPoint3Station => EndStation;
        public double ThroughPoint3Elevation => EndElevation;
        public double GradeAtThroughPoint1 => GradeIn;
        public double GradeAtThroughPoint2 => GradeOut;
    }
}
