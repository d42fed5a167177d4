// Stand-in for the civil layer: the state of a subassembly's definition (found, current, in need of a rebuild).
namespace Autodesk.Civil.DatabaseServices
{
    public enum SubassemblyStatus
    {
        UpToDate = 0,
        OutOfDate,
        Rebuild,
        FileNotFound,
        OlderVersion,
        MissingDefinition,
        ConfigurationIsMissing,
        DemandingAttention,
        Invalid,
        Error,
        Erased,
        Healthy,
    }
}
