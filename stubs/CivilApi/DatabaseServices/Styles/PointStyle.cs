// Stand-in for the civil layer: a point style (how a COGO point's marker is drawn).
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class PointStyle : StyleBase
    {
    }
}
