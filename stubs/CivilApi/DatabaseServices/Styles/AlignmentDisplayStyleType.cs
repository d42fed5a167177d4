// Stand-in for the civil layer: the components of an alignment's drawing, each with its own display.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public enum AlignmentDisplayStyleType
    {
        Line,
        Curve,
        Spiral,
        LineExtensions,
        CurveExtensions,
        Arrow,
        WarningSymbols,
    }
}
