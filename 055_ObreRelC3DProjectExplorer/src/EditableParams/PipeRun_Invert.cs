/*
 * Names the pipe level reference (invert, centreline, crown) and the slope edit mode (hold start,
 * hold end, hold slope), each numbered 0 to 2, so 0 (Invert, HoldStartElevation) is each type's
 * default.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum PipeElevationEditType
    {
        Invert      = 0,
        Centerline  = 1,
        Crown       = 2,   
    }

    internal enum PipeSlopeEditType
    {
        HoldStartElevation  = 0,
        HoldEndElevation    = 1,
        HoldSlope           = 2,
    }
}
