// Stand-in for the IFC interop framework: kinds of horizontal alignment segment.
namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum FwAlignmentHorizontalSegmentType
    {
        LINE,
        CIRCULARARC,
    }
}
