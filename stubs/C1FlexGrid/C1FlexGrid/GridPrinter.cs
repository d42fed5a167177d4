// Stand-in for the ComponentOne FlexGrid library: the grid's print settings.
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class GridPrinter
    {
        public string Footer { get; set; } = string.Empty;
        public Font FooterFont { get; set; }
    }
}
