// Stand-in for the civil layer: a user-defined property chosen from a list of values.
namespace Autodesk.Civil.DatabaseServices
{
    public class UDPEnumeration : UDP
    {
        public System.Collections.Generic.List<string> Values { get; } = new System.Collections.Generic.List<string>();
    }
}
