// Stand-in for the civil layer: a catchment style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class CatchmentStyle : ObjectStyle
    {
        public CatchmentStyle() { }

    }
}
