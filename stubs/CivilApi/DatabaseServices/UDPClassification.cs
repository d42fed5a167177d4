// Stand-in for the civil layer: a named classification of user-defined properties.
namespace Autodesk.Civil.DatabaseServices
{
    public class UDPClassification
    {
        public string Name { get; set; } = string.Empty;

        public UDPCollection UDPs { get; } = new UDPCollection();
    }
}
