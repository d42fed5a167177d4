// Stand-in for the civil layer: a straight grade of a profile.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed partial class ProfileTangent : ProfileEntity
    {
        public override ProfileEntityType EntityType => ProfileEntityType.Tangent;

        /// <summary>Rise over run.</summary>
        public double Grade => Length == 0 ? 0 : (EndElevation - StartElevation) / Length;

        public double ThroughPoint1Station => StartStation;
        public double ThroughPoint1Elevation => StartElevation;
        public double ThroughPoint2Station => EndStation;
        public double ThroughPoint2Elevation => EndElevation;
    }
}
