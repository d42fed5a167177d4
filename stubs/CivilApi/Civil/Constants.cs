// Stand-in for the civil layer: shared constants (the value a real number holds while unset).
namespace Autodesk.Civil
{
    public static class Constants
    {
        public const double InvalidRealNumber = -1.0e+300;
    }
}
