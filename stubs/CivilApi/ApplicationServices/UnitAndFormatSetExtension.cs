// Stand-in for the civil layer: extensions on the drawing's unit and format settings.
namespace Autodesk.Civil.ApplicationServices
{
    public static class UnitAndFormatSetExtension
    {
    }
}
