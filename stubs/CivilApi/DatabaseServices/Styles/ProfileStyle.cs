// Stand-in for the civil layer: a profile style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class ProfileStyle : ObjectStyle
    {
        public ProfileStyle() { }

    }
}
