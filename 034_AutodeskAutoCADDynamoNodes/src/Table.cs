using System.Collections.Generic;
using System.Linq;
using System.Runtime.Versioning;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DynamoServices;
using Block = Autodesk.AutoCAD.DynamoNodes.Block;
using Math = System.Math;
using Object = Autodesk.AutoCAD.DynamoNodes.Object;
using Point = Autodesk.DesignScript.Geometry.Point;
using System;

namespace Autodesk.AutoCAD.DynamoNodes;

/// <summary>
/// Represents a table in AutoCAD.
/// </summary>
[RegisterForTrace]
public class Table : Object
{
    /// <summary>
    /// The cast yields null when the wrapped object is not a table.
    /// </summary>
    internal DatabaseServices.Table TheTable => AcObject as DatabaseServices.Table;

    /// <summary>
    /// The ownership flag is handed to the base class unchanged.
    /// </summary>
    internal Table(DatabaseServices.Table acTable, bool isDynamoOwned) : base(acTable, isDynamoOwned) { }

    internal DatabaseServices.Table Internal => AcObject as DatabaseServices.Table;

    /// <summary>
    /// Create a Table from contents
    /// </summary>
    /// <param name="insertionPoint">The point which the table will be inserted at.</param>
    /// <param name="contents">A 2d List of either: numbers, strings, dates, bools, or area/length/volume/value/angle datatypes for every cell.
    /// Cell rows do not have to be the same length, the table will grow dynamically.</param>
    /// <param name="rowHeight">The starting height for every row in the table, note that this can grow after construction.</param>
    /// <param name="columnWidth">The starting width for every column, note that this can grow after construction.</param>
    /// <param name="tableStyle">The new table-style to be applied. Omit to use the active table style.</param>
    /// <param name="firstRowStyle">The new cell-style to be applied to the first row in the table. Omit or leave it empty to use a generic default.</param>
    /// <param name="secondRowStyle">The new cell-style to be applied to the second row in the table, also accepts a list with two or three different styles. Omit or leave it empty to use a generic default.</param>
    /// <param name="allOtherRowsStyle">The new cell-style to be applied to all other rows in the table. Omit or leave it empty to use a generic default.</param>
    /// <param name="layerName">The layer to place the Table on. Omit to use the current setting.</param>
    /// <param name="block">The block to place this object into. Omit to use the current document's model space.</param>
    /// <returns>Table object.</returns>
    public static Table ByPointContents(Autodesk.DesignScript.Geometry.Point insertionPoint, List<List<object>> contents, double rowHeight,
        double columnWidth, string tableStyle = "", string firstRowStyle = "_TITLE", string secondRowStyle = "_HEADER",
        string allOtherRowsStyle = "_DATA", string layerName = "", [DefaultArgument("null")] Block block = null)
    {
        // Zero is accepted for rowHeight and columnWidth; only negative values are rejected.
        ArgumentNullException.ThrowIfNull(insertionPoint);
        ArgumentNullException.ThrowIfNull(contents);
        ArgumentOutOfRangeException.ThrowIfLessThan(rowHeight, 0);
        ArgumentOutOfRangeException.ThrowIfLessThan(columnWidth, 0);

        //If all else fails, assign current model space
        block ??= AutoCADUtility.GetCtxModelSpace();

        // This transaction only validates the style names. It closes before the table is built,
        // and nothing is written in it.
        using (var t = block.Database.TransactionManager.StartTransaction())
        {
            //assign the current Table Style if none is provided...
            tableStyle = string.IsNullOrEmpty(tableStyle) ? Document.Current.CurrentTableStyle : tableStyle;

            var acBlockTable = t.GetObject(block.Database.TableStyleDictionaryId, DatabaseServices.OpenMode.ForRead) as DatabaseServices.DBDictionary;

            //Verify the new table-style to be applied
            if (acBlockTable != null)
            {
                // Table styles are looked up by dictionary key. An unknown name throws before any
                // entity is created.
                if (!acBlockTable.Contains(tableStyle))
                    throw new ArgumentException(string.Format(Resources.Resources.EXCEPTION_STYLE_NOT_FOUND, tableStyle));
                var styleid = acBlockTable.GetAt(tableStyle);
                var style = (t.GetObject(styleid, DatabaseServices.OpenMode.ForRead) as DatabaseServices.TableStyle);
                var dictStyles = style.CellStyles;

                //Check if the cell styles exist in the current TableStyle.
                if (!string.IsNullOrEmpty(firstRowStyle) &&
                    !dictStyles.Cast<string>().Any(style => style.Equals(firstRowStyle, StringComparison.InvariantCultureIgnoreCase)))
                    throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_CELL_STYLE_NOT_FOUND, firstRowStyle));
                if (!string.IsNullOrEmpty(secondRowStyle) &&
                    !dictStyles.Cast<string>().Any(style => style.Equals(secondRowStyle, StringComparison.InvariantCultureIgnoreCase)))
                    throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_CELL_STYLE_NOT_FOUND, secondRowStyle));
                if (!string.IsNullOrEmpty(allOtherRowsStyle) &&
                    !dictStyles.Cast<string>().Any(style => style.Equals(allOtherRowsStyle, StringComparison.InvariantCultureIgnoreCase)))
                    throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_CELL_STYLE_NOT_FOUND, allOtherRowsStyle));
            }
        }

        //assign the current Layer if none is provided...
        if (string.IsNullOrWhiteSpace(layerName))
            layerName = AutoCADUtility.GetCtxCurrentLayer();

        //Create AutoCAD Table object straight away.
        bool InitializeFunc(DocumentContext ctx, DatabaseServices.Table newTable, bool existing)
        {
            // Reinitialisation is declined for an already existing table, so a re-run graph keeps
            // that table's layout untouched.
            if (existing)
                return false;

            //if row/column resize fails, then report failure.
            try
            {
                // Prepend seeds Max with the new table's own column count, so the sequence is
                // never empty and the result never drops below what the table already has. For
                // example, rows of length 3, 5 and 2 on a one-column table give 5.
                var maxColumns = contents.Select(row => row.Count).Prepend(newTable.Columns.Count).Max();
                newTable.Position = insertionPoint.ToAc();
                newTable.Rows[0].Height = rowHeight;
                newTable.Columns[0].Width = columnWidth;

                // A fresh table already owns one row and one column, so only Count - 1 more are
                // added. For example, 4 content rows means 3 inserted rows.
                newTable.InsertRows(0, rowHeight, contents.Count - 1);
                // This uses the same one-already-present rule for columns. With maxColumns 5, four
                // columns are inserted at the start width.
                newTable.InsertColumns(0, columnWidth, maxColumns - 1);
                // The layout is regenerated after the inserts so later reads of size and cells see
                // the new grid.
                newTable.GenerateLayout();
            }
            catch
            {
                // Any resize failure is reported as false to CommonConstruct instead of escaping
                // from the initializer.
                return false;
            }

            return true;
        }

        //Call the Dynamo wrapper for Table (This also creates a Table in the database for us::)
        var dynWallObj = CommonConstruct<Table, DatabaseServices.Table>(layerName, block,
            _ => new DatabaseServices.Table(),
            InitializeFunc);

        //If any part of the Table creation fails then, throw an exception...
        try
        {
            //Set new cell-style, if any fails then, throw an exception.
            dynWallObj.SetTableStyle(tableStyle);
            // The row loop reads the database table directly because row styles are set per Row
            // object, not through the wrapper.
            var tEnt = (DatabaseServices.Table)dynWallObj.InternalDBObject;

            for (var row = 0; row < dynWallObj.RowCount; row++)
            {
                // Row 0 takes the first style, row 1 the second, and every row from index 2 on
                // takes the third.
                switch (row)
                {
                    case 0:
                      if (!string.IsNullOrWhiteSpace(firstRowStyle)) tEnt.Rows[row].Style = firstRowStyle;
                        break;
                    case 1:
                        if (!string.IsNullOrWhiteSpace(secondRowStyle)) tEnt.Rows[row].Style = secondRowStyle;
                        break;
                    default:
                        if (!string.IsNullOrWhiteSpace(allOtherRowsStyle)) tEnt.Rows[row].Style = allOtherRowsStyle;
                        break;
                }
            }

            //Set the contents, if this fails then throw an exception.
            dynWallObj.SetContents(contents);
        }
        catch
        {
            // Any failure after the entity exists makes the node return null instead of throwing.
            return null;
        }

        return dynWallObj;
    }

    /// <summary>
    /// Returns the number of rows in the Table object.
    /// </summary>
    public int RowCount => TheTable.Rows.Count;

    /// <summary>
    /// Returns the number of columns in the Table object.
    /// </summary>
    public int ColumnCount => TheTable.Columns.Count;

    /// <summary>
    /// The contents of the Table.
    /// </summary>
    /// <param name="formatted">Return text as it appears in AutoCAD, or as parsed data.</param>
    /// <returns>A List fo Lists that contain the individual cell values.</returns>
    [NodeCategory("Query")]
    public List<List<object>> Contents(bool formatted = true)
    {
        var table = new List<List<object>>();

        for (var rowIndex = 0; rowIndex < RowCount; rowIndex++)
        {
            var row = new List<object>();
            for (var colIndex = 0; colIndex < ColumnCount; colIndex++)
            {
                var cell = TheTable.Cells[rowIndex, colIndex];
                // A cell with no data type is reported as null in both formatted and raw modes.
                if (cell.DataType != null)
                {
                    var type = cell.DataType.Value.DataType;
                    // Block cells are checked before Value is read and come back as Block
                    // wrappers, whatever the formatted flag says.
                    if (cell.BlockTableRecordId != ObjectId.Null)
                    {
                        row.Add(new Block(AutoCADUtility.GetAutoCADObjectById(cell.BlockTableRecordId) as DatabaseServices.BlockTableRecord));
                        continue;
                    }

                    object value;
                    try
                    {
                        // Reading Value can throw for some cells; such cells are then treated as
                        // holding no value.
                        value = cell.Value;
                    }
                    catch (Exception)
                    {
                        value = null;
                    }

                    // Formatted mode returns the displayed text and ignores the data type. A cell
                    // whose text cannot be read becomes an empty string.
                    if (formatted)
                    {
                        try
                        {
                            row.Add(cell.TextString);
                        }
                        catch (Exception)
                        {
                            row.Add("");
                        }

                        continue;
                    }

                    //Is there a value in the cell? The value may be null.
                    if (value == null)
                    {
                        row.Add(null);
                        continue;
                    }

                    switch (type)
                    {
                        // ObjectId cells add nothing to the row, so that row ends up shorter than
                        // ColumnCount.
                        case DataType.ObjectId:
                            continue;
                        case DataType.Long:
                            row.Add(Convert.ToInt64(value));
                            break;
                        case DataType.Double:
                            row.Add(Convert.ToDouble(value));
                            break;
                        case DataType.String:
                        case DataType.General:
                            row.Add(value);
                            break;
                        case DataType.Buffer:
                            row.Add(value);
                            break;
                        case DataType.ResultBuffer:
                            row.Add(value);
                            break;
                        case DataType.Date:
                            try
                            {
                                // A date value that cannot be converted becomes null instead of
                                // failing the whole read.
                                row.Add(Convert.ToDateTime(value));
                            }
                            catch (Exception)
                            {
                                row.Add(null);
                            }

                            break;
                        case DataType.Point:
                            row.Add(value);
                            break;
                        case DataType.Point3d:
                            row.Add(value);
                            break;
                        case DataType.Unknown:
                            row.Add(value);
                            break;
                        default:
                            // Any data type not listed above stops the read with an exception.
                            throw new ArgumentOutOfRangeException();
                    }
                }
                else
                {
                    row.Add(null);
                }

            }

            table.Add(row);
        }

        return table;
    }

    /// <summary>
    /// Sets the contents of a given table.
    /// </summary>
    /// <param name="contents">A 2d List of either: numbers, strings, dates or bools for every cell. Rows do not have to be the same length, the Table will grow dynamically.</param>
    /// <param name="resize">Should the fill cause the table to be resized?</param>
    /// <returns>Returns the updated Table object.</returns>
    public Table SetContents(List<List<object>> contents, bool resize = true)
    {
        ArgumentNullException.ThrowIfNull(contents);

        // The table is opened for write for the whole fill and downgraded again before returning.
        TheTable.UpgradeOpen();

        // Prepend(0) keeps Max from throwing on an empty contents list.
        var maxColumns = contents.Select(row => row.Count).Prepend(0).Max();

        if (resize)
        {
            if (contents.Count > TheTable.Rows.Count)
            {
                // Rows are inserted at the last row index using that row's height. For example, a
                // 2-row table filled with 5 rows gains 3 rows at the height of row 1.
                TheTable.InsertRows(TheTable.Rows.Count - 1, TheTable.Rows[TheTable.Rows.Count - 1].Height,
                    contents.Count - TheTable.Rows.Count);
            }
            else if (contents.Count < TheTable.Rows.Count)
            {
                // Surplus rows are removed from index contents.Count to the end, so the leading
                // rows keep their formatting.
                TheTable.DeleteRows(contents.Count, TheTable.Rows.Count - contents.Count);
            }

            if (maxColumns > TheTable.Columns.Count)
            {
                // Columns are grown the same way as rows, copying the last column's width.
                TheTable.InsertColumns(TheTable.Columns.Count - 1,
                    TheTable.Columns[TheTable.Columns.Count - 1].Width, maxColumns - TheTable.Columns.Count);
            }
            else if (maxColumns < TheTable.Columns.Count)
            {
                //delete entire columns
                TheTable.DeleteColumns(maxColumns, TheTable.Columns.Count - maxColumns);
            }
        }

        //cleanup current contents first.
        for (var row = 0; row < TheTable.Rows.Count; row++)
        {
            for (var col = 0; col < TheTable.Columns.Count; col++)
                TheTable.Cells[row, col].TextString = string.Empty;
        }

        //Stuff in the new contents based on what is given...
        var enumerator = 0;
        // Min stops rows beyond the table from being written when resize is false. Extra content
        // rows are then dropped.
        for (var row = 0; row < Math.Min(contents.Count, TheTable.Rows.Count); row++)
        {
            var contentRow = contents[row];

            for (var col = 0; col < contentRow.Count; col++)
            {
                //Get null values out of the way...
                if (contentRow[col] == null)
                {
                    //Clear the cell for the next editing program that may not understand that the cell is empty.
                    TheTable.Cells[enumerator, col].TextString = string.Empty;
                    continue;
                }

                //Check if it's a block
                if (contentRow[col] is Block block)
                {
                    //Fill cell with the corresponding block.
                    TheTable.Cells[enumerator, col].BlockTableRecordId = block.Id;
                    continue;
                }

                //If the content isn't a block, then simply place the value in the cell as TXT
                switch (contentRow[col].GetType())
                {
                    case { } type when type == typeof(string):
                    {
                        TheTable.Cells[enumerator, col].TextString = Convert.ToString(contentRow[col]);
                        continue;
                    }
                    case { } type when type == typeof(double):
                    {
                        TheTable.Cells[enumerator, col].Value = Convert.ToDouble(contentRow[col]);
                        continue;
                    }
                    case { } type when type == typeof(long):
                    {
                        // A long is narrowed to Int32, so values outside the int range throw
                        // OverflowException.
                        TheTable.Cells[enumerator, col].Value = Convert.ToInt32(contentRow[col]);
                        continue;
                    }
                    case { } type when type == typeof(DateTime):
                    {
                        TheTable.Cells[enumerator, col].Value = Convert.ToDateTime(contentRow[col]);
                        continue;
                    }
                    case { } type when type == typeof(bool):
                    {
                        // Bools are stored as their text form, "True" or "False", rather than as a
                        // typed value.
                        TheTable.Cells[enumerator, col].Value = Convert.ToBoolean(contentRow[col]).ToString();
                        continue;
                    }
                    default:
                        // Any other type is written through ToString, so its text form is what
                        // lands in the cell.
                        TheTable.Cells[enumerator, col].TextString = contentRow[col].ToString();
                        break;
                }
            }

            // enumerator advances once per content row, so it always equals row.
            enumerator++;
        }

        TheTable.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// Sets the style of the table.
    /// </summary>
    /// <param name="style">The style of the table as a string.</param>
    /// <returns>Returns the updated Table object.</returns>
    public Table SetTableStyle(string style)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(style);

        // DocumentContext supplies the transaction used to open the style dictionary.
        using (var docctx = new DocumentContext(TheTable.Database))
        {
            TheTable.UpgradeOpen();
            var acBlockTable = docctx.Transaction.GetObject(docctx.Database.TableStyleDictionaryId, DatabaseServices.OpenMode.ForRead) as DatabaseServices.DBDictionary;
            // An unknown style throws while the table is still open for write.
            if (acBlockTable.Contains(style))
            {
                TheTable.TableStyle = acBlockTable.GetAt(style);
            }
            else
            {
                throw new ArgumentException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_TABLE_STYLE_NOT_FOUND, style));
            }
            TheTable.DowngradeOpen();
        }

        return this;
    }

    /// <summary>
    /// Sets the content of the cell for a given row and column
    /// </summary>
    /// <param name="row">The row of the cell you want to change.</param>
    /// <param name="column">The column of the cell you want to change.</param>
    /// <param name="content">An object that should nest in the cell. Accepts all data types.</param>
    /// <returns>Returns the updated Table object.</returns>
    public Table SetCellContent(int row, int column, object content)
    {
        // Valid indices run from 0 to Count - 1. A null content is rejected, so clearing a cell is
        // not possible here.
        ArgumentOutOfRangeException.ThrowIfGreaterThan(row, TheTable.Rows.Count - 1);
        ArgumentOutOfRangeException.ThrowIfGreaterThan(column, TheTable.Columns.Count - 1);
        ArgumentOutOfRangeException.ThrowIfLessThan(row, 0);
        ArgumentOutOfRangeException.ThrowIfLessThan(column, 0);
        ArgumentNullException.ThrowIfNull(content);

        using (var docctx = new DocumentContext(TheTable.Database))
        {
            var blocktable = docctx.Transaction.GetObject(docctx.Database.BlockTableId, DatabaseServices.OpenMode.ForRead) as DatabaseServices.BlockTable;
            //Make sure the values are not talking to null space.
            row = Math.Abs(row);
            column = Math.Abs(column);

            TheTable.UpgradeOpen();
            if (content is Block block)
            {
                // The block is resolved by name in this database's block table, not by the
                // wrapper's id.
                TheTable.Cells[row, column].BlockTableRecordId = blocktable[block.Name];
            }
            else
            {
                // PreserveMtextFormat keeps inline MText formatting in string content instead of
                // parsing it away.
                TheTable.Cells[row, column].SetValue(content, DatabaseServices.ParseOption.PreserveMtextFormat);
            }

            TheTable.DowngradeOpen();
        }

        return this;
    }

    /// <summary>
    /// Gets a row's height.
    /// </summary>
    /// <param name="row">Input row index</param>
    /// <returns>Returns the height value of a given table row.</returns>
    public double RowHeight(int row)
    {
        ArgumentOutOfRangeException.ThrowIfGreaterThan(row, TheTable.Rows.Count - 1);
        ArgumentOutOfRangeException.ThrowIfLessThan(row, 0);

        return TheTable.Rows[row].Height;
    }

    /// <summary>
    /// Gets a column's width.
    /// </summary>
    /// <param name="column">Input column index</param>
    /// <returns>Returns the width value of a given table column.</returns>
    public double ColumnWidth(int column)
    {
        ArgumentOutOfRangeException.ThrowIfGreaterThan(column, TheTable.Columns.Count - 1);
        ArgumentOutOfRangeException.ThrowIfLessThan(column, 0);

        return TheTable.Columns[column].Width;
    }

    /// <summary>
    /// Sets the height of the rows.
    /// </summary>
    /// <param name="row">Row index to be set. -1 will set every row.</param>
    /// <param name="height">Input height.</param>
    /// <returns>Returns the updated Table object.</returns>
    public Table SetRowHeight(int row, double height)
    {
        ArgumentOutOfRangeException.ThrowIfGreaterThan(row, TheTable.Rows.Count - 1);
        ArgumentOutOfRangeException.ThrowIfLessThan(row, -1);

        using (new DocumentContext(TheTable.Database))
        {
            TheTable.UpgradeOpen();
            // An index of -1 means every row. Any other in-range index targets a single row.
            if (row != -1)
            {
                if (height > 0)
                {
                    TheTable.Rows[row].Height = height;
                }
                else
                {
                    // A non-positive height falls back to row 0's minimum height, even when
                    // another row is targeted.
                    TheTable.Rows[row].Height = TheTable.Rows[0].MinimumHeight;
                }
            }
            else
            {
                if (height > 0)
                {
                    // The table-wide setter applies one height to every row.
                    TheTable.SetRowHeight(height);
                }
                else
                {
                    TheTable.SetRowHeight(TheTable.Rows[0].MinimumHeight);
                }
            }
            TheTable.DowngradeOpen();
        }
        return this;
    }

    /// <summary>
    /// Sets the width of the columns.
    /// </summary>
    /// <param name="column">Column index to be set. -1 sets every column.</param>
    /// <param name="width">Input width.</param>
    /// <returns>Returns the updated Table object.</returns>
    public Table SetColumnWidth(int column, double width)
    {
        ArgumentOutOfRangeException.ThrowIfGreaterThan(column, TheTable.Columns.Count - 1);
        ArgumentOutOfRangeException.ThrowIfLessThan(column, -1);

        using (new DocumentContext(TheTable.Database))
        {
            TheTable.UpgradeOpen();

            // Columns follow the same -1 rule as rows.
            if (column != -1)
            {
                if (width > 0)
                {
                    TheTable.Columns[column].Width = width;
                }
                else
                {
                    // A non-positive width falls back to column 0's minimum width, whichever
                    // column is targeted.
                    TheTable.Columns[column].Width = TheTable.Columns[0].MinimumWidth;
                }
            }
            else
            {
                if (width > 0)
                {
                    TheTable.SetColumnWidth(width);
                }
                else
                {
                    TheTable.SetColumnWidth(TheTable.Columns[0].MinimumWidth);
                }
            }

            TheTable.DowngradeOpen();
        }

        return this;
    }

    /// <summary>
    /// Gets the current cell-style of this cell, or if empty defaults to the row cell-style.
    /// </summary>
    /// <param name="row">Row of the cell you want to get cell-style at.</param>
    /// <param name="column">Column of the cell you want to get cell-style at.</param>
    /// <returns>Returns a string that represents the current cell-style at the given row and column.</returns>
    public string CellStyle(int row, int column)
    {
        ArgumentOutOfRangeException.ThrowIfGreaterThan(row, TheTable.Rows.Count - 1);
        ArgumentOutOfRangeException.ThrowIfGreaterThan(column, TheTable.Columns.Count - 1);
        ArgumentOutOfRangeException.ThrowIfLessThan(row, 0);
        ArgumentOutOfRangeException.ThrowIfLessThan(column, 0);

        //gets the overall row cell-stype first.
        var allinrowstyle = TheTable.Rows[row].Style;
        // A non-blank cell style overrides the row style. Otherwise the row style is returned.
        var cellstyle = TheTable.Cells[row, column].Style;

        if (!string.IsNullOrWhiteSpace(cellstyle))
            return cellstyle;

        return allinrowstyle;
    }

    /// <summary>
    /// Sets the cell style of the input row and column of this cell.
    /// </summary>
    /// <param name="row">Row of the cell you want to set cell-style at. -1 will apply the cell-style to every cell.</param>
    /// <param name="column">Column of the cell you want to set cell-style at. -1 will apply the cell-style to every cell.</param>
    /// <param name="cellStyle">New cell-style to be applied.</param>
    /// <returns>Returns the updated Table object.</returns>
    public Table SetCellStyle(int row, int column, string cellStyle)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(cellStyle);
        ArgumentOutOfRangeException.ThrowIfGreaterThan(row, TheTable.Rows.Count - 1);
        ArgumentOutOfRangeException.ThrowIfGreaterThan(column, TheTable.Columns.Count - 1);
        ArgumentOutOfRangeException.ThrowIfLessThan(row, -1);
        ArgumentOutOfRangeException.ThrowIfLessThan(column, -1);

        TheTable.UpgradeOpen();
        // With both indices -1 the style is set on every row rather than on individual cells.
        if (row == -1 && column == -1)
        {
            foreach (DatabaseServices.Row tRow in TheTable.Rows)
            {
                tRow.Style = cellStyle;
            }
        }
        else if (row == -1)
        {
            // A row of -1 with a real column styles that whole column.
            TheTable.Columns[column].Style = cellStyle;
        }
        else if (column == -1)
        {
            // A column of -1 with a real row styles that whole row.
            TheTable.Rows[row].Style = cellStyle;
        }
        else
        {
            TheTable.Cells[row, column].Style = cellStyle;
        }

        TheTable.DowngradeOpen();

        return this;
    }

    /// <summary>
    /// Checks whether or not table is breakable.
    /// </summary>
    public bool IsBreakEnabled => TheTable.BreakEnabled;

    /// <summary>
    /// Sets whether or not a table will be a single drawn object or several objects when broken.
    /// </summary>
    /// <param name="breakEnabled"></param>
    /// <returns>Returns the updated Table object.</returns>
    public Table SetBreakEnabled(bool breakEnabled)
    {
        TheTable.UpgradeOpen();
        TheTable.BreakEnabled = breakEnabled;
        TheTable.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// Gets the table's height.
    /// </summary>
    public double Height => TheTable.Height;

    /// <summary>
    /// Sets the table's height.
    /// </summary>
    /// <param name="height"></param>
    /// <returns>Returns the updated Table object.</returns>
    public Table SetHeight(double height)
    {
        TheTable.UpgradeOpen();
        // A negative height is used by its magnitude. For example, -5 sets 5.
        TheTable.Height = Math.Abs(height);
        TheTable.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// Gets the table's style name.
    /// </summary>
    public string TableStyle => TheTable.TableStyleName;

    /// <summary>
    /// Gets the table's width.
    /// </summary>
    public double Width => TheTable.Width;

    /// <summary>
    /// Sets the table's width.
    /// </summary>
    /// <param name="width"></param>
    /// <returns>Returns the updated Table object.</returns>
    public Table SetWidth(double width)
    {
        TheTable.UpgradeOpen();
        // A negative width is used by its magnitude, as with height.
        TheTable.Width = Math.Abs(width);
        TheTable.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// String representation of the object.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        return $"Table(Layer = {TheTable.Layer}, Style = {TheTable.TableStyleName})";
    }
}
