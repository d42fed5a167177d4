// Stand-in for Telerik's flow documents: the outer and inner borders of a table.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class TableBorders
    {
        public TableBorders(Border all)
        {
            Left = Top = Right = Bottom = InsideHorizontal = InsideVertical = all;
        }

        public Border Left { get; }
        public Border Top { get; }
        public Border Right { get; }
        public Border Bottom { get; }
        public Border InsideHorizontal { get; }
        public Border InsideVertical { get; }
    }
}
