// Stand-in for the civil layer: how a corridor baseline follows its path.
namespace Autodesk.Civil.DatabaseServices
{
    public enum BaselineType
    {
        None,
        OffsetBaseline,
        HardcodedOffsetBaseline,
        Hardcoded,
        RelativeBaseline,
    }
}
