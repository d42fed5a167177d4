using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Aec;
using Autodesk.Civil.Settings;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Aec.PropertyData;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System;
using System.Text.Json;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Styles;
using static System.Windows.Forms.DataFormats;
using Telerik.Windows.Documents.Flow.Model.Editing;
using System.Windows.Media;
using TelerikThemableColor = Telerik.Documents.Common.Model.ThemableColor;
using TelerikParagraph = Telerik.Windows.Documents.Flow.Model.Paragraph;
using Table = Telerik.Windows.Documents.Flow.Model.Table;
using Section = Telerik.Windows.Documents.Flow.Model.Section;
using Color = System.Windows.Media.Color;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        //
        // Write a block table record (and its sub objects) to the JSON file
        //
        private static void WriteBlockTableRecordToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem,
            ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (BlockTableRecord c3dBlock = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as BlockTableRecord)
            {
                // don't continue if the block doesn't exist
                if (c3dBlock == null) { return; }

                // get the property set filter for this item
                CvxPropertySetFilter propertySetFilter;
                CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out propertySetFilter);

                // collect the block content
                List<List<string>> tableContent = new List<List<string>>();
                List<string[]> subObjectRows;
                List<List<List<string>>> subObjectTableReferences;
                List<List<List<string>>> subObjectTableAttributes;
                getBlockRecordReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, c3dBlock, ref tableContent, out subObjectRows,
                    out subObjectTableReferences, out subObjectTableAttributes, propertySetFilter);

                // write the base object data
                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.BlockTableDataColumns, CvxUsingPreFilteredData.No,
                    tableContent, rStyle, lStyle);

                // write the sub object data if required
                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForBlocks)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences:
                            WriteBlockReferencesDataBlockToJSON(jsonWriter, c3dBlock, subObjectRows, subObjectTableReferences,
                                subObjectTableAttributes, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForBlocks.PropertySets:
                            string subObjectName = propertySetFilter.GetSubObjectName(CvxBaseObjectType.BlockTableRecord,
                                Localizer.GetString("EUI_MultipleObjects"));
                            WriteSubObjectPropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, subObjectName, CvxJsonKey.BlockReference,
                                rStyle, lStyle);
                            break;
                    }
                }

                // write the notes and close the object
                WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);
                // Closes the object that WriteBaseObjectDataBlockToJSON is expected to open, so
                // these two calls have to stay paired.
                jsonWriter.WriteEndObject();
            }
        }

        //
        // Write the block references (with or without attributes) to the JSON file
        //
        private static void WriteBlockReferencesDataBlockToJSON(Utf8JsonWriter jsonWriter, BlockTableRecord c3dBlock,
            List<string[]> subObjectRows, List<List<List<string>>> subObjectTableReferences,
            List<List<List<string>>> subObjectTableAttributes, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // blocks without attributes are written as a simple sub object table
            if (!c3dBlock.HasAttributeDefinitions)
            {
                WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.BlockReferenceDataColumns, CvxUsingPreFilteredData.Yes,
                    CvxJsonTools.GetJsonKeyString(CvxJsonKey.BlockReferences), subObjectRows, rStyle, lStyle);
                return;
            }

            // only write the references if each reference has its attributes
            if (subObjectTableReferences.Count == subObjectTableAttributes.Count || subObjectTableReferences.Count == 0)
            {
                jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.BlockReferences));
                jsonWriter.WriteStartArray();
                for (int i = 0; i < subObjectTableReferences.Count; i++)
                {
                    WriteBlockReferenceAndAttributesDataBlockToJSON(jsonWriter, subObjectTableReferences[i], subObjectTableAttributes[i],
                        rStyle, lStyle);
                }
                jsonWriter.WriteEndArray();
            }
        }

        //
        // Write a single block reference and its attributes to the JSON file
        //
        private static void WriteBlockReferenceAndAttributesDataBlockToJSON(Utf8JsonWriter jsonWriter,
            List<List<string>> subObjectTableReference, List<List<string>> subObjectTableAttributes, ReportStyle rStyle, LayoutStyle lStyle)
        {
            jsonWriter.WriteStartObject();

            // write the block reference row
            if (subObjectTableReference.Count == 1)
            {
                CvxJsonTools.WriteJsonDataRow(jsonWriter, lStyle.BlockReferenceDataColumns, subObjectTableReference[0].ToArray(), rStyle, lStyle);
            }

            // write the attribute rows
            List<string[]> attributeRows = new List<string[]>();
            foreach (List<string> attributeRow in subObjectTableAttributes)
            {
                attributeRows.Add(attributeRow.ToArray());
            }
            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.BlockAttributeDataColumns, CvxUsingPreFilteredData.No,
                CvxJsonTools.GetJsonKeyString(CvxJsonKey.BlockAttributes), attributeRows, rStyle, lStyle);

            jsonWriter.WriteEndObject();
        }

        //
        // Write a property set definition (and its sub objects) to the JSON file
        //
        private static void WritePropertySetDefinitionToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem,
            ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (PropertySetDefinition propertySetDefinition = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as PropertySetDefinition)
            {
                // don't continue if the definition doesn't exist
                if (propertySetDefinition == null) { return; }

                // get the property set filter for this item
                PropertySetRefType refType;
                CvxPropertySetFilter propertySetFilter;
                CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString, out refType, out propertySetFilter);

                // collect the definition content
                List<List<string>> tableContent = new List<List<string>>();
                List<string[]> subObjectRows;
                getPropertySetDefintionReportContent(cvxItem, lStyle, ts, propertySetDefinition, ref tableContent, out subObjectRows,
                    propertySetFilter, refType);

                // write the base object data
                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.PropertySetDefinitionDataColumns, CvxUsingPreFilteredData.Yes,
                    tableContent, rStyle, lStyle);

                // write the sub object data if required
                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForPropertySetDefs)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySetReferences:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.PropertySetReferenceDataColumns, CvxUsingPreFilteredData.Yes,
                                CvxJsonTools.GetJsonKeyString(CvxJsonKey.PropertySetReferences), subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets:
                            string subObjectName = propertySetFilter.GetSubObjectName(CvxBaseObjectType.PropertySetDefinition,
                                Localizer.GetString("EUI_MultipleObjects"));
                            WriteSubObjectPropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, subObjectName, CvxJsonKey.PropertySetReference,
                                rStyle, lStyle);
                            break;
                    }
                }

                // write the notes and close the object
                WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);
                // Closes the object that WriteBaseObjectDataBlockToJSON is expected to open, so
                // these two calls have to stay paired.
                jsonWriter.WriteEndObject();
            }
        }

        //
        // Write the property sets of an object set item to the JSON file
        //
        private static void WritePropertySetDataBlockToJSON(Transaction ts, CvxObjectSetItem cvxItem, Utf8JsonWriter jsonWriter,
            ReportStyle rStyle, LayoutStyle lStyle)
        {
            int propertySetCount = 0;
            int propertyCount = 0;
            CvxPropertySetFilter propertySetFilter;

            // get the property set filter depending on the base object type
            switch (cvxItem.BaseObjectType)
            {
                case CvxBaseObjectType.AlignmentOrProfile:
                    // Each base type stores its filter string in its own layout. Only the property
                    // set filter is used here, so the other out values are discarded.
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(ts, cvxItem.RawFilterString, out bool _, out double _,
                        out double _, out propertySetFilter, out CvxAlignmentPiFilter _, out ObjectId _);
                    break;
                case CvxBaseObjectType.Corridor:
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(ts, cvxItem.RawFilterString, out string[] _, out int _,
                        out int _, out int _, out int _, out bool _, out propertySetFilter);
                    break;
                case CvxBaseObjectType.PipeNetwork:
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxItem.RawFilterString, out ObjectId _,
                        out ObjectId _, out propertySetFilter);
                    break;
                case CvxBaseObjectType.PressureNetwork:
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, cvxItem.RawFilterString, out ObjectId _,
                        out propertySetFilter);
                    break;
                case CvxBaseObjectType.PropertySetDefinition:
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString, out PropertySetRefType _,
                        out propertySetFilter);
                    break;
                default:
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out propertySetFilter);
                    break;
            }

            // read the filter settings
            string searchString = propertySetFilter.SearchString.ToLower();
            bool filterBySetName, filterOptionB, filterOptionC, filterOptionD;
            propertySetFilter.GetPropertySetFilterType(out filterBySetName, out filterOptionB, out filterOptionC, out filterOptionD);
            List<CvxPropertySet> propertySets = GetPropertySetsByObjectSetItem(ts, cvxItem, propertySetFilter, lStyle);

            // write the property sets that match the filter
            jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.PropertySets));
            jsonWriter.WriteStartArray();
            // If no property set column is checked, an empty array is still written, keeping the
            // JSON shape stable.
            if (lStyle.PropertySetDataColumns.HasCheckedColumns)
            {
                foreach (CvxPropertySet propertySet in propertySets)
                {
                    // When name filtering is off every set is written. When it is on, only sets
                    // whose name matches the wildcard mask are written.
                    if (!filterBySetName || CvxUtilities.RegexFromMask(searchString).IsMatch(propertySet.Name.ToLower()))
                    {
                        propertySet.ToJson(jsonWriter, lStyle, rStyle, searchString, filterBySetName, filterOptionB, filterOptionC, filterOptionD);
                        propertySetCount++;
                        propertyCount += propertySet.Properties.Count;
                    }
                }
            }
            jsonWriter.WriteEndArray();

            // The counts include only sets that passed the filter and were written.
            WriteAdpWaypointForPropertySetsOutput(cvxItem.BaseObjectType, propertySetCount, propertyCount);
        }

        //
        // Write the property sets of a sub object to the JSON file
        //
        private static void WriteSubObjectPropertySetDataBlockToJSON(Transaction ts, CvxObjectSetItem cvxItem, Utf8JsonWriter jsonWriter,
            string subObjectName, CvxJsonKey jsonKey, ReportStyle rStyle, LayoutStyle lStyle)
        {
            jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(jsonKey));
            jsonWriter.WriteStartObject();

            // cogo points are identified by number, all others by name
            if (jsonKey == CvxJsonKey.CogoPoint)
            {
                CvxJsonTools.WriteJsonPropertyPair(jsonWriter, CvxJsonTools.GetJsonKeyString(CvxJsonKey.CogoPointNumber), subObjectName,
                    DataColumnValueType.IntegerValue, lStyle, rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCase);
            }
            else
            {
                CvxJsonTools.WriteJsonPropertyPair(jsonWriter, CvxJsonTools.GetJsonKeyString(CvxJsonKey.Name), subObjectName,
                    DataColumnValueType.StringValue, lStyle, rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCase);
            }

            WritePropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle);
            jsonWriter.WriteEndObject();
        }

        //
        // Generates Telerik Pdf, Docx and Rtf reports
        //
        internal static void GenerateReportToDocxPdfRtfFile(
            LayoutStyle lStyle,
            ReportStyle reportStyle,
            List<CvxObjectSetItem> cvxItems,
            string objectSetName,
            int thisRevision,
            string titleCellText,
            string reportOutputFileAndPath,
            ReportOutputType reportOutputType,
            List<int[]> objectSetsOutputHistory,
            ref Timer timerObjectModified)
        {
            // create new telerik file
            RadFlowDocument telerikDoc = new RadFlowDocument()
            {
                HasDifferentEvenOddPageHeadersFooters = false,
                ViewType = Telerik.Windows.Documents.Flow.Model.Styles.DocumentViewType.Normal
            };

            // add new section
            Section section = telerikDoc.Sections.AddSection();
            // The page size is set before rotating, so Rotate swaps a portrait size into
            // landscape.
            section.PageSize = SetRadFilePageSize(reportStyle);
            if (reportStyle.PageOrientation != PageOrientation.Portrait)
            {
                section.Rotate(Telerik.Windows.Documents.Model.PageOrientation.Landscape);
            }
            section.PageMargins = SetReportPageMargins(reportStyle);

            // add logo if required
            if (reportStyle.ShowLogo && !string.IsNullOrEmpty(reportStyle.LogoFilePath) && File.Exists(reportStyle.LogoFilePath))
            {
                // set the image format
                string ext = Path.GetExtension(reportStyle.LogoFilePath).ToLowerInvariant().TrimStart('.');
                ImageFormat img_format = SetReportImageFormat(ext);

                // add logo at required page width
                Telerik.Windows.Documents.Flow.Model.Paragraph logoParagraph = section.Blocks.AddParagraph();
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(reportStyle.LogoFilePath))
                using (var ms = new MemoryStream())
                {
                    // save the image to report
                    img.Save(ms, img_format);
                    byte[] imageData = ms.ToArray();
                    var shapeInline = logoParagraph.Inlines.AddImageInline();
                    shapeInline.Image.ImageSource = new Telerik.Windows.Documents.Media.ImageSource(imageData, ext);
                    // Only the width is given in centimetres. The true flag presumably keeps the
                    // aspect ratio, so the height follows from it.
                    shapeInline.Image.SetWidth(true, Telerik.Windows.Documents.Media.Unit.CmToDip(reportStyle.LogoWidthInCm));
                    logoParagraph.TextAlignment = setTelerikTextAlignment(reportStyle.LogoAlignment);
                }
            }

            // setup content for PageHeader Object set information
            generateReportHeader(reportStyle, objectSetName, thisRevision, reportOutputFileAndPath, telerikDoc, null, null,
                       reportOutputType, lStyle, objectSetsOutputHistory);


            // write the main body of the documetn as needed
            generateReportBodyFromCivil3DContent(lStyle, reportStyle, cvxItems, telerikDoc, null, null,
                reportOutputType, ref timerObjectModified, titleCellText: titleCellText);

            // footer content
            generateReportFooter(lStyle, reportStyle, objectSetName, thisRevision, reportOutputFileAndPath, telerikDoc, null, null, reportOutputType, objectSetsOutputHistory);

            // add page header information if required
            if (reportStyle.ShowPageHeader)
            {
                addContentToTelerikPageHeaderOrFooter(reportStyle, reportOutputFileAndPath, section, reportStyle.PageHeaderText,
                    reportStyle.PageHeaderAlignment, true, objectSetName, thisRevision, objectSetsOutputHistory);
            }

            // add page footer information if required
            if (reportStyle.ShowPageFooter)
            {
                addContentToTelerikPageHeaderOrFooter(reportStyle, reportOutputFileAndPath, section, reportStyle.PageFooterText,
                    reportStyle.PageFooterAlignment, false, objectSetName, thisRevision, objectSetsOutputHistory);
            }

            // try to save the file
            try
            {
                // FileMode.Create overwrites any existing file. If writing fails, no report is
                // produced and the user is shown the error message.
                using (Stream output = new FileStream(reportOutputFileAndPath, FileMode.Create))
                {
                    switch (reportOutputType)
                    {
                        case ReportOutputType.TelerikPdfFile:
                            new Telerik.Windows.Documents.Flow.FormatProviders.Pdf.PdfFormatProvider().Export(telerikDoc, output);
                            break;
                        case ReportOutputType.TelerikDocxFile:
                            new Telerik.Windows.Documents.Flow.FormatProviders.Docx.DocxFormatProvider().Export(telerikDoc, output);
                            break;
                        case ReportOutputType.TelerikRtfFile:
                            new Telerik.Windows.Documents.Flow.FormatProviders.Rtf.RtfFormatProvider().Export(telerikDoc, output);
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // locked or invalid directory - tell the user
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        //
        // Write a Telerik Report file (Pdf, RTF, DOCX)
        //
        private static void WriteTelerikReportFile(bool doTranspose, ReportStyle reportStyle,
            List<List<string>> tableContent, DataColumnCollection dataColumns, bool showHeaderRows,
            RadFlowDocument telerikDoc, bool hasHeaderColumn, LayoutStyle lStyle, List<string> inlineNotes,
            string titleCellText, System.Windows.Forms.HorizontalAlignment[] filteredCellAlignments, bool hasInlineNotes)
        {
            // don't continue if telerik file doesn't exist
            if (telerikDoc == null) { return; }

            // create the table style
            Color borderColor = reportStyle.TableBorderColor.ToMediaColor();
            // Every table has a header row configured only when it is not transposed. In
            // transposed mode the headers become the first column instead and are written by
            // AddTransposedTelerikDataContent.
            Table myTable = createRadTable(telerikDoc, reportStyle, showHeaderRows, hasHeaderColumn, borderColor);

            // configure the header column colors
            if (showHeaderRows && !doTranspose)
            {
                Color fgColorHeaderRow = reportStyle.TableFgColorHeaderRow.ToMediaColor();
                TelerikThemableColor themeColorHeaderRow = new TelerikThemableColor(reportStyle.TableBgColorHeaderRow.ToMediaColor());

                // setup the list of column indexes that have been set in a group 
                List<int> processedIndexes = new List<int>();

                // add grouped headers as appropriate as first row
                if (dataColumns.HasGroupedHeaders)
                {
                    // create a new table row
                    TableRow myGroupedHeaderRow = myTable.Rows.AddTableRow();

                    // track the current telerik column index
                    int telerikCurrentCellIndex = -1;

                    // walk thru the list of column formatting properties
                    foreach (DataColumn dataColumn in dataColumns.FilteredDataColumns)
                    {
                        // increment the telerik current cell index
                        telerikCurrentCellIndex++;

                        // if the column index has already been written at the group level
                        // just move on to the next column since these have already been added
                        if (!processedIndexes.Contains(dataColumn.Index))
                        {
                            // this is the array of indexes of columns that have the same group name
                            int[] columnGroupIndexes = dataColumns.GetColumnGroupColumnIndexes(dataColumn, telerikCurrentCellIndex);
                            // An empty group array means the column belongs to no group. In that
                            // case its own label is written into the grouped row with a vertical
                            // span of 2 and is not added to processedIndexes. As a result, it is
                            // left out of the second header row below, which the span already
                            // covers.
                            if (columnGroupIndexes.Length != 0)
                            {
                                // add the group title spanning the appropriate number of columns
                                // this is common when using totals rows
                                string columnGroupTitle = dataColumn.GetFormattedGroupName(reportStyle.ForceUpperCaseHeaderRows);
                                // The group title spans horizontally across as many cells as the
                                // group holds. Its member indexes are then marked as processed so
                                // later columns of the same group add no further cell to this row.
                                writeTableCellToDocument(myGroupedHeaderRow, columnGroupTitle,
                                    dataColumn.GroupAlignment, reportStyle.TableHeaderRowIsBold, fgColorHeaderRow, themeColorHeaderRow,
                                    0, columnGroupIndexes.Length, reportStyle, supportMultipleLines: true, fontSize: reportStyle.FontHeaderSize,
                                    fontName: reportStyle.PreferredHeaderFont);

                                // mark all these columns as already processed
                                processedIndexes.AddRange(columnGroupIndexes);
                            }
                            else
                            {
                                // add the main column header name for this column - center and bold all cells in this row
                                string columnHeaderName = dataColumn.GetFormattedLabelName(reportStyle.ForceUpperCaseHeaderRows);
                                writeTableCellToDocument(myGroupedHeaderRow, columnHeaderName, dataColumn.LabelAlignment,
                                    reportStyle.TableHeaderRowIsBold, fgColorHeaderRow, themeColorHeaderRow, 2, 0, reportStyle,
                                    supportMultipleLines: true, fontSize: reportStyle.FontHeaderSize, fontName: reportStyle.PreferredHeaderFont);
                            }
                        }
                    }
                }
                else
                {
                    // return a list of all processed indexes from the filtered indexes property ->
                    // this is the simple solution...
                    // if the object is strongly typed
                    processedIndexes = dataColumns.FilteredIndexes.ToList();
                }

                // add the main header headers 
                TableRow myGroupHeaderRow = myTable.Rows.AddTableRow();

                // write all the default header labels for these columns
                foreach (DataColumn dataColumn in dataColumns.FilteredDataColumns)
                {
                    // this is the header label to use
                    if (processedIndexes.Contains(dataColumn.Index))
                    {
                        string columnHeaderName = dataColumn.GetFormattedLabelName(reportStyle.ForceUpperCaseHeaderRows);
                        writeTableCellToDocument(myGroupHeaderRow, columnHeaderName, dataColumn.LabelAlignment,
                            reportStyle.TableHeaderRowIsBold, fgColorHeaderRow, themeColorHeaderRow, 0, 0, reportStyle,
                            supportMultipleLines: true, fontSize: reportStyle.FontHeaderSize, fontName: reportStyle.PreferredHeaderFont);
                    }
                }

                // if repeat on every page (opens in new page if not placed)
                if (reportStyle.TableHeaderRowIsRepeated)
                {
                    // At this point the table holds only header rows, so marking every row repeats
                    // just the one or two header rows on each page.
                    for (int i = 0; i < myTable.Rows.Count; i++)
                    {
                        myTable.Rows[i].RepeatOnEveryPage = true;
                    }
                }
            }

            // write content to the telerik file
            if (doTranspose) { AddTransposedTelerikDataContent(reportStyle, tableContent, showHeaderRows, inlineNotes, filteredCellAlignments,
                hasInlineNotes, myTable, dataColumns, lStyle); }
            else { AddTelerikDataContent(reportStyle, tableContent, hasHeaderColumn, inlineNotes, filteredCellAlignments, hasInlineNotes,
                myTable, dataColumns, lStyle); }

            // add the titlerow to the table if required
            addTitleRowToTelerikFile(myTable, telerikDoc, reportStyle, titleCellText, hasHeaderColumn);

            // add the table if required
            if (telerikDoc.Sections.Count > 0)
            { 
                // The table always goes into the first section, which is the only one
                // GenerateReportToDocxPdfRtfFile creates. The empty paragraph after it keeps
                // consecutive tables from merging into one.
                telerikDoc.Sections.First().Blocks.Add(myTable);
                telerikDoc.Sections.First().Blocks.AddParagraph();         
            }
        }

        private static void AddTransposedTelerikDataContent(ReportStyle reportStyle, List<List<string>> tableContent, bool showHeaderRows,
            List<string> inlineNotes, HorizontalAlignment[] filteredCellAlignments, bool hasInlineNotes,
            Table myTable, DataColumnCollection dataColumns, LayoutStyle lStyle)
        {

            // first column labels (also format this cell as if it's a header cell)
            Color headerForeColor  = reportStyle.TableFgColorHeaderRow.ToMediaColor();
            Color headerBackColor = reportStyle.TableBgColorHeaderRow.ToMediaColor();
            Color oddRowBackColor = reportStyle.TableBgColorOddRows.ToMediaColor();
            Color oddForeColor = reportStyle.TableFgColorOddRows.ToMediaColor();
            Color evenBackColor = reportStyle.TableBgColorEvenRows.ToMediaColor();
            Color evenForeColor = reportStyle.TableFgColorEvenRows.ToMediaColor();
            Color totalsForeColor = reportStyle.TableFgColorTotalsRow.ToMediaColor();
            Color notesForeColor = reportStyle.TableFgColorNotesRow.ToMediaColor();

            TelerikThemableColor headerRowsColor = new TelerikThemableColor(headerBackColor);
            TelerikThemableColor oddRowsColor = new TelerikThemableColor(oddRowBackColor);
            TelerikThemableColor evenRowsColor = new TelerikThemableColor(evenBackColor);
            TelerikThemableColor totalRowBackColor = new TelerikThemableColor(reportStyle.TableBgColorTotalsRow.ToMediaColor());
            TelerikThemableColor notesRowBackColor = new TelerikThemableColor(reportStyle.TableBgColorNotesRow.ToMediaColor());

            // external indexer which increments through all rows excluding header (because that was already written)
            int myTableIndex = myTable.Rows.Count - 1;

            // width of the data columns
            double flexColumnWidth = GetFlexibleColumnWidth(GetColumnCountForReportTable(true, tableContent, dataColumns, showHeaderRows), showHeaderRows);

            // start transposed version of the table
            List<List<string>> transposedTableContent = TransposeTable(tableContent);
            AddHeaderAndTotalsColumnsToTransposedTable(ref transposedTableContent, showHeaderRows, dataColumns);
                                
            for (int i = 0; i < transposedTableContent.Count; i++)
            {
                List<string> myTableRow = transposedTableContent[i];

                // increment row index
                myTableIndex++;
                TableRow myRow = myTable.Rows.AddTableRow();

                // process the entries in the current row (same for odd / even rows)
                for (int j = 0; j < myTableRow.Count; j++)
                {
                    // Uses the non-short-circuit & on two bools, so the result is the same as &&.
                    // Column 0 of every transposed row holds the field label whenever header rows
                    // are shown, so it takes header colours and the fixed header column width.
                    if (j == 0 & showHeaderRows)
                    {
                        // write as a header cell (bold row)
                        string myValue = CvxUtilities.SetCellTextCase(myTableRow[j], reportStyle.ForceUpperCaseHeaderRows);
                        writeTableCellToDocument(myRow, myValue, HorizontalAlignment.Left, reportStyle.TableHeaderRowIsBold, headerForeColor,
                            headerRowsColor, 0, 0, reportStyle, supportMultipleLines: true, fontSize: reportStyle.FontHeaderSize, fontName: reportStyle.PreferredHeaderFont).PreferredWidth =
                                    new TableWidthUnit(TableWidthUnitType.Fixed, headerColumnFixedWidth);
                    }
                    else if (j == myTableRow.Count - 1 && dataColumns.HasTotalsRow)
                    {
                        // write as a totals cell with totals formatting (colors)
                        // these cells all have their own colors and formatting -> bold or not and different sizes
                        // notice that the totals is determined by column rather than by row (j != 0 && i == myRows.Count - 1)
                        HorizontalAlignment columnAlignment;
                        // Indexing FilteredDataColumns and filteredCellAlignments by i relies on
                        // the transposed rows lining up one for one with the filtered data
                        // columns. If AddHeaderAndTotalsColumnsToTransposedTable changes the row
                        // count, this pairing shifts.
                        string myValue = getFormattedTotalsCellValue(tableContent, dataColumns.FilteredDataColumns[i], i,
                            reportStyle.ForceUpperCaseTotalsRow, lStyle, out columnAlignment);
                        writeTableCellToDocument(myRow, myValue, columnAlignment, reportStyle.TableTotalsRowIsBold, totalsForeColor,
                            totalRowBackColor, 0, 0, reportStyle, supportMultipleLines: false, fontSize: reportStyle.FontSizeTotalsRow, fontName: reportStyle.PreferredTotalsRowFont).PreferredWidth =
                               new TableWidthUnit(TableWidthUnitType.Fixed, flexColumnWidth);
                    }
                    else
                    {
                        // write as a regular cell, alternating the odd and even row colors
                        string myValue = CvxUtilities.SetCellTextCase(myTableRow[j], reportStyle.ForceUpperCase);
                        // Rows are banded by the running table index, not by i. Rows already
                        // present from a grouped or header row therefore shift the colour pattern:
                        // an even myTableIndex gets the odd-row colours.
                        writeTableCellToDocument(myRow, myValue, filteredCellAlignments[i], reportStyle.TableDataRowsAreBold,
                            myTableIndex % 2 == 0 ? oddForeColor : evenForeColor, myTableIndex % 2 == 0 ? oddRowsColor : evenRowsColor, 0, 0, reportStyle,
                            supportMultipleLines: false, fontSize: reportStyle.FontSize, fontName: reportStyle.PreferredFont).PreferredWidth =
                               new TableWidthUnit(TableWidthUnitType.Fixed, flexColumnWidth);
                    }
                }
            }

            // write inline/row notes if they exist - notes will only show over multiple sets if gaining inline notes after inline notes have
            // already been added one time
            if (hasInlineNotes)
            {
                // only continue if the number of total notes != number of empty notes
                if (!inlineNotes.All(string.IsNullOrWhiteSpace))
                {
                    TableRow notesRow = myTable.Rows.AddTableRow();
                    // The notes row is kept on one page so a note is not cut across a page break.
                    notesRow.CanSplit = false;

                    // row header row (used as current header column for this table)
                    if (showHeaderRows)
                    {
                        writeTableCellToDocument(notesRow, string.Empty, HorizontalAlignment.Left, reportStyle.TableHeaderRowIsBold, headerForeColor,
                            headerRowsColor, 0, 0, reportStyle, supportMultipleLines: true, fontSize: reportStyle.FontHeaderSize,
                            fontName: reportStyle.PreferredHeaderFont).PreferredWidth = new TableWidthUnit(TableWidthUnitType.Fixed, headerColumnFixedWidth);
                    }

                    // loop thru all data columns in this table
                    foreach (string item in inlineNotes)
                    {
                        // ForceUpperCase: Labels / Report Title (Notes Can Be Natural Text or Uppercase independent of other settings on report)
                        string noteValue = CvxUtilities.SetCellTextCase(item, reportStyle.ForceUpperCaseNotesRow);
                        // Note cells reuse the totals bold setting but have their own colours,
                        // font and case option, independent of the data cells.
                        writeTableCellToDocument(notesRow, noteValue, reportStyle.NotesRowAlignment, reportStyle.TableTotalsRowIsBold,
                            notesForeColor, notesRowBackColor, 0, 0, reportStyle, supportMultipleLines: true, fontSize: reportStyle.FontSizeNotesRow,
                            fontName: reportStyle.PreferredNotesFont).PreferredWidth = new TableWidthUnit(TableWidthUnitType.Fixed, flexColumnWidth);
                    }

                    // totals column notes will be blank
                    if (dataColumns.HasTotalsRow)
                    {
                        writeTableCellToDocument(notesRow, string.Empty, reportStyle.NotesRowAlignment, reportStyle.TableTotalsRowIsBold,
                            totalsForeColor, totalRowBackColor, 0, 0, reportStyle, supportMultipleLines: false, fontSize: reportStyle.FontSizeTotalsRow,
                            fontName: reportStyle.PreferredTotalsRowFont).PreferredWidth = new TableWidthUnit(TableWidthUnitType.Fixed, flexColumnWidth);
                    }
                }
            }
        }
    }
}
