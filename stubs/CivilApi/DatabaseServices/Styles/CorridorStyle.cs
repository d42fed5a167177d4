// Stand-in for the civil layer: a corridor style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class CorridorStyle : ObjectStyle
    {
        public CorridorStyle() { }

    }
}
