// Stand-in for Telerik's flow documents: what a table width value measures.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public enum TableWidthUnitType
    {
        Auto,
        Fixed,
        Percent
    }
}
