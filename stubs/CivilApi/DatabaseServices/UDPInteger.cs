// Stand-in for the civil layer: a whole-number user-defined property.
namespace Autodesk.Civil.DatabaseServices
{
    public class UDPInteger : UDP
    {
    }
}
