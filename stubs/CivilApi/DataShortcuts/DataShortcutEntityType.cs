// Stand-in for the civil layer: the kinds of objects a data reference can point to.
namespace Autodesk.Civil.DataShortcuts
{
    public enum DataShortcutEntityType
    {
        Unknown,
        Alignment,
        Profile,
        Surface,
        PipeNetwork,
        PressureNetwork,
        Corridor,
        ViewFrameGroup,
        SampleLineGroup,
    }
}
