// Stand-in for the civil layer: angular units of the ambient settings.
namespace Autodesk.Civil
{
    public enum AngleUnitType
    {
        Radian = 1,
        Degree = 2,
        Grad = 3,
    }
}
