// Stand-in for the civil layer: the way a spiral turns.
namespace Autodesk.Civil.DatabaseServices
{
    public enum SpiralDirectionType
    {
        Left,
        Right,
        Clockwise,
    }
}
