// Stand-in for the civil layer: the kinds of a profile PVI.

namespace Autodesk.Civil.DatabaseServices
{
    public enum ProfilePVIType
    {
        Tangent,
        ParabolicCurve,
        Crest,
        GeneralNonSpiral,
    }
}
