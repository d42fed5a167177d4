// Stand-in for the civil layer: the kinds of part of a pressure network.
namespace Autodesk.Civil.DatabaseServices
{
    public enum PressurePartDomainType
    {
        Pipe = 0,
        Fitting = 1,
        Appurtenance = 2,
    }
}
