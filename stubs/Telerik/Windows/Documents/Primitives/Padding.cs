// Stand-in for Telerik's document processing: left, top, right and bottom spacing in DIP.
namespace Telerik.Windows.Documents.Primitives
{
    public class Padding
    {
        public Padding(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }
    }
}
