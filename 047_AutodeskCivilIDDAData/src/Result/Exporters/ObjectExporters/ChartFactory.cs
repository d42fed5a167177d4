/*
 * Builds an Open XML chart part for a spreadsheet drawing in which two line-style scatter series
 * share one plot area. The first series is plotted against a bottom x axis and a left y axis, and
 * the second against a top x axis and a hidden right y axis. CreateScatterComboChartPart is the
 * public entry point. It takes the caller's drawings part, a spec record of titles, units and
 * cell-range formulas, and an axis ID counter passed by reference. It then uses the private
 * helpers to build the series, axes, titles, tick-label text and legend, and saves the finished
 * chart space into the new part.
 */
namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

using Autodesk.Civil.IDDA.Data.Utils.OpenXML;
using Charts = DocumentFormat.OpenXml.Drawing.Charts;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;

internal static class ChartFactory
{
   /// <summary>
   /// Creates a top-level chart part that contains two ScatterCharts, one series each:
   ///  - bottom-x/left-y (axIds: 1 -> 2)
   ///  - top-x  /right-y (axIds: 3 -> 4)
   /// </summary>
   public static ChartPart CreateScatterComboChartPart(
      DrawingsPart drawingsPart,
      ScatterComboSpec spec,
      ref uint axisSeed)
   {
      // The new chart part is added to the caller's drawings part, so the caller must still anchor
      // it in the drawing for it to appear on a sheet.
      var chartPart = drawingsPart.AddNewPart<ChartPart>();
      chartPart.ChartSpace = new ChartSpace();
      chartPart.ChartSpace.AppendChild(new EditingLanguage() { Val = spec.Language });
      chartPart.ChartSpace.AppendChild(new Style() { Val = 2 });

      // Children are appended in the order the DrawingML chart schema expects: title, plot area,
      // legend, then plotVisOnly. Reordering them yields XML that spreadsheet applications may
      // reject.
      Chart chart = chartPart.ChartSpace.AppendChild(new Chart());
      chart.AppendChild(new TitleBuilder().WithText(spec.ChartTitle).WithFontSize(1000).Build());

      var plotArea = chart.AppendChild(new PlotArea());
      // The fractions are of the chart space, so the inner plot area starts 7% from the left and
      // 18% from the top. It ends at 0.07 + 0.87 = 0.94 across and 0.18 + 0.7 = 0.88 down, which
      // leaves room above for the title and the top axis.
      plotArea.AppendChild(
         new Layout(
            new ManualLayout(
               new LayoutTarget() { Val = LayoutTargetValues.Inner },
               new LeftMode() { Val = LayoutModeValues.Edge },
               new TopMode() { Val = LayoutModeValues.Edge },
               new Left() { Val = 0.07d },
               new Top() { Val = 0.18d },
               new Width() { Val = 0.87d },
               new Height() { Val = 0.7d }
            )
         ));

      // Axis ID allocation (must be unique per chart)
      uint axB = ++axisSeed; // x bottom
      // The caller owns the counter and each call consumes four IDs. For example, a seed of 0
      // gives 1, 2, 3 and 4 and leaves the seed at 4, so the next chart built with the same
      // counter starts at 5.
      uint ayL = ++axisSeed; // y left
      uint axT = ++axisSeed; // x top
      uint ayR = ++axisSeed; // y right

      // --- First scatter chart: bottom x vs left y
      var scatterChart = plotArea.AppendChild(new ScatterChart());
      scatterChart.Append(new ScatterStyle() { Val = ScatterStyleValues.Line });

      scatterChart.Append(MakeScatterSeries(
         seriesName: spec.XBottomTitle,
         xRef: spec.XBottomRange,
         yRef: spec.YRange,
         seriesIndex: 0));
      scatterChart.Append(new AxisId() { Val = axB });
      scatterChart.Append(new AxisId() { Val = ayL });

      // --- Second scatter chart: top x vs right y
      var topScatterChart = plotArea.AppendChild(new ScatterChart());
      topScatterChart.Append(new ScatterStyle() { Val = ScatterStyleValues.Line });

      // Both series read the same YRange, so each row of y data is paired with a bottom x value in
      // series 0 and a top x value in series 1.
      topScatterChart.Append(MakeScatterSeries(
         seriesName: spec.XTopTitle,
         xRef: spec.XTopRange,
         yRef: spec.YRange,
         seriesIndex: 1));
      // This pair links the second series to its own axes, and each axis below names its partner
      // as CrossingAxis: bottom with left, and top with right.
      topScatterChart.Append(new AxisId() { Val = axT });
      topScatterChart.Append(new AxisId() { Val = ayR });

      // --- Axes
      plotArea.Append(MakeValueAxis(
         axisId: axB,
         crossAxisId: ayL,
         axisPos: AxisPositionValues.Bottom,
         title: $"{spec.XBottomTitle} ({spec.XBottomUnit})",
         crosses: CrossesValues.AutoZero,
         showGridlines: false,
         showTickLabels: true,
         hideCompletely: false));

      plotArea.Append(MakeValueAxis(
         axisId: ayL,
         crossAxisId: axB,
         axisPos: AxisPositionValues.Left,
         title: $"{spec.YLeftTitle} ({spec.YLeftUnit})",
         crosses: CrossesValues.AutoZero,
         showGridlines: true,
         showTickLabels: true,
         hideCompletely: false));

      // Crossing at Maximum places this x axis at the high end of the right y axis, which is what
      // puts it along the top of the plot.
      plotArea.Append(MakeValueAxis(
         axisId: axT,
         crossAxisId: ayR,
         axisPos: AxisPositionValues.Top,
         title: $"{spec.XTopTitle} ({spec.XTopUnit})",
         crosses: CrossesValues.Maximum,
         showGridlines: false,
         showTickLabels: true,
         hideCompletely: false));

      // This axis is kept because the second series needs a y axis, but Delete, no tick marks and
      // no labels make it invisible. The empty title means MakeValueAxis adds no title element.
      plotArea.Append(MakeValueAxis(
         axisId: ayR,
         crossAxisId: axT,
         axisPos: AxisPositionValues.Right,
         title: "",
         crosses: CrossesValues.AutoZero,
         showGridlines: false,
         showTickLabels: false,
         hideCompletely: true));

      // The legend and plotVisOnly follow the plot area, as the chart schema requires.
      chart.AppendChild(MakeLegendTopLeft());
      chart.Append(new PlotVisibleOnly { Val = true });

      // Saving writes the built ChartSpace into the part's stream; without it the part holds no
      // chart XML.
      chartPart.ChartSpace.Save();

      return chartPart;
   }

