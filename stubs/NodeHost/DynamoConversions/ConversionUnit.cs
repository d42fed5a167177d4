// Stand-in for the visual-programming host's unit conversion nodes: the units a conversion node offers.
namespace DynamoConversions
{
    public enum ConversionUnit
    {
        Millimeters,
        Centimeters,
        Decimeters,
        Meters,
        Kilometers,
        Inches,
        Feet,
        Yards,
        Miles
    }
}
