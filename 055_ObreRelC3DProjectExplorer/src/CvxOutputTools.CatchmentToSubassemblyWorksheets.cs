/*
 * Writes a single Civil 3D object into its own worksheet of an XLSX workbook streamed through
 * Telerik SpreadStreaming, with a separate writer for each of seven kinds of object. Each writer
 * opens the object read-only in the caller's transaction and gathers its object-table rows and
 * sub-object rows through a type-specific content helper. Sub-object rows are split into tables
 * bounded by the report style's maximum rows per table. The sheet then receives, in order, the
 * object table, the sub-object tables chosen by the item's SubObjectType, a notes row and a blank
 * row, and finally the cell merges gathered along the way. A row cursor, a running row count and a
 * merge list are local to each worksheet and passed by ref through every writing helper, so the
 * calls must keep this order.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.Documents.SpreadsheetStreaming;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        #region Write Catchments to Excel
        /// <summary>
        /// Generates text-based content to be written to the specified location in an XLSX
        /// file representing the given Catchment object
        /// </summary>
        /// <param name="workbook">XLSX file to write data into</param>
        /// <param name="titleCellText">Text to use in the title cell for the worksheet</param>
        /// <param name="cvxItem">Item from the object set containing this Catchment</param>
        /// <param name="ts">Transaction that is reading this Catchment</param>
        /// <param name="objectTableContent">Content written to the Catchment Table</param>
        /// <param name="catchmentId">Id of the Catchment to output</param>
        /// <param name="lStyle">Layout style to use</param>
        /// <param name="reportStyle">Report style to use</param>
        private static void WriteCatchmentToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText,
            Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId catchmentId)
        {
            // Opens the id read-only through the caller's transaction. The as-cast turns an id of
            // any other object type into null instead of throwing, and the using block disposes
            // the opened object once the sheet is finished.
            using (Catchment catchment = ts.GetObject(catchmentId, OpenMode.ForRead) as Catchment)
            {
                // Everything below, including creation of the worksheet, runs only for a real
                // Catchment. An id that is not a catchment leaves the workbook without a sheet for
                // it and produces no error.
                if (catchment != null)
                {
                    // Combines the caller's title text with the catchment name. This one caption
                    // is handed to every table on the sheet, both the object table and each
                    // sub-object table.
                    string actTitle = CvxUtilities.GetActualTableCaption(titleCellText, catchment.Name);

                    // The null initializer is only a placeholder, because the out argument on the
                    // next call always overwrites it.
                    List<string[]> subObjectTableContent = null;
                    // Fills two things at once. Object-table rows go into the caller's
                    // objectTableContent through ref, so the caller's list also holds them after
                    // this returns. Rows for the chosen sub-object type come back through the out
                    // parameter.
                    getCatchmentReportContent(cvxItem, lStyle, ts, catchment, ref objectTableContent, out subObjectTableContent);

                    // Splits the sub-object rows into a list of tables, using
                    // MaximumRowsPerReportTable as the bound. For example, 120 flow path segments
                    // with a limit of 50 become tables of 50, 50 and 20 rows, printed one after
                    // another. The split happens before the switch, so it is done whichever case
                    // runs.
                    List<List<List<string>>> reportTablesSubObject = divideSubObjectTableIntoMultipleTables(subObjectTableContent, reportStyle.MaximumRowsPerReportTable);

                    // The sheet name is derived from the catchment name, with the ForceUpperCase
                    // setting and the workbook passed to the naming helper. Every row for this
                    // catchment must be written while this exporter is open; the merges are
                    // applied as the last step before it closes.
                    using (IWorksheetExporter workSheet = workbook.CreateWorksheetExporter(generateUniqueSanitizedWorkSheetName(workbook, catchment.Name, reportStyle.ForceUpperCase, lStyle)))
                    {
                        // with out first three items initialized:

                        // totalRunningRowCountAcrossWorksheet is purely for metric purposes, and is not directly involved in
                        // addressing rows within a worksheet.

                        // nextRowNumberInWorksheet is which row in the current worksheet controls the index of the next cell
                        // to be written onto, because each time the script determines the next row is available for writing,
                        // the row has to actually be created in the Excel worksheet.

                        // lastSectionToStartOrEndWithStringCellValueRowNumbers provides for a tracking/calculation system
                        // to account for how many rows of the Workbook have to be merged after all data has been written out, ideally
                        // so that section brackets, note entries, table caption entries, etc. are not crossing over multiple columns and
                        // providing a better spreadsheet reading experience

                        int totalRunningRowCountAcrossWorksheet = 0;
                        // Starts at -1, and this method never changes it directly. Only the
                        // helpers that take it by ref move it forward, so each helper continues
                        // from the row where the previous one stopped.
                        int nextRowNumberInWorksheet = -1;
                        // Filled by the object table, the sub-object tables and the notes row,
                        // then used once by mergeWorksheetCells at the end. A new list per
                        // worksheet keeps one sheet's merge ranges out of the next.
                        List<int[]> lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell = new List<int[]>();

                        // give the sheet some column widths
                        setColumnWidthsInSpreadsheet(workSheet, 50, 20);

                        // object table 
                        formatSpreadsheetFromStringArrayList
                            (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                            reportStyle,
                            objectTableContent,
                            lStyle.CatchmentDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            workSheet, false, CvxUsingPreFilteredData.No,
                            ref nextRowNumberInWorksheet,
                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                            ref totalRunningRowCountAcrossWorksheet,
                            actTitle,
                            lStyle);

                        // The object table above is written for every catchment; only the section
                        // that follows depends on SubObjectType. The value is cast to the
                        // catchment-specific enum, so it reaches a case only when it matches one
                        // of that enum's members.
                        CvxObjectSetItemSubObjectTypeForCatchments subObjectType = (CvxObjectSetItemSubObjectTypeForCatchments)cvxItem.SubObjectType;

                        // A value with no case here writes no sub-object section, and the sheet
                        // goes straight from the object table to the notes row.
                        switch (subObjectType)
                        {
                            // Writes one call per split table, all sharing the same caption,
                            // cursor and merge list, so the tables appear in sequence below the
                            // object table.
                            case CvxObjectSetItemSubObjectTypeForCatchments.FlowPathSegments:
                                // catchments use a single new table that will have multiple caption contents 
                                // after data header rows are printed, but 
                                foreach (List<List<string>> flowPathSegmentTable in reportTablesSubObject)
                                {
                                    // Sub-object tables pass false as the first argument, while
                                    // the object table's first argument follows ObjectTableLayout.
                                    // They also mark their data as pre-filtered, and
                                    // CatchmentFlowSegmentDataColumns gives the column layout for
                                    // these rows.
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, flowPathSegmentTable,
                                        lStyle.CatchmentFlowSegmentDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }

                                break;
                            // Boundary points reuse the same split tables as the flow path case;
                            // only the column set changes, to CatchmentBoundaryDataColumns.
                            case CvxObjectSetItemSubObjectTypeForCatchments.BoundaryPoints:
                                // catchments use a single new table that will have multiple caption contents 
                                // after data header rows are printed, but 
                                foreach (List<List<string>> boundaryPointTable in reportTablesSubObject)
                                {
                                    // Each boundary point table continues on the cursor left by
                                    // the previous table, so no rows are skipped or overwritten
                                    // between chunks.
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, boundaryPointTable,
                                        lStyle.CatchmentBoundaryDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }
                                break;
                            // Property set rows use PropertySetDataColumns, the same column set
                            // that every writer here uses for property sets.
                            case CvxObjectSetItemSubObjectTypeForCatchments.PropertySets:
                                // catchments use a single new table that will have multiple caption contents 
                                // after data header rows are printed, but 
                                foreach (List<List<string>> propertySetTable in reportTablesSubObject)
                                {
                                    // Which property sets appear is decided by the content helper.
                                    // This loop only lays out the tables it produced, in the order
                                    // the split returned them.
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, propertySetTable,
                                        lStyle.PropertySetDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }
                                break;
                        }

                        // The notes row comes after all tables, so it lands below them. It
                        // receives the running row count by value, so nothing it does changes the
                        // caller's count. The cursor and merge list go by ref so the notes row can
                        // add its own row and merge range.
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, workSheet, totalRunningRowCountAcrossWorksheet,
                            ref nextRowNumberInWorksheet, ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);

                        // Adds a blank row after the notes, using the same cursor, so it must
                        // follow every other write on this sheet.
                        addBlankWorksheetRow(workSheet, ref nextRowNumberInWorksheet);
                        // Merging is the last step because the list is only complete once the
                        // notes row has added its entry. Calling it earlier would leave out every
                        // range recorded after that point.
                        mergeWorksheetCells(workSheet, lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);
                    }
                }
            }
        }
        #endregion

        #region Write Parcels to Excel
        /// <summary>
        /// Generates text-based content to be written to the specified location in an XLSX
        /// file representing the given Parcel object
        /// </summary>
        /// <param name="workbook">XLSX file to write data into</param>
        /// <param name="titleCellText">Text to use in the title cell for the worksheet</param>
        /// <param name="cvxItem">Item from the object set containing this Parcel</param>
        /// <param name="ts">Transaction that is reading this Parcel</param>
        /// <param name="objectTableContent">Content written to the Parcel Properties Table</param>
        /// <param name="parcelId">Id of the Parcel to output</param>
        /// <param name="lStyle">Layout style to use</param>
        /// <param name="reportStyle">Report style to use</param>
        private static void WriteParcelToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText,
            Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId parcelId)
        {
            // Same read-only open as the catchment writer. An id that opens to anything other than
            // a Parcel gives null, and no sheet is created.
            using (Parcel parcel = ts.GetObject(parcelId, OpenMode.ForRead) as Parcel)
            {
                if (parcel != null)
                {
                    // The caption is built from the parcel name and shared by the object table and
                    // every segment or property-set table.
                    string actTitle = CvxUtilities.GetActualTableCaption(titleCellText, parcel.Name);

                    List<string[]> subObjectTableContent;
                    // Unlike the catchment helper, this one also receives cvxItem.ComparedId.
                    // Object-table rows are appended to the caller's list through ref, and segment
                    // or property-set rows come back through out.
                    getParcelReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, parcel, ref objectTableContent, out subObjectTableContent);

                    // The split is done once, up front, and both sub-object cases below iterate
                    // the same list of tables.
                    List<List<List<string>>> reportTablesSubObject = divideSubObjectTableIntoMultipleTables(subObjectTableContent, reportStyle.MaximumRowsPerReportTable);

                    // The worksheet name comes from the parcel name, so the sheet exists only when
                    // the parcel was opened successfully.
                    using (IWorksheetExporter workSheet = workbook.CreateWorksheetExporter(generateUniqueSanitizedWorkSheetName(workbook, parcel.Name, reportStyle.ForceUpperCase, lStyle)))
                    {
                        int totalRunningRowCountAcrossWorksheet = 0;
                        int nextRowNumberInWorksheet = -1;
                        List<int[]> lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell = new List<int[]>();

                        // give the sheet some column widths
                        setColumnWidthsInSpreadsheet(workSheet, 50, 20);

                        // object table 
                        formatSpreadsheetFromStringArrayList
                            (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                            reportStyle,
                            objectTableContent,
                            lStyle.ParcelDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            workSheet, false, CvxUsingPreFilteredData.No,
                            ref nextRowNumberInWorksheet,
                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                            ref totalRunningRowCountAcrossWorksheet,
                            actTitle,
                            lStyle);

                        // Parcels have two sub-object cases, segments and property sets. Any other
                        // value of the parcel enum leaves the sheet with only the object table and
                        // notes.
                        CvxObjectSetItemSubObjectTypeForParcels subObjectType = (CvxObjectSetItemSubObjectTypeForParcels)cvxItem.SubObjectType;

                        switch (subObjectType)
                        {
                            // Segment tables use ParcelSegmentDataColumns and start on the row
                            // after the object table, because the cursor arrives here already
                            // advanced by it.
                            case CvxObjectSetItemSubObjectTypeForParcels.Segments:
                                // parcels use a single new table that will have multiple caption contents 
                                // after data header rows are printed, but 
                                foreach (List<List<string>> segmentsTable in reportTablesSubObject)
                                {
                                    // With TableHeaderRowIsShown set, each split chunk is written
                                    // as its own table, so a long segment list appears as several
                                    // shorter tables in sequence.
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, segmentsTable,
                                        lStyle.ParcelSegmentDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }

                                break;
                            // Property set tables for parcels follow exactly the same path as
                            // segments; only the column layout differs.
                            case CvxObjectSetItemSubObjectTypeForParcels.PropertySets:
                                // parcels use a single new table that will have multiple caption contents 
                                // after data header rows are printed, but 
                                foreach (List<List<string>> propertySetTable in reportTablesSubObject)
                                {
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, propertySetTable,
                                        lStyle.PropertySetDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }
                                break;
                        }

                        // The notes row is added after either sub-object case or none, always
                        // below the last table written.
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, workSheet, totalRunningRowCountAcrossWorksheet,
                            ref nextRowNumberInWorksheet, ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);

                        addBlankWorksheetRow(workSheet, ref nextRowNumberInWorksheet);
                        // Runs after the blank row so the merge list covers the whole sheet.
                        mergeWorksheetCells(workSheet, lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);
                    }
                }
            }
        }
        #endregion

        #region Write Featurelines to Excel
        /// <summary>
        /// Generates text-based content to be written to the specified location in an XLSX
        /// file representing the given FeatureLine object
        /// </summary>
        /// <param name="workbook">XLSX file to write data into</param>
        /// <param name="titleCellText">Text to use in the title cell for the worksheet</param>
        /// <param name="cvxItem">Item from the object set containing this FeatureLine</param>
        /// <param name="ts">Transaction that is reading this FeatureLine</param>
        /// <param name="objectTableContent">Content written to the FeatureLine Properties Table</param>
        /// <param name="featurelineId">Id of the FeatureLine to output</param>
        /// <param name="lStyle">Layout style to use</param>
        /// <param name="reportStyle">Report style to use</param>
        private static void WriteFeaturelineToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText,
            Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId featurelineId)
        {
            // Opens the feature line read-only; a non-FeatureLine id yields null and the method
            // writes nothing.
            using (FeatureLine featureline = ts.GetObject(featurelineId, OpenMode.ForRead) as FeatureLine)
            {
                if (featureline != null)
                {
                    // One caption for the whole sheet, combining the title text with the feature
                    // line name.
                    string actTitle = CvxUtilities.GetActualTableCaption(titleCellText, featureline.Name);

                    List<string[]> subObjectTableContent;
                    // The site feature line helper also takes cvxItem.ComparedId. It appends
                    // object-table rows to the caller's list by ref and returns the point or
                    // property-set rows through out.
                    getSiteFeatureLineReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, featureline, ref objectTableContent, out subObjectTableContent);

                    // Point rows can be numerous, so they are split into tables no longer than
                    // MaximumRowsPerReportTable before any writing starts.
                    List<List<List<string>>> reportTablesSubObject = divideSubObjectTableIntoMultipleTables(subObjectTableContent, reportStyle.MaximumRowsPerReportTable);

                    // The sheet is named after the feature line and stays open only within this
                    // using block.
                    using (IWorksheetExporter workSheet = workbook.CreateWorksheetExporter(generateUniqueSanitizedWorkSheetName(workbook, featureline.Name, reportStyle.ForceUpperCase, lStyle)))
                    {
                        int totalRunningRowCountAcrossWorksheet = 0;
                        int nextRowNumberInWorksheet = -1;
                        List<int[]> lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell = new List<int[]>();

                        // give the sheet some column widths
                        setColumnWidthsInSpreadsheet(workSheet, 50, 20);

                        // object table 
                        formatSpreadsheetFromStringArrayList
                            (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                            reportStyle,
                            objectTableContent,
                            lStyle.SiteFeatureLineDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            workSheet, false, CvxUsingPreFilteredData.No,
                            ref nextRowNumberInWorksheet,
                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                            ref totalRunningRowCountAcrossWorksheet,
                            actTitle,
                            lStyle);

                        // Feature lines have two sub-object cases, points and property sets,
                        // selected through the feature-line-specific enum.
                        CvxObjectSetItemSubObjectTypeForSiteFeatureLines subObjectType = (CvxObjectSetItemSubObjectTypeForSiteFeatureLines)cvxItem.SubObjectType;

                        switch (subObjectType)
                        {
                            // Each point table uses SiteFeatureLinePointDataColumns and continues
                            // on the shared cursor, so the chunks appear back to back under the
                            // object table.
                            case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points:
                                // featurelines use a single new table that will have multiple caption contents 
                                // after data header rows are printed, but 
                                foreach (List<List<string>> pointTable in reportTablesSubObject)
                                {
                                    // Header rows follow TableHeaderRowIsShown for each chunk, so
                                    // a split point list can repeat its header on every table.
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, pointTable,
                                        lStyle.SiteFeatureLinePointDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }

                                break;
                            // Property sets reuse the same split tables, laid out with
                            // PropertySetDataColumns.
                            case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets:
                                // featurelines use a single new table that will have multiple caption contents 
                                // after data header rows are printed, but 
                                foreach (List<List<string>> propertySetTable in reportTablesSubObject)
                                {
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, propertySetTable,
                                        lStyle.PropertySetDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }
                                break;
                        }

                        // The notes row always follows the sub-object section, or the object table
                        // when no case matched.
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, workSheet, totalRunningRowCountAcrossWorksheet,
                            ref nextRowNumberInWorksheet, ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);

                        addBlankWorksheetRow(workSheet, ref nextRowNumberInWorksheet);
                        // Applied last, after the blank row, when the merge list for this sheet is
                        // complete.
                        mergeWorksheetCells(workSheet, lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);
                    }
                }
            }
        }
        #endregion

        #region Write PointGroups to Excel
        /// <summary>
        /// Generates text-based content to be written to the specified location in an XLSX
        /// file representing the given PointGroup object
        /// </summary>
        /// <param name="workbook">XLSX file to write data into</param>
        /// <param name="titleCellText">Text to use in the title cell for the worksheet</param>
        /// <param name="cvxItem">Item from the object set containing this PointGroup</param>
        /// <param name="ts">Transaction that is reading this PointGroup</param>
        /// <param name="objectTableContent">Content written to the PointGroup Properties Table</param>
        /// <param name="pointGroupId">Id of the PointGroup to output</param>
        /// <param name="lStyle">Layout style to use</param>
        /// <param name="reportStyle">Report style to use</param>
        private static void WritePointGroupToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText,
            Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId pointGroupId)
        {
            // Read-only open as in the other writers; an id that is not a PointGroup gives null
            // and no sheet.
            using (PointGroup pointGroup = ts.GetObject(pointGroupId, OpenMode.ForRead) as PointGroup)
            {
                if (pointGroup != null)
                {
                    CvxPropertySetFilter pSetFilter;

                    // Parses the item's raw filter string into a property-set filter before any
                    // content is gathered. Both the content helper and the sheet title below
                    // depend on it.
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out pSetFilter);

                    List<string[]> subObjectTableContent;
                    // The point group helper takes the parsed filter as its last argument, in
                    // addition to the ComparedId and the ref and out lists the other helpers use.
                    getPointGroupReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, pointGroup, ref objectTableContent, out subObjectTableContent, pSetFilter);

                    // Split up front like the catchment, parcel and feature line writers, so both
                    // the cogo point and property-set cases share this list.
                    List<List<List<string>>> reportTablesSubObject = divideSubObjectTableIntoMultipleTables(subObjectTableContent, reportStyle.MaximumRowsPerReportTable);

                    // Held in a separate variable because it may be extended below. The worksheet
                    // name is built from this variable, not from the bare group name.
                    string titleText_pointGroupName = pointGroup.Name;

                    // This caption is computed from the bare group name, before any extension. It
                    // is the caption the object table and the CogoPoints case use.
                    string actTitle = CvxUtilities.GetActualTableCaption(titleCellText, titleText_pointGroupName);

                    // The name is extended only when the filter reports sub-object mode for this
                    // base object type and the sub-object type is PropertySets. In every other
                    // case, the sheet name and caption stay on the bare group name.
                    if (pSetFilter.IsSubObjectMode(cvxItem.BaseObjectType))
                    {
                        // Cast to the point-group enum so it can be compared with the PropertySets
                        // member.
                        CvxObjectSetItemSubObjectTypeForPointGroups subType = (CvxObjectSetItemSubObjectTypeForPointGroups)cvxItem.SubObjectType;

                        if (subType == CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets)
                        {
                            // Produces "name | type subname" from the two filter calls. For a
                            // group named Control, with T and N returned by the type and name
                            // calls, the text becomes "Control | T N". The localized text is
                            // passed as GetSubObjectName's second argument.
                            titleText_pointGroupName = string.Format("{0} | {1} {2}",
                                titleText_pointGroupName,
                                pSetFilter.GetSubObjectType(CvxBaseObjectType.PointGroup),
                                pSetFilter.GetSubObjectName(CvxBaseObjectType.PointGroup, Localizer.GetString("EUI_MultipleObjects")));
                        }
                    }

                    // The sheet name uses the possibly extended title, so a filtered property-set
                    // export carries the filter's type and name in its sheet name.
                    using (IWorksheetExporter workSheet = workbook.CreateWorksheetExporter(generateUniqueSanitizedWorkSheetName(
                        workbook, titleText_pointGroupName, reportStyle.ForceUpperCase, lStyle)))
                    {
                        int totalRunningRowCountAcrossWorksheet = 0;
                        int nextRowNumberInWorksheet = -1;
                        List<int[]> lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell = new List<int[]>();

                        // give the sheet some column widths
                        setColumnWidthsInSpreadsheet(workSheet, 50, 20);

                        // object table 
                        formatSpreadsheetFromStringArrayList
                            (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                            reportStyle,
                            objectTableContent,
                            lStyle.PointGroupDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            workSheet, false, CvxUsingPreFilteredData.No,
                            ref nextRowNumberInWorksheet,
                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                            ref totalRunningRowCountAcrossWorksheet,
                            actTitle,
                            lStyle);

                        // Same SubObjectType cast again, this time driving the switch over cogo
                        // points and property sets.
                        CvxObjectSetItemSubObjectTypeForPointGroups subObjectType = (CvxObjectSetItemSubObjectTypeForPointGroups)cvxItem.SubObjectType;

                        switch (subObjectType)
                        {
                            // Cogo point tables keep the caption built from the bare group name
                            // and use CogoPointDataColumns.
                            case CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints:
                                // Point Groups use a single new table that will have multiple caption contents 
                                // after data header rows are printed, but 
                                foreach (List<List<string>> cogoPointTable in reportTablesSubObject)
                                {
                                    // Each split chunk of cogo points is written as its own table
                                    // on the shared cursor.
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, cogoPointTable,
                                        lStyle.CogoPointDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }

                                break;
                            // The caption is recomputed from the possibly extended name, so
                            // property-set tables carry the filter details while the object table
                            // above kept the bare name. When the extension did not apply, this
                            // gives the same caption as before.
                            case CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets:
                                // Point Groups use a single new table that will have multiple caption contents 
                                // after data header rows are printed, but 
                                actTitle = CvxUtilities.GetActualTableCaption(titleCellText, titleText_pointGroupName);

                                foreach (List<List<string>> propertySetTable in reportTablesSubObject)
                                {
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, propertySetTable,
                                        lStyle.PropertySetDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }
                                break;
                        }

                        // The notes row is placed after whichever case ran and receives the
                        // running count by value.
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, workSheet, totalRunningRowCountAcrossWorksheet,
                            ref nextRowNumberInWorksheet, ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);

                        addBlankWorksheetRow(workSheet, ref nextRowNumberInWorksheet);
                        // Merging stays last, once the blank row and every table are written.
                        mergeWorksheetCells(workSheet, lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);
                    }
                }
            }
        }
        #endregion

        #region Write Corridors to Excel
        /// <summary>
        /// Generates text-based content to be written to the specified location in an XLSX
        /// file representing the given Corridor object
        /// </summary>
        /// <param name="workbook">XLSX file to write data into</param>
        /// <param name="titleCellText">Text to use in the title cell for the worksheet</param>
        /// <param name="cvxItem">Item from the object set containing this Corridor</param>
        /// <param name="ts">Transaction that is reading this Corridor</param>
        /// <param name="objectTableContent">Content written to the Corridor Table</param>
        /// <param name="corridorId">Id of the Corridor to output</param>
        /// <param name="lStyle">Layout style to use</param>
        /// <param name="reportStyle">Report style to use</param>
        private static void WriteCorridorToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText,
            Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId corridorId)
        {
            // Read-only open; a non-Corridor id yields null and the method returns without a
            // sheet.
            using (Corridor corridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
            {
                if (corridor != null)
                {
                    // The caption is shared by the object table and every feature line, point and
                    // property-set table on this sheet.
                    string actTitle = CvxUtilities.GetActualTableCaption(titleCellText, corridor.Name);

                    string[] firstRow;
                    List<string[]> anotherRow;
                    List<List<string[]>> boundaryTables_mainRows;
                    List<string[]> subObjectTableContent;
                    List<List<string[]>> subObjectFeaturelinePointTables;

                    // One helper returns five separate outputs. A first row, further rows and
                    // boundary main-row tables belong to the object table. The sub-object rows and
                    // a list of per-row point tables are used by the FeatureLines case.
                    getCorridorBaselineReportContent(cvxItem, lStyle, ts, corridor, out firstRow, out anotherRow,
                        out boundaryTables_mainRows, out subObjectTableContent, out subObjectFeaturelinePointTables);

                    // Adds the baseline outputs into the caller's objectTableContent by ref. This
                    // must happen before the object table is written below, or those rows would be
                    // missing from it.
                    addCorridorBaselineRowsToBaseObjectTable(cvxItem, lStyle, firstRow, anotherRow, boundaryTables_mainRows,
                        ref objectTableContent);

                    // Unlike the writers above, the corridor writer does not split sub-object rows
                    // before opening the sheet; each case below does its own split.
                    using (IWorksheetExporter workSheet = workbook.CreateWorksheetExporter(generateUniqueSanitizedWorkSheetName(workbook, corridor.Name, reportStyle.ForceUpperCase, lStyle)))
                    {
                        int totalRunningRowCountAcrossWorksheet = 0;
                        int nextRowNumberInWorksheet = -1;
                        List<int[]> lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell = new List<int[]>();

                        // give the sheet some column widths
                        setColumnWidthsInSpreadsheet(workSheet, 50, 20);

                        // object table 
                        formatSpreadsheetFromStringArrayList
                            (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                            reportStyle,
                            objectTableContent,
                            lStyle.CorridorRegionDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            workSheet, false, CvxUsingPreFilteredData.No,
                            ref nextRowNumberInWorksheet,
                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                            ref totalRunningRowCountAcrossWorksheet,
                            actTitle,
                            lStyle);

                        // The object table uses CorridorRegionDataColumns. The sub-object section
                        // then depends on the corridor-specific enum value.
                        CvxObjectSetItemSubObjectTypeForCorridors subObjectType = (CvxObjectSetItemSubObjectTypeForCorridors)cvxItem.SubObjectType;

                        switch (subObjectType)
                        {
                            // Feature lines have two layouts, depending on whether the helper
                            // returned per-line point tables.
                            case CvxObjectSetItemSubObjectTypeForCorridors.FeatureLines:
                                // With no point tables, the feature line rows are written as
                                // ordinary split tables. When point tables exist but their count
                                // differs from the row count, neither branch runs and this section
                                // stays empty.
                                if (subObjectFeaturelinePointTables.Count == 0)
                                {
                                    // Corridor boundary points is a single table
                                    List<List<List<string>>> boundaryPointTables = divideSubObjectTableIntoMultipleTables(subObjectTableContent, reportStyle.MaximumRowsPerReportTable);
                                    // Each chunk is written in turn with CorridorLineDataColumns,
                                    // and nothing is interleaved between chunks.
                                    for (int tableIndex = 0; tableIndex < boundaryPointTables.Count; tableIndex++)
                                    {
                                        formatSpreadsheetFromStringArrayList(false, reportStyle, boundaryPointTables[tableIndex],
                                            lStyle.CorridorLineDataColumns,
                                            reportStyle.TableHeaderRowIsShown,
                                            workSheet, false, CvxUsingPreFilteredData.Yes,
                                            ref nextRowNumberInWorksheet,
                                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                            ref totalRunningRowCountAcrossWorksheet,
                                            actTitle,
                                            lStyle);
                                    }
                                }
                                else if (subObjectTableContent.Count == subObjectFeaturelinePointTables.Count)
                                {
                                    List<List<List<string>>> boundaryPointTables = divideSubObjectTableIntoMultipleTables(subObjectTableContent, 1);

                                    for (int tableIndex = 0; tableIndex < boundaryPointTables.Count; tableIndex++)
                                    {
                                        // Writes the single feature line row for this index before
                                        // its points, so each line's points sit directly under it.
                                        formatSpreadsheetFromStringArrayList(false, reportStyle, boundaryPointTables[tableIndex],
                                            lStyle.CorridorLineDataColumns,
                                            reportStyle.TableHeaderRowIsShown,
                                            workSheet, false, CvxUsingPreFilteredData.Yes,
                                            ref nextRowNumberInWorksheet,
                                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                            ref totalRunningRowCountAcrossWorksheet,
                                            actTitle,
                                            lStyle);

                                        // One line's points can exceed the row limit, so its point
                                        // table is split again with MaximumRowsPerReportTable and
                                        // written as consecutive tables under that line.
                                        List<List<List<string>>> lineLinkPointTables = divideSubObjectTableIntoMultipleTables(subObjectFeaturelinePointTables[tableIndex],
                                            reportStyle.MaximumRowsPerReportTable);

                                        foreach (List<List<string>> lineLinkPointTable in lineLinkPointTables)
                                        {
                                            // Point tables use CorridorPointDataColumns, and the
                                            // shared cursor keeps them below the line row written
                                            // just before.
                                            formatSpreadsheetFromStringArrayList(false, reportStyle, lineLinkPointTable,
                                                lStyle.CorridorPointDataColumns,
                                                reportStyle.TableHeaderRowIsShown,
                                                workSheet, false, CvxUsingPreFilteredData.Yes,
                                                ref nextRowNumberInWorksheet,
                                                ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                                ref totalRunningRowCountAcrossWorksheet,
                                                actTitle,
                                                lStyle);
                                        }
                                    }
                                }

                                break;
                            // Property sets ignore the point tables and use only the sub-object
                            // rows.
                            case CvxObjectSetItemSubObjectTypeForCorridors.PropertySets:
                                // Split here, inside the case, because corridor rows are not split
                                // before the worksheet opens.
                                List<List<List<string>>> pSetTables = divideSubObjectTableIntoMultipleTables(subObjectTableContent, reportStyle.MaximumRowsPerReportTable);

                                for (int pSetTableIndex = 0; pSetTableIndex < pSetTables.Count; pSetTableIndex++)
                                {
                                    // Each property-set chunk is written with
                                    // PropertySetDataColumns on the shared cursor.
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, pSetTables[pSetTableIndex],
                                        lStyle.PropertySetDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }

                                break;
                        }

                        // The notes row is added once, after the whole sub-object section,
                        // whichever branch ran.
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, workSheet, totalRunningRowCountAcrossWorksheet,
                            ref nextRowNumberInWorksheet, ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);

                        addBlankWorksheetRow(workSheet, ref nextRowNumberInWorksheet);
                        // Applied last, after the blank row, so merges cover feature line, point
                        // and property-set tables alike.
                        mergeWorksheetCells(workSheet, lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);
                    }
                }
            }
        }
        #endregion

        #region Write Assemblies to Excel
        /// <summary>
        /// Generates text-based content to be written to the specified location in an XLSX
        /// file representing the given Assembly object
        /// </summary>
        /// <param name="workbook">XLSX file to write data into</param>
        /// <param name="titleCellText">Text to use in the title cell for the worksheet</param>
        /// <param name="cvxItem">Item from the object set containing this Assembly</param>
        /// <param name="ts">Transaction that is reading this Assembly</param>
        /// <param name="objectTableContent">Content written to the Assembly Table</param>
        /// <param name="assemblyId">Id of the Assembly to output</param>
        /// <param name="lStyle">Layout style to use</param>
        /// <param name="reportStyle">Report style to use</param>
        private static void WriteAssemblyToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText,
            Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId assemblyId)
        {
            // Read-only open; a non-Assembly id yields null and nothing is written.
            using (Assembly assembly = ts.GetObject(assemblyId, OpenMode.ForRead) as Assembly)
            {
                if (assembly != null)
                {
                    // Unlike most writers here, the worksheet is opened before the content is
                    // gathered, so the sheet name is fixed from the assembly name first.
                    using (IWorksheetExporter workSheet = workbook.CreateWorksheetExporter(generateUniqueSanitizedWorkSheetName(workbook, assembly.Name, reportStyle.ForceUpperCase, lStyle)))
                    {
                        int totalRunningRowCountAcrossWorksheet = 0;
                        int nextRowNumberInWorksheet = -1;
                        List<int[]> lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell = new List<int[]>();

                        // give the sheet some column widths
                        setColumnWidthsInSpreadsheet(workSheet, 50, 20);

                        // The caption is built inside the worksheet block, but it is still shared
                        // by every table on the sheet.
                        string actTitle = CvxUtilities.GetActualTableCaption(titleCellText, assembly.Name);

                        List<string[]> subObjectTableContent;
                        // When filled, this holds one parameter table per subassembly row; the
                        // SubAssemblies case pairs them by index.
                        List<List<string[]>> subObjectParameterTables;
                        List<CvxSubassembly> subAssemblyLinks;

                        // object table 
                        getAssemblyReportContent(cvxItem, lStyle, ts, assembly, ref objectTableContent,
                            out subObjectTableContent, out subObjectParameterTables, out subAssemblyLinks);

                        // Written after the content helper returns, because that helper is what
                        // fills objectTableContent through ref.
                        formatSpreadsheetFromStringArrayList
                            (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                            reportStyle,
                            objectTableContent,
                            lStyle.AssemblyDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            workSheet, false, CvxUsingPreFilteredData.No,
                            ref nextRowNumberInWorksheet,
                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                            ref totalRunningRowCountAcrossWorksheet,
                            actTitle,
                            lStyle);

                        // The assembly-specific enum offers subassemblies, corridor region
                        // references and property sets.
                        CvxObjectSetItemSubObjectTypeForAssemblies subObjectType = (CvxObjectSetItemSubObjectTypeForAssemblies)cvxItem.SubObjectType;

                        switch (subObjectType)
                        {
                            case CvxObjectSetItemSubObjectTypeForAssemblies.SubAssemblies:

                                // Without parameter tables, subassemblies are written as plain
                                // split tables. When parameter tables exist but their count
                                // differs from the subassembly row count, neither branch runs and
                                // this section is empty.
                                if (subObjectParameterTables.Count == 0)
                                {
                                    List<List<List<string>>> subassemblyTables = divideSubObjectTableIntoMultipleTables(subObjectTableContent, reportStyle.MaximumRowsPerReportTable);

                                    // Each chunk is written in turn with SubassemblyDataColumns on
                                    // the shared cursor.
                                    for (int tableIndex = 0; tableIndex < subassemblyTables.Count; tableIndex++)
                                    {
                                        formatSpreadsheetFromStringArrayList(false, reportStyle, subassemblyTables[tableIndex],
                                            lStyle.SubassemblyDataColumns,
                                            reportStyle.TableHeaderRowIsShown,
                                            workSheet, false, CvxUsingPreFilteredData.Yes,
                                            ref nextRowNumberInWorksheet,
                                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                            ref totalRunningRowCountAcrossWorksheet,
                                            actTitle,
                                            lStyle);
                                    }
                                }
                                else if (subObjectTableContent.Count == subObjectParameterTables.Count)
                                {
                                    // Paired layout: with a limit of 1, every subassembly row
                                    // becomes its own table, so index i matches
                                    // subObjectParameterTables[i]. Two subassemblies give
                                    // subassembly 1, its parameters, subassembly 2, its
                                    // parameters.
                                    List<List<List<string>>> subAssemblySubTables = divideSubObjectTableIntoMultipleTables(subObjectTableContent, 1);

                                    for (int tableIndex = 0; tableIndex < subAssemblySubTables.Count; tableIndex++)
                                    {
                                        // Writes the subassembly row for this index first, so its
                                        // parameters appear directly beneath it.
                                        formatSpreadsheetFromStringArrayList(false, reportStyle, subAssemblySubTables[tableIndex],
                                            lStyle.SubassemblyDataColumns,
                                            reportStyle.TableHeaderRowIsShown,
                                            workSheet, false, CvxUsingPreFilteredData.Yes,
                                            ref nextRowNumberInWorksheet,
                                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                            ref totalRunningRowCountAcrossWorksheet,
                                            actTitle,
                                            lStyle);

                                        // A single subassembly can have more parameters than the
                                        // row limit, so its parameter table is split again with
                                        // MaximumRowsPerReportTable.
                                        List<List<List<string>>> subAssemblyParameterTables = divideSubObjectTableIntoMultipleTables(subObjectParameterTables[tableIndex],
                                            reportStyle.MaximumRowsPerReportTable);

                                        foreach (List<List<string>> subAssemblyParameterTable in subAssemblyParameterTables)
                                        {
                                            // Parameter chunks use SubassemblyParameterDataColumns
                                            // and follow one another under their subassembly row.
                                            formatSpreadsheetFromStringArrayList(false, reportStyle, subAssemblyParameterTable,
                                                lStyle.SubassemblyParameterDataColumns,
                                                reportStyle.TableHeaderRowIsShown,
                                                workSheet, false, CvxUsingPreFilteredData.Yes,
                                                ref nextRowNumberInWorksheet,
                                                ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                                ref totalRunningRowCountAcrossWorksheet,
                                                actTitle,
                                                lStyle);
                                        }
                                    }
                                }

                                break;
                            // Corridor region references use only the sub-object rows, not the
                            // parameter tables.
                            case CvxObjectSetItemSubObjectTypeForAssemblies.AssemblyCorridorRegionReferences:
                                // Split inside the case, as for the corridor writer, because
                                // assembly rows are not split up front.
                                List<List<List<string>>> corridorRegionRefTables = divideSubObjectTableIntoMultipleTables(subObjectTableContent, reportStyle.MaximumRowsPerReportTable);

                                for (int tableIndex = 0; tableIndex < corridorRegionRefTables.Count; tableIndex++)
                                {
                                    // Reference tables use AssemblyCorridorReferenceDataColumns on
                                    // the shared cursor.
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, corridorRegionRefTables[tableIndex],
                                        lStyle.AssemblyCorridorReferenceDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }

                                break;
                            case CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets:
                                // Property sets are split the same way and laid out with
                                // PropertySetDataColumns.
                                List<List<List<string>>> pSetTables = divideSubObjectTableIntoMultipleTables(subObjectTableContent, reportStyle.MaximumRowsPerReportTable);

                                for (int pSetTableIndex = 0; pSetTableIndex < pSetTables.Count; pSetTableIndex++)
                                {
                                    formatSpreadsheetFromStringArrayList(false, reportStyle, pSetTables[pSetTableIndex],
                                        lStyle.PropertySetDataColumns,
                                        reportStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }

                                break;
                        }

                        // The notes row follows whichever assembly case ran, or the object table
                        // when none matched.
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, workSheet, totalRunningRowCountAcrossWorksheet,
                            ref nextRowNumberInWorksheet, ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);

                        addBlankWorksheetRow(workSheet, ref nextRowNumberInWorksheet);
                        // Merging remains the final write on the sheet.
                        mergeWorksheetCells(workSheet, lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);
                    }
                }
            }
        }
        #endregion

        #region Write Subassemblies to Excel
        /// <summary>
        /// Generates text-based content to be written to the specified location in an XLSX
        /// file representing the given Subassembly object
        /// </summary>
        /// <param name="workbook">XLSX file to write data into</param>
        /// <param name="titleCellText">Text to use in the title cell for the worksheet</param>
        /// <param name="cvxItem">Item from the object set containing this Subassembly</param>
        /// <param name="ts">Transaction that is reading this Subassembly</param>
        /// <param name="objectTableContent">Content written to the Subassembly Table</param>
        /// <param name="subassemblyId">Id of the Subassembly to output</param>
        /// <param name="lStyle">Layout style to use</param>
        /// <param name="rStyle">Report style to use</param>
        private static void WriteSubassemblyToXLSXFile(LayoutStyle lStyle, ReportStyle rStyle, IWorkbookExporter workbook, string titleCellText,
            Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId subassemblyId)
        {
            // Read-only open; a non-Subassembly id yields null and the method returns without a
            // sheet.
            using (Subassembly subassembly = ts.GetObject(subassemblyId, OpenMode.ForRead) as Subassembly)
            {
                if (subassembly != null)
                {
                    // As in the assembly writer, the worksheet is opened before content is
                    // gathered. This method takes the report style as rStyle rather than
                    // reportStyle.
                    using (IWorksheetExporter workSheet = workbook.CreateWorksheetExporter(generateUniqueSanitizedWorkSheetName(workbook, subassembly.Name, rStyle.ForceUpperCase, lStyle)))
                    {
                        int totalRunningRowCountAcrossWorksheet = 0;
                        int nextRowNumberInWorksheet = -1;
                        List<int[]> lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell = new List<int[]>();

                        // give the sheet some column widths
                        setColumnWidthsInSpreadsheet(workSheet, 50, 20);

                        // The caption combines the title text with the subassembly name and is
                        // shared by every table on the sheet.
                        string actTitle = CvxUtilities.GetActualTableCaption(titleCellText, subassembly.Name);

                        List<string[]> subObjectTableContent;
                        // The argument order differs from the other helpers, with the transaction
                        // first and the layout style last. Object-table rows still go into the
                        // caller's list by ref.
                        getBaseSubassemblyReportContent(ts, cvxItem, subassembly, ref objectTableContent, out subObjectTableContent,
                            lStyle);

                        // Split after content is gathered but before the object table is written,
                        // and all three cases below iterate this one list.
                        List<List<List<string>>> reportTablesSubObject = divideSubObjectTableIntoMultipleTables(subObjectTableContent, rStyle.MaximumRowsPerReportTable);

                        // object table 
                        formatSpreadsheetFromStringArrayList
                            (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                            rStyle,
                            objectTableContent,
                            lStyle.BaseSubassemblyDataColumns,
                            rStyle.TableHeaderRowIsShown,
                            workSheet, false, CvxUsingPreFilteredData.Yes,
                            ref nextRowNumberInWorksheet,
                            ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                            ref totalRunningRowCountAcrossWorksheet,
                            actTitle,
                            lStyle);

                        // The base-subassembly enum selects parameters, corridor region references
                        // or property sets.
                        CvxObjectSetItemSubObjectTypeForBaseSubassemblies subObjectType = (CvxObjectSetItemSubObjectTypeForBaseSubassemblies)cvxItem.SubObjectType;

                        switch (subObjectType)
                        {
                            // Parameter tables use BaseSubassemblyParameterDataColumns, and each
                            // chunk follows the previous one on the shared cursor.
                            case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.SubassemblyParams:
                                // subassemblies use a single new table that will have multiple caption contents 
                                // after table headers are printed
                                foreach (List<List<string>> subAssemblyParameterTable in reportTablesSubObject)
                                {
                                    formatSpreadsheetFromStringArrayList(false, rStyle, subAssemblyParameterTable,
                                        lStyle.BaseSubassemblyParameterDataColumns,
                                        rStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }
                                break;
                            // Corridor region references reuse the same split tables with
                            // BaseSubassemblyCorridorReferenceDataColumns.
                            case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.CorridorRegionReferences:
                                // corridor references use a single new table that will have multiple caption contents 
                                // after table headers are printed
                                foreach (List<List<string>> subAssemblyCorridorRegionReferenceTable in reportTablesSubObject)
                                {
                                    formatSpreadsheetFromStringArrayList(false, rStyle, subAssemblyCorridorRegionReferenceTable,
                                        lStyle.BaseSubassemblyCorridorReferenceDataColumns,
                                        rStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }

                                break;
                            // Property-set chunks are laid out with PropertySetDataColumns, like
                            // every other writer here.
                            case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets:
                                // subassemblies use a single new table that will have multiple caption contents 
                                // after table headers are printed
                                foreach (List<List<string>> subassemblyPropertySetTable in reportTablesSubObject)
                                {
                                    formatSpreadsheetFromStringArrayList(false, rStyle, subassemblyPropertySetTable,
                                        lStyle.PropertySetDataColumns,
                                        rStyle.TableHeaderRowIsShown,
                                        workSheet, false, CvxUsingPreFilteredData.Yes,
                                        ref nextRowNumberInWorksheet,
                                        ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell,
                                        ref totalRunningRowCountAcrossWorksheet,
                                        actTitle,
                                        lStyle);
                                }

                                break;
                        }

                        // The notes row is placed after the sub-object section; it takes the
                        // running count by value and the cursor and merge list by ref.
                        addNotesRowToSpreadsheet(cvxItem, rStyle, lStyle, workSheet, totalRunningRowCountAcrossWorksheet,
                            ref nextRowNumberInWorksheet, ref lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);

                        addBlankWorksheetRow(workSheet, ref nextRowNumberInWorksheet);
                        // Applied after the blank row, when every merge range for this
                        // subassembly's sheet has been recorded.
                        mergeWorksheetCells(workSheet, lastSectionToStartOrEndWithStringCellValueRowNumbers_NotInterlacedWithMergedCell);
                    }
                }
            }
        }
        #endregion
    }
}
