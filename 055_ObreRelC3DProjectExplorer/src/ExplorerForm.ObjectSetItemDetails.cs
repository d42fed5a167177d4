/*
 * Fills the object-set item details list view with either the sub-objects or the property sets of
 * one object-set item, using one method per kind of drawing object: grid, TIN and TIN volume
 * surfaces, property set definitions, block definitions, sample line groups, pressure networks,
 * pipe networks, catchments and parcels. Each method casts the item's SubObjectType to the enum
 * for its kind and switches on that value. A sub-object case attaches list-view event handlers,
 * loads rows through NetApi into a form field ending in _forObjectSets, passes that data to a
 * shared fill method, and writes a localized category name and row count onto the details tab
 * page. A PropertySets case parses a property set filter from the item's RawFilterString and hands
 * it to showPropertySetsInObjectSetsListView. The Transaction passed in is used for the database
 * reads, so it has to be active while these methods run.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using ObreRel.C3D.ProjectExplorer.Properties;
using Telerik.WinControls.UI;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region Declarations



        #endregion

        #region Methods

        /// <summary>
        /// Shows a grid surface's cells or the surface's property sets, depending on the item's
        /// sub-object type. The cells branch attaches its row handler before it loads the data and
        /// calls the fill method. Any sub-object type other than the two handled ones matches no
        /// case, and the list view is left as it was.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithGridSurface(
            bool rebuildColumns,
            LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet,
            CvxObjectSetItem cvxItem,
            Transaction ts,
            Surface c3dSurface)
        {
            // SubObjectType is reinterpreted here with the surface enum. The TIN and TIN volume
            // methods use the same cast, so all three surface kinds share one set of sub-object
            // choices.
            var st = (CvxObjectSetItemSubObjectTypeForSurfaces)cvxItem.SubObjectType;
            switch (st)
            {
                case CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:
                    {
                        // RetrieveVirtualItem is the event a WinForms ListView raises in virtual
                        // mode to request each row by index. The KeyDown and KeyUp handlers
                        // attached next are the lvVirtualGeneric_ pair. The non-virtual branches
                        // further down use the lvGeneric_ pair instead.
                        lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForCells);
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                        // The cell dictionary is stored in a form field rather than a local, so it
                        // stays reachable after this method returns. Its Count also supplies the
                        // number shown on the tab label.
                        surfaceCells_forObjectSets = NetApi.GetGridSurfaceCellDictionary(ts, c3dSurface);
                        fillTriangleListViewWithGridSurface(
                            rebuildColumns,
                            lvObjectSetItemDetails,
                            surfaceCells_forObjectSets,
                            lStyle,
                            showEditableParametersForObjectSets);
                        // The label is built from the localized UI_CategoryName_And_Count_0_1
                        // format, with the localized category name and the count string as its two
                        // arguments. For a grid of 2500 cells, the arguments are the UITP_Cells
                        // text and "2500".
                        setTabPageLabel(tPageObjectSetItemDetails, 149, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                            Localizer.GetString("UITP_Cells"), surfaceCells_forObjectSets.Count.ToString()));
                        break;
                    }
                case CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:
                    {
                        CvxPropertySetFilter pFilter;
                        // In the surface methods, the filter is parsed only inside this branch
                        // because the cells or triangles branch never uses it.
                        CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out pFilter);
                        showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pFilter);
                    }
                    break;
            }
        }

        /// <summary>
        /// Follows the same flow as the grid surface method, but for a TIN volume surface. The
        /// sub-object rows are triangles from GetTinVolumeSurfaceTriangleDictionary, and the row
        /// handler is the triangle handler also used for plain TIN surfaces.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithTinVolumeSurface(
            bool rebuildColumns,
            LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet,
            CvxObjectSetItem cvxItem,
            Transaction ts,
            Surface c3dSurface)
        {
            var st = (CvxObjectSetItemSubObjectTypeForSurfaces)cvxItem.SubObjectType;
            switch (st)
            {
                case CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:
                    {
                        // This method attaches the same triangle handler as the plain TIN method.
                        // Both methods therefore serve rows through one handler and one data
                        // field.
                        lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForTriangles);
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                        // surfaceTriangles_forObjectSets is the same field that the TIN surface
                        // method fills. Its contents belong to whichever of the two methods ran
                        // last.
                        surfaceTriangles_forObjectSets = NetApi.GetTinVolumeSurfaceTriangleDictionary(ts, c3dSurface);
                        fillTriangleListViewWithTinVolumeSurface(
                            rebuildColumns,
                            lvObjectSetItemDetails,
                            surfaceTriangles_forObjectSets,
                            lStyle,
                            showEditableParametersForObjectSets);
                        // This label is built like the cells label, but with the UITP_Triangles
                        // name. A volume surface with 1200 triangles produces the UITP_Triangles
                        // text and "1200". The plain TIN method passes the same 150 as its second
                        // argument.
                        setTabPageLabel(tPageObjectSetItemDetails, 150, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                            Localizer.GetString("UITP_Triangles"), surfaceTriangles_forObjectSets.Count.ToString()));
                        break;
                    }
                case CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:
                    {
                        CvxPropertySetFilter pFilter;
                        CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out pFilter);
                        showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pFilter);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles a plain TIN surface. It differs from the TIN volume method only in loading
        /// triangles with GetTinSurfaceTriangleDictionary and filling with
        /// fillTriangleListViewWithTinSurface. The handler, data field and tab label are the same.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithTinSurface(
            bool rebuildColumns,
            LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet,
            CvxObjectSetItem cvxItem,
            Transaction ts,
            Surface c3dSurface)
        {
            var st = (CvxObjectSetItemSubObjectTypeForSurfaces)cvxItem.SubObjectType;
            switch (st)
            {
                case CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:
                    {
                        lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForTriangles);
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                        // This overwrites the triangle dictionary left by any earlier TIN or TIN
                        // volume call before the list view is refilled.
                        surfaceTriangles_forObjectSets = NetApi.GetTinSurfaceTriangleDictionary(ts, c3dSurface);
                        fillTriangleListViewWithTinSurface(
                            rebuildColumns,
                            lvObjectSetItemDetails,
                            surfaceTriangles_forObjectSets,
                            lStyle,
                            showEditableParametersForObjectSets);
                        setTabPageLabel(tPageObjectSetItemDetails, 150, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                            Localizer.GetString("UITP_Triangles"), surfaceTriangles_forObjectSets.Count.ToString()));
                        break;
                    }
                case CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:
                    {
                        CvxPropertySetFilter pFilter;
                        CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out pFilter);
                        showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pFilter);
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows either the property set references of a property set definition or property sets,
        /// depending on the item's sub-object type. Unlike the surface methods, the filter is
        /// parsed before the switch. The references branch needs refType from it, and the property
        /// sets branch needs pFilter.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithPropertySetDefinition(
            bool rebuildColumns,
            LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet,
            CvxObjectSetItem cvxItem,
            Transaction ts)
        {
            PropertySetRefType refType;
            CvxPropertySetFilter pFilter;
            CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString, out refType, out pFilter);
            var st = (CvxObjectSetItemSubObjectTypeForPropertySetDefs)cvxItem.SubObjectType;
            switch (st)
            {
                case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySetReferences:
                    // This branch attaches no RetrieveVirtualItem handler. Its key handlers are
                    // the lvGeneric_ pair rather than the lvVirtualGeneric_ pair used by the
                    // virtual branches.
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvGeneric_KeyUp);
                    // References are looked up by the definition's ObjectId, which is taken from
                    // the item. The parsed refType goes only to the fill call below, not to this
                    // loader.
                    propertySetReferences_forObjectSets = NetApi.GetPropertySetReferencesByDefinition(ts, cvxItem.ObjectId, lStyle);
                    fillPropertySetRefsListView(
                        rebuildColumns,
                        lvObjectSetItemDetails,
                        ssObjectSetItemDetails,
                        new string[] { },
                        propertySetReferences_forObjectSets,
                        lStyle,
                        showEditableParametersForObjectSets,
                        refType);
                    // Here the count comes from the list view's Items after filling, not from the
                    // loaded collection's Count as in most other branches.
                    setTabPageLabel(tPageObjectSetItemDetails, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_PropertySetReferences"), lvObjectSetItemDetails.Items.Count.ToString()));
                    break;
                // pFilter here is the one parsed by
                // GetObjectSetItemFilterFromPropertySetDefinition above, not by the plain property
                // set parser.
                case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets:
                    showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pFilter);
                    break;
            }
        }
        
        /// <summary>
        /// Shows a block definition's block references or its property sets. The references branch
        /// uses a virtual list with its own row handler, like the surface branches.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithBlockTableRecord(
            bool rebuildColumns,
            LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet,
            CvxObjectSetItem cvxItem,
            Transaction ts)
        {
            var st = (CvxObjectSetItemSubObjectTypeForBlocks)cvxItem.SubObjectType;
            switch (st)
            {
                case CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences:
                    lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForBlockReferences);
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                    // Whether only direct references are taken and whether validity is forced come
                    // from the static NetApi settings acadBlocks_directOnly and
                    // acadBlocks_forceValidity, not from the item. The item's ComparedId is passed
                    // along with the definition's ObjectId.
                    blockReferences_forObjectSets = NetApi.GetBlockReferencesByBtrId(ts, cvxItem.ObjectId,
                        NetApi.acadBlocks_directOnly, NetApi.acadBlocks_forceValidity, lStyle, cvxItem.ComparedId);
                    fillBlockReferencesListView(
                        blockReferences_forObjectSets,
                        rebuildColumns,
                        lvObjectSetItemDetails,
                        ssObjectSetItemDetails,
                        new string[] { },
                        lStyle,
                        showEditableParametersForObjectSets);
                    setTabPageLabel(tPageObjectSetItemDetails, 66, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_BlockReferences"), blockReferences_forObjectSets.Count.ToString()));
                    break;
                // pFilter is declared inside a case without braces. This compiles because switch
                // sections share one scope and no other case in this switch declares a pFilter.
                case CvxObjectSetItemSubObjectTypeForBlocks.PropertySets:
                    CvxPropertySetFilter pFilter;
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out pFilter);
                    showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pFilter);
                    break;
            }
        }

        /// <summary>
        /// Shows the sample lines of a sample line group or its property sets. The sample line ids
        /// are loaded before the switch, so they are fetched for either branch.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithSampleLineGroup(
           bool rebuildColumns,
            LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet,
            CvxObjectSetItem cvxItem,
            Transaction ts)
        {
            // The ids are read from the group's ObjectId alone, without the transaction. Their
            // count is what the sample line label shows.
            sampleLineIds_forObjectSets = NetApi.GetSampleLinesAsObjectIds(cvxItem.ObjectId);

            var st = (CvxObjectSetItemSubObjectTypeForSampleLineGroups)cvxItem.SubObjectType;
            switch (st)
            {
                case CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines:
                    // Like the property set references branch, this uses the lvGeneric_ key
                    // handlers and attaches no RetrieveVirtualItem handler.
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvGeneric_KeyUp);
                // An empty group dictionary is created and passed by ref, so
                // fillSampleLineListView can fill or replace it. Nothing in this method reads it
                // afterwards.
                var dicSampleGroups = new Dictionary<ObjectId, List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>>>();
                // This fill call receives lvObjectSetItems, the item list, as well as the details
                // list. It is the only fill call in this file that is given both.
                fillSampleLineListView(
                    rebuildColumns,
                    lvObjectSetItems,
                    lvObjectSetItemDetails,
                    ssObjectSetItemDetails,
                    false, //editable parameters must also be false when showing exploded "sample lines"
                    ref dicSampleGroups,
                    new string[] { },
                    lStyle,
                    showEditableParametersForObjectSets);
                    // The label count is sampleLineIds_forObjectSets.Count from the lookup at the
                    // top, not a count taken from the list view. A group of 14 sample lines shows
                    // "14".
                    setTabPageLabel(tPageObjectSetItemDetails, 37, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_SampleLines"), sampleLineIds_forObjectSets.Count.ToString()));
                    break;
                case CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets:
                    CvxPropertySetFilter pFilter;
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out pFilter);
                    showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pFilter);
                    break;
            }
        }

        /// <summary>
        /// Shows one kind of pressure network content: pipes, fittings, appurtenances, pipe run
        /// sample points or property sets. Part ids are loaded first. The filter is parsed once
        /// before the switch, because the sample point branch needs pSource and the property sets
        /// branch needs pFilter.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithPressureNetwork(
            bool rebuildColumns,
            LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet,
            CvxObjectSetItem cvxItem,
            Transaction ts)
        {
            // The part ids are read from the network's ObjectId alone and stored in a form field.
            // They are loaded for every branch, including property sets.
            pressurePartIds_forObjectSets = NetApi.GetPressureNetworkPartsAsObjectIds(cvxItem.ObjectId);

            ObjectId pSource;
            CvxPropertySetFilter pFilter;
            // Unlike the plain property set parser, this parser takes the transaction and also
            // yields pSource, an ObjectId obtained from the raw filter string.
            CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, cvxItem.RawFilterString, out pSource, out pFilter);

            var st = (CvxObjectSetItemSubObjectTypeForPressureNetworks)cvxItem.SubObjectType;
            switch (st)
            {
                // The pipes, fittings and appurtenances branches follow one pattern. Each attaches
                // its own row handler and loads rows by the network's ObjectId. It then fills the
                // list with the literal true as the seventh argument and labels the tab with the
                // collection's Count.
                case CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes:
                    lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForPressurePipes);
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                    // Pipes are loaded by the network id that the item holds. The label below uses
                    // this collection's Count, so 40 pipes show "40".
                    pressurePipes_forObjectSets = NetApi.GetPressurePipesByNetworkId(ts, cvxItem.ObjectId, lStyle);
                    fillPressurePipesListView(
                        pressurePipes_forObjectSets,
                        rebuildColumns,
                        lvObjectSetItemDetails,
                        ssObjectSetItemDetails,
                        new string[] { },
                        lStyle,
                        true,
                        showEditableParametersForObjectSets);
                    setTabPageLabel(tPageObjectSetItemDetails, 154, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_Pressure_Pipes"), pressurePipes_forObjectSets.Count.ToString()));
                    break;
                case CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings:
                    lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForPressureFittings);
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                    // The fittings loader has the same signature as the pipe loader. Its results
                    // go into a separate field, so the pipe data stays untouched.
                    pressureFittings_forObjectSets = NetApi.GetPressureFittingsByNetworkId(ts, cvxItem.ObjectId, lStyle);
                    fillPressureFittingsListView(
                        pressureFittings_forObjectSets,
                        rebuildColumns,
                        lvObjectSetItemDetails,
                        ssObjectSetItemDetails,
                        new string[] { },
                        lStyle,
                        true,
                        showEditableParametersForObjectSets);
                    setTabPageLabel(tPageObjectSetItemDetails, 155, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_Fittings"), pressureFittings_forObjectSets.Count.ToString()));
                    break;
                case CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances:
                    lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForPressureAppurtenances);
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                    // Appurtenances are loaded the same way, and their Count fills the label built
                    // from UITP_Appurtenances.
                    pressureAppurtenances_forObjectSets = NetApi.GetPressureAppurtenancesByNetworkId(ts, cvxItem.ObjectId, lStyle);
                    fillPressureAppurtenancesListView(
                        pressureAppurtenances_forObjectSets,
                        rebuildColumns,
                        lvObjectSetItemDetails,
                        ssObjectSetItemDetails,
                        new string[] { },
                        lStyle,
                        true,
                        showEditableParametersForObjectSets);
                    setTabPageLabel(tPageObjectSetItemDetails, 156, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_Appurtenances"), pressureAppurtenances_forObjectSets.Count.ToString()));
                    break;
                case CvxObjectSetItemSubObjectTypeForPressureNetworks.PipeRunSamplePoints:
                    {
                        lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForPressurePipeRunSamplePoints);
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                        int samplePointCount;
                        // The loader returns the rows and, through samplePointCount, a separate
                        // count. The tab label uses that out value rather than the collection's
                        // Count. pSource from the filter and the item's ComparedId are passed
                        // along with the network id.
                        pressurePipeRunSamples_forObjectSets = NetApi.GetPressurePipeRunSamplePointsByNetworkId(ts, cvxItem.ObjectId, pSource, cvxItem.ComparedId,
                            lStyle, out samplePointCount);
                        fillPressurePipeRunSamplePointsListView(
                            pressurePipeRunSamples_forObjectSets,
                            rebuildColumns,
                            lvObjectSetItemDetails,
                            new string[] { },
                            lStyle,
                            true,
                            showEditableParametersForObjectSets);
                        // This label uses the UITP_PipeRun text and the same 126 as the pipe
                        // network's pipe run branch.
                        setTabPageLabel(tPageObjectSetItemDetails, 126,
                            string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_PipeRun"), samplePointCount.ToString()));
                        break;
                    }
                // pFilter comes from the pressure network parser above, not from
                // GetObjectSetItemFilterForPropertySets as in several other methods.
                case CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets:
                    showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pFilter);
                    break;
            }
        }

        /// <summary>
        /// Shows the structures, pipes, a pipe run or the property sets of a pipe network. The part
        /// ids, the filter with its source and target ids, and the part size family strings are all
        /// prepared before the switch, so every branch can use them.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithPipeNetwork(
            bool rebuildColumns,
            LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet,
            CvxObjectSetItem cvxItem,
            Transaction ts)
        {
            networkPartIds_forObjectSets = NetApi.GetNetworkPartsAsObjectIds(cvxItem.ObjectId);

            ObjectId pSource;
            ObjectId pTarget;
            CvxPropertySetFilter pFilter;
            // This parser yields two ids from the raw filter string, pSource and pTarget. Only the
            // pipe run branch uses them, while pFilter serves the property sets branch.
            CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxItem.RawFilterString, out pSource, out pTarget, out pFilter);

            Dictionary<string, string> partSizeFamilyStrings;
            // The network is opened for read only to get the families from its parts list. The
            // using block disposes the opened object once the dictionary is built. The dictionary
            // is then shared by the structure, pipe and pipe run loaders.
            using (Network pNetwork = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Network)
                partSizeFamilyStrings = NetApi.GetPartFamiliesFromPipeNetworkPartsList(ts, pNetwork);

            var st = (CvxObjectSetItemSubObjectTypeForPipeNetworks)cvxItem.SubObjectType;
            switch (st)
            {
                // Structures and StructuresAndPipes fall into the same branch, so choosing
                // StructuresAndPipes lists structures only.
                case CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures:
                case CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes:
                    lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForStructures);
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                    structures_forObjectSets = NetApi.GetStructureCollectionDetailsByNetworkObjectId(ts, partSizeFamilyStrings, lStyle, cvxItem.ObjectId);
                    fillNetworkStructuresListView(
                        structures_forObjectSets,
                        rebuildColumns,
                        lvObjectSetItemDetails,
                        ssObjectSetItemDetails,
                        new string[] { },
                        lStyle,
                        true,
                        showEditableParametersForObjectSets);
                    setTabPageLabel(tPageObjectSetItemDetails, 35, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_Structures"), structures_forObjectSets.Count.ToString()));
                    break;
                case CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes:
                    lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForPipes);
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                    // Pipes are loaded with the same family strings and network id as structures,
                    // but into their own field and through their own handler.
                    pipes_forObjectSets = NetApi.GetPipeCollectionDetailsByNetworkObjectId(ts, partSizeFamilyStrings, lStyle, cvxItem.ObjectId);
                    fillNetworkPipesListView(
                        pipes_forObjectSets,
                        rebuildColumns,
                        lvObjectSetItemDetails,
                        ssObjectSetItemDetails,
                        new string[] { },
                        lStyle,
                        true,
                        showEditableParametersForObjectSets);
                    setTabPageLabel(tPageObjectSetItemDetails, 34, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_Pipes"), pipes_forObjectSets.Count.ToString()));
                    break;
                case CvxObjectSetItemSubObjectTypeForPipeNetworks.PipeRun:
                    {
                        lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForPipeRunPoints);
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                        // parts starts as an empty list, so the label below has a count even when
                        // no path is computed.
                        var parts = new List<ObjectId>();
                        // A run is computed only when both the source and the target from the
                        // filter are valid ids. If either is not, the list view is not filled and
                        // the tab label shows "0".
                        if (NetApi.IsValidObjectId(pSource) && NetApi.IsValidObjectId(pTarget))
                        {
                            var allLength = 0.0;
                            // SetPipeNetworkPipeRunPath returns the part ids between source and
                            // target. Those ids drive both the detail rows and the label count.
                            parts = NetApi.SetPipeNetworkPipeRunPath(ts, pSource, pTarget, ref allLength);
                            pipeRunSamples_forObjectSets = NetApi.GetPipeNetworkPipeRunDetails(ts,
                            cvxItem.ObjectId,
                            parts,
                            cvxItem.ComparedId,
                            partSizeFamilyStrings,
                            lStyle);
                            fillNetworkPipeRunListView(
                                pipeRunSamples_forObjectSets,
                                rebuildColumns,
                                lvObjectSetItemDetails,
                                new string[] { },
                                lStyle,
                                showEditableParametersForObjectSets);
                        }
                        // The count is the number of part ids returned for the path, not a count
                        // of rows in the list. A path of 7 parts shows "7".
                        setTabPageLabel(tPageObjectSetItemDetails, 126,
                            string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_PipeRun"), parts.Count.ToString()));
                        break;
                    }
                // pFilter comes from the pipe network parser above, which also supplied the source
                // and target ids.
                case CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets:
                    showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pFilter);
                    break;
            }
        }

        /// <summary>
        /// Shows a catchment's flow path segments, its boundary points or its property sets. The
        /// first two branches are virtual lists, each with its own row handler and data field.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithCatchment(
            bool rebuildColumns,
            LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet,
            CvxObjectSetItem cvxItem,
            Transaction ts)
        {
            var st = (CvxObjectSetItemSubObjectTypeForCatchments)cvxItem.SubObjectType;
            switch (st)
            {
                case CvxObjectSetItemSubObjectTypeForCatchments.FlowPathSegments:
                    lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForCatchmentFlowSegments);
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                    // Flow segments are read by the catchment's ObjectId. Their Count becomes the
                    // number on the UITP_FlowPathSegments label.
                    catchmentFlowSegments_forObjectSets = NetApi.GetCatchmentFlowSegments(ts, cvxItem.ObjectId);
                    fillCatchmentFlowSegmentsListView(
                        rebuildColumns,
                        lvObjectSetItemDetails,
                        ssObjectSetItemDetails,
                        new string[] { },
                        catchmentFlowSegments_forObjectSets,
                        lStyle,
                        showEditableParametersForObjectSets);
                    setTabPageLabel(tPageObjectSetItemDetails, 179,
                        string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_FlowPathSegments"), catchmentFlowSegments_forObjectSets.Count.ToString()));
                    break;
                case CvxObjectSetItemSubObjectTypeForCatchments.BoundaryPoints:
                    lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForCatchmentBbryPoints);
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                    catchmentBdryPoints_forObjectSets = NetApi.GetCatchmentBoundaryPoints(ts, cvxItem.ObjectId);
                    // The boundary point fill takes fewer arguments than the other fill calls. It
                    // receives neither ssObjectSetItemDetails, nor an empty string array, nor
                    // showEditableParametersForObjectSets.
                    fillCatchmentBdryPointsListView(
                        rebuildColumns,
                        lvObjectSetItemDetails,
                        catchmentBdryPoints_forObjectSets,
                        lStyle);
                    setTabPageLabel(tPageObjectSetItemDetails, 178,
                        string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_CatchmentBdryPoints"), catchmentBdryPoints_forObjectSets.Count.ToString()));
                    break;
                case CvxObjectSetItemSubObjectTypeForCatchments.PropertySets:
                    CvxPropertySetFilter pFilter;
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out pFilter);
                    showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pFilter);
                    break;
            }
        }

        /// <summary>
        /// Shows a parcel's segments or its property sets. The segments branch is a virtual list
        /// like most other sub-object branches.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithParcel(
            bool rebuildColumns,
            LayoutStyle lStyle,
            CvxObjectSet cvxObjectSet,
            CvxObjectSetItem cvxItem,
            Transaction ts)
        {
            var st = (CvxObjectSetItemSubObjectTypeForParcels)cvxItem.SubObjectType;
            switch (st)
            {
                case CvxObjectSetItemSubObjectTypeForParcels.Segments:
                    lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjectSetItemDetails_RetrieveVirtualItemForParcelSegments);
                    lvObjectSetItemDetails.KeyDown += new KeyEventHandler(lvVirtualGeneric_KeyDown);
                    lvObjectSetItemDetails.KeyUp += new KeyEventHandler(lvVirtualGeneric_KeyUp);
                    // Segments come from GetSiteParcelPointsDictionary with the item's ComparedId.
                    // The label counts this dictionary's entries, so a parcel with 6 entries shows
                    // "6".
                    siteParcelSegments_forObjectSets = NetApi.GetSiteParcelPointsDictionary(ts, cvxItem.ObjectId, lStyle, cvxItem.ComparedId);
                    fillParcelSegmentsListView(
                        rebuildColumns,
                        lvObjectSetItemDetails,
                        ssObjectSetItemDetails,
                        siteParcelSegments_forObjectSets,
                        lStyle,
                        showEditableParametersForObjectSets);
                    setTabPageLabel(tPageObjectSetItemDetails, 48, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                        Localizer.GetString("UITP_ParcelSegments"), siteParcelSegments_forObjectSets.Count.ToString()));
                    break;
                case CvxObjectSetItemSubObjectTypeForParcels.PropertySets:
                    CvxPropertySetFilter pFilter;
                    CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out pFilter);
                    showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pFilter);
                    break;
            }
        }

        #endregion
    }
}
