/*
 * Adds one worksheet that holds a vertical run of area charts, one per runoff entry, using the
 * Open XML SDK. A single drawings part is attached to the sheet. Each pass of the loop adds its
 * own chart part to it, fills in the title, layout, series and axes the same way the rainfall
 * exporter does, and anchors the chart lower down the sheet. The rowStart and rowEnd pair is the
 * only state carried between passes, and it places each chart below the one before. The sheet and
 * workbook are saved once, after the loop.
 */
using System;
using System.Collections.Generic;

using Autodesk.Civil.IDDA.Data.Resources;
using Autodesk.Civil.IDDA.Data.Utils.OpenXML;

using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    public static class RunoffGraphExporter
    {
        /// <summary>
        /// An empty list still creates the sheet, its Drawing reference and an empty drawings part,
        /// and then saves them.
        /// </summary>
        public static void AddRunoffGraph(
            WorkbookPart workbookPart,
            List<RunoffChartData> runoffChartData
        )
        {
            var worksheetPart = new WorksheetBuilder()
               .WithName(Resources.Resources.EXPORT_RUNOFF_GRAPH_HEADER)
               .Build(workbookPart)
               .WorksheetPart;

            DrawingsPart drawingsPart =
               worksheetPart.AddNewPart<DrawingsPart>();

            worksheetPart.Worksheet.Append(new DocumentFormat.OpenXml.OpenXmlElement[]
            {
               new Drawing() { Id =  worksheetPart.GetIdOfPart(drawingsPart) }
            });

            // Trace: the first chart gets rowStart 0 and rowEnd 24. After it, rowStart becomes 25
            // and rowEnd 49, then 50 and 74, so chart i is anchored from row 25*i to row 25*i+24.
            int rowStart = 0;
            int rowEnd = rowSpan;

            foreach (var runoffChart in runoffChartData)
            {
               ChartPart chartPart = drawingsPart
                  .AddNewPart<ChartPart>();

               chartPart.ChartSpace = new ChartSpace();

               Chart chart = chartPart.ChartSpace
                  .AppendChild(new Chart());

               // For InflowName "Basin1" and RunoffType "X", the title is "Basin1", then a line
               // break, then the localized method label followed by ": X".
               chart.AppendChild(
                  new TitleBuilder()
                  .WithText(
                     $"{runoffChart.InflowName}{Environment.NewLine}{Resources.Resources.RUNOFF_METHOD}: {runoffChart.RunoffType}"
                  )
                  .WithFontSize(1000)
                  .Build()
               );

               PlotArea plotArea = chart.AppendChild(new PlotArea());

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

               // Frames are named after their inflow, so two entries that share an InflowName
               // produce frames with the same name.
               new ChartPositioningBuilder()
                  {
                     _graphicFrameName = runoffChart.InflowName
                  }
                  .WithCellRange(
                     0,
                     rowStart,
                     columnSpan,
                     rowEnd
                  )
                  .WithGraphicFrameProperties(
                     2,
                     ""
                  )
                  .Build(
                     drawingsPart,
                     chartPart
                  );


               // Keys are the axis labels, so an entry whose XLabel equals its YLabel makes the
               // second Add throw an ArgumentException.
               Dictionary<string, IEnumerable<double>> dictionary = [];
               dictionary.Add(runoffChart.XLabel, runoffChart.XValues);
               dictionary.Add(runoffChart.YLabel, runoffChart.YValues);

               AreaChartSeries series = AreaChartSeriesBuilder
                  .CreateFromDictionary(
                     dictionary,
                     runoffChart.XLabel,
                     runoffChart.YLabel
                  );

               areaChart.AppendChild(series);

               // Every chart reuses the same two axis ids. This works because each chart lives in
               // its own chart part, so the ids only have to match within one plot area.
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
                  runoffChart.XLabel,
                  xAxisId,
                  yAxisId
               )
               });

               // The value axis gets the same ids as the category axis, in swapped order.
               plotArea.Append(new[]
               {
               ValueAxisBuilder.CreateLeftAxis(
                  runoffChart.YLabel,
                  yAxisId,
                  xAxisId
               ),
               });

               // The next chart starts one row below the end of this one and keeps the same
               // rowSpan height.
               rowStart = rowEnd + 1;
               rowEnd = rowStart + rowSpan;
            }

            // Because the save happens once after the loop, every chart part is already attached
            // when the sheet and workbook are written.
            worksheetPart.Worksheet.Save();
            workbookPart.Workbook.Save();
        }

        private static readonly int columnSpan = 12;
        private static readonly int rowSpan = 24;
        private static readonly uint xAxisId = 10000001;
        private static readonly uint yAxisId = 10000002;
    }
}
