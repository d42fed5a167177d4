// Stand-in for the civil layer: a text user-defined property.
namespace Autodesk.Civil.DatabaseServices
{
    public class UDPString : UDP
    {
    }
}
