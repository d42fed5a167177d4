/*
 * Ranks message severity from Informational up to Error, with each member's display name read from
 * a resource key.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public enum ErrorLevel
    {
        [EnumDisplayName(typeof(Resources), "ErrorLevel_Informational")]
        Informational,
        [EnumDisplayName(typeof(Resources), "ErrorLevel_Warning")]
        Warning,
        [EnumDisplayName(typeof(Resources), "ErrorLevel_Error")]
        Error

    }

}
