// Stand-in for the civil layer: an asymmetric parabolic vertical curve of a profile.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ProfileParabolaAsymmetric : ProfileCurve
    {
        public override ProfileEntityType EntityType => ProfileEntityType.ParabolaAsymmetric;

        public double AsymmetricLength1 { get => PVIStation - StartStation; set => StartStation = PVIStation - value; }
        public double AsymmetricLength2 { get => EndStation - PVIStation; set => EndStation = PVIStation + value; }
    }
}
