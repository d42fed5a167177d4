// Stand-in for the civil layer: how a catchment's initial abstraction is given.
namespace Autodesk.Civil.DatabaseServices
{
    public enum InitialAbstractionType
    {
        Ratio,
        Volume,
        Fraction = Ratio,
        Depth = 100,
    }
}
