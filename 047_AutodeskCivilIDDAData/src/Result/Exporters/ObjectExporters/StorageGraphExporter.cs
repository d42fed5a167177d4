using System.Collections.Frozen;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using static Autodesk.Civil.IDDA.Data.DrainageSystem.DrainageSiteUnitMap;
using Autodesk.Civil.IDDA.Data.Resources;
using Autodesk.Civil.IDDA.Data.Utils.OpenXML;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Graphic = DocumentFormat.OpenXml.Drawing.Graphic;
using GraphicData = DocumentFormat.OpenXml.Drawing.GraphicData;
using GraphicFrameLocks = DocumentFormat.OpenXml.Drawing.GraphicFrameLocks;
using Offset = DocumentFormat.OpenXml.Drawing.Offset;
using Extents = DocumentFormat.OpenXml.Drawing.Extents;
using ChartReference = DocumentFormat.OpenXml.Drawing.Charts.ChartReference;
using WorksheetDrawing = DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing;
using TwoCellAnchor = DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor;
using FromMarker = DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker;
using ToMarker = DocumentFormat.OpenXml.Drawing.Spreadsheet.ToMarker;
using ColumnId = DocumentFormat.OpenXml.Drawing.Spreadsheet.ColumnId;
using ColumnOffset = DocumentFormat.OpenXml.Drawing.Spreadsheet.ColumnOffset;
using RowId = DocumentFormat.OpenXml.Drawing.Spreadsheet.RowId;
using RowOffset = DocumentFormat.OpenXml.Drawing.Spreadsheet.RowOffset;
using GraphicFrame = DocumentFormat.OpenXml.Drawing.Spreadsheet.GraphicFrame;
using NonVisualGraphicFrameProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualGraphicFrameProperties;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties;
using NonVisualGraphicFrameDrawingProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualGraphicFrameDrawingProperties;
using Transform = DocumentFormat.OpenXml.Drawing.Spreadsheet.Transform;
using ClientData = DocumentFormat.OpenXml.Drawing.Spreadsheet.ClientData;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    /// <summary>
    /// Extracts storage elements from the drainage system that have depth/area/volume data,
    /// and writes a scatter-chart block per SWC to a storage graph worksheet in the
    /// report workbook.
    /// </summary>
    public static class StorageGraphExporter
    {
        // Layout constants (1 column ≈ 64 px, 1 row ≈ 20 px at 96 DPI)
        private const int ChartColSpan = 12;  // columns wide  (≈ 768 px)
        private const int ChartRowSpan = 25;  // rows tall      (≈ 500 px)
        /// <summary>
        /// The row advance below uses at least 27 rows, which equals ChartRowSpan + BlockRowGap,
        /// and more when the data rows run past the chart.
        /// </summary>
        private const int BlockRowGap = 2;   // blank rows between consecutive SWC blocks
        private const int ChartLeftOffsetCols = 5; // chart left edge = startCol + this

        // -----------------------------------------------------------------------
        // Public entry point
        // -----------------------------------------------------------------------

        /// <summary>
        /// Scans <paramref name="ds"/> for Storage SWCs (Ponds and UndergroundStorages)
        /// that have non-empty <c>DepthAreaVolumes</c>, then creates a storage graph
        /// worksheet with one scatter-chart block per qualifying SWC.
        ///
        /// Each block layout:
        ///   • label row          – SWC name
        ///   • type row           – "Pond" | "Underground Storage"
        ///   • header row         – Depth | Area | Volume  (3 columns)
        ///   • data rows          – one row per depth/area/volume entry
        ///   • chart anchor       – placed to the right of the data, same row as label
        /// </summary>
        public static void AddStorageGraphs(
            WorkbookPart workbookPart,
            Autodesk_aec_water_payload_idda_drainageSystem_1_0_0? ds,
            string language)
        {
            string sheetName = Resources.Resources.EXPORT_SWC_STORAGE_GRAPH_HEADER;
            var dimMap = InputTargetDimensionMap.GetAvailableDimensionMap(InputTargetDimensionMap.ObjectCategory.SWC);

            // Create the worksheet and get its root elements
            var builder = new WorksheetBuilder().WithName(sheetName);
            var result = builder.Build(workbookPart);

            var worksheetPart = result.WorksheetPart;
            
            // Sheet data must exist before the Drawing element is appended, because in the
            // worksheet schema sheetData precedes drawing.
            WorksheetHelpers.GetOrCreateSheetData(worksheetPart);

            // ---- Create DrawingsPart and wire it to the worksheet ----
            var drawingsPart = worksheetPart.DrawingsPart
                               ?? worksheetPart.AddNewPart<DrawingsPart>();

            // Reference the drawings part from the worksheet
            if (worksheetPart.Worksheet.Elements<Drawing>().FirstOrDefault() == null)
            {
                worksheetPart.Worksheet.Append(
                    new Drawing
                    {
                        Id = worksheetPart.GetIdOfPart(drawingsPart)
                    });   
            }

            // Ensure the WorksheetDrawing root exists
            drawingsPart.WorksheetDrawing ??= new WorksheetDrawing();

            // ----------------------------------------------------------------
            // Current write position (1-based row & column)
            // ----------------------------------------------------------------
            int curRow = 1;
            int curCol = 1;

            // Chart shape ids start at 10_000_000 to avoid collisions with
            // any shapes that might already be in the file
            uint nextShapeId = 10_000_000u;
            // Passed as the shape id of each graphic frame, counting from 1. It is independent of
            // nextShapeId, which the chart factory advances by reference.
            uint nextChartRefId = 1u;

            // ----------------------------------------------------------------
            // Emit one block per SWC
            // ----------------------------------------------------------------
            foreach (var swc in EnumerateStorageSwcs(ds))
            {
                // --- Labels ---
                WorksheetHelpers.WriteText(worksheetPart, curRow, curCol, swc.Name);
                WorksheetHelpers.WriteText(worksheetPart, curRow + 1, curCol, swc.TypeLabel);

                // --- Column headers (row+3) ---
                int hRow = curRow + 3;
                int hCol1 = curCol;
                int hCol2 = curCol + 1;
                int hCol3 = curCol + 2;
                
                WorksheetHelpers.WriteText(worksheetPart, hRow, hCol1, Resources.Resources.EXPORT_SWC_STORAGE_DEPTH);
                WorksheetHelpers.WriteText(worksheetPart, hRow, hCol2, Resources.Resources.EXPORT_SWC_STORAGE_AREA);
                WorksheetHelpers.WriteText(worksheetPart, hRow, hCol3, Resources.Resources.EXPORT_SWC_STORAGE_VOLUME);

                // --- Data rows ---
                int dataFirstRow = hRow + 1;
                int dataRow = dataFirstRow;

                foreach (var (depth, area, volume) in swc.DepthAreaVolumeList)
                {
                    // Values are converted per entry using the SWC dimension map. The map must
                    // contain "depth", "area" and "volume" keys, otherwise the indexer throws and
                    // the export aborts mid-sheet.
                    double depthConverted = InputTargetDimensionMap.ConvertToTargetUnit(depth, dimMap["depth"]);
                    double areaConverted = InputTargetDimensionMap.ConvertToTargetUnit(area, dimMap["area"]);
                    double volumeConverted = InputTargetDimensionMap.ConvertToTargetUnit(volume, dimMap["volume"]);
                    
                    WorksheetHelpers.WriteNumber(worksheetPart, dataRow, hCol1, depthConverted);
                    WorksheetHelpers.WriteNumber(worksheetPart, dataRow, hCol2, areaConverted);
                    WorksheetHelpers.WriteNumber(worksheetPart, dataRow, hCol3, volumeConverted);
                    
                    dataRow++;
                }

                // When the list is empty, dataLastRow becomes dataFirstRow - 1, which the guard
                // below detects.
                int dataLastRow = dataRow - 1; // inclusive

                // Guard: skip chart if there were no data rows (shouldn't happen,
                // but be defensive)
                if (dataLastRow < dataFirstRow)
                {
                    // The empty-data branch is unreachable in practice because the enumerator
                    // skips elements whose table is empty, but it still advances by 27 rows,
                    // the minimum advance of a charted block.
                    curRow += 27; // advance past this block anyway
                    continue;
                }

                // --- Chart (col=Area, volume, depth) ---
                string areaRef = WorksheetHelpers.CellRange(sheetName, hCol2, dataFirstRow, hCol2, dataLastRow);
                string depthRef = WorksheetHelpers.CellRange(sheetName, hCol1, dataFirstRow, hCol1, dataLastRow);
                string volumeRef = WorksheetHelpers.CellRange(sheetName, hCol3, dataFirstRow, hCol3, dataLastRow);

                // The title combines type and name, so two elements with the same name but
                // different types remain distinguishable.
                var cspec = new ChartFactory.ScatterComboSpec(swc.TypeLabel + ": " + swc.Name,
                                                              Resources.Resources.EXPORT_SWC_STORAGE_AREA,
                                                              InputTargetDimensionMap.GetUnitSymbol(dimMap["area"]),
                                                              Resources.Resources.EXPORT_SWC_STORAGE_VOLUME,
                                                              InputTargetDimensionMap.GetUnitSymbol(dimMap["volume"]),
                                                              Resources.Resources.EXPORT_SWC_STORAGE_DEPTH,
                                                              InputTargetDimensionMap.GetUnitSymbol(dimMap["depth"]),
                                                              areaRef, depthRef, volumeRef, language);

                // Create chart part (it will be added as a relationship to drawingsPart inside the factory)
                ChartPart chartPart = ChartFactory.CreateScatterComboChartPart(drawingsPart, cspec, ref nextShapeId);

                // --- Anchor the chart just to the right of the data block ---
                int chartFromRow = curRow;
                int chartFromCol = curCol + ChartLeftOffsetCols;
                
                AddChartAnchor(drawingsPart, 
                               chartPart, 
                               nextChartRefId++, 
                               swc.Name,
                               chartFromCol - 1,
                               chartFromRow - 1,
                               ChartColSpan, 
                               ChartRowSpan);
                
                // Advance row cursor: chart occupies ChartRowSpan rows + gap, or the data rows + gap if longer
                curRow = Math.Max(curRow + 27, dataLastRow + BlockRowGap + 1); // blank rows between blocks
            }

            // ----------------------------------------------------------------
            // Flush WorksheetDrawing to part stream
            // ----------------------------------------------------------------
            drawingsPart.WorksheetDrawing.Save();
            worksheetPart.Worksheet.Save();
            workbookPart.Workbook.Save();
        }

        // -----------------------------------------------------------------------
        // Chart anchor factory
        // -----------------------------------------------------------------------

        /// <summary>
        /// Appends a <c>TwoCellAnchor</c> to <paramref name="drawingsPart"/> that
        /// positions <paramref name="chartPart"/> spanning from the top-left cell
        /// (<paramref name="fromCol0"/>, <paramref name="fromRow0"/>) to
        /// (<paramref name="fromCol0"/> + <paramref name="colSpan"/>,
        ///  <paramref name="fromRow0"/> + <paramref name="rowSpan"/>).
        /// Coordinates are 0-based, matching the drawing schema.
        /// </summary>
        private static void AddChartAnchor(
            DrawingsPart drawingsPart,
            ChartPart chartPart,
            uint shapeId,
            string name,
            int fromCol0,
            int fromRow0,
            int colSpan,
            int rowSpan)
        {
            // Ensure drawing root exists
            drawingsPart.WorksheetDrawing ??= new WorksheetDrawing();

            // The "to" marker sits on the cell just past the span with a zero offset, so the chart
            // ends exactly at that cell's top-left corner. For example, a chart from column 5
            // spanning 12 columns ends at column index 17.
            int toCol0 = fromCol0 + colSpan;
            int toRow0 = fromRow0 + rowSpan;

            var fromMarker = new FromMarker(
                new ColumnId(fromCol0.ToString()),
                new ColumnOffset("0"),
                new RowId(fromRow0.ToString()),
                new RowOffset("0"));

            var toMarker = new ToMarker(
                new ColumnId(toCol0.ToString()),
                new ColumnOffset("0"),
                new RowId(toRow0.ToString()),
                new RowOffset("0"));

            // Obtain the relationship id of the chart part
            string chartRelId = drawingsPart.GetIdOfPart(chartPart);

            var graphicFrame = new GraphicFrame(
                new NonVisualGraphicFrameProperties(
                    new NonVisualDrawingProperties { Id = shapeId, Name = name },
                    new NonVisualGraphicFrameDrawingProperties(
                        new GraphicFrameLocks { NoChangeAspect = true })),
                new Transform(
                    new Offset { X = 0L, Y = 0L },
                    new Extents
                    {
                        Cx = colSpan * 64L * 9525L, // convert px to EMU (1px ≈ 9525 EMU)
                        Cy = rowSpan * 20L * 9525L,
                    }),
                new Graphic(
                    new GraphicData(
                        new ChartReference { Id = chartRelId })
                    { Uri = "http://schemas.openxmlformats.org/drawingml/2006/chart" }));

            var anchor = new TwoCellAnchor(
                fromMarker,
                toMarker,
                graphicFrame,
                new ClientData());

            drawingsPart.WorksheetDrawing.Append(anchor);
        }

        // -----------------------------------------------------------------------
        // SWC enumeration
        // -----------------------------------------------------------------------

        private sealed record StorageSwc(
            string Name,
            string TypeLabel,
            IEnumerable<(double Depth, double Area, double Volume)> DepthAreaVolumeList);

        /// <summary>
        /// Yields one <see cref="StorageSwc"/> for every SWC in <paramref name="ds"/>
        /// whose SWC type is <c>Pond</c> or <c>UndergroundStorage</c> and that has
        /// at least one entry in its <c>DepthAreaVolumes</c> array.
        /// </summary>
        private static IEnumerable<StorageSwc> EnumerateStorageSwcs(
            Autodesk_aec_water_payload_idda_drainageSystem_1_0_0? ds)
        {
            // A null design or an empty control map yields nothing; the worksheet and drawing part
            // are still created by the caller, just with no blocks.
            if (ds?.StormWaterControls == null || ds.StormWaterControls.Count == 0)
                yield break;

            foreach (var kvp in ds.StormWaterControls)
            {
                var elementSpec = kvp.Value;
                var swcInfo = elementSpec?.WaterStormWaterControl;
                
                // Elements that are neither ponds nor tanks, and null entries, are skipped
                // silently.
                if (swcInfo is null) continue;

                if (swcInfo is Autodesk_aec_water_component_pond_1_0_2_infoObj pondInfoObj)
                {
                    var pond = pondInfoObj.Value;
                    if (pond is null) continue;

                    // Falls back to the dictionary key when the element has no usable name, so the
                    // label row, chart title and shape name are never blank.
                    string name = !string.IsNullOrWhiteSpace(pond.Name) ? pond.Name : kvp.Key;

                    // Sorting by depth makes the rows, and therefore the scatter series drawn from
                    // them, run from shallowest to deepest whatever order the payload stores them
                    // in. The sort is stable, so equal depths keep their payload order.
                    var rows = (pond.DepthAreaVolumes ?? Array.Empty<Autodesk_aec_water_pond_depthAreaVolume_1_0_0>())
                          .OrderBy(d => d.Depth)
                          .Select(d => (d.Depth, d.Area, d.Volume))
                          .ToList();

                    // Elements with no table entries produce no block at all, so no rows are
                    // consumed on the sheet for them.
                    if (rows.Count == 0) continue;

                    yield return new StorageSwc(name, Resources.Resources.EXPORT_SWC_TYPE_POND, rows);
                }
                else if (swcInfo is Autodesk_aec_water_component_tank_1_0_1_infoObj ugsInfoObj)
                {
                    var ugs = ugsInfoObj.Value;
                    if (ugs is null) continue;

                    string name = !string.IsNullOrWhiteSpace(ugs.Name) ? ugs.Name : kvp.Key;

                    // Tanks reuse the pond depth/area/volume entry type, so both branches yield
                    // identical row tuples and share one write path.
                    var rows = (ugs.DepthAreaVolumes ?? Array.Empty<Autodesk_aec_water_pond_depthAreaVolume_1_0_0>())
                          .OrderBy(d => d.Depth)
                          .Select(d => (d.Depth, d.Area, d.Volume))
                          .ToList();

                    if (rows.Count == 0) continue;

                    yield return new StorageSwc(name, Resources.Resources.EXPORT_SWC_TYPE_UNDERGROUND_STORAGE, rows);
                }
            }
        }
    }
}
