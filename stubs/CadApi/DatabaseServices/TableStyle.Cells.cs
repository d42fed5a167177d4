// Stand-in for the host CAD program's API: a table style's colors, text, grid lines and margins, by row type, and adding it to a drawing.
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>Row types and grid line types are flags: a setter given several sets each of them.</summary>
    public partial class TableStyle
    {
        private readonly Dictionary<int, Color> backgroundColors = new Dictionary<int, Color>();
        private readonly Dictionary<int, Color> colors = new Dictionary<int, Color>();
        private readonly Dictionary<int, double> textHeights = new Dictionary<int, double>();
        private readonly Dictionary<int, ObjectId> textStyles = new Dictionary<int, ObjectId>();
        private readonly Dictionary<string, Color> gridColors = new Dictionary<string, Color>();
        private readonly Dictionary<string, LineWeight> gridLineWeights = new Dictionary<string, LineWeight>();
        private readonly Dictionary<string, bool> gridVisibility = new Dictionary<string, bool>();

        public double HorizontalCellMargin { get; set; } = 0.06;

        public double VerticalCellMargin { get; set; } = 0.06;

        public bool IsTitleSuppressed { get; set; }

        public bool IsHeaderSuppressed { get; set; }

        private static IEnumerable<int> Bits(int flags)
        {
            for (int bit = 1; bit != 0 && bit <= flags; bit <<= 1)
                if ((flags & bit) != 0)
                    yield return bit;
        }

        public void SetBackgroundColor(Color color, int rowTypes) { foreach (int r in Bits(rowTypes)) backgroundColors[r] = color; }

        public void SetColor(Color color, int rowTypes) { foreach (int r in Bits(rowTypes)) colors[r] = color; }

        public void SetTextHeight(double height, int rowTypes) { foreach (int r in Bits(rowTypes)) textHeights[r] = height; }

        public void SetTextStyle(ObjectId textStyleId, int rowTypes) { foreach (int r in Bits(rowTypes)) textStyles[r] = textStyleId; }

        public void SetGridColor(Color color, int gridLineTypes, int rowTypes)
        {
            foreach (int g in Bits(gridLineTypes))
                foreach (int r in Bits(rowTypes))
                    gridColors[g + "/" + r] = color;
        }

        public void SetGridLineWeight(LineWeight lineWeight, int gridLineTypes, int rowTypes)
        {
            foreach (int g in Bits(gridLineTypes))
                foreach (int r in Bits(rowTypes))
                    gridLineWeights[g + "/" + r] = lineWeight;
        }

        public void SetGridVisibility(bool visible, int gridLineTypes, int rowTypes)
        {
            foreach (int g in Bits(gridLineTypes))
                foreach (int r in Bits(rowTypes))
                    gridVisibility[g + "/" + r] = visible;
        }

        public bool GridVisibility(int gridLineType, int rowType) => !gridVisibility.TryGetValue(gridLineType + "/" + rowType, out bool v) || v;

        /// <summary>Adds the style to the drawing's table style dictionary under the name (replacing one of that name) and gives its id.</summary>
        public ObjectId PostTableStyleToDatabase(Database database, string name)
        {
            Name = name;
            var dict = (DBDictionary)database.TableStyleDictionaryId.GetObject(OpenMode.ForWrite);
            return dict.SetAt(name, this);
        }
    }
}
