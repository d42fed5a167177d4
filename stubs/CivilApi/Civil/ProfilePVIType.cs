// Stand-in for the civil layer: the kinds of a profile PVI, read against the PVI's entity type (a plain PVI is a tangent one; a crest and a sag share the circular curve's type, their grades tell them apart).
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil
{
    public static class ProfilePVIType
    {
        public const ProfileEntityType Tangent = ProfileEntityType.Tangent;

        public const ProfileEntityType GeneralNonSpiral = ProfileEntityType.Tangent;

        public const ProfileEntityType ParabolicCurve = ProfileEntityType.ParabolaSymmetric;

        public const ProfileEntityType Crest = ProfileEntityType.Circular;

        public const ProfileEntityType Sag = ProfileEntityType.Circular;
    }
}
