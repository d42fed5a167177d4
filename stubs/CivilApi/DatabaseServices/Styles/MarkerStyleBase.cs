// Stand-in for the civil layer: the base of a marker style.

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class MarkerStyleBase : StyleBase
    {
    }
}
