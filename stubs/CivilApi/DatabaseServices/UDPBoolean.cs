// Stand-in for the civil layer: a yes/no user-defined property.
namespace Autodesk.Civil.DatabaseServices
{
    public class UDPBoolean : UDP
    {
    }
}
