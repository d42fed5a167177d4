// Stand-in for the civil layer: linear units of the ambient settings.
namespace Autodesk.Civil
{
    public enum LinearUnitType
    {
        Millimeter = 1,
        Centimeter = 2,
        Decimeter = 3,
        Meter = 4,
        Kilometer = 5,
        Inch = 6,
        Foot = 7,
        Yard = 8,
        Mile = 9,
    }
}
