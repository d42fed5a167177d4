// Stand-in for the visual-programming host: an object the host can draw in its preview.
namespace Autodesk.DesignScript.Interfaces
{
    public interface IGraphicItem
    {
    }
}
