// Stand-in for the civil layer's COM interop: the civil application object made by its class.

namespace Autodesk.AECC.Interop.UiLand
{
    public class AeccApplicationClass : AeccApplication
    {
    }
}
