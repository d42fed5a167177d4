/*
 * Selects layout or roadway run mode, each labelled from a resource display-name key.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public enum SubassemblyRunMode
    {
        [EnumDisplayName(typeof(Resources), "SubassemblyRunMode_Layout")]
        LayoutMode,
        [EnumDisplayName(typeof(Resources), "SubassemblyRunMode_Roadway")]
        RoadwayMode
    }
}
