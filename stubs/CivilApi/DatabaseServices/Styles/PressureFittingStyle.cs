// Stand-in for the civil layer: a pressure fitting style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class PressureFittingStyle : ObjectStyle
    {
        public PressureFittingStyle() { }

    }
}
