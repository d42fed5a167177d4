// Stand-in for the host CAD program's API: a table column (width, style).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Column
    {
        public Column() { }

        internal Column(double width)
        {
            Width = width;
        }

        public double Width { get; set; }
        public double MinimumWidth => 0.1;
        public string Style { get; set; } = string.Empty;
    }
}
