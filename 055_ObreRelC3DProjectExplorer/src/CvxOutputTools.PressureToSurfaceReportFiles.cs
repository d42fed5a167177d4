/*
 * Writes the report tables for five kinds of Civil 3D objects: pressure networks, sample line
 * groups, block table records, property set definitions and surfaces. Each writer opens its object
 * read-only in the caller's transaction and builds a caption. It then fills the base table and the
 * sub-object tables through a matching get*ReportContent helper, and sends them to
 * formatReportFromStringArrayList together with every output target (stream, HTML writer, Telerik
 * document) and reportOutputType. The sub-object type stored on the CvxObjectSetItem selects which
 * sub tables are written and with which column set. The base table always goes out first, then the
 * sub tables. A notes row follows only when the table neither pushes data to the next object table
 * nor takes data from the previous one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.DatabaseServices;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using FileStream = System.IO.FileStream;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.PropertyData.DatabaseServices;
using System.Linq;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Styles;
using System.Web.UI;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {

        #region Pressure Network

        /// <summary>
        /// Writes one pressure network: its base table, then the sub-object tables picked by
        /// cvxItem.SubObjectType, then an optional notes row. objectTableContent is passed by ref
        /// into the content helper, so whatever that helper assigns is what the base table writes
        /// and what the caller holds afterwards.
        /// </summary>
        private static void WritePressureNetworkToReportFile(LayoutStyle lStyle, ReportStyle reportStyle, RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, ReportOutputType reportOutputType, string titleCellText, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, string strMultiObjectString, Transaction ts, CvxObjectSetItem cvxItem, ObjectId networkId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable)
        {
            // The id is opened read-only through the caller's transaction. The as cast yields null
            // when the id belongs to some other object type, and the using block disposes the
            // opened object once writing ends.
            using (var thisPressureNetwork = ts.GetObject(networkId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                // If the cast fails, nothing at all is written for this item, not even the notes
                // row.
                if (thisPressureNetwork != null)
                {
                    // GET NETWORK FILTER
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, cvxItem.RawFilterString, out var selectedPipeRunIdFilter, out var networkFilter);

                    // GET NETWORK CAPTION
                    string strNetworkName = thisPressureNetwork.Name;
                    // When a previous object table feeds data into this one, the caption is built
                    // from the shared multi-object string instead of this network's name.
                    // Otherwise the network name is used.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : strNetworkName);

                    // GET CONTENT
                    getPressureNetworkReportContent(cvxItem, lStyle, ts, thisPressureNetwork, cvxItem.ComparedId, ref objectTableContent, out var subObjectTable, networkFilter, selectedPipeRunIdFilter);

                    // DIVIDE PIPE RUN SAMPLE POINT TABLE INTO MULTIPLE SMALLER TABLES BASED ON DESIRED ROW LIMIT
                    List<List<List<string>>> pipeRunSamplePointDividedTable = divideSubObjectTableIntoMultipleTables(subObjectTable, reportStyle.MaximumRowsPerReportTable);

                    // IF SUB OBJECT TYPE IS 'PRESSURE PIPES'...
                    var cmKeys = (CvxObjectSetItemSubObjectTypeForPressureNetworks)cvxItem.SubObjectType;

                    // HANDLE ALL OTHER SUB OBJECT CASES GENERICALLY
                    // PASS IN THE DIVIDED LIST OF SUB OBJECTS
                    formatReportFromStringArrayList(cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows, reportStyle, streamWriter, objectTableContent, reportOutputType, lStyle.PressureNetworkDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, pushesDataToNextObjectTable, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes, actualTableCaption);
                    // By this point the base table has already been written, so sub tables always
                    // follow it. Every sub-table call passes false for the data-row layout and for
                    // pushing data onward, and gets a fresh empty inline-notes list, so only the
                    // base table carries those settings. A sub-object type value that matches no
                    // case writes no sub tables.
                    switch (cmKeys)
                    {
                        // Pipes, fittings, appurtenances and pipe run sample points all write the
                        // same divided table. They differ only in the column set passed in.
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes:
                            foreach (var entry in pipeRunSamplePointDividedTable)
                            {
                                // Each divided segment is written as a separate table under the
                                // same caption and header setting. Every pressure sub table passes
                                // the pre-filtered flag Yes, whereas the base table above passed
                                // No.
                                formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.PressurePipeDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                            }
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings:
                            foreach (var entry in pipeRunSamplePointDividedTable)
                            {
                                formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.PressureFittingDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                            }
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances:
                            foreach (var entry in pipeRunSamplePointDividedTable)
                            {
                                formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.PressureAppurtenanceDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                            }
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.PipeRunSamplePoints:
                            foreach (var entry in pipeRunSamplePointDividedTable)
                            {
                                formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.PressurePipeRunDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                            }
                            break;
                        // Property sets are the only pressure sub type that replaces the caption,
                        // joining the network name and the filter's sub-object name with " | ".
                        // Example: network "N1" and sub-object name "P" give "N1 | P" as the text
                        // handed to GetActualTableCaption.
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets:

                            // OVERRIDE CAPTION IF PROPERTY SETS
                            actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, string.Format("{0} | {1}", strNetworkName, networkFilter.GetSubObjectName(CvxBaseObjectType.PressureNetwork, strMultiObjectString)));
                            foreach (var entry in pipeRunSamplePointDividedTable)
                            {
                                formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                            }
                            break;
                    }

                    // ADD NOTES SECTION ONLY IF THIS IS THE LAST TABLE IN THE REPORT (NO MULTI-OBJECT TABLES OR SUB-OBJECT TABLES)
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // The notes row is sized by the network's filtered base column count, not
                        // by any sub-object column set. pushesDataToNextObjectTable is always
                        // false when this branch runs.
                        addNotesRowToReport(cvxItem.Notes, reportStyle, reportOutputType, streamWriter, htmlWriter, telerikDoc, pushesDataToNextObjectTable, lStyle.PressureNetworkDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }
        #endregion

        #region Sample Line Group

        /// <summary>
        /// Writes one sample line group. The base table comes first, then either the sample line
        /// tables alone or each sample line followed by its sample point tables, or property set
        /// tables, and finally an optional notes row.
        /// </summary>
        private static void WriteSampleLineGroupToReportFile(LayoutStyle lStyle, ReportStyle reportStyle, RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, ReportOutputType reportOutputType, string titleCellText, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, string strMultiObjectString, Transaction ts, CvxObjectSetItem cvxItem, ObjectId sampleLineGroupId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable)
        {
            using (var thisSampleLineGroup = ts.GetObject(sampleLineGroupId, OpenMode.ForRead) as SampleLineGroup)
            {
                if (thisSampleLineGroup != null)
                {
                    // GET SAMPLE LINE GROUP CAPTION
                    string strSampleLineGroupName = thisSampleLineGroup.Name;
                    // Same caption rule as the other writers: the multi-object string replaces the
                    // group name when data arrives from a previous object table.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : strSampleLineGroupName);

                    // GET CONTENT
                    getSampleLineGroupReportContent(cvxItem, lStyle, ts, thisSampleLineGroup, cvxItem.ComparedId, ref objectTableContent, out var subObjectTable, out var subObjectSubTable);

                    // WRITE BASE LAYOUT
                    formatReportFromStringArrayList(cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows, reportStyle, streamWriter, objectTableContent, reportOutputType, lStyle.SampleLineGroupDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, pushesDataToNextObjectTable, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes, actualTableCaption);

                    // IF SUBOBJECT TYPE IS 'SAMPLE LINES'...
                    var cmKeys = (CvxObjectSetItemSubObjectTypeForSampleLineGroups)cvxItem.SubObjectType;
                    // Unlike the other writers, the sub table is divided inside the cases. The
                    // sample line case divides it with a different row limit depending on whether
                    // sample point tables exist.
                    switch (cmKeys)
                    {
                        // subObjectSubTable is indexed in step with the sample line segments, and
                        // each element is a list of sample point tables. When it is empty, only
                        // the sample lines are written.
                        case CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines:
                            // WRITE SUB OBJECT DATA FIRST
                            // DIVIDE SUB OBJECT TABLE INTO MULTIPLE SMALLER TABLES BASED ON DESIRED ROW LIMIT
                            if (subObjectSubTable.Count == 0)
                            {
                                // With no sample point tables, the sample lines are split by the
                                // report's row limit. They are written with SampleLineDataColumns
                                // and the pre-filtered flag No.
                                var sampleLineDividedTable = divideSubObjectTableIntoMultipleTables(subObjectTable, reportStyle.MaximumRowsPerReportTable);
                                for (int i = 0; i < sampleLineDividedTable.Count; i++)
                                {
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, sampleLineDividedTable[i], reportOutputType, lStyle.SampleLineDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.No, lStyle, new List<string>(), actualTableCaption);
                                }
                            }
                            // HOWEVER, SAMPLE POINT + STRUCTURE CAN BE ZERO
                            // THEREFORE WRITE SAMPLE POINT SECOND (BUT DIVIDE THE TABLE)
                            else if (subObjectTable.Count == subObjectSubTable.Count)
                            {
                                // A row limit of one gives each sample line row its own segment,
                                // so segment i can be followed directly by the tables in
                                // subObjectSubTable[i]. Example: three sample lines give three
                                // one-row segments, each followed by its own sample point tables.
                                // Index i is used on both lists, which is why the counts are
                                // compared first. If subObjectSubTable is not empty and the counts
                                // differ, neither branch runs and no sample line tables are
                                // written.
                                var dividedCommonTable = divideSubObjectTableIntoMultipleTables(subObjectTable, 1);

                                for (int i = 0; i < dividedCommonTable.Count; i++)
                                {
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, dividedCommonTable[i], reportOutputType, lStyle.SampleLineDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.No, lStyle, new List<string>(), actualTableCaption);
                                    // A sample line can have no sample point tables. The inner
                                    // loop then does nothing and the next sample line segment
                                    // follows straight away.
                                    for (int j = 0; j < subObjectSubTable[i].Count; j++)
                                    {
                                        // Each sample point table is split again by the normal row
                                        // limit. It is written with SampleLinePointDataColumns and
                                        // the pre-filtered flag Yes, while the sample line rows
                                        // above it pass No.
                                        var subSubTableDividedSampleLinePointList = divideSubObjectTableIntoMultipleTables(subObjectSubTable[i][j], reportStyle.MaximumRowsPerReportTable);
                                        foreach (var entry in subSubTableDividedSampleLinePointList)
                                        {
                                            formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.SampleLinePointDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                                        }
                                    }
                                }
                            }

                            break;

                        // Property set tables keep the plain group caption here. There is no " | "
                        // suffix as in the pressure, block and definition writers.
                        case CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets:
                            var propertySetSampleLineGroupDividedTable = divideSubObjectTableIntoMultipleTables(subObjectTable, reportStyle.MaximumRowsPerReportTable);
                            foreach (var tableSegment in propertySetSampleLineGroupDividedTable)
                            {
                                formatReportFromStringArrayList(false, reportStyle, streamWriter, tableSegment, reportOutputType, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                            }
                            break;
                    }

                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // The notes row width comes from the sample line group's filtered base
                        // columns.
                        addNotesRowToReport(cvxItem.Notes, reportStyle, reportOutputType, streamWriter, htmlWriter, telerikDoc, pushesDataToNextObjectTable, lStyle.SampleLineGroupDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }
        #endregion

        #region Block Table Record

        /// <summary>
        /// Writes one block table record. The base table comes first, then either block reference
        /// tables (paired with attribute tables when the definition has attribute definitions) or
        /// property set tables, then an optional notes row.
        /// </summary>
        private static void WriteBlockTableRecordToReportFile(LayoutStyle lStyle, ReportStyle reportStyle, RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, ReportOutputType reportOutputType, string titleCellText, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, string strMultiObjectString, Transaction ts, CvxObjectSetItem cvxItem, ObjectId blockId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable)
        {
            using (var thisBlock = ts.GetObject(blockId, OpenMode.ForRead) as BlockTableRecord)
            {
                if (thisBlock != null)
                {
                    // GET FILTER
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out var filter);

                    // GET BLOCK CAPTION
                    string strBlockTableRecord = thisBlock.Name;
                    // When data comes from a previous object table, the multi-object string
                    // replaces the block name in the caption.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : strBlockTableRecord);

                    // GET CONTENT
                    getBlockRecordReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, thisBlock, ref objectTableContent, out var subObjectTable, out var blockRefObjectTables, out var blockAttTables, filter);

                    // DIVIDE TABLE INTO MULTIPLE SMALLER TABLES BASED ON DESIRED ROW LIMIT
                    var subObjectDividedTable = divideSubObjectTableIntoMultipleTables(subObjectTable, reportStyle.MaximumRowsPerReportTable);

                    // HANDLE ALL OTHER SUB OBJECT CASES GENERICALLY  
                    // PASS IN THE DIVIDED LIST OF SUB OBJECTS
                    formatReportFromStringArrayList(cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows, reportStyle, streamWriter, objectTableContent, reportOutputType, lStyle.BlockTableDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, pushesDataToNextObjectTable, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes, actualTableCaption);
                    // The divided sub table is built before the switch, but the attribute branch
                    // of the block reference case does not use it.
                    var cmKeys = (CvxObjectSetItemSubObjectTypeForBlocks)cvxItem.SubObjectType;
                    switch (cmKeys)
                    {
                        case CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences:
                            // Without attribute definitions, block references are written from the
                            // row-limited divided table. With attribute definitions, each table in
                            // blockRefObjectTables is written as it is, without row-limit
                            // division.
                            if (!thisBlock.HasAttributeDefinitions)
                            {
                                foreach (var entry in subObjectDividedTable)
                                {
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.BlockReferenceDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < blockRefObjectTables.Count; i++)
                                {
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, blockRefObjectTables[i], reportOutputType, lStyle.BlockReferenceDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);

                                    // BLOCK ATT TABLES ARE KEYED TO REF TABLE INDEX
                                    // ATT TABLES WILL NOT EXIST IF THERE ARE NO ATTS IN DEFINITION
                                    if (blockAttTables.Count == blockRefObjectTables.Count)
                                    {
                                        // When the two counts differ, every reference table is
                                        // still written but none of the attribute tables are.
                                        // Attribute tables use BlockAttributeDataColumns and the
                                        // pre-filtered flag No, while the reference tables use
                                        // Yes.
                                        formatReportFromStringArrayList(false, reportStyle, streamWriter, blockAttTables[i], reportOutputType, lStyle.BlockAttributeDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.No, lStyle, new List<string>(), actualTableCaption);
                                    }
                                }
                            }
                            break;
                        // The caption becomes the block name and the filter's sub-object name
                        // joined by " | ", replacing the caption used for the base table.
                        case CvxObjectSetItemSubObjectTypeForBlocks.PropertySets:
                            actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, string.Format("{0} | {1}", strBlockTableRecord, filter.GetSubObjectName(CvxBaseObjectType.BlockTableRecord, strMultiObjectString)));
                            foreach (var entry in subObjectDividedTable)
                            {
                                formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                            }
                            break;
                    }

                    // ADD NOTES SECTION ONLY IF THIS IS THE LAST TABLE IN THE REPORT (NO MULTI-OBJECT TABLES OR SUB-OBJECT TABLES)
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // The notes row is sized by the block's filtered base columns.
                        addNotesRowToReport(cvxItem.Notes, reportStyle, reportOutputType, streamWriter, htmlWriter, telerikDoc, pushesDataToNextObjectTable, lStyle.BlockTableDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }

        #endregion

        #region Dictionary Record

        /// <summary>
        /// Writes one property set definition. The base table comes first, then property set
        /// reference tables or property set tables, then an optional notes row. propertySetRefType
        /// from the filter helper is only passed on to the content helper.
        /// </summary>
        private static void WritePropertySetDefinitionToReportFile(LayoutStyle lStyle, ReportStyle reportStyle, RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, ReportOutputType reportOutputType, string titleCellText, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, string strMultiObjectString, Transaction ts, CvxObjectSetItem cvxItem, ObjectId pSetDefId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable)
        {
            using (var thisPropertySetDefinition = ts.GetObject(pSetDefId, OpenMode.ForRead) as PropertySetDefinition)
            {
                if (thisPropertySetDefinition != null)
                {
                    // GET FILTER
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString, out var propertySetRefType, out var filter);

                    // GET TITLE
                    string strName = thisPropertySetDefinition.Name;
                    // When data comes from a previous object table, the multi-object string
                    // replaces the definition name in the caption.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : strName);

                    // GET CONTENT
                    getPropertySetDefintionReportContent(cvxItem, lStyle, ts, thisPropertySetDefinition, ref objectTableContent, out var subObjectTable, filter, propertySetRefType);

                    // DIVIDE TABLE INTO MULTIPLE SMALLER TABLES BASED ON DESIRED ROW LIMIT
                    var subObjectDividedTable = divideSubObjectTableIntoMultipleTables(subObjectTable, reportStyle.MaximumRowsPerReportTable);

                    // HANDLE ALL OTHER SUB OBJECT CASES GENERICALLY  
                    // PASS IN THE DIVIDED LIST OF SUB OBJECTS
                    formatReportFromStringArrayList(cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows, reportStyle, streamWriter, objectTableContent, reportOutputType, lStyle.PropertySetDefinitionDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, pushesDataToNextObjectTable, CvxUsingPreFilteredData.Yes, lStyle, objectTableInlineNotes, actualTableCaption);
                    // This is the only writer in this file whose base table passes the
                    // pre-filtered flag Yes; the other four pass No.
                    var cmKeys = (CvxObjectSetItemSubObjectTypeForPropertySetDefs)cvxItem.SubObjectType;
                    switch (cmKeys)
                    {
                        // Reference tables keep the definition caption and are written one divided
                        // segment at a time with PropertySetReferenceDataColumns.
                        case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySetReferences:

                            foreach (var entry in subObjectDividedTable)
                            {
                                formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.PropertySetReferenceDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                            }
                            break;
                        // Property sets replace the caption with the definition name and the
                        // filter's sub-object name joined by " | ".
                        case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets:
                            actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, string.Format("{0} | {1}", strName, filter.GetSubObjectName(CvxBaseObjectType.PropertySetDefinition, strMultiObjectString)));

                            foreach (var entry in subObjectDividedTable)
                            {
                                formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                            }
                            break;
                    }

                    // ADD NOTES SECTION ONLY IF THIS IS THE LAST TABLE IN THE REPORT (NO MULTI-OBJECT TABLES OR SUB-OBJECT TABLES)
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // The notes row is sized by the definition's filtered base columns.
                        addNotesRowToReport(cvxItem.Notes, reportStyle, reportOutputType, streamWriter, htmlWriter, telerikDoc, pushesDataToNextObjectTable, lStyle.PropertySetDefinitionDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }

        #endregion

        #region Surface

        /// <summary>
        /// Writes one surface. The base table comes first, then triangle or cell tables chosen by
        /// the surface kind, or property set tables, then an optional notes row. Unlike the other
        /// writers, the object id is the last parameter.
        /// </summary>
        private static void WriteSurfaceToReportFile(LayoutStyle lStyle, ReportStyle reportStyle, RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, ReportOutputType reportOutputType, string titleCellText, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, string strMultiObjectString, Transaction ts, CvxObjectSetItem cvxItem, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable, ObjectId surfaceId)
        {
            using (var thisSurface = ts.GetObject(surfaceId, OpenMode.ForRead) as Surface)
            {
                if (thisSurface != null)
                {
                    // GET SURFACE CAPTION
                    string strSurfaceName = thisSurface.Name;
                    // When data comes from a previous object table, the multi-object string
                    // replaces the surface name in the caption.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : strSurfaceName);

                    // Each as cast yields null when the surface is not of that kind. All four
                    // results go to the content helper, and the TrianglesOrCells case uses them to
                    // choose a column set.
                    var thisTinSurface = thisSurface as TinSurface;
                    var thisGridSurface = thisSurface as GridSurface;

                    var thisTinVolumeSurface = thisSurface as TinVolumeSurface;
                    var thisGridVolumeSurface = thisSurface as GridVolumeSurface;

                    // GET CONTENT
                    getSurfaceReportContent(cvxItem, lStyle, ts, thisSurface, thisTinSurface, thisGridSurface, thisTinVolumeSurface, thisGridVolumeSurface, ref objectTableContent, out var subObjectTable);

                    // DIVIDE TABLE INTO MULTIPLE SMALLER TABLES BASED ON DESIRED ROW LIMIT
                    var subObjectDividedTable = divideSubObjectTableIntoMultipleTables(subObjectTable, reportStyle.MaximumRowsPerReportTable);

                    // HANDLE ALL OTHER SUB OBJECT CASES GENERICALLY  
                    // PASS IN THE DIVIDED LIST OF SUB OBJECTS
                    formatReportFromStringArrayList(cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows, reportStyle, streamWriter, objectTableContent, reportOutputType, lStyle.SurfaceDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, pushesDataToNextObjectTable, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes, actualTableCaption);

                    // IF SUBOBJECT TYPE IS 'TRIANGLES OR CELLS'...
                    var cmKeys = (CvxObjectSetItemSubObjectTypeForSurfaces)cvxItem.SubObjectType;
                    switch (cmKeys)
                    {
                        // The TIN check and the grid check are two separate if statements, not an
                        // else chain. A surface that matches neither kind writes no triangle or
                        // cell tables even though the divided table was built.
                        case CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:
                            // TIN
                            if (thisTinSurface != null || thisTinVolumeSurface != null)
                            {
                                foreach (var entry in subObjectDividedTable)
                                {
                                    // TIN and TIN volume surfaces write their segments with
                                    // SurfaceTriangleDataColumns.
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.SurfaceTriangleDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                                }
                            }

                            // GRID
                            if (thisGridSurface != null || thisGridVolumeSurface != null)
                            {
                                foreach (var entry in subObjectDividedTable)
                                {
                                    // Grid and grid volume surfaces write the same divided
                                    // segments with SurfaceCellDataColumns.
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.SurfaceCellDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                                }
                            }

                            break;

                        // There is no caption override here, so property set tables keep the
                        // surface caption.
                        case CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:
                            foreach (var entry in subObjectDividedTable)
                            {
                                formatReportFromStringArrayList(false, reportStyle, streamWriter, entry, reportOutputType, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle, new List<string>(), actualTableCaption);
                            }
                            break;
                    }

                    // ADD NOTES SECTION ONLY IF THIS IS THE LAST TABLE IN THE REPORT (NO MULTI-OBJECT TABLES OR SUB-OBJECT TABLES)
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // The notes row is sized by the surface's filtered base columns, whichever
                        // sub tables were written.
                        addNotesRowToReport(cvxItem.Notes, reportStyle, reportOutputType, streamWriter, htmlWriter, telerikDoc, pushesDataToNextObjectTable, lStyle.SurfaceDataColumns.FilteredDataColumns.Count);
                    }

                }
            }
        }

        #endregion

    }
}
