// Stand-in for the civil layer: one value of a civil object's attribute table.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class CivilAttribute
    {
        public CivilAttribute(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
