// Stand-in for Telerik's flow documents: a preferred width of a table or cell.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class TableWidthUnit
    {
        public TableWidthUnit(TableWidthUnitType type, double value)
        {
            Type = type;
            Value = value;
        }

        public TableWidthUnitType Type { get; }
        public double Value { get; }
    }
}
