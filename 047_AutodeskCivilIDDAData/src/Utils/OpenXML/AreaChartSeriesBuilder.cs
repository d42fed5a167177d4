using System.Globalization;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Autodesk.Civil.IDDA.Data.Utils.OpenXML;

/// <summary>Builds an area series whose categories and values are written into the chart itself.</summary>
public static class AreaChartSeriesBuilder
{
    /// <summary>
    /// The series takes its categories from the values under <paramref name="xLabel"/> and its
    /// values from those under <paramref name="yLabel"/>, named after the latter.
    /// </summary>
    public static AreaChartSeries CreateFromDictionary(Dictionary<string, IEnumerable<double>> data, string xLabel, string yLabel)
    {
        var xs = data[xLabel].ToList();
        var ys = data[yLabel].ToList();

        var categories = new NumberLiteral(new FormatCode("General"), new PointCount { Val = (uint)xs.Count });
        for (int i = 0; i < xs.Count; i++)
            categories.Append(new NumericPoint(new NumericValue(xs[i].ToString(CultureInfo.InvariantCulture))) { Index = (uint)i });

        var values = new NumberLiteral(new FormatCode("General"), new PointCount { Val = (uint)ys.Count });
        for (int i = 0; i < ys.Count; i++)
            values.Append(new NumericPoint(new NumericValue(ys[i].ToString(CultureInfo.InvariantCulture))) { Index = (uint)i });

        return new AreaChartSeries(
            new DocumentFormat.OpenXml.Drawing.Charts.Index { Val = 0u },
            new Order { Val = 0u },
            new SeriesText(new NumericValue(yLabel)),
            new CategoryAxisData(categories),
            new Values(values));
    }
}
