// Stand-in for the ComponentOne FlexGrid library: the grid's outline tree settings.
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class GridTree
    {
        public int Column { get; set; }
        public Color LineColor { get; set; }
        public TreeStyleFlags Style { get; set; }
    }
}