   // =========================
   // SeriesFactory
   // =========================
   private static ScatterChartSeries MakeScatterSeries(
      string seriesName,
      string xRef,
      string yRef,
      uint seriesIndex)
   {
      // Index and Order take the same value, so both series use 0 and 1, which keeps them unique
      // within this chart part. The x and y values are cell-range formulas rather than cached
      // numbers.
      return new ScatterChartSeries(
         new Index() { Val = seriesIndex },
         new Order() { Val = seriesIndex },
         new SeriesText(new NumericValue(seriesName)),
         new XValues(new NumberReference(new Formula() { Text = xRef })),
         new YValues(new NumberReference(new Formula() { Text = yRef })));
   }

   // =========================
   // AxisFactory
   // =========================

   /// <summary>
   /// General “numeric value axis” builder that supports:
   ///  - axis position (left/right/top/bottom)
   ///  - crossing direction
   ///  - visibility (hide axis but still functional)
   ///  - gridlines optional
   /// </summary>
   private static ValueAxis MakeValueAxis(
      uint axisId,
      uint crossAxisId,
      AxisPositionValues axisPos,
      string title,
      CrossesValues crosses,
      bool showGridlines,
      bool showTickLabels,
      bool hideCompletely)
   {
      // Each Append follows the valAx element sequence of the chart schema (axId, scaling, delete,
      // axPos, gridlines, title, numFmt, tick marks, tick label position, txPr, crossAx, crosses,
      // crossBetween), so a new element must be inserted at its schema position.
      var axis = new ValueAxis();
      axis.Append(new AxisId() { Val = axisId });
      axis.Append(new Scaling(new Orientation() { Val = OrientationValues.MinMax }));
      axis.Append(new Delete() { Val = hideCompletely });
      axis.Append(new AxisPosition() { Val = axisPos });

      if (showGridlines)
      {
         axis.Append(new MajorGridlines());
      }

      // Null, empty or whitespace titles produce no title element rather than a blank one.
      if (!string.IsNullOrWhiteSpace(title))
      {
         axis.Append(MakeAxisTitle(title, AxisTitleFont));
      }

      // SourceLinked makes the tick labels use the number format of the source cells.
      axis.Append(new NumberingFormat() { FormatCode = "General", SourceLinked = true });

      axis.Append(new MajorTickMark()
      {
         Val = !hideCompletely ? TickMarkValues.Outside : TickMarkValues.None
      });

      axis.Append(new MinorTickMark()
      {
         Val = TickMarkValues.None
      });

      axis.Append(new TickLabelPosition()
      {
         Val = !showTickLabels ? TickLabelPositionValues.None : TickLabelPositionValues.NextTo
      });

      axis.Append(MakeTickLabelTextProperties(TickLabelFont));

      axis.Append(new CrossingAxis() { Val = crossAxisId });
      axis.Append(new Crosses() { Val = crosses });

      // CrossBetweenValues: AutoZero isn't valid here; CrossBetweenValues expects Between/MidCat.
      axis.Append(new CrossBetween() { Val = CrossBetweenValues.Between });

      return axis;
   }

