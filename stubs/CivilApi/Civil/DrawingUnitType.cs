// Stand-in for the civil layer: the linear units of a drawing.
namespace Autodesk.Civil
{
    public enum DrawingUnitType
    {
        Feet = 30,
        Meters = 31,
    }
}
