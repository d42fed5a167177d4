using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Telerik.Documents.SpreadsheetStreaming;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Writes one worksheet for a single surface. The surface's own table goes first, then its
        /// triangles, cells or property sets in chunks, then an optional notes row and a blank row.
        /// Cell merges are applied last. If the id does not open as a Surface, no worksheet is
        /// created.
        /// </summary>
        private static void WriteSurfaceToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText, Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId surfaceId)
        {
            // The "as" cast yields null for an id of any other class, so the null test below is
            // what turns a wrong id into a silent no-op rather than an exception.
            using (Autodesk.Civil.DatabaseServices.Surface surface = ts.GetObject(surfaceId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Surface)
            {
                if (surface != null)
                {
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, surface.Name);

                    // At most one of these four casts can be non-null. They decide below which
                    // column set the triangle or cell rows are written with.
                    TinSurface tinSurface = surface as TinSurface;
                    GridSurface gridSurface = surface as GridSurface;
                    TinVolumeSurface tinVolumeSurface = surface as TinVolumeSurface;
                    GridVolumeSurface gridVolumeSurface = surface as GridVolumeSurface;
                    List<string[]> surfaceTable;

                    //-- Get the data for each Surface - this method includes all of the object's sub-objects
                    //   which are its triangles or cells
                    getSurfaceReportContent(cvxItem, lStyle, ts, surface, tinSurface, gridSurface, tinVolumeSurface, gridVolumeSurface,
                                       ref objectTableContent, out surfaceTable);

                    //-- Divide the data for each Surface into smaller tables ("chunks") to make them more manageable -
                    //   especially if the surface has many, many triangles or cells
                    List<List<List<string>>> tablesDividedIntoMultipleTables = divideSubObjectTableIntoMultipleTables(surfaceTable, reportStyle.MaximumRowsPerReportTable);

                    // The worksheet name is generated against the workbook so that two objects
                    // with the same name still get separate sheets. Everything written to this
                    // sheet must happen inside this using block.
                    using (IWorksheetExporter worksheet = workbook.CreateWorksheetExporter(
                             generateUniqueSanitizedWorkSheetName(workbook, surface.Name, reportStyle.ForceUpperCase, lStyle)))
                    {
                        // rowNumber starts at -1 and is passed by ref through every formatting
                        // call, the notes row and the blank row. Each table therefore continues
                        // below the last row already written. Resetting it between calls would
                        // make tables overwrite or misplace rows.
                        int tableHeaderRowNumber = 0;
                        int rowNumber = -1;

                        //-- The ordered list of cell-merge directives that need to be applied later, near the end of the output work
                        List<int[]> worksheetCellMergeDirectives = new List<int[]>();

                        //-- Spreadsheet column widths are sent back as a one-dimensional array, implying zero-based column addressing
                        setColumnWidthsInSpreadsheet(worksheet, 50, 20); //-- Min: 50  Max: 20

                        //-- Format the final set of strings in the multi-dimensional array for this Surface
                        formatSpreadsheetFromStringArrayList(
                            cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows ? true : false,
                            reportStyle, objectTableContent, lStyle.SurfaceDataColumns, reportStyle.TableHeaderRowIsShown,
                            worksheet, false, CvxUsingPreFilteredData.No, ref rowNumber, ref worksheetCellMergeDirectives,
                            ref tableHeaderRowNumber, actualTableCaption, lStyle);

                        // SubObjectType is stored as an int and cast here. A value matching no
                        // case writes only the object table, the notes row and the blank row.
                        CvxObjectSetItemSubObjectTypeForSurfaces cvxItemSubObjectNET = (CvxObjectSetItemSubObjectTypeForSurfaces)cvxItem.SubObjectType;
                        switch (cvxItemSubObjectNET)
                        {
                            case CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:
                                foreach (List<List<string>> oneList in tablesDividedIntoMultipleTables)
                                {
                                    // Triangle columns serve TIN and TIN volume surfaces, and cell
                                    // columns serve grid and grid volume surfaces. A surface of
                                    // any other class gets no sub-object rows, although its chunks
                                    // were still built.
                                    if (tinSurface != null || tinVolumeSurface != null)
                                    {
                                        formatSpreadsheetFromStringArrayList(
                                            false, reportStyle, oneList, lStyle.SurfaceTriangleDataColumns, reportStyle.TableHeaderRowIsShown,
                                            worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                            ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                    }
                                    else if (gridSurface != null || gridVolumeSurface != null)
                                    {
                                        formatSpreadsheetFromStringArrayList(
                                            false, reportStyle, oneList, lStyle.SurfaceCellDataColumns, reportStyle.TableHeaderRowIsShown,
                                            worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                            ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                    }
                                }

                                break;

                            case CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:
                                foreach (List<List<string>> oneList in tablesDividedIntoMultipleTables)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneList, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;
                        } //-- End switch on cvxItemSubObjectNET

                        //-- If called for, add a final notes row to each worksheet
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, worksheet, tableHeaderRowNumber, ref rowNumber, ref worksheetCellMergeDirectives);

                        //-- Add spacer/blank rows between worksheets (but after the notes row above)
                        addBlankWorksheetRow(worksheet, ref rowNumber);

                        //-- Merge the cells that are designated in the master list "worksheetCellMergeDirectives"
                        mergeWorksheetCells(worksheet, worksheetCellMergeDirectives);

                    } //-- End of "using(IWorksheetExporter worksheet..."
                }     //-- End of "if (surface != null)..."
            }         //-- End of "using (Surface surface..."
        }

        /// <summary>
        /// Writes one worksheet for a property set definition. The definition's table goes first,
        /// then its property set references or property sets in chunks.
        /// </summary>
        private static void WritePropertySetDefinitionToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText, Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId pSetDefId)
        {
            using (PropertySetDefinition pSetDef = ts.GetObject(pSetDefId, OpenMode.ForRead) as PropertySetDefinition)
            {
                if (pSetDef != null)
                {
                    PropertySetRefType pSetRefType;
                    CvxPropertySetFilter cvxPSetFilterWhenSubTypeIsPSetDef;

                    //-- This sub obj method is brutally inefficient: surely there is a more efficient way
                    //   to obtain the PSetRefType and CvxPSetFilter objects given that this same code ran
                    //   before this method is executed?? 
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString,
                                                                                          out pSetRefType, out cvxPSetFilterWhenSubTypeIsPSetDef);

                    List<string[]> psetDefTable;

                    //-- Get the data for each PropertySetDefinition - this method includes all of the object's sub-objects
                    //   which are its property set definitions 
                    getPropertySetDefintionReportContent(cvxItem, lStyle, ts, pSetDef, ref objectTableContent, out psetDefTable,
                                                         cvxPSetFilterWhenSubTypeIsPSetDef, pSetRefType);

                    //-- Divide the data for each PropertySetDefinition into smaller tables ("chunks") to make them more manageable -
                    //   especially if the PSetDef has many, many property set references or property sets
                    List<List<List<string>>> divisionsToExecuteInLoop = divideSubObjectTableIntoMultipleTables(psetDefTable, reportStyle.MaximumRowsPerReportTable);

                    // The caption is computed from the plain name before any suffix is added. This
                    // first caption is the one used for the definition table and the reference
                    // tables.
                    string worksheetName = pSetDef.Name;
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, worksheetName);

                    //-- Only add the text "| MultipleObjects" if the sub-type is PropertySets
                    if (cvxPSetFilterWhenSubTypeIsPSetDef.IsSubObjectMode(cvxItem.BaseObjectType) &&
                        cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets)
                    {
                        worksheetName = $"{worksheetName} | {cvxPSetFilterWhenSubTypeIsPSetDef.GetSubObjectName(CvxBaseObjectType.PropertySetDefinition, Localizer.GetString("EUI_MultipleObjects"))}";
                    }

                    using (IWorksheetExporter worksheet = workbook.CreateWorksheetExporter(
                             generateUniqueSanitizedWorkSheetName(workbook, worksheetName, reportStyle.ForceUpperCase, lStyle)))
                    {
                        int tableHeaderRowNumber = 0;
                        // This plays the same role as rowNumber in the other writers. It starts at
                        // -1 and every table, the notes row and the blank row advance it by ref.
                        int previousTableLastRowIndex = -1;

                        //-- The ordered list of cell-merge directives that need to be applied later, near the end of the output work
                        List<int[]> worksheetCellMergeDirectives = new List<int[]>();

                        //-- Spreadsheet column widths are sent back as a one-dimensional array, implying zero-based column addressing
                        setColumnWidthsInSpreadsheet(worksheet, 50, 20); //-- Min: 50  Max: 20

                        //-- Format the initial/first set of strings in the multi-dimensional array for this PropertySetDefinition
                        formatSpreadsheetFromStringArrayList(
                            cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows ? true : false,
                            reportStyle, objectTableContent, lStyle.PropertySetDefinitionDataColumns, reportStyle.TableHeaderRowIsShown,
                            worksheet, false, CvxUsingPreFilteredData.Yes, ref previousTableLastRowIndex, ref worksheetCellMergeDirectives,
                            ref tableHeaderRowNumber, actualTableCaption, lStyle);

                        //-- Format the second major set of strings in the multi-dimensional array for this PropertySetDefinition
                        CvxObjectSetItemSubObjectTypeForPropertySetDefs cvxItemSubObjectNET = (CvxObjectSetItemSubObjectTypeForPropertySetDefs)cvxItem.SubObjectType;
                        switch (cvxItemSubObjectNET)
                        {
                            case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySetReferences:
                                foreach (List<List<string>> oneCollectionOfItems in divisionsToExecuteInLoop)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneCollectionOfItems, lStyle.PropertySetReferenceDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref previousTableLastRowIndex, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;

                            case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets:
                                // The caption is recomputed because worksheetName may now carry
                                // the sub-object suffix. Only the property set tables show the
                                // suffixed caption.
                                actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, worksheetName);

                                foreach (List<List<string>> oneCollectionOfItems in divisionsToExecuteInLoop)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneCollectionOfItems, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref previousTableLastRowIndex, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;
                        } //-- End switch on cvxItemSubObjectNET

                        //-- If called for, add a final notes row to each worksheet
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, worksheet, tableHeaderRowNumber, ref previousTableLastRowIndex, ref worksheetCellMergeDirectives);

                        //-- Add spacer/blank rows between worksheets (but after the notes row above)
                        addBlankWorksheetRow(worksheet, ref previousTableLastRowIndex);

                        //-- Merge the cells that are designated in the master list "worksheetCellMergeDirectives"
                        mergeWorksheetCells(worksheet, worksheetCellMergeDirectives);

                    } //-- End of "using(IWorksheetExporter worksheet..."
                }     //-- End of "if (pSetDef != null)..."
            }         //-- End of "using()..."
        }

        /// <summary>
        /// Writes one worksheet for a block definition. The block's table goes first, then either
        /// its block references (with attributes if the block defines any) or its property sets.
        /// </summary>
        private static void WriteBlockRecordToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText, Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId blockId)
        {
            using (BlockTableRecord blockTableRecord = ts.GetObject(blockId, OpenMode.ForRead) as BlockTableRecord)
            {
                if (blockTableRecord != null)
                {
                    //-- This sub obj and its sub method is brutally inefficient: surely there is a more efficient way
                    //   to obtain the CvxPSetFilter object given that this same code ran
                    //   before this method is executed?? 
                    CvxPropertySetFilter cvxPSetFilter;
                    // Only the property set filter is parsed from the raw filter string here. It
                    // decides whether the sheet name gets the multiple-objects suffix.
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out cvxPSetFilter);

                    List<string[]> blockTable;
                    List<List<List<string>>> blockAttributeReport;
                    List<List<List<string>>> blockAttributeReportMatchingUpWithSortedBlocks;

                    //-- In rendering this block's data, we traverse this block's list of block references - so it is a block traversal with pivot on block references
                    //-- Get the data for each block - this method includes all of the object's sub-objects
                    //   which are its block references
                    getBlockRecordReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, blockTableRecord, ref objectTableContent,
                                                out blockTable, out blockAttributeReport, out blockAttributeReportMatchingUpWithSortedBlocks,
                                                cvxPSetFilter);

                    //-- Divide the data for each block into smaller tables ("chunks") to make them more manageable -
                    //   especially if the block has many, many block references
                    List<List<List<string>>> tablesDividedIntoMultipleTables = divideSubObjectTableIntoMultipleTables(blockTable, reportStyle.MaximumRowsPerReportTable);

                    string worksheetName = blockTableRecord.Name;
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, worksheetName);

                    //-- Modify the 'name | Multiple Objects'  when subtype is property sets
                    //   but NOT when it is block references
                    if (cvxPSetFilter.IsSubObjectMode(cvxItem.BaseObjectType) && cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForBlocks.PropertySets)
                    {
                        worksheetName = $"{worksheetName} | {cvxPSetFilter.GetSubObjectName(CvxBaseObjectType.BlockTableRecord, Localizer.GetString("EUI_MultipleObjects"))}";
                    }

                    using (IWorksheetExporter worksheet = workbook.CreateWorksheetExporter(
                             generateUniqueSanitizedWorkSheetName(workbook, worksheetName, reportStyle.ForceUpperCase, lStyle)))
                    {
                        int tableHeaderRowNumber = 0;
                        int rowNumber = -1;
                        List<int[]> worksheetCellMergeDirectives = new List<int[]>();

                        //-- Spreadsheet column widths are sent back as a one-dimensional array, implying zero-based column addressing
                        setColumnWidthsInSpreadsheet(worksheet, 50, 20);  //-- Min: 50  Max: 20

                        //-- Format the first (in name only) set of strings in the multi-dimensional array for this block - if the "first"
                        //   worksheet is the same one as the "second" set, then this is not a duplicate - both cases are covered by this first loop
                        formatSpreadsheetFromStringArrayList(
                            cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows ? true : false,
                            reportStyle, objectTableContent, lStyle.BlockTableDataColumns, reportStyle.TableHeaderRowIsShown,
                            worksheet, false, CvxUsingPreFilteredData.No, ref rowNumber, ref worksheetCellMergeDirectives,
                            ref tableHeaderRowNumber, actualTableCaption, lStyle);

                        CvxObjectSetItemSubObjectTypeForBlocks cvxBlockItemSubObjectNET = (CvxObjectSetItemSubObjectTypeForBlocks)cvxItem.SubObjectType;
                        switch (cvxBlockItemSubObjectNET)
                        {
                            case CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences:
                                //-- The issue now becomes how to format the data properly for blockReferences  - there can be an unlimited number of sub-tables for each block
                                if (blockTableRecord.HasAttributeDefinitions == false)
                                {
                                    foreach (List<List<string>> oneCollectionOfItems in tablesDividedIntoMultipleTables)
                                    {
                                        formatSpreadsheetFromStringArrayList(
                                            false, reportStyle, oneCollectionOfItems, lStyle.BlockReferenceDataColumns, reportStyle.TableHeaderRowIsShown,
                                            worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                            ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                    }
                                }
                                else
                                {
                                    //-- If the block contains attributes, every block reference will also be shown with its attributes within the same table
                                    for (int i = 0; i < blockAttributeReport.Count; i++)
                                    {
                                        // Each reference table is written first, and its matching
                                        // attribute table follows directly beneath it. The order
                                        // of these two calls therefore sets the sheet layout.
                                        formatSpreadsheetFromStringArrayList(
                                                false, reportStyle, blockAttributeReport[i], lStyle.BlockReferenceDataColumns, reportStyle.TableHeaderRowIsShown,
                                                worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                                ref tableHeaderRowNumber, actualTableCaption, lStyle);

                                        // Index i is used in both lists, so the attribute tables
                                        // are written only when the counts match. For example, 4
                                        // reference tables with 4 attribute lists give 4 pairs. If
                                        // 4 reference tables come with 3 attribute lists, all 4
                                        // reference tables are written and no attribute tables at
                                        // all.
                                        if (blockAttributeReportMatchingUpWithSortedBlocks.Count == blockAttributeReport.Count)
                                        {
                                            //-- In some cases, this array will be empty because the CvxBlock could not find any block references for this block
                                            //   in that collection of manually-filtered block references
                                            formatSpreadsheetFromStringArrayList(
                                                false, reportStyle, blockAttributeReportMatchingUpWithSortedBlocks[i], lStyle.BlockAttributeDataColumns, reportStyle.TableHeaderRowIsShown,
                                                worksheet, false, CvxUsingPreFilteredData.No, ref rowNumber, ref worksheetCellMergeDirectives,
                                                ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                        }
                                    }
                                }

                                break;

                            case CvxObjectSetItemSubObjectTypeForBlocks.PropertySets:
                                // The caption is recomputed so that the property set tables carry
                                // the possibly suffixed sheet name.
                                actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, worksheetName);

                                foreach (List<List<string>> oneCollectionOfItems in tablesDividedIntoMultipleTables)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneCollectionOfItems, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;
                        } //-- End switch on cvxBlockItemSubObjectNET

                        //-- If called for, add a final notes row to each worksheet
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, worksheet, tableHeaderRowNumber, ref rowNumber, ref worksheetCellMergeDirectives);

                        //-- Add spacer/blank rows between worksheets (but after the notes row above)
                        addBlankWorksheetRow(worksheet, ref rowNumber);

                        //-- Merge the cells that are designated in the master list "worksheetCellMergeDirectives"
                        mergeWorksheetCells(worksheet, worksheetCellMergeDirectives);

                    } //-- End of "using(IWorksheetExporter worksheet..."
                }     //-- End of "if(blockTableRecord != null)..."
            }         //-- End of "using (BlockTableRecord blockTableRecord.."
        }

        /// <summary>
        /// Writes one worksheet for a sample line group. The group's table goes first, then either
        /// its sample lines or its property sets. When point data exists, each sample line row is
        /// followed by its own point tables.
        /// </summary>
        private static void WriteSampleLineGroupToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText, Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId sampleLineGroupId)
        {
            using (SampleLineGroup sampleLineGroup = ts.GetObject(sampleLineGroupId, OpenMode.ForRead) as SampleLineGroup)
            {
                if (sampleLineGroup != null)
                {
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, sampleLineGroup.Name);
                    List<string[]> slgTable;
                    // The point report is indexed as [sample line][point list][rows]. Its outer
                    // index must match the row order of slgTable.
                    List<List<List<string[]>>> pointReport;

                    //-- Get the data for each SampleLineGroup - this method includes all of the object's sub-objects 
                    //   which are its sampleLines - as well those sub-objects sub-objects - sample line points
                    getSampleLineGroupReportContent(cvxItem, lStyle, ts, sampleLineGroup, cvxItem.ComparedId, 
                                                    ref objectTableContent, out slgTable, out pointReport);

                    // Unlike the other writers, this sheet name is never given a sub-object
                    // suffix, so one caption serves every table here.
                    using (IWorksheetExporter worksheet = workbook.CreateWorksheetExporter(
                             generateUniqueSanitizedWorkSheetName(workbook, sampleLineGroup.Name, reportStyle.ForceUpperCase, lStyle)))
                    {
                        int tableHeaderRowNumber = 0;
                        int rowNumber = -1;
                        List<int[]> worksheetCellMergeDirectives = new List<int[]>();

                        //-- Spreadsheet column widths are sent back as a one-dimensional array, implying zero-based column addressing
                        setColumnWidthsInSpreadsheet(worksheet, 50, 20);  //-- Min: 50  Max: 20

                        formatSpreadsheetFromStringArrayList(
                            cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows ? true : false,
                            reportStyle, objectTableContent, lStyle.SampleLineGroupDataColumns, reportStyle.TableHeaderRowIsShown,
                            worksheet, false, CvxUsingPreFilteredData.No, ref rowNumber, ref worksheetCellMergeDirectives,
                            ref tableHeaderRowNumber, actualTableCaption, lStyle);

                        CvxObjectSetItemSubObjectTypeForSampleLineGroups cvxItemSubObjectNET = (CvxObjectSetItemSubObjectTypeForSampleLineGroups)cvxItem.SubObjectType;
                        switch (cvxItemSubObjectNET)
                        {
                            case CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines:

                                // With no point data, the sample lines are simply chunked by the
                                // report's row limit. With no sample lines, no chunks are produced
                                // and the loop body never runs.
                                if (pointReport.Count == 0)
                                {
                                    List<List<List<string>>> tablesDividedIntoMultipleTables = divideSubObjectTableIntoMultipleTables(slgTable, reportStyle.MaximumRowsPerReportTable);

                                    //-- This if test is to account for the odd case where there are sampleLine groups with no sample lines
                                    for (int outerLoopIndex = 0; outerLoopIndex < tablesDividedIntoMultipleTables.Count; outerLoopIndex++)
                                    {
                                        formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, tablesDividedIntoMultipleTables[outerLoopIndex], lStyle.SampleLineDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.No, ref rowNumber, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                    }
                                }
                                else if (slgTable.Count == pointReport.Count)
                                {
                                    //-- psuedo-code:
                                    //-- report slgtable array to worksheet
                                    //-- meanwhile, for each element in this array, do a report on each set of sample line points
                                    List<List<List<string>>> tablesDividedIntoMultipleTables = divideSubObjectTableIntoMultipleTables(slgTable, 1);

                                    for (int outerLoopIndex = 0; outerLoopIndex < tablesDividedIntoMultipleTables.Count; outerLoopIndex++)
                                    {
                                        formatSpreadsheetFromStringArrayList(
                                            false, reportStyle, tablesDividedIntoMultipleTables[outerLoopIndex], lStyle.SampleLineDataColumns, reportStyle.TableHeaderRowIsShown,
                                            worksheet, false, CvxUsingPreFilteredData.No, ref rowNumber, ref worksheetCellMergeDirectives,
                                            ref tableHeaderRowNumber, actualTableCaption, lStyle);

                                        // Each point list of the current sample line is chunked
                                        // separately by MaximumRowsPerReportTable. A list of 250
                                        // points with a limit of 100 becomes 3 tables of 100, 100
                                        // and 50 rows.
                                        for (int sampleLineLoopIndex = 0; sampleLineLoopIndex < pointReport[outerLoopIndex].Count; sampleLineLoopIndex++)
                                        {
                                            //-- A List of SampleLinePoint count
                                            //-- Subdivide each list of sample line points, given that the output routine is for the case where each SL sub-object property set
                                            //   is present in the SL group
                                            List<List<List<string>>> pointsDividedIntoMultipleTables = divideSubObjectTableIntoMultipleTables(pointReport[outerLoopIndex][sampleLineLoopIndex], reportStyle.MaximumRowsPerReportTable);

                                            foreach (List<List<string>> oneCollectionOfPoints in pointsDividedIntoMultipleTables)
                                            {
                                                formatSpreadsheetFromStringArrayList(
                                                   false, reportStyle, oneCollectionOfPoints, lStyle.SampleLinePointDataColumns, reportStyle.TableHeaderRowIsShown,
                                                   worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                                   ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                            }
                                        }
                                    }
                                }

                                break;

                            case CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets:
                                // For property sets, slgTable itself holds the property set rows
                                // and is chunked by the normal row limit.
                                List<List<List<string>>> divisionsToExecuteInLoop = divideSubObjectTableIntoMultipleTables(slgTable, reportStyle.MaximumRowsPerReportTable);

                                foreach (List<List<string>> oneCollectionOfItems in divisionsToExecuteInLoop)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneCollectionOfItems, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;
                        } //-- End switch on cvxItemSubObjectNET

                        //-- If called for, add a final notes row to each worksheet
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, worksheet, tableHeaderRowNumber, ref rowNumber, ref worksheetCellMergeDirectives);

                        //-- Add spacer/blank rows between worksheets (but after the notes row above)
                        addBlankWorksheetRow(worksheet, ref rowNumber);

                        //-- Merge the cells that are designated in the master list "worksheetCellMergeDirectives"
                        mergeWorksheetCells(worksheet, worksheetCellMergeDirectives);
                    }     //-- End of "using(IWorksheetExporter worksheet..."
                }         //-- End of "if (sampleLineGroup != null)..."
            }             //-- End of "using (SampleLineGroup sampleLineGroup blah blah..."
        }

        /// <summary>
        /// Writes one worksheet for a pressure network. The network's table goes first, then one
        /// sub-object kind: pipes, fittings, appurtenances, pipe run sample points or property
        /// sets.
        /// </summary>
        private static void WritePressureNetworkToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText, Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId networkId)
        {
            using (PressurePipeNetwork network = ts.GetObject(networkId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                if (network != null)
                {
                    //-- This sub obj and its sub method is brutally inefficient: surely there is a more efficient way
                    //   to obtain the pipeRunId and CvxPSetFilter objects given that this same code ran
                    //   before this method is executed?? 
                    ObjectId pipeRunId;
                    CvxPropertySetFilter cvxPSetFilter;
                    // The pipe run id and the property set filter are both parsed from the raw
                    // filter string and passed on to the content builder.
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, cvxItem.RawFilterString, out pipeRunId, out cvxPSetFilter);

                    List<string[]> pressureNetwork;

                    //-- Get the data for each PressurePipeNetwork - this method includes all of the object's sub-objects
                    //   which are its pipes, fittings and appurtenances 
                    getPressureNetworkReportContent(cvxItem, lStyle, ts, network, cvxItem.ComparedId, ref objectTableContent,
                                                    out pressureNetwork, cvxPSetFilter, pipeRunId);

                    //-- Divide the data for each PressurePipeNetwork into smaller tables ("chunks") to make them more manageable -
                    //   especially if the network has many, many pipes and fittings 
                    List<List<List<string>>> tablesDividedIntoMultipleTables = divideSubObjectTableIntoMultipleTables(pressureNetwork, reportStyle.MaximumRowsPerReportTable);
                    string worksheetName = network.Name;
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, worksheetName);

                    //-- Modify the 'name | Multiple Objects'  when subtype is property sets
                    if (cvxPSetFilter.IsSubObjectMode(cvxItem.BaseObjectType) && cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets)
                    {
                        worksheetName = $"{worksheetName} | {cvxPSetFilter.GetSubObjectName(CvxBaseObjectType.PressureNetwork, Localizer.GetString("EUI_MultipleObjects"))}";
                    }

                    using (IWorksheetExporter worksheet = workbook.CreateWorksheetExporter(
                             generateUniqueSanitizedWorkSheetName(workbook, worksheetName, reportStyle.ForceUpperCase, lStyle)))
                    {
                        int tableHeaderRowNumber = 0;
                        int rowNumber = -1;
                        List<int[]> worksheetCellMergeDirectives = new List<int[]>();

                        //-- Spreadsheet column widths are sent back as a one-dimensional array, implying zero-based column addressing
                        setColumnWidthsInSpreadsheet(worksheet, 50, 20);  //-- Min: 50  Max: 20

                        // The sub-type is read before the object table is written. That first call
                        // does not depend on it.
                        CvxObjectSetItemSubObjectTypeForPressureNetworks cvxItemSubObjectNET = (CvxObjectSetItemSubObjectTypeForPressureNetworks)cvxItem.SubObjectType;

                        formatSpreadsheetFromStringArrayList(
                            cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows ? true : false,
                            reportStyle, objectTableContent, lStyle.PressureNetworkDataColumns, reportStyle.TableHeaderRowIsShown,
                            worksheet, false, CvxUsingPreFilteredData.No, ref rowNumber, ref worksheetCellMergeDirectives,
                            ref tableHeaderRowNumber, actualTableCaption, lStyle);

                        switch (cvxItemSubObjectNET)
                        {
                            case CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes:
                                foreach (List<List<string>> oneCollectionOfItems in tablesDividedIntoMultipleTables)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneCollectionOfItems, lStyle.PressurePipeDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;

                            case CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings:
                                foreach (List<List<string>> oneCollectionOfItems in tablesDividedIntoMultipleTables)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneCollectionOfItems, lStyle.PressureFittingDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;

                            case CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances:
                                foreach (List<List<string>> oneCollectionOfItems in tablesDividedIntoMultipleTables)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneCollectionOfItems, lStyle.PressureAppurtenanceDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;

                            case CvxObjectSetItemSubObjectTypeForPressureNetworks.PipeRunSamplePoints:
                                foreach (List<List<string>> oneCollectionOfItems in tablesDividedIntoMultipleTables)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneCollectionOfItems, lStyle.PressurePipeRunDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;

                            case CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets:
                                // The caption is recomputed so that the property set tables carry
                                // the possibly suffixed sheet name.
                                actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, worksheetName);

                                foreach (List<List<string>> oneCollectionOfItems in tablesDividedIntoMultipleTables)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneCollectionOfItems, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;
                        } //-- End switch on cvxItemSubObjectNET

                        //-- If called for, add a final notes row to each worksheet
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, worksheet, tableHeaderRowNumber, ref rowNumber, ref worksheetCellMergeDirectives);

                        //-- Add spacer/blank rows between worksheets (but after the notes row above)
                        addBlankWorksheetRow(worksheet, ref rowNumber);

                        //-- Merge the cells that are designated in the master list "worksheetCellMergeDirectives"
                        mergeWorksheetCells(worksheet, worksheetCellMergeDirectives);
                    }     //-- End of "using(IWorksheetExporter worksheet..."
                }         //-- End of "if (network != null)..."
            }             //-- End of "using (PressurePipeNetwork network blah blah..."
        }

        /// <summary>
        /// Writes one worksheet for a gravity pipe network. The network's table goes first. The
        /// chunked sub-object tables selected by the sub-type follow, and then the property sets.
        /// </summary>
        private static void WritePipeNetworkToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, string titleCellText, Transaction ts, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId networkId)
        {
            using (Network network = ts.GetObject(networkId, OpenMode.ForRead) as Network)
            {
                if (network != null)
                {
                    //-- This sub obj and its sub method is brutally inefficient: surely there is a more efficient way
                    //   to obtain the pipeId, structureId and CvxPSetFilter objects given that this same code ran
                    //   before this method is executed?? 
                    ObjectId pipeObjId;
                    ObjectId structureObjId;
                    CvxPropertySetFilter cvxPSetFilter;
                    // The pipe id, structure id and property set filter are all parsed from the
                    // raw filter string. The pipe run output below requires both ids to be valid.
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxItem.RawFilterString, out pipeObjId, out structureObjId, out cvxPSetFilter);

                    List<string[]> pipeNetwork;
                    List<string[]> structures;
                    List<string[]> gravityPipeRun;

                    //-- Get the data for each PipeNetwork - 1) method includes all of the object's sub-objects
                    //   which are its pipes, structures and partslists; 2) method extracts the structure data; 
                    //   and 3) the method extracts the pipe run gravity pipes data
                    getPipeNetworkReportContent(cvxItem, lStyle, ts, network, pipeObjId, structureObjId, cvxPSetFilter, cvxItem.ComparedId,
                                                ref objectTableContent, out pipeNetwork, out structures, out gravityPipeRun);

                    //-- Divide the data for each PipeNetwork into smaller tables ("chunks") to make them more manageable -
                    //   especially if the network has many, many pipes and structures 
                    List<List<List<string>>> pipeDataDividedIntoMultipleTables = divideSubObjectTableIntoMultipleTables(pipeNetwork, reportStyle.MaximumRowsPerReportTable);
                    List<List<List<string>>> structDataDividedIntoMultipleTables = divideSubObjectTableIntoMultipleTables(structures, reportStyle.MaximumRowsPerReportTable);
                    List<List<List<string>>> pipeRunDataDividedIntoMultipleTables = divideSubObjectTableIntoMultipleTables(gravityPipeRun, reportStyle.MaximumRowsPerReportTable);

                    string worksheetName = network.Name;
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, worksheetName);

                    //-- Modify the 'name | Multiple Objects'  when subtype is property sets
                    if (cvxPSetFilter.IsSubObjectMode(cvxItem.BaseObjectType) && cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets)
                    {
                        worksheetName = $"{worksheetName} | {cvxPSetFilter.GetSubObjectName(CvxBaseObjectType.PipeNetwork, Localizer.GetString("EUI_MultipleObjects"))}";
                    }

                    using (IWorksheetExporter worksheet = workbook.CreateWorksheetExporter(
                             generateUniqueSanitizedWorkSheetName(workbook, worksheetName, reportStyle.ForceUpperCase, lStyle)))
                    {
                        int tableHeaderRowNumber = 0;
                        int rowNumber = -1;
                        List<int[]> worksheetCellMergeDirectives = new List<int[]>();

                        //-- Spreadsheet column widths are sent back as a one-dimensional array, implying zero-based column addressing
                        setColumnWidthsInSpreadsheet(worksheet, 50, 20);  //-- Min: 50  Max: 20

                        formatSpreadsheetFromStringArrayList(
                            cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows ? true : false,
                        reportStyle, objectTableContent, lStyle.PipeNetworkDataColumns, reportStyle.TableHeaderRowIsShown,
                            worksheet, false, CvxUsingPreFilteredData.No, ref rowNumber, ref worksheetCellMergeDirectives,
                            ref tableHeaderRowNumber, actualTableCaption, lStyle);

                        CvxObjectSetItemSubObjectTypeForPipeNetworks cvxItemSubObjectNET = (CvxObjectSetItemSubObjectTypeForPipeNetworks)cvxItem.SubObjectType;

                        //-- Rethinking the stucture table here. For each collection of  tables (pipes and structures) pass a 
                        //   blank standin item header and footer so we can get seperate tables for each collection
                        if (cvxItemSubObjectNET == CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures ||
                            cvxItemSubObjectNET == CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes)
                        {
                            foreach (List<List<string>> oneCollectionOfItems in pipeDataDividedIntoMultipleTables)
                            {
                                formatSpreadsheetFromStringArrayList(
                                    false, reportStyle, oneCollectionOfItems, lStyle.StructureDataColumns, reportStyle.TableHeaderRowIsShown,
                                    worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                    ref tableHeaderRowNumber, actualTableCaption, lStyle);
                            }
                        }

                        if (cvxItemSubObjectNET == CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes ||
                            cvxItemSubObjectNET == CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes)
                        {
                            foreach (List<List<string>> oneCollectionOfItems in structDataDividedIntoMultipleTables)
                            {
                                formatSpreadsheetFromStringArrayList(
                                    false, reportStyle, oneCollectionOfItems, lStyle.GravityPipeDataColumns, reportStyle.TableHeaderRowIsShown,
                                    worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                    ref tableHeaderRowNumber, actualTableCaption, lStyle);
                            }
                        }

                        // The pipe run tables are written only when the filter resolved both a
                        // valid pipe id and a valid structure id. If either is invalid, that
                        // sub-type writes only the network table, notes and blank row.
                        if (cvxItemSubObjectNET == CvxObjectSetItemSubObjectTypeForPipeNetworks.PipeRun &&
                            ((NetApi.IsValidObjectId(pipeObjId) &&
                            NetApi.IsValidObjectId(structureObjId))))
                        {
                            foreach (List<List<string>> oneCollectionOfItems in pipeRunDataDividedIntoMultipleTables)
                            {
                                formatSpreadsheetFromStringArrayList(
                                    false, reportStyle, oneCollectionOfItems, lStyle.GravityPipeRunDataColumns, reportStyle.TableHeaderRowIsShown,
                                    worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                    ref tableHeaderRowNumber, actualTableCaption, lStyle);
                            }
                        }

                        // Only PropertySets is handled in this switch. The other sub-types were
                        // already written by the if blocks above.
                        switch (cvxItemSubObjectNET)
                        {
                            case CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets:
                                // The caption is recomputed so that the property set tables carry
                                // the possibly suffixed sheet name.
                                actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, worksheetName);

                                foreach (List<List<string>> oneCollectionOfItems in pipeRunDataDividedIntoMultipleTables)
                                {
                                    formatSpreadsheetFromStringArrayList(
                                        false, reportStyle, oneCollectionOfItems, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown,
                                        worksheet, false, CvxUsingPreFilteredData.Yes, ref rowNumber, ref worksheetCellMergeDirectives,
                                        ref tableHeaderRowNumber, actualTableCaption, lStyle);
                                }

                                break;
                        } //-- End switch on cvxItemSubObjectNET

                        //-- If called for, add a final notes row to each worksheet
                        addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, worksheet, tableHeaderRowNumber, ref rowNumber, ref worksheetCellMergeDirectives);

                        //-- Add spacer/blank rows between worksheets (but after the notes row above)
                        addBlankWorksheetRow(worksheet, ref rowNumber);

                        //-- Merge the cells that are designated in the master list "worksheetCellMergeDirectives"
                        mergeWorksheetCells(worksheet, worksheetCellMergeDirectives);
                    }     //-- End of "using(IWorksheetExporter worksheet..."
                }         //-- End of "if (network != null)..."
            }             //-- End of "using (Network network blah blah..."
        }
    }
}
