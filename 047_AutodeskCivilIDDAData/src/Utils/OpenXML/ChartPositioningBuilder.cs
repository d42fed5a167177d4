/*
 * Places an existing chart part on a worksheet drawing. The fluent setters collect a cell range
 * and frame properties. Build then wraps a reference to the chart part in a two-cell anchor,
 * appends it to the drawing's root and saves the drawing. The chart part must already belong to
 * the drawings part, because its relationship id is looked up there. Each Build call appends
 * another anchor.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

namespace Autodesk.Civil.IDDA.Data.Utils.OpenXML;

/// <summary>
/// Anchors a chart part on a worksheet's drawing between two cells (zero-based column and row).
/// </summary>
public class ChartPositioningBuilder
{
    /// <summary>The name the chart's frame carries in the drawing.</summary>
    public string _graphicFrameName = "Chart";

    /// <summary>
    /// Without WithCellRange the markers are column 0, row 0 to column 10, row 20, zero-based, so
    /// the chart spans from cell A1 to the top-left of K21.
    /// </summary>
    private int _fromColumn;
    private int _fromRow;
    private int _toColumn = 10;
    private int _toRow = 20;
    /// <summary>
    /// This is the drawing object id written on the frame; charts placed on one drawing need
    /// distinct ids set through WithGraphicFrameProperties.
    /// </summary>
    private uint _frameId = 2;
    private string _description = string.Empty;

    public ChartPositioningBuilder WithCellRange(int fromColumn, int fromRow, int toColumn, int toRow)
    {
        _fromColumn = fromColumn;
        _fromRow = fromRow;
        _toColumn = toColumn;
        _toRow = toRow;
        return this;
    }

    public ChartPositioningBuilder WithGraphicFrameProperties(uint id, string description)
    {
        _frameId = id;
        // A null description is stored as empty text.
        _description = description ?? string.Empty;
        return this;
    }

    public Xdr.TwoCellAnchor Build(DrawingsPart drawingsPart, ChartPart chartPart)
    {
        // A newly added drawings part has no root element yet, so one is created before anything
        // is appended to it.
        drawingsPart.WorksheetDrawing ??= new Xdr.WorksheetDrawing();

        // All offsets are zero, so the anchor's cells alone fix the chart's position and size. The
        // transform's zero extents do not size it.
        var anchor = new Xdr.TwoCellAnchor(
            new Xdr.FromMarker(
                new Xdr.ColumnId(_fromColumn.ToString()),
                new Xdr.ColumnOffset("0"),
                new Xdr.RowId(_fromRow.ToString()),
                new Xdr.RowOffset("0")),
            new Xdr.ToMarker(
                new Xdr.ColumnId(_toColumn.ToString()),
                new Xdr.ColumnOffset("0"),
                new Xdr.RowId(_toRow.ToString()),
                new Xdr.RowOffset("0")),
            new Xdr.GraphicFrame(
                new Xdr.NonVisualGraphicFrameProperties(
                    new Xdr.NonVisualDrawingProperties { Id = _frameId, Name = _graphicFrameName, Description = _description },
                    new Xdr.NonVisualGraphicFrameDrawingProperties()),
                new Xdr.Transform(new A.Offset { X = 0L, Y = 0L }, new A.Extents { Cx = 0L, Cy = 0L }),
                new A.Graphic(
                    new A.GraphicData(
                        new C.ChartReference { Id = drawingsPart.GetIdOfPart(chartPart) })
                    { Uri = "http://schemas.openxmlformats.org/drawingml/2006/chart" }))
            { Macro = string.Empty },
            new Xdr.ClientData());

        drawingsPart.WorksheetDrawing.Append(anchor);
        // Writes the drawing XML into its part; the anchor is also returned to the caller.
        drawingsPart.WorksheetDrawing.Save();
        return anchor;
    }
}
