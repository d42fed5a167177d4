/*
 * Adds one worksheet to an Excel workbook that holds a single area chart of a rainfall event,
 * built with the Open XML SDK. The sheet gets a drawings part, and the drawings part gets one
 * chart part. The chart is then filled from the top down: a title from the event name, a plot area
 * with a fixed manual layout, and an area chart with one series from the X and Y values. Last come
 * a category axis and a value axis, linked to the series by two fixed axis ids. The record at the
 * end carries the per-inflow data that the runoff exporter charts in the same way.
 */
#define TRACE

using System.Collections.Generic;

using Autodesk.Civil.IDDA.Data.Resources;
using Autodesk.Civil.IDDA.Data.Utils.OpenXML;

using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    public static class RainfallGraphExporter
    {
        public static void AddRainfallGraph(
            WorkbookPart workbookPart,
            RainfallChartData chartData
        )
        {
            var worksheetPart = new WorksheetBuilder()
               .WithName(Resources.Resources.EXPORT_RAINFALL_GRAPH_HEADER)
               .Build(workbookPart)
               .WorksheetPart;
            DrawingsPart drawingsPart = worksheetPart.AddNewPart<DrawingsPart>();
            // The Drawing element carries the relationship id of the drawings part; without it the
            // worksheet does not reference that part and the chart is not displayed.
            worksheetPart.Worksheet.Append(new DocumentFormat.OpenXml.OpenXmlElement[]
            {
               new Drawing() { Id =  worksheetPart.GetIdOfPart(drawingsPart) }
            });

            ChartPart chartPart = drawingsPart.AddNewPart<ChartPart>();
            chartPart.ChartSpace = new ChartSpace();

            Chart chart = chartPart.ChartSpace
               .AppendChild(new Chart());

            chart.AppendChild(
               new TitleBuilder()
               .WithText(chartData.EventName)
               .WithFontSize(1000)
               .Build()
            );

            PlotArea plotArea = chart.AppendChild(new PlotArea());

            // Values are fractions of the chart space. The inner plot starts 7% from the left and
            // 5% from the top and fills 87% by 84%, which leaves 6% on the right and 11% at the
            // bottom.
            plotArea.AppendChild(
               new Layout(
               new ManualLayout(
                   new LayoutTarget()
                   {
                        Val = LayoutTargetValues.Inner
                   },
                    new LeftMode { Val = LayoutModeValues.Edge },
                    new TopMode { Val = LayoutModeValues.Edge },
                    new Left { Val = 0.07 },
                    new Top { Val = 0.05 },
                    new Width { Val = 0.87 },
                    new Height { Val = 0.84 }
                   )
               ));

            AreaChart areaChart = plotArea
               .AppendChild(new AreaChart(
                  new Grouping { Val = GroupingValues.Standard }
               ));

            // The frame takes the event name, and the anchor starts at cell offset 0,0 with
            // columnSpan and rowSpan as the far corner.
            new ChartPositioningBuilder()
               {
                  _graphicFrameName = chartData.EventName
               }
               .WithCellRange(
                  0,
                  0,
                  columnSpan,
                  rowSpan
               )
               .WithGraphicFrameProperties(
                  2,
                  ""
               )
               .Build(
                  drawingsPart,
                  chartPart
               );

            // Keys are the two axis labels, so XLabel and YLabel must differ; equal labels make
            // the second Add throw an ArgumentException.
            Dictionary<string, IEnumerable<double>> dictionary = [];
            dictionary.Add(chartData.XLabel, chartData.XValues);
            dictionary.Add(chartData.YLabel, chartData.YValues);

            AreaChartSeries series = AreaChartSeriesBuilder
               .CreateFromDictionary(
                  dictionary,
                  chartData.XLabel,
                  chartData.YLabel
               );

            areaChart.AppendChild(series);

            // Both ids must equal the ids given to the two axes below, or the series is not tied
            // to those axes.
            areaChart.Append(new DocumentFormat.OpenXml.OpenXmlElement[]
            {
               new AxisId() { Val = xAxisId}
            });

            areaChart.Append(new DocumentFormat.OpenXml.OpenXmlElement[]
            {
               new AxisId() { Val = yAxisId }
            });

            plotArea.Append(new[]
            {
               CategoryAxisBuilder.CreateBottomAxis(
                  chartData.XLabel,
                  xAxisId,
                  yAxisId
               )
            });

            // The value axis receives the same two ids as the category axis, in swapped order.
            plotArea.Append(new[]
            {
               ValueAxisBuilder.CreateLeftAxis(
                  chartData.YLabel,
                  yAxisId,
                  xAxisId
               ),
            });

            // The worksheet is saved before the workbook, after every part of the chart has been
            // attached.
            worksheetPart.Worksheet.Save();
            workbookPart.Workbook.Save();
        }

        private static readonly int columnSpan = 12;
        private static readonly int rowSpan = 24;
        private static readonly uint xAxisId = 10000001;
        private static readonly uint yAxisId = 10000002;
    }


    /// <summary>
    /// Input for one runoff chart. InflowName and RunoffType form the chart title, and InflowName
    /// also names the chart's graphic frame.
    /// </summary>
    public record RunoffChartData(
        string InflowName,
        string RunoffType,
        IEnumerable<double> XValues,
        IEnumerable<double> YValues,
        string XLabel,
        string YLabel
    );
}
