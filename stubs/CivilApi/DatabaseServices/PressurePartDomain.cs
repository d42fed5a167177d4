// Stand-in for the civil layer: the domain a pressure part belongs to (pipe, fitting or appurtenance).
namespace Autodesk.Civil.DatabaseServices
{
    public enum PressurePartDomain
    {
        Pipe = 0,
        Fitting = 1,
        Appurtenance = 2,
    }
}
