// Stand-in for the civil layer: how a subassembly's geometry is drawn.
namespace Autodesk.Civil.DatabaseServices
{
    public enum SubassemblyGeometryGenerateMode
    {
        UseVBA,
        UseDotNet,
        COM,
        DotNetScript,
        Dynamic,
        NET,
        ProcessLinksAndPoints,
        VBA,
    }
}
