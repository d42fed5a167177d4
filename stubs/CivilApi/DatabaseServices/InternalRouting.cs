// Stand-in for the civil layer: where a catchment's sub-areas route their runoff.
namespace Autodesk.Civil.DatabaseServices
{
    public enum InternalRouting
    {
        Impervious,
        Pervious,
        Inlets,
    }
}
