/*
 * Turns report content for blocks, property set definitions, surfaces, and alignments or profiles
 * into AutoCAD table objects; it also erases earlier generated tables and writes the same report
 * to a text file. Each table writer builds a caption and gets object-level and sub-object rows,
 * from content builders or, for alignments and profiles, from the caller. It then calls
 * NetApi.GenerateReportTableInAutoCAD once for the object table and once per sub-object table,
 * threading the insertion position by reference from call to call. New table ids are buffered and,
 * if valid, appended to the shared local_reportTables list, which is also passed into each table
 * call and to the notes-row step. The handles stored on an object set are resolved back to tables
 * in the drawing so they can be listed, or erased along with table styles that nothing else uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        #region AutoCAD Output Helper Functions

        /// <summary>
        /// Writes the tables for one block definition: first the object-level table, then
        /// sub-object tables chosen by cvxItem.SubObjectType. eTablePosX and eTablePosY are passed
        /// by reference into every table call, so any position change one call makes is where the
        /// next table starts. objectTableContent is passed by reference to
        /// getBlockRecordReportContent before being drawn, so whatever that call sets is what the
        /// object table shows and what the caller gets back. Nothing is written when blockId does
        /// not open as a BlockTableRecord.
        /// </summary>
        private static void WriteBlockTableRecordToAutoCADTables(LayoutStyle lStyle, TableStyle tableStyle, string titleCellText, List<ObjectId> local_reportTables, ref double eTablePosX, ref double eTablePosY, string strMultiObjectString, Transaction ts, ObjectId acadTableStyleId, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, CvxObjectSetItem cvxItem, ObjectId blockId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable, BlockTableRecord acadBtr)
        {
            // The "as" cast yields null for an id of another class, which the next check turns
            // into a silent no-op; the using disposes the opened record at the end of the method.
            using (BlockTableRecord btr = ts.GetObject(blockId, OpenMode.ForRead) as BlockTableRecord)
            {
                if (btr != null)
                {
                    CvxPropertySetFilter refinedFilter;
                    // The item's raw filter string is parsed into a property set filter; it is
                    // passed to the content builder and, in the PropertySets case, supplies the
                    // sub-object part of the caption.
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out refinedFilter);
                    string activeBlockName = btr.Name;
                    // When this object continues a table started by a previous object, the shared
                    // multi-object caption text replaces the block name, so chained tables keep
                    // one heading.
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : activeBlockName);
                    // Ids are buffered here instead of going into local_reportTables straight
                    // away, so every table call in this method sees only tables from earlier
                    // objects in that list, and invalid ids can be dropped in one pass at the end.
                    ObjectIdCollection tableIdsToAssociate = new ObjectIdCollection();

                    List<string[]> emptyBlockTableRowReferences;
                    List<List<List<string>>> blockRefTableRows;
                    List<List<List<string>>> attDefTableRows;

                    // Sets objectTableContent and produces three row sets:
                    // emptyBlockTableRowReferences, a flat list used for reference tables of
                    // blocks without attributes and for property set tables, plus
                    // blockRefTableRows and attDefTableRows, which are already grouped one row
                    // list per table and are used when the block has attribute definitions.
                    getBlockRecordReportContent(cvxItem,
                        lStyle,
                        ts,
                        cvxItem.ComparedId,
                        btr,
                        ref objectTableContent,
                        out emptyBlockTableRowReferences,
                        out blockRefTableRows,
                        out attDefTableRows,
                        refinedFilter);

                    // Splits the flat row list into a list of tables, each a list of rows of
                    // cells, with MaximumRowsPerAcadTable as the per-table row limit; despite the
                    // variable name, the same split feeds the PropertySets case too.
                    List<List<List<string>>> divideEmptyBlockTableRowReferencesIntoIndividualTables = divideSubObjectTableIntoMultipleTables(emptyBlockTableRowReferences, tableStyle.MaximumRowsPerAcadTable);

                    // Only the object table honours the item's layout choice; every sub-object
                    // table below passes false as this first argument.
                    bool usingDataRows = cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows;

                    // The object-level table is the only one that receives
                    // pushesDataToNextObjectTable and the inline notes; sub-object tables pass
                    // false and an empty notes list. CvxUsingPreFilteredData.No is passed here,
                    // while the sub-object tables pass Yes.
                    tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(usingDataRows,
                        ts,
                        acadBtr,
                        acadTableStyleId,
                        objectTableContent,
                        tableStyle,
                        ref eTablePosX,
                        ref eTablePosY,
                        lStyle.BlockTableDataColumns,
                        actualTableCaption,
                        pushesDataToNextObjectTable,
                        local_reportTables,
                        CvxUsingPreFilteredData.No,
                        lStyle, objectTableInlineNotes));

                    // SubObjectType is cast to the block-specific enum; values other than the two
                    // handled below fall through the switch, leaving only the object table.
                    CvxObjectSetItemSubObjectTypeForBlocks subObjectTable = (CvxObjectSetItemSubObjectTypeForBlocks)cvxItem.SubObjectType;

                    switch (subObjectTable)
                    {
                        case CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences:
                            // A block with no attribute definitions gets one reference table per
                            // chunk of the flat row list; a block with attributes uses the
                            // pre-grouped reference and attribute row sets instead.
                            if (!btr.HasAttributeDefinitions)
                            {
                                foreach (var tableRows in divideEmptyBlockTableRowReferencesIntoIndividualTables)
                                {
                                    // Reference tables use BlockReferenceDataColumns and keep the
                                    // block or multi-object caption.
                                    tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                                        ts,
                                        acadBtr,
                                        acadTableStyleId,
                                        tableRows,
                                        tableStyle,
                                        ref eTablePosX,
                                        ref eTablePosY,
                                        lStyle.BlockReferenceDataColumns,
                                        actualTableCaption,
                                        false,
                                        local_reportTables,
                                        CvxUsingPreFilteredData.Yes,
                                        lStyle, new List<string>()));
                                }
                            }
                            else
                            {
                                // Reference and attribute tables are interleaved by index: with
                                // three reference tables and three attribute tables the order is
                                // ref 0, att 0, ref 1, att 1, ref 2, att 2.
                                for (int i = 0; i < blockRefTableRows.Count; ++i)
                                {
                                    tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                                        ts,
                                        acadBtr,
                                        acadTableStyleId,
                                        blockRefTableRows[i],
                                        tableStyle,
                                        ref eTablePosX,
                                        ref eTablePosY,
                                        lStyle.BlockReferenceDataColumns,
                                        actualTableCaption,
                                        false,
                                        local_reportTables,
                                        CvxUsingPreFilteredData.Yes,
                                        lStyle, new List<string>()));

                                    // Neither count changes inside the loop, so this test is all
                                    // or nothing: with three reference tables and two attribute
                                    // tables, only the three reference tables are written and no
                                    // attribute table at all.
                                    if (attDefTableRows.Count == blockRefTableRows.Count)
                                    {
                                        tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                                            ts,
                                            acadBtr,
                                            acadTableStyleId,
                                            attDefTableRows[i],
                                            tableStyle,
                                            ref eTablePosX,
                                            ref eTablePosY,
                                            lStyle.BlockAttributeDataColumns,
                                            actualTableCaption,
                                            false,
                                            local_reportTables,
                                            CvxUsingPreFilteredData.No,
                                            lStyle, new List<string>()));
                                    }
                                }
                            }

                            break;
                        case CvxObjectSetItemSubObjectTypeForBlocks.PropertySets:

                            // The caption is rebuilt from the block name and the filter's
                            // sub-object name, replacing the caption chosen above even for chained
                            // tables; for a block named Door and a sub-object name Dims the text
                            // passed on is "Door | Dims".
                            actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, String.Format("{0} | {1}", activeBlockName, refinedFilter.GetSubObjectName(CvxBaseObjectType.BlockTableRecord, strMultiObjectString)));

                            // Each chunk becomes one property set table under the rebuilt caption.
                            foreach (var tableRows in divideEmptyBlockTableRowReferencesIntoIndividualTables)
                            {
                                tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                                    ts,
                                    acadBtr,
                                    acadTableStyleId,
                                    tableRows,
                                    tableStyle,
                                    ref eTablePosX,
                                    ref eTablePosY,
                                    lStyle.PropertySetDataColumns,
                                    actualTableCaption,
                                    false,
                                    local_reportTables,
                                    CvxUsingPreFilteredData.Yes,
                                    lStyle, new List<string>()));
                            }

                            break;
                    }

                    // Ids that fail NetApi.IsValidObjectId are dropped here and never reach the
                    // shared list.
                    foreach (ObjectId id in tableIdsToAssociate)
                    {
                        if (NetApi.IsValidObjectId(id))
                        {
                            local_reportTables.Add(id);
                        }
                    }

                    // The notes row is added only for a standalone table, one that neither
                    // continues into the next object's table nor carries data from the previous
                    // one; it runs after the ids are appended, so local_reportTables already holds
                    // this object's tables.
                    if ((!pushesDataToNextObjectTable) && (!hasDataFromPreviousObjectTable))
                    {
                        NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
                    }

                }
            }
        }

        /// <summary>
        /// Same flow as the block writer, for one property set definition: open the definition,
        /// parse the filter together with its reference type, build the object rows and one flat
        /// sub-object row list, then draw the object table and the chunks selected by
        /// SubObjectType. Position is threaded by reference through every table call, and a
        /// non-definition id writes nothing.
        /// </summary>
        private static void WritePropertySetDefinitionToAutoCADTables(LayoutStyle lStyle, TableStyle tableStyle, string titleCellText, List<ObjectId> local_reportTables, ref double eTablePosX, ref double eTablePosY, string strMultiObjectString, Transaction ts, ObjectId acadTableStyleId, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, CvxObjectSetItem cvxItem, ObjectId pSetDefId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable, BlockTableRecord acadBtr)
        {
            using (PropertySetDefinition psetDef = ts.GetObject(pSetDefId, OpenMode.ForRead) as PropertySetDefinition)
            {
                if (psetDef != null)
                {
                    PropertySetRefType psetRefType;
                    CvxPropertySetFilter refinedFilter;
                    // Besides the filter, this parse yields the PropertySetRefType, which only the
                    // content builder below uses.
                    CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString, out psetRefType, out refinedFilter);

                    // Holds the definition's name; the variable keeps the block writer's naming.
                    string activeBlockName = psetDef.Name;
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : activeBlockName);
                    ObjectIdCollection tableIdsToAssociate = new ObjectIdCollection();

                    List<string[]> psetDefTableRows;

                    getPropertySetDefintionReportContent(cvxItem,
                        lStyle,
                        ts,
                        psetDef,
                        ref objectTableContent,
                        out psetDefTableRows,
                        refinedFilter,
                        psetRefType);

                    // Both switch cases below draw from this one chunked list; only the column set
                    // and caption differ between them.
                    List<List<List<string>>> divideEmptyBlockTableRowReferencesIntoIndividualTables = divideSubObjectTableIntoMultipleTables(psetDefTableRows, tableStyle.MaximumRowsPerAcadTable);

                    bool usingDataRows = cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows;

                    // Unlike the block and surface object tables, this one is passed
                    // CvxUsingPreFilteredData.Yes, and it uses the definition data columns.
                    tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(usingDataRows,
                        ts,
                        acadBtr,
                        acadTableStyleId,
                        objectTableContent,
                        tableStyle,
                        ref eTablePosX,
                        ref eTablePosY,
                        lStyle.PropertySetDefinitionDataColumns,
                        actualTableCaption,
                        pushesDataToNextObjectTable,
                        local_reportTables,
                        CvxUsingPreFilteredData.Yes,
                        lStyle, objectTableInlineNotes));

                    // Values other than PropertySetReferences and PropertySets produce only the
                    // object table.
                    CvxObjectSetItemSubObjectTypeForPropertySetDefs subObjectTable = (CvxObjectSetItemSubObjectTypeForPropertySetDefs)cvxItem.SubObjectType;

                    switch (subObjectTable)
                    {
                        case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySetReferences:
                            // Each chunk becomes one reference table with
                            // PropertySetReferenceDataColumns under the definition or multi-object
                            // caption.
                            foreach (var tableRows in divideEmptyBlockTableRowReferencesIntoIndividualTables)
                            {
                                tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                                    ts,
                                    acadBtr,
                                    acadTableStyleId,
                                    tableRows,
                                    tableStyle,
                                    ref eTablePosX,
                                    ref eTablePosY,
                                    lStyle.PropertySetReferenceDataColumns,
                                    actualTableCaption,
                                    false,
                                    local_reportTables,
                                    CvxUsingPreFilteredData.Yes,
                                    lStyle, new List<string>()));
                            }

                            break;
                        case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets:

                            // Same caption rule as for blocks, with the sub-object name looked up
                            // for the PropertySetDefinition type; a definition named Pipes and a
                            // sub-object name Size give "Pipes | Size".
                            actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, String.Format("{0} | {1}", activeBlockName, refinedFilter.GetSubObjectName(CvxBaseObjectType.PropertySetDefinition, strMultiObjectString)));

                            foreach (var tableRows in divideEmptyBlockTableRowReferencesIntoIndividualTables)
                            {
                                tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                                    ts,
                                    acadBtr,
                                    acadTableStyleId,
                                    tableRows,
                                    tableStyle,
                                    ref eTablePosX,
                                    ref eTablePosY,
                                    lStyle.PropertySetDataColumns,
                                    actualTableCaption,
                                    false,
                                    local_reportTables,
                                    CvxUsingPreFilteredData.Yes,
                                    lStyle, new List<string>()));
                            }

                            break;
                    }

                    // As in the block writer, invalid ids are dropped before joining the shared
                    // list.
                    foreach (ObjectId id in tableIdsToAssociate)
                    {
                        if (NetApi.IsValidObjectId(id))
                        {
                            local_reportTables.Add(id);
                        }
                    }

                    // Only a standalone table gets the notes row, after its ids are in the shared
                    // list.
                    if ((!pushesDataToNextObjectTable) && (!hasDataFromPreviousObjectTable))
                    {
                        NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
                    }

                }
            }
        }

        /// <summary>
        /// Writes the tables for one Civil 3D surface: the object table with surface columns, then
        /// triangle, cell or property set tables drawn from one flat row list. The surface is
        /// tested against four concrete surface types so that the content builder and the switch
        /// can pick what applies to it.
        /// </summary>
        private static void WriteSurfaceToAutoCADTables(LayoutStyle lStyle, TableStyle tableStyle, string titleCellText, List<ObjectId> local_reportTables, ref double eTablePosX, ref double eTablePosY, string strMultiObjectString, Transaction ts, ObjectId acadTableStyleId, ref List<List<string>> objectTableContent, List<string> objectTableInlineNotes, CvxObjectSetItem cvxItem, ObjectId surfaceId, bool pushesDataToNextObjectTable, bool hasDataFromPreviousObjectTable, BlockTableRecord acadBtr)
        {
            // A non-surface id gives null from the cast, and nothing is written.
            using (Autodesk.Civil.DatabaseServices.Surface _surface = ts.GetObject(surfaceId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Surface)
            {
                if (_surface != null)
                {
                    string actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : _surface.Name);
                    ObjectIdCollection tableIdsToAssociate = new ObjectIdCollection();

                    // Each cast yields null unless the surface is of that type; the builder
                    // receives all four, and the switch below picks columns from whichever of them
                    // is non-null.
                    TinSurface tinSurf = _surface as TinSurface;
                    GridSurface gridSurf = _surface as GridSurface;
                    TinVolumeSurface tinVolSurf = _surface as TinVolumeSurface;
                    GridVolumeSurface gridVolSurf = _surface as GridVolumeSurface;
                    List<string[]> surfaceTableRows;

                    // Sets objectTableContent and returns the flat sub-object rows; unlike the
                    // block and definition writers, no filter string is parsed here.
                    getSurfaceReportContent(cvxItem,
                        lStyle,
                        ts,
                        _surface,
                        tinSurf,
                        gridSurf,
                        tinVolSurf,
                        gridVolSurf,
                        ref objectTableContent,
                        out surfaceTableRows
                        );

                    // One chunked list feeds every case of the switch below.
                    List<List<List<string>>> divideSurfaceTableRowReferencesIntoIndividualTables = divideSubObjectTableIntoMultipleTables(surfaceTableRows, tableStyle.MaximumRowsPerAcadTable);

                    bool usingDataRows = cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows;

                    tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(usingDataRows,
                        ts,
                        acadBtr,
                        acadTableStyleId,
                        objectTableContent,
                        tableStyle,
                        ref eTablePosX,
                        ref eTablePosY,
                        lStyle.SurfaceDataColumns,
                        actualTableCaption,
                        pushesDataToNextObjectTable,
                        local_reportTables,
                        CvxUsingPreFilteredData.No,
                        lStyle, objectTableInlineNotes));

                    // Values other than TrianglesOrCells and PropertySets leave only the object
                    // table.
                    CvxObjectSetItemSubObjectTypeForSurfaces subObjectTable = (CvxObjectSetItemSubObjectTypeForSurfaces)cvxItem.SubObjectType;

                    switch (subObjectTable)
                    {
                        case CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:
                            // TIN and TIN volume surfaces report triangles, so their chunks use
                            // the triangle columns.
                            if ((tinSurf != null) || (tinVolSurf != null))
                            {
                                foreach (var tableRows in divideSurfaceTableRowReferencesIntoIndividualTables)
                                {
                                    tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                                        ts,
                                        acadBtr,
                                        acadTableStyleId,
                                        tableRows,
                                        tableStyle,
                                        ref eTablePosX,
                                        ref eTablePosY,
                                        lStyle.SurfaceTriangleDataColumns,
                                        actualTableCaption,
                                        false,
                                        local_reportTables,
                                        CvxUsingPreFilteredData.Yes,
                                        lStyle, new List<string>()));
                                }
                            }

                            // Grid and grid volume surfaces report cells instead; this is a
                            // separate if rather than an else, both branches read the same chunk
                            // list, and a surface matching neither writes no table in this case.
                            if ((gridSurf != null) || (gridVolSurf != null))
                            {
                                foreach (var tableRows in divideSurfaceTableRowReferencesIntoIndividualTables)
                                {
                                    tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                                        ts,
                                        acadBtr,
                                        acadTableStyleId,
                                        tableRows,
                                        tableStyle,
                                        ref eTablePosX,
                                        ref eTablePosY,
                                        lStyle.SurfaceCellDataColumns,
                                        actualTableCaption,
                                        false,
                                        local_reportTables,
                                        CvxUsingPreFilteredData.Yes,
                                        lStyle, new List<string>()));
                                }
                            }

                            break;

                        case CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:

                            // Property set tables for surfaces keep the surface or multi-object
                            // caption, unlike blocks and definitions, which append the sub-object
                            // name.
                            foreach (var tableRows in divideSurfaceTableRowReferencesIntoIndividualTables)
                            {
                                tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                                    ts,
                                    acadBtr,
                                    acadTableStyleId,
                                    tableRows,
                                    tableStyle,
                                    ref eTablePosX,
                                    ref eTablePosY,
                                    lStyle.PropertySetDataColumns,
                                    actualTableCaption,
                                    false,
                                    local_reportTables,
                                    CvxUsingPreFilteredData.Yes,
                                    lStyle, new List<string>()));
                            }

                            break;

                    }

                    // Invalid ids are dropped before joining the shared list.
                    foreach (ObjectId id in tableIdsToAssociate)
                    {
                        if (NetApi.IsValidObjectId(id))
                        {
                            local_reportTables.Add(id);
                        }
                    }

                    // Only a standalone table gets the notes row.
                    if ((!pushesDataToNextObjectTable) && (!hasDataFromPreviousObjectTable))
                    {
                        NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the tables for an alignment or, when c3dProfile is set, a profile, from content
        /// the caller has already built: objectTableContent for the object table and
        /// subObjectTableContent already split into one row list per table. No notes row is added
        /// in this method.
        /// </summary>
        private static void generateReportToAutoCADTablesForAlignmentsAndProfiles(Transaction ts, Alignment c3dAlignment, Profile c3dProfile, CvxObjectSetItem cvxItem, BlockTableRecord acadBtr, string titleCellText, List<ObjectId> local_reportTables, ref double eTablePosX, ref double eTablePosY, string strMultiObjectString, ObjectId acadTableStyleId, bool pushDataToNextObjectTable, bool hasDataFromPreviousObjectTable, TableStyle tableStyle, LayoutStyle lStyle, List<List<string>> objectTableContent, List<List<List<string>>> subObjectTableContent, List<string> inlineNotes)
        {

            string actualTableCaption;

            // The caption source is the profile name when a profile is given, else the alignment
            // name; with hasDataFromPreviousObjectTable set, the multi-object text wins in both
            // branches.
            if (c3dProfile == null)
            {
                actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : c3dAlignment.Name);
            }
            else
            {
                actualTableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : c3dProfile.Name);
            }

            ObjectIdCollection tableIdsToAssociate = new ObjectIdCollection();
            // As elsewhere, only the object table follows the item's data-row layout choice.
            bool usingDataRows = cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows;

            // The object table uses AlignmentDataColumns for profiles as well, and is the only one
            // given the inline notes and the push flag.
            tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(usingDataRows,
                ts,
                acadBtr,
                acadTableStyleId,
                objectTableContent,
                tableStyle,
                ref eTablePosX,
                ref eTablePosY,
                lStyle.AlignmentDataColumns,
                actualTableCaption,
                pushDataToNextObjectTable,
                local_reportTables,
                CvxUsingPreFilteredData.No,
                lStyle, inlineNotes));

            // The cases below differ only in their column set; every case draws from the same
            // subObjectTableContent, so the caller must have built it for the matching sub-object
            // type.
            CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles subObjectTable = (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles)cvxItem.SubObjectType;

            switch (subObjectTable)
            {
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples:

                    // The station columns depend on the alignment's type, so c3dAlignment must be
                    // non-null for this case even when a profile is being reported.
                    DataColumnCollection dataCols = lStyle.GetAlignmentStationDataColumns(c3dAlignment.AlignmentType);

                    foreach (var tableRows in subObjectTableContent)
                    {
                        tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                            ts,
                            acadBtr,
                            acadTableStyleId,
                            tableRows,
                            tableStyle,
                            ref eTablePosX,
                            ref eTablePosY,
                            dataCols,
                            actualTableCaption,
                            false,
                            local_reportTables,
                            CvxUsingPreFilteredData.Yes,
                            lStyle, new List<string>()));
                    }

                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignEntities:

                    foreach (var tableRows in subObjectTableContent)
                    {
                        tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                            ts,
                            acadBtr,
                            acadTableStyleId,
                            tableRows,
                            tableStyle,
                            ref eTablePosX,
                            ref eTablePosY,
                            lStyle.AlignmentEntityDataColumns,
                            actualTableCaption,
                            false,
                            local_reportTables,
                            CvxUsingPreFilteredData.Yes,
                            lStyle, new List<string>()));
                    }

                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs:

                    foreach (var tableRows in subObjectTableContent)
                    {
                        tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                            ts,
                            acadBtr,
                            acadTableStyleId,
                            tableRows,
                            tableStyle,
                            ref eTablePosX,
                            ref eTablePosY,
                            lStyle.AlignmentPiDataColumns,
                            actualTableCaption,
                            false,
                            local_reportTables,
                            CvxUsingPreFilteredData.Yes,
                            lStyle, new List<string>()));
                    }

                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities:

                    foreach (var tableRows in subObjectTableContent)
                    {
                        tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                            ts,
                            acadBtr,
                            acadTableStyleId,
                            tableRows,
                            tableStyle,
                            ref eTablePosX,
                            ref eTablePosY,
                            lStyle.ProfileEntityDataColumns,
                            actualTableCaption,
                            false,
                            local_reportTables,
                            CvxUsingPreFilteredData.Yes,
                            lStyle, new List<string>()));
                    }

                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignPVIs:

                    foreach (var tableRows in subObjectTableContent)
                    {
                        tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                            ts,
                            acadBtr,
                            acadTableStyleId,
                            tableRows,
                            tableStyle,
                            ref eTablePosX,
                            ref eTablePosY,
                            lStyle.ProfilePviDataColumns,
                            actualTableCaption,
                            false,
                            local_reportTables,
                            CvxUsingPreFilteredData.Yes,
                            lStyle, new List<string>()));
                    }

                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationCriticalStations:

                    foreach (var tableRows in subObjectTableContent)
                    {
                        tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                            ts,
                            acadBtr,
                            acadTableStyleId,
                            tableRows,
                            tableStyle,
                            ref eTablePosX,
                            ref eTablePosY,
                            lStyle.SuperelevationStationDataColumns,
                            actualTableCaption,
                            false,
                            local_reportTables,
                            CvxUsingPreFilteredData.Yes,
                            lStyle, new List<string>()));
                    }

                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.CantCurves:

                    foreach (var tableRows in subObjectTableContent)
                    {
                        tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                            ts,
                            acadBtr,
                            acadTableStyleId,
                            tableRows,
                            tableStyle,
                            ref eTablePosX,
                            ref eTablePosY,
                            lStyle.CantCurveDataColumns,
                            actualTableCaption,
                            false,
                            local_reportTables,
                            CvxUsingPreFilteredData.Yes,
                            lStyle, new List<string>()));
                    }

                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets:

                    foreach (var tableRows in subObjectTableContent)
                    {
                        tableIdsToAssociate.Add(NetApi.GenerateReportTableInAutoCAD(false,
                            ts,
                            acadBtr,
                            acadTableStyleId,
                            tableRows,
                            tableStyle,
                            ref eTablePosX,
                            ref eTablePosY,
                            lStyle.PropertySetDataColumns,
                            actualTableCaption,
                            false,
                            local_reportTables,
                            CvxUsingPreFilteredData.Yes,
                            lStyle, new List<string>()));
                    }

                    break;

            }

            // Valid ids are appended to the shared list only after all tables of this item are
            // drawn.
            foreach (ObjectId id in tableIdsToAssociate)
            {
                if (NetApi.IsValidObjectId(id))
                {
                    local_reportTables.Add(id);
                }
            }

        }

        #endregion

        /// <summary>
        /// Resolves the table handles stored on one object set into ObjectIds in the active
        /// drawing. With restrictToTableGeneratingActions true, a set whose action does not
        /// generate tables yields an empty list. objectSetIndex is used as a direct list index, so
        /// an out-of-range value throws ArgumentOutOfRangeException.
        /// </summary>
        internal static List<ObjectId> GetExistingTableIdsByObjectSetIndex(int objectSetIndex, bool restrictToTableGeneratingActions, List<CvxObjectSet> cvxObjectSets)
        {
            List<ObjectId> local_outputTableIds = new List<ObjectId>();

            if (restrictToTableGeneratingActions && (!cvxObjectSets[objectSetIndex].IsTableGeneratingAction))
            {
                return local_outputTableIds;
            }

            // Handles are stored as one string joined by '|'; for example "1A2F|1A30" gives two
            // hex handle strings, each converted on its own below.
            string[] tableHandles = cvxObjectSets[objectSetIndex].InsertedTableHandles.Split(new char[] { '|' });

            if (tableHandles.Length == 0)
            {
                return local_outputTableIds;
            }

            // The active document is locked for the duration of the lookup, and the handles are
            // resolved against its database.
            Document acad_doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock doclock = acad_doc.LockDocument())
            {
                Database acad_db = acad_doc.Database;
                // The transaction is only read from and is never committed.
                using (Transaction ts = acad_db.TransactionManager.StartTransaction())
                {
                    foreach (string handle in tableHandles)
                    {
                        ObjectId id = NetApi.ConvertHandleAsHexStringToObjectId(ts, handle);

                        // Handles that do not resolve to a valid id are skipped, so the result can
                        // be shorter than the handle list.
                        if (NetApi.IsValidObjectId(id))
                        {
                            local_outputTableIds.Add(id);
                        }
                    }
                }
            }

            return local_outputTableIds;
        }

        /// <summary>
        /// Erases the tables recorded for an object set, then any of their table styles that
        /// nothing else still uses, in one committed transaction. Tables are gathered with
        /// restrictToTableGeneratingActions false, so the set's action type does not matter here.
        /// </summary>
        internal static void ErasePreviouslyGeneratedTables(
            List<CvxObjectSet> cvxObjectSets,
            int objectSetIndex)
        {
            List<ObjectId> local_outputTableIds = GetExistingTableIdsByObjectSetIndex(objectSetIndex, false, cvxObjectSets);

            ObjectIdCollection tableStyleIds = new ObjectIdCollection();

            Document acad_doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock doclock = acad_doc.LockDocument())
            {
                Database acad_db = acad_doc.Database;
                using (Transaction ts = acad_db.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId id in local_outputTableIds)
                    {
                        // Ids that do not open as tables give null and are skipped.
                        using (Table acadTable = ts.GetObject(id, OpenMode.ForWrite) as Table)
                        {
                            // A table whose style is already erased is left in place, and its
                            // style is not collected.
                            if ((acadTable != null) && (!acadTable.TableStyle.IsErased))
                            {
                                // Several tables may share a style; this check keeps each style id
                                // once.
                                if (!tableStyleIds.Contains(acadTable.TableStyle))
                                {
                                    tableStyleIds.Add(acadTable.TableStyle);
                                }

                                if (!acadTable.IsErased)
                                {
                                    acadTable.Erase();
                                }
                            }
                        }
                    }

                    // Runs after the tables are erased, so those tables no longer count as users
                    // of their styles; Database.Purge removes from the collection every id that is
                    // still referenced, leaving only styles that can be erased.
                    acad_doc.Database.Purge(tableStyleIds);

                    // Only styles left after the purge are erased; a style still used by another
                    // table stays in the drawing.
                    foreach (ObjectId id in tableStyleIds)
                    {
                        using (Autodesk.AutoCAD.DatabaseServices.TableStyle tableStyle = ts.GetObject(id, OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.TableStyle)
                        {
                            if ((tableStyle != null) && (!tableStyle.IsErased))
                            {
                                tableStyle.Erase();
                            }
                        }
                    }

                    // Without this commit, neither the table nor the style erasures would be kept.
                    ts.Commit();
                }
            }
        }


        /********************************************************************
            End of Code for Generating AutoCAD Tables
        *********************************************************************/

        #region Text File Output

        internal static void GenerateReportToTextFile(LayoutStyle lStyle,
            ReportStyle reportStyle,
            List<CvxObjectSetItem> cvxItems,
            string objectSetName,
        int thisRevision,
            string titleCellText,
            string reportOutputFileAndPath,
            ReportOutputType reportOutputType,
            List<int[]> objectSetsOutputHistory,
            ref System.Windows.Forms.Timer timerObjectModified)
        {
            // Writes the report for an object set to a text file: header, body from the Civil 3D
            // content, then footer, all through one writer. The StreamWriter is opened with append
            // false, so an existing file at the path is overwritten; the using flushes and closes
            // it after the footer.
            using (StreamWriter txtWriter = new StreamWriter(reportOutputFileAndPath, false))
            {
                // Only the text writer is supplied; the other output arguments are passed as null,
                // and calling this first puts the header at the top of the file.
                generateReportHeader(reportStyle, objectSetName, thisRevision, reportOutputFileAndPath, null, txtWriter, null, reportOutputType, lStyle, objectSetsOutputHistory);

                // The body pass gets timerObjectModified by reference along with the items and the
                // title text.
                generateReportBodyFromCivil3DContent(lStyle,
                    reportStyle,
                    cvxItems,
                    null,
                    txtWriter,
                    null,
                    reportOutputType,
                    ref timerObjectModified, titleCellText);

                // The footer is written last, just before the writer is closed.
                generateReportFooter(lStyle, reportStyle, objectSetName, thisRevision, reportOutputFileAndPath, null, txtWriter, null, reportOutputType, objectSetsOutputHistory);

            }
        }
        #endregion
    }
}
