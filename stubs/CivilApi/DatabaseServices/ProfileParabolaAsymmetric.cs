// Stand-in for the civil layer: an asymmetric parabolic vertical curve of a profile.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ProfileParabolaAsymmetric : ProfileCurve
    {
        public override ProfileEntityType EntityType => ProfileEntityType.ParabolaAsymmetric;

        public double AsymmetricLength1 => PVIStation - StartStation;
        public double AsymmetricLength2 => EndStation - PVIStation;
    }
}
