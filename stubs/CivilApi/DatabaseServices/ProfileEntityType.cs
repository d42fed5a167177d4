// Stand-in for the civil layer: the kind of a profile element.
namespace Autodesk.Civil.DatabaseServices
{
    public enum ProfileEntityType
    {
        Tangent,
        Circular,
        ParabolaSymmetric,
        ParabolaAsymmetric,
        SymmetricParabola,
        UnsymmetricParabola,
        Vertical,
        TangentTangent,
        TangentTangentWithAutoCurve,
    }
}
