// Stand-in for the civil layer's property data API: the kind of value a property holds.
namespace Autodesk.Aec.PropertyData
{
    public enum DataType
    {
        Integer = 0,
        Real = 1,
        Text = 2,
        TrueFalse = 3,
        AutoIncrement = 4,
        AlphaIncrement = 5,
        List = 6,
        Graphic = 7,
    }
}
