// Stand-in for the civil layer: the value a profile tangent was laid out from besides its points.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileTangent
    {
        public new ProfileEntityParameterConstraint Constraint2 { get; set; } = ProfileEntityParameterConstraint.Unknown;
    }
}
