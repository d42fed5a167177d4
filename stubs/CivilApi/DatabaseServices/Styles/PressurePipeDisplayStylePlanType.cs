// Stand-in for the civil layer: the components of a pressure pipe's plan drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public enum PressurePipeDisplayStylePlanType
    {
        Model,
        InsideWall,
        OutsideWall,
        Centerline,
        Hatch,
    }
}
