// Stand-in for the civil layer's property data API: one property's value in a property set, with its definition's type.
namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertySetData
    {
        internal PropertySetData(PropertyDefinition definition, object value)
        {
            Id = definition.Id;
            Name = definition.Name;
            DataType = definition.DataType;
            Value = value;
        }

        public int Id { get; }
        public string Name { get; }
        public DataType DataType { get; }
        public object Value { get; }

        public object GetData() => Value;
    }
}
