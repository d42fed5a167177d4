// Stand-in for the host CAD program's API: where a section takes its objects from and where its geometry goes.
namespace Autodesk.AutoCAD.DatabaseServices
{
    [System.Flags]
    public enum SectionGeneration
    {
        SourceAllObjects = 1,
        SourceSelectedObjects = 2,
        DestinationNewBlock = 16,
        DestinationReplaceBlock = 32,
        DestinationFile = 64,
    }
}
