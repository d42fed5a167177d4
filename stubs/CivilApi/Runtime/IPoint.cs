// Stand-in for the civil layer: a section point given by station, offset and elevation.
namespace Autodesk.Civil.Runtime
{
    public interface IPoint
    {
        double Station { get; }
        double Offset { get; }
        double Elevation { get; }
    }
}
