// Stand-in for the civil layer: which point of a pressure pipe a run's vertical offset is measured to.
namespace Autodesk.Civil.DatabaseServices
{
    public enum PressurePipeRunVerticalOffsetType
    {
        Top = 0,
        Center,
        Bottom,
    }
}
