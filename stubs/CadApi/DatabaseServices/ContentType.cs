// Stand-in for the host CAD program's API: what a multileader carries at its end.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum ContentType
    {
        NoneContent = 0,
        BlockContent = 1,
        MTextContent = 2,
        ToleranceContent = 3,
    }
}
