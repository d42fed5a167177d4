/*
 * Builds the horizontal axis of a chart, with a 9 pt title from TitleBuilder. The two ids tie it
 * to the vertical axis it crosses.
 */
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Autodesk.Civil.IDDA.Data.Utils.OpenXML;

/// <summary>Builds the category (horizontal) axis of a chart.</summary>
public static class CategoryAxisBuilder
{
    /// <summary>
    /// axisId must be unique in the chart. crossingAxisId must be the other axis's id, and that
    /// axis must name this axisId back, as ValueAxisBuilder does when called with the ids swapped.
    /// </summary>
    public static CategoryAxis CreateBottomAxis(string title, uint axisId, uint crossingAxisId)
    {
        // The children follow the order the chart schema's sequence requires. SourceLinked makes
        // tick labels use the number format of the source data.
        return new CategoryAxis(
            new AxisId { Val = axisId },
            new Scaling(new Orientation { Val = OrientationValues.MinMax }),
            new Delete { Val = false },
            new AxisPosition { Val = AxisPositionValues.Bottom },
            new TitleBuilder().WithText(title).WithFontSize(900).Build(),
            new NumberingFormat { FormatCode = "General", SourceLinked = true },
            new MajorTickMark { Val = TickMarkValues.Outside },
            new MinorTickMark { Val = TickMarkValues.None },
            new TickLabelPosition { Val = TickLabelPositionValues.NextTo },
            new CrossingAxis { Val = crossingAxisId },
            new Crosses { Val = CrossesValues.AutoZero },
            new AutoLabeled { Val = true },
            new LabelAlignment { Val = LabelAlignmentValues.Center },
            new LabelOffset { Val = (ushort)100 },
            new NoMultiLevelLabels { Val = false });
    }
}
