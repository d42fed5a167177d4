/*
 * Writes the report tables for one object set item for six kinds of Civil 3D object: corridors,
 * point groups, site feature lines, parcels, catchments and pipe networks. Each writer opens its
 * object read-only in the caller's transaction and fills the shared base object table through a
 * type-specific content getter. It writes that table, then writes any sub-object tables that the
 * item's SubObjectType selects, each split into chunks no larger than MaximumRowsPerReportTable.
 * Every table goes through formatReportFromStringArrayList with the same stream writer, HTML
 * writer, Telerik document and reportOutputType. The two merge flags link consecutive items: a
 * continuation table is captioned with the multi-object string, and a notes row is written only
 * when a table neither pushes into the next item nor continues the previous one.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms.VisualStyles;
using System.Web.UI;
using Telerik.Windows.Documents.Flow.Model.Styles;
using Telerik.Windows.Documents.Flow.Model;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Formats the corridor data and sends it to the output streams.
        /// </summary>
        /// <param name="streamWriter">The StreamWriter.</param>
        /// <param name="cvxItem">The CvxObjectSetItem currently being processed.</param>
        /// <param name="corridorId">The object ID of the corridor being processed.</param>
        /// <param name="pushesDataToNextObjectTable">Whether the current object table will be merged with the object table for the next item in the object set.</param>
        /// <param name="hasDataFromPreviousObjectTable">Whether the current object table is a continuation of the data in the object table for the previous item in the object set.</param>
        private static void WriteCorridorToReportFile(
            LayoutStyle lStyle,
            ReportStyle reportStyle,
            RadFlowDocument telerikDoc,
            StreamWriter streamWriter,
            HtmlTextWriter htmlWriter,
            ReportOutputType reportOutputType,
            string titleCellText,
            ref List<List<string>> objectTableContent,
            List<string> objectTableInlineNotes,
            string strMultiObjectString,
            Transaction ts,
            CvxObjectSetItem cvxItem,
            ObjectId corridorId,
            bool pushesDataToNextObjectTable,
            bool hasDataFromPreviousObjectTable)
        {
            // The as cast gives null when the ID refers to something other than a Corridor. The
            // null check below then skips the whole item, including its base table and notes row,
            // so the caller's object table is left untouched. The using block disposes the opened
            // corridor when the method leaves the block.
            using (Corridor corridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
            {
                // Everything that writes output sits inside this check, so an ID of the wrong type
                // produces no output for this item.
                if (corridor != null)
                {
                    // A table that continues the previous item's table is captioned with
                    // strMultiObjectString instead of this corridor's name, so the merged table is
                    // not labelled with only one object. GetActualTableCaption combines the chosen
                    // text with titleCellText. The same caption is reused for every sub-object
                    // table below.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : corridor.Name);

                    // Get the report area content for inclusion in the baseline table for the CvxObjectSetItem.
                    getCorridorBaselineReportContent(
                            cvxItem,
                            lStyle,
                            ts,
                            corridor,
                            out string[] corridorCollBaseLineRowOutput,
                            out List<string[]> collBaselinesInCorridor,
                            out List<List<string[]>>strCollBaselineStationSubGrpOutput,
                            out List<string[]> featureLinesInCorridor,
                            out List<List<string[]>>strFeatureLinesPointsOutput);

                    // Add it to the object table based on the layout used.
                    addCorridorBaselineRowsToBaseObjectTable(cvxItem, lStyle, corridorCollBaseLineRowOutput, collBaselinesInCorridor, strCollBaselineStationSubGrpOutput, ref objectTableContent);

                    // Add the base table for the CvxObjectSetItem.
                    formatReportFromStringArrayList(
                        doTranspose: cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                        reportStyle,
                        streamWriter: streamWriter,
                        objectTableContent,
                        reportOutputType,
                        lStyle.CorridorRegionDataColumns,
                        showHeaderRows: reportStyle.TableHeaderRowIsShown,
                        htmlWriter: htmlWriter,
                        telerikDoc,
                        hasHeaderColumn: false,
                        pushDataToNextObject: pushesDataToNextObjectTable,
                        CvxUsingPreFilteredData.No,
                        lStyle,
                        objectTableInlineNotes,
                        actualTableCaption);

                    // The item's SubObjectType is cast to the corridor enum, so its value is read
                    // only against the corridor members. Any value not matched by a case falls to
                    // default, and only the base table written above appears for this item.
                    CvxObjectSetItemSubObjectTypeForCorridors subObjectType = (CvxObjectSetItemSubObjectTypeForCorridors)cvxItem.SubObjectType;
                    // Sub-object tables are written only after the base table, so in the output
                    // they always follow it. They all use the caption computed above.
                    switch (subObjectType)
                    {
                        // The feature line case has two layouts. Which one applies depends on
                        // whether the content getter produced per-line point lists in
                        // strFeatureLinesPointsOutput.
                        case CvxObjectSetItemSubObjectTypeForCorridors.FeatureLines:
                            // An empty point list means the feature line rows are written on their
                            // own. Those rows are split by the normal row maximum, and each chunk
                            // becomes a table with the corridor line columns.
                            if (strFeatureLinesPointsOutput.Count == 0)
                            {
                                // Presentation is not of feature line points but of the sta/ofst table field.
                                List<List<List<string>>> dividedCorridorTableWithActiveStaOffsetItems = divideSubObjectTableIntoMultipleTables(
                                    tableRowsContent: featureLinesInCorridor,
                                    reportStyle.MaximumRowsPerReportTable);

                                // One table is written per chunk, in the order the split returns
                                // them. The number of tables is exactly the number of chunks from
                                // divideSubObjectTableIntoMultipleTables.
                                for (int i = 0; i < dividedCorridorTableWithActiveStaOffsetItems.Count; i++)
                                {
                                    // Unlike the base table, sub-object tables are never
                                    // transposed and pass false for pushing into the next object.
                                    // They get a fresh empty inline-notes list and
                                    // CvxUsingPreFilteredData.Yes where the base table passes No.
                                    formatReportFromStringArrayList(
                                        doTranspose: false,
                                        reportStyle,
                                        streamWriter: streamWriter,
                                        tableContent: dividedCorridorTableWithActiveStaOffsetItems[i],
                                        reportOutputType,
                                        lStyle.CorridorLineDataColumns,
                                        showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                        htmlWriter: htmlWriter,
                                        telerikDoc,
                                        hasHeaderColumn: false,
                                        false,
                                        isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                        lStyle,
                                        inlineNotes: new List<string>(),
                                        actualTableCaption);
                                }
                            }
                            else if (featureLinesInCorridor.Count == strFeatureLinesPointsOutput.Count)
                            {
                                // When there is one point list per feature line row, the rows are
                                // split one row per chunk. Chunk i then lines up with
                                // strFeatureLinesPointsOutput[i], so each feature line gets its
                                // own one-row table followed directly by its point tables. If the
                                // two counts differ and the point list is not empty, neither
                                // branch runs and no feature line tables are written.
                                List<List<List<string>>> dividedCorridorTableWithActiveStaOffsetItems = divideSubObjectTableIntoMultipleTables(
                                    tableRowsContent: featureLinesInCorridor,
                                    1);

                                // The same index i reads both the chunk list and
                                // strFeatureLinesPointsOutput. The pairing therefore depends on
                                // the split returning one chunk per feature line, in the same
                                // order as the point lists.
                                for (int i = 0; i < dividedCorridorTableWithActiveStaOffsetItems.Count; i++)
                                {
                                    // This writes the single feature line row for index i with
                                    // CorridorLineDataColumns, ahead of that line's point tables.
                                    formatReportFromStringArrayList(
                                        doTranspose: false,
                                        reportStyle,
                                        streamWriter: streamWriter,
                                        tableContent: dividedCorridorTableWithActiveStaOffsetItems[i],
                                        reportOutputType,
                                        lStyle.CorridorLineDataColumns,
                                        showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                        htmlWriter: htmlWriter,
                                        telerikDoc,
                                        hasHeaderColumn: false,
                                        false,
                                        isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                        lStyle,
                                        inlineNotes: new List<string>(),
                                        actualTableCaption);

                                    // The points of feature line i are split again by the normal
                                    // row maximum, so a line with many points can span several
                                    // tables. All of them sit under the corridor caption, directly
                                    // after that line's summary table.
                                    List<List<List<string>>> dividedCorridorTableWithPoints = divideSubObjectTableIntoMultipleTables(
                                strFeatureLinesPointsOutput[i],
                                reportStyle.MaximumRowsPerReportTable);


                                    // Each point chunk is written in order before the loop moves
                                    // on to the next feature line. The output therefore
                                    // alternates: line table, its point tables, next line table.
                                    foreach (List<List<string>> splitTable in dividedCorridorTableWithPoints)
                                    {
                                        // Point tables use CorridorPointDataColumns, a separate
                                        // column set from the line rows above.
                                        formatReportFromStringArrayList(
                                            doTranspose: false,
                                            reportStyle,
                                            streamWriter: streamWriter,
                                            tableContent: splitTable,
                                            reportOutputType,
                                            lStyle.CorridorPointDataColumns,
                                            showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                            htmlWriter: htmlWriter,
                                            telerikDoc,
                                            hasHeaderColumn: false,
                                            false,
                                            isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                            lStyle,
                                            inlineNotes: new List<string>(),
                                            actualTableCaption);
                                    }
                                }
                            }
                            // Both feature line branches end here. No notes row is written inside
                            // the case; that is handled after the switch.
                            break;

                        // Property set rows also arrive through featureLinesInCorridor. This case
                        // reads the same list as the feature line case but formats it with
                        // PropertySetDataColumns.
                        case CvxObjectSetItemSubObjectTypeForCorridors.PropertySets:
                            // The property set rows are split by the normal row maximum with no
                            // per-line pairing.
                            List<List<List<string>>> dividedCorridorTableWithFeatureLinePointsItems = divideSubObjectTableIntoMultipleTables(
                                tableRowsContent: featureLinesInCorridor,
                                reportStyle.MaximumRowsPerReportTable);

                            // One property set table is written per chunk, in order, all under the
                            // corridor caption.
                            for (int i = 0; i < dividedCorridorTableWithFeatureLinePointsItems.Count; i++)
                            {
                                // The same fixed arguments as the other sub-object tables apply:
                                // no transpose, no push, empty inline notes and pre-filtered data
                                // marked Yes.
                                formatReportFromStringArrayList(
                                    doTranspose: false,
                                    reportStyle,
                                    streamWriter: streamWriter,
                                    tableContent: dividedCorridorTableWithFeatureLinePointsItems[i],
                                    reportOutputType,
                                    lStyle.PropertySetDataColumns,
                                    showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                    htmlWriter: htmlWriter,
                                    telerikDoc,
                                    hasHeaderColumn: false,
                                    false,
                                    isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                    lStyle,
                                    inlineNotes: new List<string>(),
                                    actualTableCaption);
                            }
                            break;

                        // Any other corridor sub-object value adds no extra tables. The item then
                        // consists of the base table and, if it stands alone, the notes row.
                        default:
                            break;
                    }
                    // The notes row is written only for a stand-alone table. If this table pushes
                    // into the next item's table or continues the previous one, the notes are left
                    // off. This check is the same in all six writers.
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // Because of the guard above, pushesDataToNextObjectTable is always false
                        // here, so the notes call always receives false. The row width comes from
                        // the count of filtered columns in CorridorDataColumns.
                        addNotesRowToReport(cvxItem.Notes,
                           reportStyle,
                           reportOutputType,
                           streamWriter,
                           htmlWriter,
                           telerikDoc,
                           pushesDataToNextObjectTable,
                           lStyle.CorridorDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Formats the point group data and sends it to the output streams.
        /// </summary>
        /// <param name="streamWriter">The StreamWriter.</param>
        /// <param name="cvxItem">The CvxObjectSetItem currently being processed.</param>
        /// <param name="pointGroupId">The object ID of the point group being processed.</param>
        /// <param name="pushesDataToNextObjectTable">Whether the current object table will be merged with the object table for the next item in the object set.</param>
        /// <param name="hasDataFromPreviousObjectTable">Whether the current object table is a continuation of the data in the object table for the previous item in the object set.</param>
        private static void WritePointGroupToReportFile(
            LayoutStyle lStyle,
            ReportStyle reportStyle,
            RadFlowDocument telerikDoc,
            StreamWriter streamWriter,
            HtmlTextWriter htmlWriter,
            ReportOutputType reportOutputType,
            string titleCellText,
            ref List<List<string>> objectTableContent,
            List<string> objectTableInlineNotes,
            string strMultiObjectString,
            Transaction ts,
            CvxObjectSetItem cvxItem,
            ObjectId pointGroupId,
            bool pushesDataToNextObjectTable,
            bool hasDataFromPreviousObjectTable)
        {
            // The as cast returns null for an ID that is not a PointGroup. In that case the item
            // writes nothing and objectTableContent keeps whatever the caller passed in.
            using (PointGroup pointGroup = ts.GetObject(pointGroupId, OpenMode.ForRead) as PointGroup)
            {
                // All work for the point group, including parsing the filter, happens only when
                // the cast succeeded.
                if (pointGroup != null)
                {
                    // The property set filter is parsed before anything else because two later
                    // steps need it: the content getter uses it to build rows, and the
                    // PropertySets case uses it to build its caption.
                    CvxPropertySetFilter filter;
                    // The filter comes only from the item's RawFilterString; nothing else is read
                    // to build it.
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out filter);

                    // surfaceName starts as the point group's name. The PropertySets case later
                    // rewrites it into a longer caption text.
                    string surfaceName = pointGroup.Name;

                    // For a continuation table the caption uses strMultiObjectString; otherwise it
                    // uses the point group's name.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : surfaceName);

                    // Get the report area content for inclusion in the base table for the CvxObjectSetItem.
                    getPointGroupReportContent(
                        cvxItem,
                        lStyle,
                        ts,
                        cvxItem.ComparedId,
                        pointGroup,
                        ref objectTableContent,
                        out List<string[]> cogoPointsInPointGroup,
                        filter);

                    // The cogo point rows are split once. The same chunks serve both the
                    // CogoPoints and PropertySets cases. The split happens before the base table
                    // is written, but no chunk is written until after it.
                    List<List<List<string>>> dividedCogoPointsTable = divideSubObjectTableIntoMultipleTables(cogoPointsInPointGroup, reportStyle.MaximumRowsPerReportTable);

                    // Add the base table for the CvxObjectSetItem.
                    formatReportFromStringArrayList(
                        doTranspose: cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                        reportStyle,
                        streamWriter: streamWriter,
                        objectTableContent,
                        reportOutputType,
                        lStyle.PointGroupDataColumns,
                        showHeaderRows: reportStyle.TableHeaderRowIsShown,
                        htmlWriter: htmlWriter,
                        telerikDoc,
                        hasHeaderColumn: false,
                        pushDataToNextObject: pushesDataToNextObjectTable,
                        CvxUsingPreFilteredData.No,
                        lStyle,
                        objectTableInlineNotes,
                        actualTableCaption);

                    // Add any additional tables for the CvxObjectSetItem.
                    CvxObjectSetItemSubObjectTypeForPointGroups subObjectType = (CvxObjectSetItemSubObjectTypeForPointGroups)cvxItem.SubObjectType;
                    // The SubObjectType value was cast to the point group enum just above. Values
                    // outside the two handled cases reach default and add nothing.
                    switch (subObjectType)
                    {
                        // For cogo points, each chunk of cogoPointsInPointGroup becomes its own
                        // table.
                        case CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints:
                            // Chunks are written in the order the split returned them, all sharing
                            // the base table's caption.
                            foreach (List<List<string>> splitTable in dividedCogoPointsTable)
                            {
                                // Cogo point tables use CogoPointDataColumns.
                                formatReportFromStringArrayList(
                                    doTranspose: false,
                                    reportStyle,
                                    streamWriter: streamWriter,
                                    tableContent: splitTable,
                                    reportOutputType,
                                    lStyle.CogoPointDataColumns,
                                    showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                    htmlWriter: htmlWriter,
                                    telerikDoc,
                                    hasHeaderColumn: false,
                                    false,
                                    isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                    lStyle,
                                    inlineNotes: new List<string>(),
                                    actualTableCaption);
                            }
                            break;

                        // The PropertySets caption is rebuilt as the name, a bar, then the
                        // filter's sub-object type and sub-object name. For example, a point group
                        // A with type T and name N gives "A | T: N". Unlike the base caption, this
                        // one always starts from the point group's own name, even for a
                        // continuation; strMultiObjectString is passed only to GetSubObjectName.
                        case CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets:
                            surfaceName = string.Format("{0} | {1}: {2}",
                                surfaceName,
                                filter.GetSubObjectType(CvxBaseObjectType.PointGroup),
                                filter.GetSubObjectName(CvxBaseObjectType.PointGroup, strMultiObjectString));

                            // Only the property set tables get the new caption; the base table was
                            // already written with the earlier one. The reassignment stays local
                            // to this method, so later items are not affected.
                            actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, surfaceName);

                            // The same cogo point chunks are reused here, now read as property set
                            // rows.
                            foreach (List<List<string>> splitTable in dividedCogoPointsTable)
                            {
                                // Property set tables use PropertySetDataColumns, the same column
                                // set the other writers use for their PropertySets case.
                                formatReportFromStringArrayList(
                                    doTranspose: false,
                                    reportStyle,
                                    streamWriter: streamWriter,
                                    tableContent: splitTable,
                                    reportOutputType,
                                    lStyle.PropertySetDataColumns,
                                    showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                    htmlWriter: htmlWriter,
                                    telerikDoc,
                                    hasHeaderColumn: false,
                                    false,
                                    isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                    lStyle,
                                    inlineNotes: new List<string>(),
                                    actualTableCaption);
                            }
                            break;

                        // Any other point group sub-object value leaves only the base table for
                        // this item.
                        default:
                            break;
                    }
                    // The notes row appears only when this table stands alone, neither pushed into
                    // the next item nor continued from the previous one.
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // The notes row width comes from the filtered column count of
                        // PointGroupDataColumns, the same column set the base table was written
                        // with.
                        addNotesRowToReport(cvxItem.Notes,
                           reportStyle,
                           reportOutputType,
                           streamWriter,
                           htmlWriter,
                           telerikDoc,
                           pushesDataToNextObjectTable,
                           lStyle.PointGroupDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Formats the site feature line data and sends it to the output streams.
        /// </summary>
        /// <param name="streamWriter">The StreamWriter.</param>
        /// <param name="cvxItem">The CvxObjectSetItem currently being processed.</param>
        /// <param name="featurelineId">The object ID of the site feature line being processed.</param>
        /// <param name="pushesDataToNextObjectTable">Whether the current object table will be merged with the object table for the next item in the object set.</param>
        /// <param name="hasDataFromPreviousObjectTable">Whether the current object table is a continuation of the data in the object table for the previous item in the object set.</param>
        private static void WriteFeaturelineToReportFile(
            LayoutStyle lStyle,
            ReportStyle reportStyle,
            RadFlowDocument telerikDoc,
            StreamWriter streamWriter,
            HtmlTextWriter htmlWriter,
            ReportOutputType reportOutputType,
            string titleCellText,
            ref List<List<string>> objectTableContent,
            List<string> objectTableInlineNotes,
            string strMultiObjectString,
            Transaction ts,
            CvxObjectSetItem cvxItem,
            ObjectId featurelineId,
            bool pushesDataToNextObjectTable,
            bool hasDataFromPreviousObjectTable)
        {
            // The as cast returns null for an ID that is not a FeatureLine, and the item is then
            // skipped entirely.
            using (FeatureLine featureline = ts.GetObject(featurelineId, OpenMode.ForRead) as FeatureLine)
            {
                // The caption, the content getter and all table writes run only for a successfully
                // opened site feature line.
                if (featureline != null)
                {
                    // A continuation table gets strMultiObjectString as its caption; a new table
                    // gets the feature line's name.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : featureline.Name);

                    // Get the report area content for inclusion in the base table for the CvxObjectSetItem.
                    getSiteFeatureLineReportContent(
                        cvxItem,
                        lStyle,
                        ts,
                        cvxItem.ComparedId,
                        featureline,
                        ref objectTableContent,
                        out List<string[]> pointsInSiteFeatureline);

                    // The point rows from the getter are split once by the row maximum. Both the
                    // Points and PropertySets cases write these same chunks.
                    List<List<List<string>>> dividedSiteFeaturelineTable = divideSubObjectTableIntoMultipleTables(pointsInSiteFeatureline, reportStyle.MaximumRowsPerReportTable);

                    // Add the base table for the CvxObjectSetItem.
                    formatReportFromStringArrayList(
                        doTranspose: cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                        reportStyle,
                        streamWriter: streamWriter,
                        objectTableContent,
                        reportOutputType,
                        lStyle.SiteFeatureLineDataColumns,
                        showHeaderRows: reportStyle.TableHeaderRowIsShown,
                        htmlWriter: htmlWriter,
                        telerikDoc,
                        hasHeaderColumn: false,
                        pushDataToNextObject: pushesDataToNextObjectTable,
                        CvxUsingPreFilteredData.No,
                        lStyle,
                        objectTableInlineNotes,
                        actualTableCaption);

                    // Add any additional tables for the CvxObjectSetItem.
                    CvxObjectSetItemSubObjectTypeForSiteFeatureLines subObjectType = (CvxObjectSetItemSubObjectTypeForSiteFeatureLines)cvxItem.SubObjectType;
                    // The SubObjectType value is cast to the site feature line enum. Any unmatched
                    // value goes to default and writes no further tables.
                    switch (subObjectType)
                    {
                        // For points, each chunk of pointsInSiteFeatureline becomes a table with
                        // SiteFeatureLinePointDataColumns.
                        case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points:
                            // The chunks are written in order under the base table's caption.
                            foreach (List<List<string>> splitTable in dividedSiteFeaturelineTable)
                            {
                                formatReportFromStringArrayList(
                                    doTranspose: false,
                                    reportStyle,
                                    streamWriter: streamWriter,
                                    tableContent: splitTable,
                                    reportOutputType,
                                    lStyle.SiteFeatureLinePointDataColumns,
                                    showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                    htmlWriter: htmlWriter,
                                    telerikDoc,
                                    hasHeaderColumn: false,
                                    false,
                                    isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                    lStyle,
                                    inlineNotes: new List<string>(),
                                    actualTableCaption);
                            }
                            break;

                        // Property set rows come through pointsInSiteFeatureline as well. Only the
                        // column set differs from the Points case.
                        case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets:
                            // The caption is not rebuilt here, unlike the point group and pipe
                            // network writers. Property set tables keep the base caption.
                            foreach (List<List<string>> splitTable in dividedSiteFeaturelineTable)
                            {
                                // Each property set chunk is formatted with
                                // PropertySetDataColumns, with the same fixed flags as the other
                                // sub-object tables.
                                formatReportFromStringArrayList(
                                    doTranspose: false,
                                    reportStyle,
                                    streamWriter: streamWriter,
                                    tableContent: splitTable,
                                    reportOutputType,
                                    lStyle.PropertySetDataColumns,
                                    showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                    htmlWriter: htmlWriter,
                                    telerikDoc,
                                    hasHeaderColumn: false,
                                    false,
                                    isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                    lStyle,
                                    inlineNotes: new List<string>(),
                                    actualTableCaption);
                            }
                            break;

                        // Other sub-object values end the item with only the base table.
                        default:
                            break;
                    }
                    // A notes row is written only for a stand-alone base table.
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // The notes row is sized by the filtered column count of
                        // SiteFeatureLineDataColumns. The push argument is always false at this
                        // point.
                        addNotesRowToReport(cvxItem.Notes,
                           reportStyle,
                           reportOutputType,
                           streamWriter,
                           htmlWriter,
                           telerikDoc,
                           pushesDataToNextObjectTable,
                           lStyle.SiteFeatureLineDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Formats the parcel data and sends it to the output streams.
        /// </summary>
        /// <param name="streamWriter">The StreamWriter.</param>
        /// <param name="cvxItem">The CvxObjectSetItem currently being processed.</param>
        /// <param name="parcelId">The object ID of the parcel being processed.</param>
        /// <param name="pushesDataToNextObjectTable">Whether the current object table will be merged with the object table for the next item in the object set.</param>
        /// <param name="hasDataFromPreviousObjectTable">Whether the current object table is a continuation of the data in the object table for the previous item in the object set.</param>
        private static void WriteParcelToReportFile(
            LayoutStyle lStyle,
            ReportStyle reportStyle,
            RadFlowDocument telerikDoc,
            StreamWriter streamWriter,
            HtmlTextWriter htmlWriter,
            ReportOutputType reportOutputType,
            string titleCellText,
            ref List<List<string>> objectTableContent,
            List<string> objectTableInlineNotes,
            string strMultiObjectString,
            Transaction ts,
            CvxObjectSetItem cvxItem,
            ObjectId parcelId,
            bool pushesDataToNextObjectTable,
            bool hasDataFromPreviousObjectTable)
        {
            // The as cast returns null when the ID is not a Parcel, and then nothing is written
            // for this item.
            using (Parcel parcel = ts.GetObject(parcelId, OpenMode.ForRead) as Parcel)
            {
                // All of the parcel's output depends on this check succeeding.
                if (parcel != null)
                {
                    // A continuation table is captioned with strMultiObjectString; otherwise the
                    // caption uses the parcel's name.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : parcel.Name);

                    // Get the report area content for inclusion in the base table for the CvxObjectSetItem.
                    getParcelReportContent(
                        cvxItem,
                        lStyle,
                        ts,
                        cvxItem.ComparedId,
                        parcel,
                        ref objectTableContent,
                        out List<string[]> parcelSegmentsInParcel);

                    // The segment rows are split once here. The Segments and PropertySets cases
                    // both write these chunks.
                    List<List<List<string>>> dividedParcelSegmentsTable = divideSubObjectTableIntoMultipleTables(parcelSegmentsInParcel, reportStyle.MaximumRowsPerReportTable);

                    // Add the base table for the CvxObjectSetItem.
                    formatReportFromStringArrayList(
                        doTranspose: cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                        reportStyle,
                        streamWriter: streamWriter,
                        objectTableContent,
                        reportOutputType,
                        lStyle.ParcelDataColumns,
                        showHeaderRows: reportStyle.TableHeaderRowIsShown,
                        htmlWriter: htmlWriter,
                        telerikDoc,
                        hasHeaderColumn: false,
                        pushDataToNextObject: pushesDataToNextObjectTable,
                        CvxUsingPreFilteredData.No,
                        lStyle,
                        objectTableInlineNotes,
                        actualTableCaption);

                    // Add any additional tables for the CvxObjectSetItem.
                    CvxObjectSetItemSubObjectTypeForParcels subObjectType = (CvxObjectSetItemSubObjectTypeForParcels)cvxItem.SubObjectType;
                    // The SubObjectType value is cast to the parcel enum, and unmatched values add
                    // no tables.
                    switch (subObjectType)
                    {
                        // For segments, each chunk of parcelSegmentsInParcel becomes its own
                        // table.
                        case CvxObjectSetItemSubObjectTypeForParcels.Segments:
                            foreach (List<List<string>> splitTable in dividedParcelSegmentsTable)
                            {
                                // Segment tables use ParcelSegmentDataColumns and keep the base
                                // caption.
                                formatReportFromStringArrayList(
                                    doTranspose: false,
                                    reportStyle,
                                    streamWriter: streamWriter,
                                    tableContent: splitTable,
                                    reportOutputType,
                                    lStyle.ParcelSegmentDataColumns,
                                    showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                    htmlWriter: htmlWriter,
                                    telerikDoc,
                                    hasHeaderColumn: false,
                                    false,
                                    isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                    lStyle,
                                    inlineNotes: new List<string>(),
                                    actualTableCaption);
                            }
                            break;

                        // Property set rows also arrive in parcelSegmentsInParcel. This case
                        // formats them with PropertySetDataColumns under the unchanged caption.
                        case CvxObjectSetItemSubObjectTypeForParcels.PropertySets:
                            foreach (List<List<string>> splitTable in dividedParcelSegmentsTable)
                            {
                                // As with every sub-object table, there is no transpose, no push,
                                // an empty inline-notes list and pre-filtered data marked Yes.
                                formatReportFromStringArrayList(
                                    doTranspose: false,
                                    reportStyle,
                                    streamWriter: streamWriter,
                                    tableContent: splitTable,
                                    reportOutputType,
                                    lStyle.PropertySetDataColumns,
                                    showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                    htmlWriter: htmlWriter,
                                    telerikDoc,
                                    hasHeaderColumn: false,
                                    false,
                                    isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                    lStyle,
                                    inlineNotes: new List<string>(),
                                    actualTableCaption);
                            }
                            break;

                        // Any other parcel sub-object value leaves only the base table.
                        default:
                            break;
                    }
                    // The notes row is skipped whenever this table is part of a merged run across
                    // items.
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // The notes row width comes from the filtered column count of
                        // ParcelDataColumns.
                        addNotesRowToReport(cvxItem.Notes,
                           reportStyle,
                           reportOutputType,
                           streamWriter,
                           htmlWriter,
                           telerikDoc,
                           pushesDataToNextObjectTable,
                           lStyle.ParcelDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Formats the catchment data and sends it to the output streams.
        /// </summary>
        /// <param name="streamWriter">The StreamWriter.</param>
        /// <param name="cvxItem">The CvxObjectSetItem currently being processed.</param>
        /// <param name="catchmentId">The object ID of the catchment being processed.</param>
        /// <param name="pushesDataToNextObjectTable">Whether the current object table will be merged with the object table for the next item in the object set.</param>
        /// <param name="hasDataFromPreviousObjectTable">Whether the current object table is a continuation of the data in the object table for the previous item in the object set.</param>
        private static void WriteCatchmentToReportFile(
            LayoutStyle lStyle,
            ReportStyle reportStyle,
            RadFlowDocument telerikDoc,
            StreamWriter streamWriter,
            HtmlTextWriter htmlWriter,
            ReportOutputType reportOutputType,
            string titleCellText,
            ref List<List<string>> objectTableContent,
            List<string> objectTableInlineNotes,
            string strMultiObjectString,
            Transaction ts,
            CvxObjectSetItem cvxItem,
            ObjectId catchmentId,
            bool pushesDataToNextObjectTable,
            bool hasDataFromPreviousObjectTable)
        {
            // The as cast gives null for a non-Catchment ID, and the whole item is then skipped.
            using (Catchment catchment = ts.GetObject(catchmentId, OpenMode.ForRead) as Catchment)
            {
                // The caption, content and tables are produced only for an opened catchment.
                if (catchment != null)
                {
                    // The caption falls back to strMultiObjectString for a continuation table;
                    // otherwise it uses the catchment's name.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : catchment.Name);

                    // Get the report area content for inclusion in the base table for the CvxObjectSetItem.
                    getCatchmentReportContent(
                        cvxItem,
                        lStyle,
                        ts,
                        catchment,
                        ref objectTableContent,
                        out List<string[]> flowSegmentsInCatchment);

                    // The catchment's sub-object rows are split once. All three sub-object cases
                    // below write these same chunks, each with its own column set.
                    List<List<List<string>>> dividedCatchmentSegmentsTable = divideSubObjectTableIntoMultipleTables(flowSegmentsInCatchment, reportStyle.MaximumRowsPerReportTable);

                    // Add the base table for the CvxObjectSetItem.
                    formatReportFromStringArrayList(
                        doTranspose: cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                        reportStyle,
                        streamWriter: streamWriter,
                        objectTableContent,
                        reportOutputType,
                        lStyle.CatchmentDataColumns,
                        showHeaderRows: reportStyle.TableHeaderRowIsShown,
                        htmlWriter: htmlWriter,
                        telerikDoc,
                        hasHeaderColumn: false,
                        pushDataToNextObject: pushesDataToNextObjectTable,
                        CvxUsingPreFilteredData.No,
                        lStyle,
                        objectTableInlineNotes,
                        actualTableCaption);

                    // Add any additional tables for the CvxObjectSetItem.
                    CvxObjectSetItemSubObjectTypeForCatchments subObjectType = (CvxObjectSetItemSubObjectTypeForCatchments)cvxItem.SubObjectType;
                    // The SubObjectType value is cast to the catchment enum. It has three handled
                    // cases, and anything else adds no tables.
                    switch (subObjectType)
                    {
                        // For flow path segments, each chunk of flowSegmentsInCatchment is written
                        // with CatchmentFlowSegmentDataColumns.
                        case CvxObjectSetItemSubObjectTypeForCatchments.FlowPathSegments:
                            foreach (List<List<string>> splitTable in dividedCatchmentSegmentsTable)
                            {
                                formatReportFromStringArrayList(
                                    doTranspose: false,
                                    reportStyle,
                                    streamWriter: streamWriter,
                                    tableContent: splitTable,
                                    reportOutputType,
                                    lStyle.CatchmentFlowSegmentDataColumns,
                                    showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                    htmlWriter: htmlWriter,
                                    telerikDoc,
                                    hasHeaderColumn: false,
                                    false,
                                    isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                    lStyle,
                                    inlineNotes: new List<string>(),
                                    actualTableCaption);
                            }
                            break;

                        // Boundary points read the same flowSegmentsInCatchment chunks as flow
                        // path segments. Only the column set, CatchmentBoundaryDataColumns,
                        // differs.
                        case CvxObjectSetItemSubObjectTypeForCatchments.BoundaryPoints:
                            foreach (List<List<string>> splitTable in dividedCatchmentSegmentsTable)
                            {
                                // The same fixed arguments apply as for the other sub-object
                                // tables, and the base caption is kept.
                                formatReportFromStringArrayList(
                                    doTranspose: false,
                                    reportStyle,
                                    streamWriter: streamWriter,
                                    tableContent: splitTable,
                                    reportOutputType,
                                    lStyle.CatchmentBoundaryDataColumns,
                                    showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                    htmlWriter: htmlWriter,
                                    telerikDoc,
                                    hasHeaderColumn: false,
                                    false,
                                    isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                    lStyle,
                                    inlineNotes: new List<string>(),
                                    actualTableCaption);
                            }
                            break;

                        // Property set rows likewise come through flowSegmentsInCatchment and are
                        // formatted with PropertySetDataColumns.
                        case CvxObjectSetItemSubObjectTypeForCatchments.PropertySets:
                            foreach (List<List<string>> splitTable in dividedCatchmentSegmentsTable)
                            {
                                formatReportFromStringArrayList(
                                    doTranspose: false,
                                    reportStyle,
                                    streamWriter: streamWriter,
                                    tableContent: splitTable,
                                    reportOutputType,
                                    lStyle.PropertySetDataColumns,
                                    showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                    htmlWriter: htmlWriter,
                                    telerikDoc,
                                    hasHeaderColumn: false,
                                    false,
                                    isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                    lStyle,
                                    inlineNotes: new List<string>(),
                                    actualTableCaption);
                            }
                            break;

                        // Any other catchment sub-object value leaves only the base table.
                        default:
                            break;
                    }
                    // The notes row is written only when this catchment's table neither pushes to
                    // the next item nor continues the previous one.
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // The notes row is sized by the filtered column count of
                        // CatchmentDataColumns.
                        addNotesRowToReport(cvxItem.Notes,
                           reportStyle,
                           reportOutputType,
                           streamWriter,
                           htmlWriter,
                           telerikDoc,
                           pushesDataToNextObjectTable,
                           lStyle.CatchmentDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Formats the pipe network data and sends it to the output streams.
        /// </summary>
        /// <param name="streamWriter">The StreamWriter.</param>
        /// <param name="cvxItem">The CvxObjectSetItem currently being processed.</param>
        /// <param name="networkId">The object ID of the pipe network being processed.</param>
        /// <param name="pushesDataToNextObjectTable">Whether the current object table will be merged with the object table for the next item in the object set.</param>
        /// <param name="hasDataFromPreviousObjectTable">Whether the current object table is a continuation of the data in the object table for the previous item in the object set.</param>
        private static void WritePipeNetworkToReportFile(
            LayoutStyle lStyle,
            ReportStyle reportStyle,
            RadFlowDocument telerikDoc,
            StreamWriter streamWriter,
            HtmlTextWriter htmlWriter,
            ReportOutputType reportOutputType,
            string titleCellText,
            ref List<List<string>> objectTableContent,
            List<string> objectTableInlineNotes,
            string strMultiObjectString,
            Transaction ts,
            CvxObjectSetItem cvxItem,
            ObjectId networkId,
            bool pushesDataToNextObjectTable,
            bool hasDataFromPreviousObjectTable)
        {
            // The as cast gives null when the ID is not a pipe Network, and then the item writes
            // nothing.
            using (Network pipenetwork = ts.GetObject(networkId, OpenMode.ForRead) as Network)
            {
                // Parsing the filter and every table write depend on the network opening
                // successfully.
                if (pipenetwork != null)
                {
                    ObjectId flowNetworkId;
                    ObjectId sewerNetworkId;
                    CvxPropertySetFilter filter;
                    // The filter parser reads the item's raw filter string within the transaction.
                    // It yields two network IDs and a property set filter: the IDs go to the
                    // content getter and gate the pipe run tables, and the filter goes to the
                    // getter and supplies the PropertySets caption.
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxItem.RawFilterString, out flowNetworkId, out sewerNetworkId, out filter);

                    // pipenetworkName starts as the network's name and is extended only in the
                    // PropertySets branch.
                    string pipenetworkName = pipenetwork.Name;

                    // A continuation table uses strMultiObjectString as its caption; otherwise the
                    // network's name is used.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : pipenetworkName);

                    // Get the report area content for inclusion in the base table for the CvxObjectSetItem.
                    getPipeNetworkReportContent(
                        cvxItem,
                        lStyle,
                        ts,
                        pipenetwork,
                        flowNetworkId,
                        sewerNetworkId,
                        filter,
                        cvxItem.ComparedId,
                        ref objectTableContent,
                        out List<string[]> structureLinesInPipeNetwork,
                        out List<string[]> pipeLinesInPipeNetwork,
                        out List<string[]> pipeRunRefsInPipeNetwork);

                    // The three row lists are each split by the row maximum before any table is
                    // written. At most two of them are written for a given sub-object type.
                    List<List<List<string>>> dividedStructureLinesTable = divideSubObjectTableIntoMultipleTables(structureLinesInPipeNetwork, reportStyle.MaximumRowsPerReportTable);
                    List<List<List<string>>> dividedPipeLinesTable = divideSubObjectTableIntoMultipleTables(pipeLinesInPipeNetwork, reportStyle.MaximumRowsPerReportTable);
                    // Pipe run reference rows feed both the PipeRun and PropertySets branches
                    // below.
                    List<List<List<string>>> dividedPipeRunRefsTable = divideSubObjectTableIntoMultipleTables(pipeRunRefsInPipeNetwork, reportStyle.MaximumRowsPerReportTable);

                    // Add the base table for the CvxObjectSetItem.
                    formatReportFromStringArrayList(
                        doTranspose: cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                        reportStyle,
                        streamWriter: streamWriter,
                        objectTableContent,
                        reportOutputType,
                        lStyle.PipeNetworkDataColumns,
                        showHeaderRows: reportStyle.TableHeaderRowIsShown,
                        htmlWriter: htmlWriter,
                        telerikDoc,
                        hasHeaderColumn: false,
                        pushDataToNextObject: pushesDataToNextObjectTable,
                        CvxUsingPreFilteredData.No,
                        lStyle,
                        objectTableInlineNotes,
                        actualTableCaption);

                    // Add any additional tables for the CvxObjectSetItem.
                    CvxObjectSetItemSubObjectTypeForPipeNetworks subObjectType = (CvxObjectSetItemSubObjectTypeForPipeNetworks)cvxItem.SubObjectType;

                    // Independent if blocks are used instead of a switch so that
                    // StructuresAndPipes can emit both groups. All structure tables come first,
                    // then all pipe tables, all under the same caption.
                    if (subObjectType == CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures ||
                        subObjectType == CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes)
                    {
                        // Each structure chunk becomes a table with StructureDataColumns.
                        foreach (List<List<string>> splitTable in dividedStructureLinesTable)
                        {
                            formatReportFromStringArrayList(
                                doTranspose: false,
                                reportStyle,
                                streamWriter: streamWriter,
                                tableContent: splitTable,
                                reportOutputType,
                                lStyle.StructureDataColumns,
                                showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                htmlWriter: htmlWriter,
                                telerikDoc,
                                hasHeaderColumn: false,
                                false,
                                isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                lStyle,
                                inlineNotes: new List<string>(),
                                actualTableCaption);
                        }
                    }

                    // Pipes alone, or pipes together with structures, write the pipe line chunks
                    // after any structure tables.
                    if (subObjectType == CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes ||
                        subObjectType == CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes)
                    {
                        foreach (List<List<string>> splitTable in dividedPipeLinesTable)
                        {
                            // Pipe tables are formatted with GravityPipeDataColumns.
                            formatReportFromStringArrayList(
                                doTranspose: false,
                                reportStyle,
                                streamWriter: streamWriter,
                                tableContent: splitTable,
                                reportOutputType,
                                lStyle.GravityPipeDataColumns,
                                showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                htmlWriter: htmlWriter,
                                telerikDoc,
                                hasHeaderColumn: false,
                                false,
                                isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                lStyle,
                                inlineNotes: new List<string>(),
                                actualTableCaption);
                        }
                    }

                    // Pipe run tables are written only when both network IDs from the filter pass
                    // NetApi.IsValidObjectId. If either fails, a PipeRun item produces only its
                    // base table and, when it stands alone, its notes row.
                    if (subObjectType == CvxObjectSetItemSubObjectTypeForPipeNetworks.PipeRun &&
                        NetApi.IsValidObjectId(flowNetworkId) && NetApi.IsValidObjectId(sewerNetworkId))
                    {
                        foreach (List<List<string>> splitTable in dividedPipeRunRefsTable)
                        {
                            // Pipe run tables use GravityPipeRunDataColumns and keep the base
                            // caption.
                            formatReportFromStringArrayList(
                                doTranspose: false,
                                reportStyle,
                                streamWriter: streamWriter,
                                tableContent: splitTable,
                                reportOutputType,
                                lStyle.GravityPipeRunDataColumns,
                                showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                htmlWriter: htmlWriter,
                                telerikDoc,
                                hasHeaderColumn: false,
                                false,
                                isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                lStyle,
                                inlineNotes: new List<string>(),
                                actualTableCaption);
                        }
                    }

                    // The property set rows come from pipeRunRefsInPipeNetwork, the same list the
                    // PipeRun branch reads. This branch does not check the network IDs.
                    if (subObjectType == CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets)
                    {
                        // The caption becomes the name, a bar, then the filter's sub-object name.
                        // For example, a network N with sub-object name S gives "N | S". Unlike
                        // the point group caption, no sub-object type part is included.
                        pipenetworkName = string.Format("{0} | {1}", pipenetworkName, filter.GetSubObjectName(CvxBaseObjectType.PipeNetwork, strMultiObjectString));
                        // Only the property set tables use this caption; the base table already
                        // went out with the earlier one.
                        actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, pipenetworkName);

                        foreach (List<List<string>> splitTable in dividedPipeRunRefsTable)
                        {
                            // Property set tables are formatted with PropertySetDataColumns and
                            // the same fixed sub-object flags.
                            formatReportFromStringArrayList(
                                doTranspose: false,
                                reportStyle,
                                streamWriter: streamWriter,
                                tableContent: splitTable,
                                reportOutputType,
                                lStyle.PropertySetDataColumns,
                                showHeaderRows: reportStyle.TableHeaderRowIsShown,
                                htmlWriter: htmlWriter,
                                telerikDoc,
                                hasHeaderColumn: false,
                                false,
                                isDataPreFiltered: CvxUsingPreFilteredData.Yes,
                                lStyle,
                                inlineNotes: new List<string>(),
                                actualTableCaption);
                        }
                    }

                    // The notes row follows all sub-object tables, and only for a table that
                    // stands alone.
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        // The notes row is sized by the filtered column count of
                        // PipeNetworkDataColumns, the column set used for this network's base
                        // table.
                        addNotesRowToReport(cvxItem.Notes,
                           reportStyle,
                           reportOutputType,
                           streamWriter,
                           htmlWriter,
                           telerikDoc,
                           pushesDataToNextObjectTable,
                           lStyle.PipeNetworkDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }
    }
}
