// Stand-in for the host CAD program's API: a table row (height, style).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Row
    {
        public Row() { }

        internal Row(double height)
        {
            Height = height;
        }

        public double Height { get; set; }
        public double MinimumHeight => 0.1;
        public string Style { get; set; } = string.Empty;
    }
}
