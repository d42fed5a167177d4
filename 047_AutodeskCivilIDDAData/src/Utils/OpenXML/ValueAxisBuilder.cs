/*
 * Builds the left vertical value axis with major gridlines and a 9 pt title, linked by id to the
 * category axis it crosses.
 */
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Autodesk.Civil.IDDA.Data.Utils.OpenXML;

/// <summary>Builds the value (vertical) axis of a chart.</summary>
public static class ValueAxisBuilder
{
    /// <summary>
    /// crossingAxisId must be the category axis's id, and that axis must name this axisId as its
    /// crossing axis.
    /// </summary>
    public static ValueAxis CreateLeftAxis(string title, uint axisId, uint crossingAxisId)
    {
        // MidpointCategory makes this axis cross between categories, so each category sits in the
        // middle of its slot.
        return new ValueAxis(
            new AxisId { Val = axisId },
            new Scaling(new Orientation { Val = OrientationValues.MinMax }),
            new Delete { Val = false },
            new AxisPosition { Val = AxisPositionValues.Left },
            new MajorGridlines(),
            new TitleBuilder().WithText(title).WithFontSize(900).Build(),
            new NumberingFormat { FormatCode = "General", SourceLinked = true },
            new MajorTickMark { Val = TickMarkValues.Outside },
            new MinorTickMark { Val = TickMarkValues.None },
            new TickLabelPosition { Val = TickLabelPositionValues.NextTo },
            new CrossingAxis { Val = crossingAxisId },
            new Crosses { Val = CrossesValues.AutoZero },
            new CrossBetween { Val = CrossBetweenValues.MidpointCategory });
    }
}
