// Stand-in for the host GIS layer's API: the import code's way of asking whether to stop.
namespace Autodesk.Gis.Map.Shared.AsciiImport
{
    public interface ICancelHandler
    {
        bool IsOperationCanceled { get; }
    }
}