   // =========================
   // Title/Text/Legend builders
   // =========================
   private static Charts.Title MakeAxisTitle(string text, int fontSize)
   {
      // DrawingML font sizes are in hundredths of a point, so the 1000 passed in gives a 10 pt
      // title. The null fallback keeps Text from receiving null.
      return new Charts.Title(
         new Charts.ChartText(
            new RichText(
               new BodyProperties(),
               new ListStyle(),
               new Paragraph(
                  new Run(
                     new RunProperties() { FontSize = fontSize },
                     new Text(text ?? ""))
               )
            )));
   }

   // Text properties for axis tick labels (fonts, alignment settings.)
   private static TextProperties MakeTickLabelTextProperties(int fontSize)
   {
      // The tick-label font is set both as the default run size and the end-of-paragraph size; 900
      // gives 9 pt labels.
      return new TextProperties(
         new BodyProperties(),
         new ListStyle(),
         new Paragraph(
            new ParagraphProperties(
               new DefaultRunProperties() { FontSize = fontSize }),
            new EndParagraphRunProperties() { FontSize = fontSize }
         ));
   }

   private static Legend MakeLegendTopLeft()
   {
      // The manual layout places the legend 2% from the left and top edges, at 30% of the width
      // and 12% of the height. Overlay lets it sit over the plot area instead of shrinking it.
      return new Legend(
         new LegendPosition() { Val = LegendPositionValues.TopRight },
         new Charts.Layout(
            new ManualLayout(
               new LayoutTarget() { Val = LayoutTargetValues.Inner },
               new LeftMode() { Val = LayoutModeValues.Edge },
               new TopMode() { Val = LayoutModeValues.Edge },
               new Left() { Val = 0.02d },
               new Top() { Val = 0.02d },
               new Width() { Val = 0.3d },
               new Height() { Val = 0.12d }
            )
         ),
         new Overlay() { Val = true });
   }

   // Explicit chart title font size.
   private const int ChartTitleFont = 1000;

   // Axis title font size.
   private const int AxisTitleFont = 1000;

   // Axis tick label font size.
   private const int TickLabelFont = 900;

   // =========================
   // Public spec (inputs only)
   // =========================
   public sealed record ScatterComboSpec(
      string ChartTitle,
      string XBottomTitle,
      string XBottomUnit,
      string XTopTitle,
      string XTopUnit,
      string YLeftTitle,
      string YLeftUnit,
      string XBottomRange,
      string YRange,
      string XTopRange,
      string Language);
}
