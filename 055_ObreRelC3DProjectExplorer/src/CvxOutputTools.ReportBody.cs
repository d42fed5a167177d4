/*
 * Builds the body of a report from a list of Civil 3D and AutoCAD objects, writing each object's
 * table and any sub-object tables to the HTML, Telerik document or stream outputs that are passed
 * in. The main loop opens the active document under a lock and one transaction. It then decides,
 * for each item, whether its object-table rows merge with those of the items next to it, and hands
 * the item to a type-specific writer. The writers gather rows through the content builders in this
 * part of the class, split the sub-object rows into tables, and format them. The shared
 * objectTableContent and objectTableInlineNotes lists are cleared or kept by the loop, so merged
 * runs build up one object table.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Telerik.Windows.Documents.Flow.Model;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    // The purpose of this class is to collect tools for generating C3D output data (like a report) in content and table formats
    internal partial class CvxOutputTools
    {
        #region Write BaseDrawing Content to Report

        /// <summary>
        /// Gathers report rows for a block definition: one summary row is appended to the shared
        /// object table, and the out lists carry either property-set rows or block-reference rows
        /// with their attribute blocks. Which lists get filled depends on the item's flags and on
        /// its SubObjectType.
        /// </summary>
        private static void getBlockRecordReportContent(
            CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, ObjectId comparedId,
            BlockTableRecord myBlockRecord, ref List<List<string>> objectTableContent, out List<string[]> subObjectContent,
            out List<List<List<string>>> subObjectContentA, out List<List<List<string>>> subObjectContentB,
            CvxPropertySetFilter pSetFilter)
        {
            // All three out lists are assigned first, so every early return below leaves the
            // caller with empty lists rather than unassigned ones.
            subObjectContent = new List<string[]>();
            subObjectContentA = new List<List<List<string>>>();
            subObjectContentB = new List<List<List<string>>>();

            // The summary row is added only when the item wants an object table and the layout has
            // at least one block-table column checked. It is appended to the list the caller
            // passes by ref, which may already hold rows from earlier merged items.
            if (cvxItem.UseObjectTable && lStyle.BlockTableDataColumns.HasCheckedColumns)
            {
                // The reference count is computed first because the details call takes it as its
                // last argument to fill the row.
                int refCount = NetApi.GetBlockReferenceCountByBlockId(ts, myBlockRecord, NetApi.acadBlocks_directOnly, NetApi.acadBlocks_forceValidity);
                var thing = NetApi.GetBlockTableRecordDetailsByBlockTableRecord(ts, myBlockRecord, NetApi.acadBlocks_directOnly, NetApi.acadBlocks_forceValidity, lStyle, refCount);
                objectTableContent.Add(replaceNullStringsInRow(thing.Value).ToList<string>());
            }

            // Without a sub-object table the out lists stay empty, even though the object-table
            // row may already have been added.
            if (!cvxItem.UseSubObjectTable)
            {
                return;
            }

            // SubObjectType is stored as a single value and read here as the block-specific enum.
            // A value that matches neither case falls out of the switch with empty out lists.
            var subObjectType = (CvxObjectSetItemSubObjectTypeForBlocks)cvxItem.SubObjectType;
            switch (subObjectType)
            {
                case CvxObjectSetItemSubObjectTypeForBlocks.PropertySets:
                    {
                        subObjectContent = getPropertySetReportContent(ts, cvxItem, pSetFilter, lStyle);
                        break;
                    }
                case CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences:
                    {
                        // With no block-reference columns checked, nothing is gathered for
                        // references at all, attributes included.
                        if (!lStyle.BlockReferenceDataColumns.HasCheckedColumns)
                        {
                            return;
                        }

                        // Blocks without attribute definitions produce one flat row per reference
                        // in subObjectContent, and the A and B lists stay empty.
                        if (!myBlockRecord.HasAttributeDefinitions)
                        {
                            foreach (CvxBlockReference br in NetApi.GetBlockReferencesByBtrId(ts, cvxItem.ObjectId, NetApi.acadBlocks_directOnly, NetApi.acadBlocks_forceValidity, lStyle, comparedId))
                            {
                                subObjectContent.Add(br.ToArray(lStyle));
                            }
                        }
                        else
                        {
                            // With attribute definitions, each reference becomes its own
                            // single-row formatted block in subObjectContentA, and
                            // subObjectContent stays empty.
                            foreach (CvxBlockReference br in NetApi.GetBlockReferencesByBtrId(ts, cvxItem.ObjectId, NetApi.acadBlocks_directOnly, NetApi.acadBlocks_forceValidity, lStyle, comparedId))
                            {
                                subObjectContentA.Add(formatCvxObjectArrayForReport(new List<string[]> { br.ToArray(lStyle) }));

                                // A matching attribute block is added to subObjectContentB only
                                // when attribute columns are checked. Only then does entry i of B
                                // belong to entry i of A; otherwise B stays empty while A still
                                // fills.
                                if (lStyle.BlockAttributeDataColumns.HasCheckedColumns)
                                {
                                    // Each dictionary value pairs a string with a row array. Only
                                    // the row array is kept, in the dictionary's enumeration
                                    // order, and the ObjectId keys and the paired strings are
                                    // dropped.
                                    Dictionary<ObjectId, KeyValuePair<string, string[]>> attributes = NetApi.GetAttributesByBlockReferenceObjectId(br.ObjectId, lStyle);
                                    var thing = new List<string[]>();
                                    foreach (KeyValuePair<ObjectId, KeyValuePair<string, string[]>> attributesKvp in attributes)
                                    {
                                        thing.Add(attributesKvp.Value.Value);
                                    }

                                    subObjectContentB.Add(formatObjectInformationBlockForReport(thing));
                                }
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Gathers report rows for a property set definition: a summary row goes into the shared
        /// object table, and subObjectRows holds either the property sets found for the item or its
        /// property set references, narrowed to one reference type.
        /// </summary>
        private static void getPropertySetDefintionReportContent(
            CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, PropertySetDefinition pSetDef,
            ref List<List<string>> objectTableContent, out List<string[]> subObjectRows, CvxPropertySetFilter pSetFilter, PropertySetRefType refTypeFilter)
        {
            subObjectRows = new List<string[]>();

            // The definition row is appended to the caller's by-ref list only when the object
            // table is used and definition columns are checked.
            if (cvxItem.UseObjectTable && lStyle.PropertySetDefinitionDataColumns.HasCheckedColumns)
            {
                CvxPropertySetDefinition pSetDefTable = NetApi.GetPropertySetDefinition(ts, pSetDef, lStyle);
                objectTableContent.Add(replaceNullStringsInRow(pSetDefTable.ToArray(lStyle)).ToList<string>());
            }

            if (!cvxItem.UseSubObjectTable)
            {
                return;
            }

            // The stored SubObjectType is read as the definition-specific enum. Unmatched values
            // leave subObjectRows empty.
            var subObjectType = (CvxObjectSetItemSubObjectTypeForPropertySetDefs)cvxItem.SubObjectType;
            switch (subObjectType)
            {
                case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets:
                    {
                        subObjectRows = getPropertySetReportContent(ts, cvxItem, pSetFilter, lStyle);
                        break;
                    }
                case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySetReferences:
                    {
                        // Returning here leaves subObjectRows as the empty list assigned at the
                        // top.
                        if (!lStyle.PropertySetReferenceDataColumns.HasCheckedColumns)
                        {
                            return;
                        }

                        // The list returned here is filtered in place, so only references whose
                        // ReferenceType equals refTypeFilter reach the report rows.
                        var subObjectCits = NetApi.GetPropertySetReferencesByDefinition(ts, cvxItem.ObjectId, lStyle);
                        // References are removed by walking backwards so RemoveAt does not shift
                        // the indices still to be checked; PropertySetRefType.None keeps every
                        // reference.
                        if (refTypeFilter != PropertySetRefType.None)
                        {
                            for (int i = subObjectCits.Count - 1; i >= 0; i--)
                            {
                                if (subObjectCits[i].ReferenceType != refTypeFilter)
                                {
                                    subObjectCits.RemoveAt(i);
                                }
                            }
                        }

                        // Each remaining reference becomes one row, laid out by the reference
                        // columns of lStyle.
                        foreach (CvxPropertySetReference propertySetReference in subObjectCits)
                        {
                            subObjectRows.Add(propertySetReference.ToArray(lStyle));
                        }

                        break;
                    }
            }
        }

        // return property sets that match filter
        private static List<string[]> getPropertySetReportContent(Transaction ts, CvxObjectSetItem cvxItem,
            CvxPropertySetFilter pSetFilter, LayoutStyle lStyle)
        {
            // Rows come out as a set row followed by its property rows, for example a set with
            // three properties and an empty search string yields four rows. A set row is still
            // written when none of its properties match the search.
            var subObjectRows = new List<string[]>();

            // With no property-set columns checked, the empty list is returned before the filter
            // is read or any property set is fetched.
            if (!lStyle.PropertySetDataColumns.HasCheckedColumns)
            {
                return subObjectRows;
            }

            // The search string is lower-cased once, and the set and property names are
            // lower-cased before comparison, so matching ignores case.
            string filterString = pSetFilter.SearchString.ToLower();
            // The filter type decides the mode. isPsetA matches set names against the search mask,
            // and the other three flags are passed on to the per-property match.
            pSetFilter.GetPropertySetFilterType(out bool isPsetA, out bool isSearchable, out bool isMultiline, out bool isPropertyOnly);
            // The list is kept in a variable because its Count is used again after the loop for
            // the waypoint.
            var thePropertySets = GetPropertySetsByObjectSetItem(ts, cvxItem, pSetFilter, lStyle);
            foreach (CvxPropertySet propertySet in thePropertySets)
            {
                // In set-name mode, a set whose lower-cased name does not match the mask is
                // skipped whole, with no set row and no property rows. The regex is rebuilt from
                // the same mask for each set.
                if (isPsetA && !CvxUtilities.RegexFromMask(filterString).IsMatch(propertySet.Name.ToLower()))
                {
                    continue;
                }

                // The set row is written before its properties, so the property rows that follow
                // belong to it.
                subObjectRows.Add(propertySet.ToArray(lStyle));
                // Sets kept by name, and any set when the search string is empty, list every
                // property. Only a non-empty search outside set-name mode narrows the properties.
                if (isPsetA || string.IsNullOrEmpty(filterString))
                {
                    foreach (CvxPropertySetProperty property in propertySet.Properties)
                    {
                        subObjectRows.Add(property.ToArray(lStyle, false));
                    }
                }
                else
                {
                    // Each property is tested on its own against the search with the three flags,
                    // so a set can show some of its properties and not others.
                    foreach (CvxPropertySetProperty property in propertySet.Properties)
                    {
                        if (property.IsPropertySetFilterMatch(filterString, isSearchable, isMultiline, isPropertyOnly))
                        {
                            subObjectRows.Add(property.ToArray(lStyle, false));
                        }
                    }
                }
            }

            // The waypoint is written only when at least one row was produced. It is given the
            // base object type, the number of sets returned and the row count minus that number.
            if (subObjectRows.Count > 0)
            {
                WriteAdpWaypointForPropertySetsOutput(cvxItem.BaseObjectType, thePropertySets.Count, subObjectRows.Count - thePropertySets.Count);
            }

            return subObjectRows;
        }

        /// <summary>
        /// Walks every report item in order and writes its tables through the type-specific
        /// writers. Adjacent items of the same base type and table layout, none of which uses a
        /// sub-object table, share one object table and one list of inline notes.
        /// </summary>
        private static void generateReportBodyFromCivil3DContent(LayoutStyle lStyle, ReportStyle reportStyle,
            List<CvxObjectSetItem> cvxItems, RadFlowDocument telerikDoc, StreamWriter streamWriter,
            HtmlTextWriter htmlWriter, ReportOutputType reportOutputType, ref System.Windows.Forms.Timer timerObjectModified,
            string titleCellText)
        {
            // Both lists live across loop passes, which lets a run of merged items append to them.
            // They are cleared at the start of each new run.
            var objectTableContent = new List<List<string>>();
            var objectTableInlineNotes = new List<string>();
            // The localized multiple-objects text is fetched once and passed down as the caption
            // for merged tables.
            string strMultiObjectString = Localizer.GetString("EUI_MultipleObjects");
            // The document lock and the single transaction cover every item. Objects are only
            // opened for read, and the transaction is disposed without Commit.
            Document acCurDoc = Application.DocumentManager.MdiActiveDocument;
            using (acCurDoc.LockDocument())
            using (Transaction ts = acCurDoc.Database.TransactionManager.StartTransaction())
            {
                // The index is used, not foreach, because the merge checks look at the items at i
                // - 1 and i + 1.
                for (int i = 0; i < cvxItems.Count; i++)
                {
                    CvxObjectSetItem cvxItem = cvxItems[i];
                    ObjectId entityId = cvxItem.ObjectId;
                    // Items whose object no longer resolves are skipped before the neighbour
                    // checks, and the items around them do not merge across them.
                    if (!NetApi.IsValidObjectId(entityId))
                    {
                        continue;
                    }

                    // The neighbour type and layout are read through helpers that take the raw
                    // index, including -1 and Count, for the first and last items.
                    CvxBaseObjectType prevType = getAdjacentBaseObjectType(cvxItems, i - 1);
                    CvxBaseObjectType currentType = cvxItem.BaseObjectType;
                    CvxBaseObjectType nextType = getAdjacentBaseObjectType(cvxItems, i + 1);
                    BaseObjectTableLayout prevTableLayout = getAdjacentBaseTableLayout(cvxItems, i - 1);
                    BaseObjectTableLayout currentTableLayout = cvxItem.ObjectTableLayout;
                    BaseObjectTableLayout nextTableLayout = getAdjacentBaseTableLayout(cvxItems, i + 1);
                    // An item pushes its rows forward when the next item exists, still resolves,
                    // has the same type and layout, and neither item uses a sub-object table.
                    // Example: surfaces A and B with no sub-object tables, then a corridor C: at A
                    // this is true, at B it is false because C differs.
                    bool pushesDataToNextObjectTable = currentTableLayout == nextTableLayout
                                                       && currentType == nextType
                                                       && cvxItem.UseSubObjectTable == false
                                                       && i + 1 < cvxItems.Count
                                                       && NetApi.IsValidObjectId(cvxItems[i + 1].ObjectId)
                                                       && cvxItems[i + 1].UseSubObjectTable == false;
                    // The mirror check against the previous item. In the A, B, C example this is
                    // false at A, true at B and false at C.
                    bool hasDataFromPreviousObjectTable = prevTableLayout == currentTableLayout
                                                          && prevType == currentType
                                                          && cvxItem.UseSubObjectTable == false
                                                          && i > 0
                                                          && NetApi.IsValidObjectId(cvxItems[i - 1].ObjectId)
                                                          && cvxItems[i - 1].UseSubObjectTable == false;

                    // A new run starts whenever the item does not continue the previous one, so
                    // rows and notes left from an earlier table are discarded. In the example they
                    // are cleared at A and again at C, but kept at B.
                    if (!hasDataFromPreviousObjectTable)
                    {
                        objectTableContent.Clear();
                        objectTableInlineNotes.Clear();
                    }

                    // Notes are collected whenever the item is part of a merged run, either flag
                    // being true. Standalone items instead get their notes written as a separate
                    // row by their writer.
                    if (pushesDataToNextObjectTable)
                    {
                        objectTableInlineNotes.Add(cvxItem.Notes);
                    }
                    else if (hasDataFromPreviousObjectTable)
                    {
                        objectTableInlineNotes.Add(cvxItem.Notes);
                    }

                    // Each writer receives the shared lists, the transaction, both merge flags and
                    // the caption inputs. Only the alignment writer also takes the timer by ref.
                    switch (cvxItem.BaseObjectType)
                    {
                        case CvxBaseObjectType.AlignmentOrProfile:
                            {
                                WriteAlignmentOrProfileToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, ref timerObjectModified, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.Assembly:
                            {
                                WriteAssemblyToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.Subassembly:
                            {
                                WriteSubassemblyToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.Corridor:
                            {
                                WriteCorridorToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.PointGroup:
                            {
                                WritePointGroupToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.SiteFeatureLine:
                            {
                                WriteFeaturelineToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.SiteParcel:
                            {
                                WriteParcelToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.Catchment:
                            {
                                WriteCatchmentToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.Surface:
                            {
                                WriteSurfaceToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable, entityId);
                                break;
                            }

                        case CvxBaseObjectType.PipeNetwork:
                            {
                                WritePipeNetworkToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.PressureNetwork:
                            {
                                WritePressureNetworkToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.SampleLineGroup:
                            {
                                WriteSampleLineGroupToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.BlockTableRecord:
                            {
                                WriteBlockTableRecordToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        case CvxBaseObjectType.PropertySetDefinition:
                            {
                                WritePropertySetDefinitionToReportFile(lStyle, reportStyle, telerikDoc, streamWriter, htmlWriter, reportOutputType, titleCellText, ref objectTableContent, objectTableInlineNotes, strMultiObjectString, ts, cvxItem, entityId, pushesDataToNextObjectTable, hasDataFromPreviousObjectTable);
                                break;
                            }

                        // Base types without a writer are skipped. Their rows and notes stay in
                        // the shared lists only if the next item continues the run.
                        default:
                            {
                                continue;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Writes an alignment, or a profile together with its parent alignment, after checking the
        /// object's runtime class. Any other class under this base type writes nothing.
        /// </summary>
        private static void WriteAlignmentOrProfileToReportFile(LayoutStyle lStyle, ReportStyle reportStyle,
            RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, ReportOutputType reportOutputType,
            ref System.Windows.Forms.Timer timerObjectModified, string titleCellText, ref List<List<string>> objectTableContent,
            List<string> objectTableInlineNotes, string strMultiObjectString, Transaction ts,
            CvxObjectSetItem cvxItem, ObjectId entityId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable)
        {
            // The class is compared before the object is opened, so only an exact Alignment class
            // takes this branch.
            if (entityId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
            {
                using (var alignment = ts.GetObject(entityId, OpenMode.ForRead) as Alignment)
                {
                    if (alignment != null)
                    {
                        // A merged table is captioned with the multiple-objects text, and a
                        // standalone one with the alignment name, both passed through
                        // GetActualTableCaption with the title cell text.
                        string tableCaption = CvxUtilities.GetActualTableCaption(titleCellText,
                            hasDataFromPreviousObjectTable ? strMultiObjectString : alignment.Name);
                        // Passing null as the profile gathers alignment-only content. The object
                        // rows are appended to the shared by-ref list, and the sub-object rows
                        // come back through the out list.
                        getAlignmentReportContent(cvxItem, lStyle, ts, alignment, null,
                            ref objectTableContent, out List<string[]> subObjectDataSource, ref timerObjectModified);
                        // The sub-object rows are split into chunks no longer than the report
                        // style's maximum rows per table before they are formatted.
                        var subObjectTable = divideSubObjectTableIntoMultipleTables(subObjectDataSource, reportStyle.MaximumRowsPerReportTable);
                        generateReportBodyFromAlignmentAndProfile(cvxItem, telerikDoc, streamWriter, htmlWriter, tableCaption, reportOutputType, pushesDataToNextObjectTable, reportStyle, lStyle, objectTableContent, subObjectTable, objectTableInlineNotes, alignment.AlignmentType);
                    }
                }

                // The notes row is written only for a standalone item. Merged items have their
                // notes in objectTableInlineNotes instead.
                if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                {
                    addNotesRowToReport(cvxItem.Notes, reportStyle, reportOutputType, streamWriter, htmlWriter, telerikDoc,
                        pushesDataToNextObjectTable, lStyle.AlignmentDataColumns.FilteredDataColumns.Count);
                }
            }
            else if (entityId.ObjectClass == RXObject.GetClass(typeof(Profile)))
            {
                // A profile is reported through its parent alignment, which is opened from
                // profile.AlignmentId in the same transaction.
                using (var profile = ts.GetObject(entityId, OpenMode.ForRead) as Profile)
                {
                    if (profile != null)
                    {
                        // The parent alignment supplies the base data and the AlignmentType, and
                        // the profile is passed alongside it to add its own content.
                        using (var parentAlignment = ts.GetObject(profile.AlignmentId, OpenMode.ForRead) as Alignment)
                        {
                            string tableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : profile.Name);
                            // The caption uses the profile's name, not the alignment's, unless the
                            // item continues a merged table.
                            getAlignmentReportContent(cvxItem, lStyle, ts, parentAlignment, profile,
                                ref objectTableContent, out List<string[]> subObjectDataSource, ref timerObjectModified);
                            var subObjectTable = divideSubObjectTableIntoMultipleTables(subObjectDataSource, reportStyle.MaximumRowsPerReportTable);
                            generateReportBodyFromAlignmentAndProfile(cvxItem, telerikDoc, streamWriter, htmlWriter, tableCaption, reportOutputType, pushesDataToNextObjectTable, reportStyle, lStyle, objectTableContent, subObjectTable, objectTableInlineNotes, parentAlignment.AlignmentType);
                        }
                    }
                }

                // The notes row for profiles is also sized by the alignment column count, so both
                // branches give the same width.
                if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                {
                    addNotesRowToReport(cvxItem.Notes, reportStyle, reportOutputType, streamWriter, htmlWriter, telerikDoc,
                        pushesDataToNextObjectTable, lStyle.AlignmentDataColumns.FilteredDataColumns.Count);
                }
            }
        }

        /// <summary>
        /// Writes an assembly's object table and then, based on the item's SubObjectType, its
        /// subassembly, corridor region reference or property-set tables. A standalone item ends
        /// with a notes row.
        /// </summary>
        private static void WriteAssemblyToReportFile(LayoutStyle lStyle, ReportStyle reportStyle,
            RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, ReportOutputType reportOutputType,
            string titleCellText, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes,
            string strMultiObjectString, Transaction ts, CvxObjectSetItem cvxItem, ObjectId assemblyId,
            bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable)
        {
            // The as cast yields null for an object that is not an Assembly, and then nothing is
            // written.
            using (var myAsm = ts.GetObject(assemblyId, OpenMode.ForRead) as Assembly)
            {
                if (myAsm != null)
                {
                    string tableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : myAsm.Name);
                    // One call fills the shared object rows plus three out lists. The alternate
                    // rows hold one parameter table per subassembly row, when the content builder
                    // supplies them.
                    getAssemblyReportContent(cvxItem, lStyle, ts, myAsm, ref objectTableContent, out List<string[]> subObjectRows, out List<List<string[]>> alternateSubObjectRows, out List<CvxSubassembly> subassemblyDefinitions);
                    // The first argument selects the data-rows layout. The push flag and the
                    // inline notes are forwarded so the formatter can treat a merged run, and the
                    // data is marked as not pre-filtered.
                    formatReportFromStringArrayList(cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                        reportStyle, streamWriter, objectTableContent, reportOutputType, lStyle.AssemblyDataColumns,
                        reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, pushesDataToNextObjectTable,
                        CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes, tableCaption);

                    // The stored SubObjectType is read as the assembly-specific enum. Other values
                    // write no sub-object tables.
                    var assemblySubObjectType = (CvxObjectSetItemSubObjectTypeForAssemblies)cvxItem.SubObjectType;
                    switch (assemblySubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForAssemblies.SubAssemblies:
                            {
                                // Without parameter rows the subassemblies are listed as plain
                                // rows, chunked by the maximum rows per table.
                                if (alternateSubObjectRows.Count == 0)
                                {
                                    var subObjectTable = divideSubObjectTableIntoMultipleTables(subObjectRows, reportStyle.MaximumRowsPerReportTable);
                                    for (int i = 0; i < subObjectTable.Count; i++)
                                    {
                                        formatReportFromStringArrayList(false, reportStyle, streamWriter, subObjectTable[i],
                                            reportOutputType, lStyle.SubassemblyDataColumns, reportStyle.TableHeaderRowIsShown,
                                            htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle,
                                            new List<string>(), tableCaption);
                                    }
                                }
                                else if (subObjectRows.Count == alternateSubObjectRows.Count)
                                {
                                    // For ease of use and cleanliness, we are treating each subassembly as a separate table, because they have distinct parameter sets and having them split
                                    // up in smaller table chunks has numerous disadvantages.
                                    var subObjectTable = divideSubObjectTableIntoMultipleTables(subObjectRows, 1);
                                    // Each one-row chunk is followed by the parameter tables at
                                    // the same index, so row i and alternateSubObjectRows[i] have
                                    // to describe the same subassembly. This pairing is why the
                                    // branch runs only when the two counts are equal.
                                    for (int i = 0; i < subObjectTable.Count; i++)
                                    {
                                        formatReportFromStringArrayList(false, reportStyle, streamWriter, subObjectTable[i],
                                            reportOutputType, lStyle.SubassemblyDataColumns, reportStyle.TableHeaderRowIsShown,
                                            htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle,
                                            new List<string>(), tableCaption);

                                        // A subassembly's parameters are chunked by the normal row
                                        // limit and use the parameter column set rather than the
                                        // subassembly columns.
                                        var nextTable = divideSubObjectTableIntoMultipleTables(alternateSubObjectRows[i], reportStyle.MaximumRowsPerReportTable);
                                        foreach (var t in nextTable)
                                        {
                                            formatReportFromStringArrayList(false, reportStyle, streamWriter, t,
                                                reportOutputType, lStyle.SubassemblyParameterDataColumns, reportStyle.TableHeaderRowIsShown,
                                                htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle,
                                                new List<string>(), tableCaption);
                                        }
                                    }
                                }

                                break;
                            }

                        case CvxObjectSetItemSubObjectTypeForAssemblies.AssemblyCorridorRegionReferences:
                            {
                                // Corridor region references are chunked and written with the
                                // assembly-corridor reference columns. Each chunk carries the
                                // caption, an empty notes list and false for the push flag, so
                                // these tables never merge.
                                var subObjectTable = divideSubObjectTableIntoMultipleTables(subObjectRows, reportStyle.MaximumRowsPerReportTable);
                                for (int i = 0; i < subObjectTable.Count; i++)
                                {
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, subObjectTable[i],
                                        reportOutputType, lStyle.AssemblyCorridorReferenceDataColumns, reportStyle.TableHeaderRowIsShown,
                                        htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle,
                                        new List<string>(), tableCaption);
                                }

                                break;
                            }

                        case CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets:
                            {
                                // Property-set rows from the builder are chunked the same way and
                                // use the property-set columns.
                                var subObjectTable = divideSubObjectTableIntoMultipleTables(subObjectRows, reportStyle.MaximumRowsPerReportTable);
                                for (var i = 0; i < subObjectTable.Count; i++)
                                {
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, subObjectTable[i],
                                        reportOutputType, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown,
                                        htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle,
                                        new List<string>(), tableCaption);
                                }

                                break;
                            }
                    }

                    // Notes go into their own row only for a standalone item, with a width equal
                    // to the number of filtered assembly columns.
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        addNotesRowToReport(cvxItem.Notes, reportStyle, reportOutputType, streamWriter, htmlWriter, telerikDoc,
                            pushesDataToNextObjectTable, lStyle.AssemblyDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a base subassembly's object table and then one set of sub-object tables whose
        /// columns depend on the item's SubObjectType. A standalone item ends with a notes row.
        /// </summary>
        private static void WriteSubassemblyToReportFile(LayoutStyle lStyle, ReportStyle reportStyle,
            RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, ReportOutputType reportOutputType,
            string titleCellText, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes,
            string strMultiObjectString, Transaction ts, CvxObjectSetItem cvxItem, ObjectId subassemblyId,
            bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable)
        {
            // A non-Subassembly object casts to null, and then nothing at all is written.
            using (var mySubAsm = ts.GetObject(subassemblyId, OpenMode.ForRead) as Subassembly)
            {
                if (mySubAsm != null)
                {
                    string tableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : mySubAsm.Name);
                    // The object rows are appended to the shared by-ref list, and the sub-object
                    // rows for whichever type was requested come back in the out list.
                    getBaseSubassemblyReportContent(ts, cvxItem, mySubAsm, ref objectTableContent, out List<string[]> subObjectDataSource, lStyle);
                    // The sub-object rows are chunked before the object table is written. The
                    // three cases below all reuse this one list and differ only in their column
                    // set.
                    var subObjectTable = divideSubObjectTableIntoMultipleTables(subObjectDataSource, reportStyle.MaximumRowsPerReportTable);
                    // The object table uses the base subassembly columns, and unlike the assembly
                    // writer it marks the data as pre-filtered.
                    formatReportFromStringArrayList(cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                        reportStyle, streamWriter, objectTableContent, reportOutputType, lStyle.BaseSubassemblyDataColumns,
                        reportStyle.TableHeaderRowIsShown, htmlWriter, telerikDoc, false, pushesDataToNextObjectTable,
                        CvxUsingPreFilteredData.Yes, lStyle, objectTableInlineNotes, tableCaption);

                    // The stored SubObjectType is read as the base-subassembly enum. An unmatched
                    // value writes the object table and no sub-object tables.
                    var subassemblySubObjectType = (CvxObjectSetItemSubObjectTypeForBaseSubassemblies)cvxItem.SubObjectType;
                    switch (subassemblySubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.SubassemblyParams:
                            {
                                // Each chunk is written with the parameter columns, an empty notes
                                // list and false for the push flag, so parameter tables never join
                                // a merged run.
                                foreach (var t in subObjectTable)
                                {
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, t, reportOutputType,
                                        lStyle.BaseSubassemblyParameterDataColumns, reportStyle.TableHeaderRowIsShown,
                                        htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle,
                                        new List<string>(), tableCaption);
                                }

                                break;
                            }

                        case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.CorridorRegionReferences:
                            {
                                // Corridor region reference chunks use their own column set, in
                                // the same pattern as the parameter tables.
                                foreach (var t in subObjectTable)
                                {
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, t, reportOutputType,
                                        lStyle.BaseSubassemblyCorridorReferenceDataColumns, reportStyle.TableHeaderRowIsShown,
                                        htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle,
                                        new List<string>(), tableCaption);
                                }

                                break;
                            }

                        case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets:
                            {
                                // Property-set chunks use the shared property-set columns, as the
                                // assembly writer does.
                                foreach (var t in subObjectTable)
                                {
                                    formatReportFromStringArrayList(false, reportStyle, streamWriter, t, reportOutputType,
                                        lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown,
                                        htmlWriter, telerikDoc, false, false, CvxUsingPreFilteredData.Yes, lStyle,
                                        new List<string>(), tableCaption);
                                }

                                break;
                            }
                    }

                    // The notes row is written only when the item neither pushes to nor continues
                    // a merged table, and is sized by the filtered base subassembly columns.
                    if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
                    {
                        addNotesRowToReport(cvxItem.Notes, reportStyle, reportOutputType, streamWriter, htmlWriter, telerikDoc,
                            pushesDataToNextObjectTable, lStyle.BaseSubassemblyDataColumns.FilteredDataColumns.Count);
                    }
                }
            }
        }
        #endregion
    }
}
