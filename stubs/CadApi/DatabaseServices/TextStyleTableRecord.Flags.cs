// Stand-in for the host CAD program's API: a text style's generation flags and the height last used with it.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class TextStyleTableRecord
    {
        /// <summary>Generation flags: 2 backwards, 4 upside down.</summary>
        public byte FlagBits { get; set; }

        public double PriorSize { get; set; } = 0.2;
    }
}
