// Stand-in for the civil layer: the kinds of pressure part.

namespace Autodesk.Civil.DatabaseServices
{
    public enum PressurePartType
    {
        Pipe,
        Fitting,
        Appurtenance,
    }
}
