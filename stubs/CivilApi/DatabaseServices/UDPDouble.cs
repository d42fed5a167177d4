// Stand-in for the civil layer: a real-number user-defined property of a kind (distance, angle, slope...).
namespace Autodesk.Civil.DatabaseServices
{
    public class UDPDouble : UDP
    {
        public AttributeTypeInfoDoubleDataType DataType { get; set; }
    }
}
