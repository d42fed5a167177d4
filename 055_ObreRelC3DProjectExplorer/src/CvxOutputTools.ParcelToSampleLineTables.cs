/*
 * Writes Civil 3D parcels, catchments, gravity pipe networks, pressure networks and sample line
 * groups into AutoCAD table objects for a report. Each writer opens its object for read in the
 * given transaction and builds a caption. A content builder then fills the object table, passed by
 * ref, and returns sub-object rows. The object table is emitted first, followed by the sub-object
 * tables that the item's SubObjectType selects, each split by the table style's row limit. The ref
 * eTablePosX and eTablePosY are shared across all generation calls, and new table ids are gathered
 * locally and appended to local_reportTables only after every table for the object exists.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Writes one parcel's object table and then, when SubObjectType is Segments or
        /// PropertySets, its sub-object tables. Any other SubObjectType yields only the parcel
        /// table. If parcelId does not resolve to a Parcel, the as cast gives null and nothing is
        /// written, so objectTableContent, the position and local_reportTables stay as they were.
        /// </summary>
        private static void WriteParcelToAutoCADTables(LayoutStyle lStyle, TableStyle tableStyle, string titleCellText, List<ObjectId> local_reportTables, ref double eTablePosX, ref double eTablePosY, string strMultiObjectString, Transaction ts, ObjectId acadTableStyleId, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, CvxObjectSetItem cvxItem, ObjectId parcelId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable, BlockTableRecord acadBtr)
        {
            using (Parcel parcel = ts.GetObject(parcelId, OpenMode.ForRead) as Parcel)
            {
                if (parcel != null)
                {
                    // When this table continues data from a previous object table,
                    // strMultiObjectString replaces the parcel name in the caption. The same
                    // caption is reused for every sub-object table below.
                    string actualTitleCellText = CvxUtilities.GetActualTableCaption(titleCellText, (hasDataFromPreviousObjectTable == true) ? strMultiObjectString : parcel.Name);

                    // Ids for this parcel's tables are held here, not added to local_reportTables
                    // straight away, so the list handed to each generation call below still holds
                    // only tables from earlier calls.
                    ObjectIdCollection acadTablesIdCollection = new ObjectIdCollection();
                    List<string[]> subItemTableContent;
                    // objectTableContent is passed by ref, so any change the builder makes is used
                    // for the parcel table and is also seen by the caller. Sub-object rows come
                    // back separately in subItemTableContent.
                    getParcelReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, parcel, ref objectTableContent, out subItemTableContent);
                    // The rows are divided using the style's MaximumRowsPerAcadTable, and each
                    // resulting chunk becomes its own AutoCAD table in the switch below.
                    List<List<List<string>>> divSubObjectTables = divideSubObjectTableIntoMultipleTables(subItemTableContent, tableStyle.MaximumRowsPerAcadTable);
                    // UseDataRows selects the transposed layout, but only for the object table;
                    // every sub-object table is generated with false.
                    bool bUseTransposedLayout = (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows);
                    // Only the object table gets pushesDataToNextObjectTable, the inline notes and
                    // CvxUsingPreFilteredData.No. The position is passed by ref, so whatever this
                    // call leaves in eTablePosX and eTablePosY is what the next generation call
                    // receives.
                    acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(bUseTransposedLayout, ts, acadBtr, acadTableStyleId, objectTableContent, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.ParcelDataColumns, actualTitleCellText, pushesDataToNextObjectTable, local_reportTables, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes));
                    // Each chunk is written with the column set for its sub-object kind, with
                    // pushing off and a fresh empty notes list. The same caption as the parcel
                    // table is used.
                    switch (cvxItem.SubObjectType)
                    {
                        case (int)CvxObjectSetItemSubObjectTypeForParcels.Segments:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.ParcelSegmentDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                        case (int)CvxObjectSetItemSubObjectTypeForParcels.PropertySets:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PropertySetDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                    }

                    // Ids that fail the validity check are dropped, so local_reportTables gains
                    // only valid ids, with the parcel table first and then the sub-object chunks
                    // in creation order.
                    foreach (ObjectId objId in acadTablesIdCollection)
                    {
                        if (NetApi.IsValidObjectId(objId))
                        {
                            local_reportTables.Add(objId);
                        }
                    }

                    // The notes row is added only when the object table neither pushes into nor
                    // continues from another object's table. It runs after the ids are appended,
                    // so the list it gets includes this parcel's tables, and it may update
                    // eTablePosY.
                    if (pushesDataToNextObjectTable == false && hasDataFromPreviousObjectTable == false)
                    {
                        // Notes
                        NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one catchment's object table and then flow path segment, boundary point or
        /// property set tables, depending on SubObjectType. If catchmentId does not resolve to a
        /// Catchment, nothing is written. Unlike the other writers here, the content builder is not
        /// given cvxItem.ComparedId.
        /// </summary>
        private static void WriteCatchmentToAutoCADTables(LayoutStyle lStyle, TableStyle tableStyle, string titleCellText, List<ObjectId> local_reportTables, ref double eTablePosX, ref double eTablePosY, string strMultiObjectString, Transaction ts, ObjectId acadTableStyleId, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, CvxObjectSetItem cvxItem, ObjectId catchmentId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable, BlockTableRecord acadBtr)
        {
            using (Catchment catchment = ts.GetObject(catchmentId, OpenMode.ForRead) as Catchment)
            {
                if (catchment != null)
                {
                    // With data carried over from a previous object table, the caption uses
                    // strMultiObjectString instead of the catchment name. This caption is shared
                    // by all tables written for this catchment.
                    string actualTitleCellText = CvxUtilities.GetActualTableCaption(titleCellText, (hasDataFromPreviousObjectTable == true) ? strMultiObjectString : catchment.Name);

                    ObjectIdCollection acadTablesIdCollection = new ObjectIdCollection();
                    List<string[]> subItemTableContent;
                    // The builder may change objectTableContent through the ref parameter and
                    // returns a single sub-object row list. The switch below decides which column
                    // set that list is rendered with.
                    getCatchmentReportContent(cvxItem, lStyle, ts, catchment, ref objectTableContent, out subItemTableContent);
                    List<List<List<string>>> divSubObjectTables = divideSubObjectTableIntoMultipleTables(subItemTableContent, tableStyle.MaximumRowsPerAcadTable);
                    bool bUseTransposedLayout = (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows);
                    // The catchment table uses the item's layout choice, the push flag and the
                    // inline notes, and it advances the shared position for the sub-object tables
                    // that follow.
                    acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(bUseTransposedLayout, ts, acadBtr, acadTableStyleId, objectTableContent, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.CatchmentDataColumns, actualTitleCellText, pushesDataToNextObjectTable, local_reportTables, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes));
                    
                    // Each case renders the same divided rows and differs only in the column set.
                    // Any other SubObjectType leaves only the catchment table.
                    switch(cvxItem.SubObjectType)
                    {
                        case (int)CvxObjectSetItemSubObjectTypeForCatchments.FlowPathSegments:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.CatchmentFlowSegmentDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                        case (int)CvxObjectSetItemSubObjectTypeForCatchments.BoundaryPoints:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.CatchmentBoundaryDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                        case (int)CvxObjectSetItemSubObjectTypeForCatchments.PropertySets:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PropertySetDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                    }

                    // Only ids passing the validity check are appended, after all of this
                    // catchment's tables have been generated.
                    foreach (ObjectId objId in acadTablesIdCollection)
                    {
                        if (NetApi.IsValidObjectId(objId))
                        {
                            local_reportTables.Add(objId);
                        }
                    }

                    // Notes are added only to a standalone object table, meaning one that neither
                    // pushes data forward nor takes data from a previous object.
                    if (pushesDataToNextObjectTable == false && hasDataFromPreviousObjectTable == false)
                    {
                        // Notes
                        NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one gravity pipe network's object table and then structure, pipe, pipe-run or
        /// property set tables. Four independent switches each test SubObjectType, so one value can
        /// add tables in more than one switch. If networkId does not resolve to a Network, nothing
        /// is written.
        /// </summary>
        private static void WritePipNetworkToAutoCADTables(LayoutStyle lStyle, TableStyle tableStyle, string titleCellText, List<ObjectId> local_reportTables, ref double eTablePosX, ref double eTablePosY, string strMultiObjectString, Transaction ts, ObjectId acadTableStyleId, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, CvxObjectSetItem cvxItem, ObjectId networkId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable, BlockTableRecord acadBtr)
        {
            using (Network network = ts.GetObject(networkId, OpenMode.ForRead) as Network)
            {
                if (network != null)
                {
                    ObjectId stPartId, enPartId;
                    CvxPropertySetFilter psFilter;
                    // Start and end part ids and the property set filter are derived from the
                    // item's raw filter string. They feed the content builder, and the two part
                    // ids also decide below whether pipe-run tables are written.
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxItem.RawFilterString, out stPartId, out enPartId, out psFilter);

                    // The name is read once because it is used both for the normal caption and for
                    // the property set caption built later.
                    string pipeNetworkName = network.Name;
                    string actualTitleCellText = CvxUtilities.GetActualTableCaption(titleCellText, (hasDataFromPreviousObjectTable == true) ? strMultiObjectString : pipeNetworkName);

                    ObjectIdCollection acadTablesIdCollection = new ObjectIdCollection();
                    List<string[]> subItemTableContent_Structures, subItemTableContent_Pipes, subItemTableContent_PipeRunParts;
                    // The builder returns three separate sub-object row lists: structures, pipes
                    // and pipe-run parts. The pipe-run parts list is also what the property set
                    // case renders.
                    getPipeNetworkReportContent(cvxItem, lStyle, ts, network, stPartId, enPartId, psFilter, cvxItem.ComparedId, ref objectTableContent, out subItemTableContent_Structures, out subItemTableContent_Pipes, out subItemTableContent_PipeRunParts);
                    // All three lists are divided up front, even though each SubObjectType uses at
                    // most two of them.
                    List<List<List<string>>> divSubObjectTables_Structures = divideSubObjectTableIntoMultipleTables(subItemTableContent_Structures, tableStyle.MaximumRowsPerAcadTable);
                    List<List<List<string>>> divSubObjectTables_Pipes = divideSubObjectTableIntoMultipleTables(subItemTableContent_Pipes, tableStyle.MaximumRowsPerAcadTable);
                    List<List<List<string>>> divSubObjectTables_PipeRunParts = divideSubObjectTableIntoMultipleTables(subItemTableContent_PipeRunParts, tableStyle.MaximumRowsPerAcadTable);
                    bool bUseTransposedLayout = (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows);
                    // The network's own table is written first so that every sub-object table
                    // follows it in both position and id order.
                    acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(bUseTransposedLayout, ts, acadBtr, acadTableStyleId, objectTableContent, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PipeNetworkDataColumns, actualTitleCellText, pushesDataToNextObjectTable, local_reportTables, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes));
                    // Structure tables are written for FullPipeNetwork and StructuresAndPipes. For
                    // example, StructuresAndPipes matches here and again in the next switch, so
                    // all structure chunks are written first and then all pipe chunks.
                    switch (cvxItem.SubObjectType)
                    {
                        case (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.FullPipeNetwork:
                        case (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables_Structures)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.StructureDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                    }
                    // Pipe tables are written for Pipes and StructuresAndPipes, using the gravity
                    // pipe column set. With FullPipeNetwork no pipe tables are written, only the
                    // structure tables above.
                    switch (cvxItem.SubObjectType)
                    {
                        case (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes:
                        case (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables_Pipes)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.GravityPipeDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                    }
                    switch (cvxItem.SubObjectType)
                    {
                        case (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PipeRun:
                            // Pipe-run tables need both a valid start part id and a valid end part
                            // id from the filter. If either is invalid, only the network table is
                            // written for PipeRun.
                            if (NetApi.IsValidObjectId(stPartId) && NetApi.IsValidObjectId(enPartId))
                            {
                                foreach (List<List<string>> divSubObjTables in divSubObjectTables_PipeRunParts)
                                {
                                    acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.GravityPipeRunDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                                }
                            }
                            break;
                    }
                    // For PropertySets the caption is replaced with the network name, a separator
                    // and the filter's sub-object name. This caption uses pipeNetworkName even
                    // when the table continues from a previous object, and it applies only to the
                    // property set tables.
                    switch (cvxItem.SubObjectType)
                    {
                        case (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets:
                            actualTitleCellText = CvxUtilities.GetActualTableCaption(titleCellText, $"{pipeNetworkName} | {psFilter.GetSubObjectName(CvxBaseObjectType.PipeNetwork, strMultiObjectString)}");
                            // Property set rows are taken from the pipe-run parts list returned by
                            // the builder, not from the structures or pipes lists.
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables_PipeRunParts)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PropertySetDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                    }

                    // The validity filter runs once over the ids from all four switches, so
                    // local_reportTables receives them in the order they were generated.
                    foreach (ObjectId objId in acadTablesIdCollection)
                    {
                        if (NetApi.IsValidObjectId(objId))
                        {
                            local_reportTables.Add(objId);
                        }
                    }

                    // A standalone network table gets its notes row after its tables are
                    // registered, so the notes call sees them in local_reportTables.
                    if (pushesDataToNextObjectTable == false && hasDataFromPreviousObjectTable == false)
                    {
                        // Notes
                        NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
                    }
                }
            }
        }
        /// <summary>
        /// Writes one pressure network's object table and then a single set of sub-object tables. A
        /// single switch picks the column set for SubObjectType. If networkId does not resolve to a
        /// PressurePipeNetwork, nothing is written.
        /// </summary>
        private static void WritePressureNetworkToAutoCADTables(LayoutStyle lStyle, TableStyle tableStyle, string titleCellText, List<ObjectId> local_reportTables, ref double eTablePosX, ref double eTablePosY, string strMultiObjectString, Transaction ts, ObjectId acadTableStyleId, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, CvxObjectSetItem cvxItem, ObjectId networkId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable, BlockTableRecord acadBtr)
        {
            using (PressurePipeNetwork network = ts.GetObject(networkId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                if (network != null)
                {
                    ObjectId stPartId;
                    CvxPropertySetFilter psFilter;
                    // Only a start part id and a property set filter are derived from the raw
                    // filter string for pressure networks. Both go to the content builder and are
                    // not checked here.
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, cvxItem.RawFilterString, out stPartId, out psFilter);

                    string pipeNetworkName = network.Name;
                    string actualTitleCellText = CvxUtilities.GetActualTableCaption(titleCellText, (hasDataFromPreviousObjectTable == true) ? strMultiObjectString : pipeNetworkName);

                    ObjectIdCollection acadTablesIdCollection = new ObjectIdCollection();
                    List<string[]> subItemTableContent;
                    // The builder returns one sub-object row list, and its meaning depends on
                    // SubObjectType. The rows are rendered below with the matching column set.
                    getPressureNetworkReportContent(cvxItem, lStyle, ts, network, cvxItem.ComparedId, ref objectTableContent, out subItemTableContent, psFilter, stPartId);
                    List<List<List<string>>> divSubObjectTables = divideSubObjectTableIntoMultipleTables(subItemTableContent, tableStyle.MaximumRowsPerAcadTable);
                    bool bUseTransposedLayout = (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows);
                    acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(bUseTransposedLayout, ts, acadBtr, acadTableStyleId, objectTableContent, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PressureNetworkDataColumns, actualTitleCellText, pushesDataToNextObjectTable, local_reportTables, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes));
                    // FullPressureNetwork renders the rows with the pressure pipe columns.
                    // Fittings, Appurtenances and PipeRunSamplePoints each use their own column
                    // set, and any other value leaves only the network table.
                    switch (cvxItem.SubObjectType)
                    {
                        case (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.FullPressureNetwork:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PressurePipeDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                        case (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PressureFittingDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                        case (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PressureAppurtenanceDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                        case (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PipeRunSamplePoints:
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PressurePipeRunDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                        case (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets:
                            // The property set caption combines the network name with the filter's
                            // sub-object name for pressure networks. It replaces the caption only
                            // for these tables, which are written after the network table.
                            actualTitleCellText = CvxUtilities.GetActualTableCaption(titleCellText, $"{pipeNetworkName} | {psFilter.GetSubObjectName(CvxBaseObjectType.PressureNetwork, strMultiObjectString)}");
                            foreach (List<List<string>> divSubObjTables in divSubObjectTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjTables, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PropertySetDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                    }

                    // Valid ids are appended after the switch, so the generation calls above never
                    // see this network's tables in local_reportTables.
                    foreach (ObjectId objId in acadTablesIdCollection)
                    {
                        if (NetApi.IsValidObjectId(objId))
                        {
                            local_reportTables.Add(objId);
                        }
                    }

                    // Notes are added only when the network table is not part of a table shared
                    // with neighbouring objects.
                    if (pushesDataToNextObjectTable == false && hasDataFromPreviousObjectTable == false)
                    {
                        // Notes
                        NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one sample line group's object table and then sample line or property set tables.
        /// Sample line output can be nested as one input row per table, each followed by that
        /// line's output tables. If sampleLineGroupId does not resolve to a SampleLineGroup,
        /// nothing is written.
        /// </summary>
        private static void WriteSampleLineGroupToAutoCADTables(LayoutStyle lStyle, TableStyle tableStyle, string titleCellText, List<ObjectId> local_reportTables, ref double eTablePosX, ref double eTablePosY, string strMultiObjectString, Transaction ts, ObjectId acadTableStyleId, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, CvxObjectSetItem cvxItem, ObjectId sampleLineGroupId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable, BlockTableRecord acadBtr)
        {
            using (SampleLineGroup sampleLineGroup = ts.GetObject(sampleLineGroupId, OpenMode.ForRead) as SampleLineGroup)
            {
                if (sampleLineGroup != null)
                {
                    string actualTitleCellText = CvxUtilities.GetActualTableCaption(titleCellText, (hasDataFromPreviousObjectTable == true) ? strMultiObjectString : sampleLineGroup.Name);

                    ObjectIdCollection acadTablesIdCollection = new ObjectIdCollection();
                    List<string[]> subItemTableContent;
                    List<List<List<string[]>>> subSubItemTableContentSampleLines;
                    // Besides the per-line input rows, the builder returns a nested list: one
                    // entry per sample line, each holding that line's output tables as row lists.
                    getSampleLineGroupReportContent(cvxItem, lStyle, ts, sampleLineGroup, cvxItem.ComparedId, ref objectTableContent, out subItemTableContent, out subSubItemTableContentSampleLines);
                    bool bUseTransposedLayout = (cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows);
                    // The group table uses the layout choice and push flag as in the other
                    // writers, and it advances the shared position before any sample line table is
                    // written.
                    acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(bUseTransposedLayout, ts, acadBtr, acadTableStyleId, objectTableContent, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.SampleLineGroupDataColumns, actualTitleCellText, pushesDataToNextObjectTable, local_reportTables, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes));
                    switch(cvxItem.SubObjectType)
                    {
                        case (int)CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines:
                            // Without nested output, the input rows are written as ordinary
                            // chunked tables. When nested output exists, it is written only if its
                            // count equals the number of input rows; if both counts are non-zero
                            // and differ, neither branch runs and only the group table is written.
                            if (subSubItemTableContentSampleLines.Count == 0)
                            {
                                // These input-row tables pass CvxUsingPreFilteredData.No, unlike
                                // the sub-object tables in the other writers, which pass Yes.
                                List<List<List<string>>> divSubObjectTables = divideSubObjectTableIntoMultipleTables(subItemTableContent, tableStyle.MaximumRowsPerAcadTable);
                                for(int i = 0; i < divSubObjectTables.Count; ++i)
                                {
                                    acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divSubObjectTables[i], tableStyle, ref eTablePosX, ref eTablePosY, lStyle.SampleLineDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.No, lStyle, new List<string>()));
                                }
                            }
                            else if (subItemTableContent.Count == subSubItemTableContentSampleLines.Count)
                            {
                                // Input data and Output data tables have the same number of rows. Possibly sorted to be in same order. Nest the output data tables within the input data tables.
                                List<List<List<string>>> dividedSubObjectTablesForInputData = divideSubObjectTableIntoMultipleTables(subItemTableContent, 1);
                                // Chunk i is paired with nested entry i, so this relies on the
                                // limit-1 split giving one chunk per input row in the same order
                                // as the nested list. The equal-count check above matches that
                                // expectation.
                                for (int i = 0; i < dividedSubObjectTablesForInputData.Count; ++i)
                                {
                                    // Each sample line's input row gets its own table, written
                                    // before that line's output tables so the two stay adjacent in
                                    // position and in id order.
                                    acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, dividedSubObjectTablesForInputData[i], tableStyle, ref eTablePosX, ref eTablePosY, lStyle.SampleLineDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.No, lStyle, new List<string>()));
                                    for (int j = 0; j < subSubItemTableContentSampleLines[i].Count; ++j)
                                    {
                                        // Each output table is divided by the style's row limit on
                                        // its own, and every chunk is rendered with the sample
                                        // line point columns.
                                        List<List<List<string>>> dividedSubObjectTablesForOutputData = divideSubObjectTableIntoMultipleTables(subSubItemTableContentSampleLines[i][j], tableStyle.MaximumRowsPerAcadTable);
                                        foreach (List<List<string>> dividedSubObjTable in dividedSubObjectTablesForOutputData)
                                        {
                                            acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, dividedSubObjTable, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.SampleLinePointDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                                        }
                                    }
                                }
                            }
                            break;
                        case (int)CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets:
                            // Property set rows reuse subItemTableContent and ignore the nested
                            // list; the rows are divided by the normal row limit.
                            List<List<List<string>>> divPropSetTables = divideSubObjectTableIntoMultipleTables(subItemTableContent, tableStyle.MaximumRowsPerAcadTable);
                            foreach (List<List<string>> divPropSetTable in divPropSetTables)
                            {
                                acadTablesIdCollection.Add(NetApi.GenerateReportTableInAutoCAD(false, ts, acadBtr, acadTableStyleId, divPropSetTable, tableStyle, ref eTablePosX, ref eTablePosY, lStyle.PropertySetDataColumns, actualTitleCellText, false, local_reportTables, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
                            }
                            break;
                    }

                    // Ids from the group table and from every sample line or property set chunk
                    // are appended together, with invalid ones skipped.
                    foreach (ObjectId objId in acadTablesIdCollection)
                    {
                        if (NetApi.IsValidObjectId(objId))
                        {
                            local_reportTables.Add(objId);
                        }
                    }
                    

                    // A standalone group table gets its notes row last, after its tables are
                    // registered and the position has advanced past them.
                    if (pushesDataToNextObjectTable == false && hasDataFromPreviousObjectTable == false)
                    {
                        // Notes
                        NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
                    }
                }
            }
        }
    }
}
