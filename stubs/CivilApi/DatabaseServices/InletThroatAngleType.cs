// Stand-in for the civil layer: the throat angle of a curb inlet.
namespace Autodesk.Civil.DatabaseServices
{
    public enum InletThroatAngleType
    {
        Vertical,
        Inclined,
        VerticalCutback,
    }
}
