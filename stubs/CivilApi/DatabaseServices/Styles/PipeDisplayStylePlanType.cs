// Stand-in for the civil layer: the components of a pipe's plan drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public enum PipeDisplayStylePlanType
    {
        Model,
        InsideWall,
        OutsideWall,
        EndLine,
        Centerline,
        Hatch,
    }
}
