/*
 * Handles the explorer form's generic object search, the property-sets list view shared by every
 * object category, and several toolbar actions. A search result is opened in the tab page for its
 * object type and selected there by its handle. One lvPropertySets list view and its tool strip
 * are moved into the property-sets page that belongs to the selected tab, and
 * addContentToPropertySetsListView then fills them with the property sets common to the objects
 * selected in that tab. Each category keeps its own filter in propertySetFilters_ForMainUI. The
 * search box and find-by drop-down write to that filter, and the filter is read back whenever the
 * list view changes pages.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObreRel.C3D.ProjectExplorer;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class ExplorerForm : Form
{
    /// <summary>
    /// Opens the search dialog and, when it returns OK with a valid object id, opens the object in
    /// the tab page for its type and selects it there. The dialog is opened with no starting
    /// object, an empty id collection and checked items turned off, and it includes volume
    /// surfaces. Its list of selected ids is not used here.
    /// </summary>
    private void btnSearchGeneric_Click(object sender, EventArgs e)
    {
        ObjectId objectId = ObjectId.Null;
        ObjectId foundObjectId = ObjectId.Null;
        List<ObjectId> selectedIds = new List<ObjectId>();
        // Both conditions must hold: a Cancel result or an invalid id skips the whole block,
        // including the waypoint and the tool-strip reset below.
        if (showObjectSearchForm(objectId, out foundObjectId, new ObjectIdCollection(), allowCheckedLvItems: false, preferencesStyle.UiCategoryLabels, Localizer.GetString("UICaption_Search"), out selectedIds, includeVolumeSurfaces: true, layoutStyle_explorerUI) == DialogResult.OK && NetApi.IsValidObjectId(foundObjectId))
        {
            // The transaction is only used to open the found object for reading so its runtime
            // type can be tested. It is disposed without a commit because nothing is changed.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (DBObject dBObject = transaction.GetObject(foundObjectId, OpenMode.ForRead))
                {
                    // The list views are searched by the handle text, not by the object's display
                    // name, so the name passed to SelectListViewItemByName is the handle string.
                    string name = foundObjectId.Handle.ToString();
                    if (dBObject != null)
                    {
                        // Each type test below is independent rather than an else-if chain. An
                        // item is selected only when openTabControlPage returns true for its page.
                        // A false return leaves that list view's selection unchanged.
                        if (dBObject is Alignment || dBObject is Profile)
                        {
                            if (openTabControlPage(tCtrlExplorerForm, tPageAlignments, true))
                            {
                                CvxListViewTools.SelectListViewItemByName(lvAlignments, name);
                            }
                        }
                        // Because of short-circuit evaluation, openTabControlPage is called only
                        // when the object is of this type. Non-matching types never switch pages.
                        if (dBObject is Autodesk.Civil.DatabaseServices.Assembly && openTabControlPage(tCtrlExplorerForm, tPageAssemblies, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvAssemblies, name);
                        }
                        if (dBObject is Subassembly && openTabControlPage(tCtrlExplorerForm, tPageBaseSubassemblies, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvBaseSubassemblies, name);
                        }
                        if (dBObject is Corridor && openTabControlPage(tCtrlExplorerForm, tPageCorridors, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvCorridors, name);
                        }
                        if (dBObject is PointGroup && openTabControlPage(tCtrlExplorerForm, tPagePointGroups, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvPointGroups, name);
                        }
                        // Civil surfaces are tested here. The search dialog also returns volume
                        // surfaces, so those land on the same surfaces page as any other
                        // Autodesk.Civil.DatabaseServices.Surface instance.
                        if (dBObject is Autodesk.Civil.DatabaseServices.Surface && openTabControlPage(tCtrlExplorerForm, tPageSurfaces, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvSurfaces, name);
                        }
                        if (dBObject is Parcel && openTabControlPage(tCtrlExplorerForm, tPageParcels, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvParcels, name);
                        }
                        if (dBObject is Catchment && openTabControlPage(tCtrlExplorerForm, tPageCatchments, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvCatchments, name);
                        }
                        if (dBObject is FeatureLine && openTabControlPage(tCtrlExplorerForm, tPageFeatureLines, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvSiteFeaturelines, name);
                        }
                        if (dBObject is Network && openTabControlPage(tCtrlExplorerForm, tPagePipeNetworks, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvPipeNetworks, name);
                        }
                        if (dBObject is PressurePipeNetwork && openTabControlPage(tCtrlExplorerForm, tPagePressureNetworks, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvPressureNetworks, name);
                        }
                        if (dBObject is SampleLineGroup && openTabControlPage(tCtrlExplorerForm, tPageSampleLineGroups, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvSampleLineGroups, name);
                        }
                        // A property set definition found by the search opens the definitions page
                        // and is selected in lvPropertySetDefs, again by its handle.
                        if (dBObject is Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition && openTabControlPage(tCtrlExplorerForm, tPagePropertySetDefs, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvPropertySetDefs, name);
                        }
                        // A block table record opens the blocks page. Its lookup in
                        // lvBlockTableRecords also uses the handle string.
                        if (dBObject is Autodesk.AutoCAD.DatabaseServices.BlockTableRecord && openTabControlPage(tCtrlExplorerForm, tPageBlocks, true))
                        {
                            CvxListViewTools.SelectListViewItemByName(lvBlockTableRecords, name);
                        }
                    }
                }
            }
            // Runs after the transaction is disposed. It records a waypoint with the selected
            // tab's name as its attribute. If no page was opened above, that name is the tab that
            // was already selected.
            Autodesk.Civil.Internal.AdpWaypoint adpWaypoint = new Autodesk.Civil.Internal.AdpWaypoint("CIV3D.PE.SearchResult");
            adpWaypoint.addAttribute("ObjectCategoryType", tCtrlExplorerForm.SelectedTab.Name, isDynamicChoice: false);
            adpWaypoint.reached();
            // The tool strip passed here is the parent of the clicked search button, so the caller
            // must be a ToolStripButton hosted on a tool strip.
            clearToolStripSelections.Invoke((sender as ToolStripButton).GetCurrentParent(), null);
        }
    }

    /// <summary>
    /// Widens a tool-strip combo box to fit its longest item. The width is at least 100 pixels of
    /// text plus the box's own height. Example: items measuring 80.0 and 140.3 pixels with a height
    /// of 21 give (int)140.3 + 21 = 161. With no items, the width is 100 + 21 = 121.
    /// </summary>
    private void setToolStripComboBoxWidth(ToolStrip toolStrip, ToolStripComboBox comboBox)
    {
        float maxTextWidth = 100f;
        // The Graphics object comes from the tool strip and is disposed by the using block once
        // the measuring is done.
        using (Graphics graphics = toolStrip.CreateGraphics())
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                // Text is measured with cbPropertySetDefsFilter's font for every combo box passed
                // in.
                SizeF sizeF = graphics.MeasureString(comboBox.Items[i].ToString(), cbPropertySetDefsFilter.Font);
                if (sizeF.Width > maxTextWidth)
                {
                    maxTextWidth = sizeF.Width;
                }
            }
            // The float width is truncated, not rounded, before the height is added. The height
            // itself is left unchanged.
            comboBox.Size = new System.Drawing.Size((int)maxTextWidth + comboBox.Height, comboBox.Height);
            // The drop-down list is set to the same width as the box, so long items are not cut
            // off when the list opens.
            comboBox.DropDownWidth = comboBox.Size.Width;
        }
    }

    /// <summary>
    /// Starts the host's _PropertySetDefine command, then clears the selections of the
    /// property-sets tool strip.
    /// </summary>
    private void btnManagePropertySets_Click(object sender, EventArgs e)
    {
        ProjectExplorerApplication.RunCommand("_PropertySetDefine");
        clearToolStripSelections.Invoke(tsPropertySets, null);
    }

    /// <summary>
    /// Runs the same _PropertySetDefine command as the property-sets button, but clears the
    /// selections of the definitions tool strip instead.
    /// </summary>
    private void btnManagePropertySetDefs_Click(object sender, EventArgs e)
    {
        ProjectExplorerApplication.RunCommand("_PropertySetDefine");
        clearToolStripSelections.Invoke(tsPropertySetDefs, null);
    }

    /// <summary>
    /// Moves the shared property-sets list view and tool strip into the given container and
    /// restores that category's saved filter into the search controls. The work is done only when
    /// the list view is not already a child of the container, so repeated refreshes on the same
    /// page keep the items and the typed search text. Adding a WinForms control to a new parent
    /// removes it from its old parent, which is how one list view serves every category.
    /// </summary>
    private void resetAndDisplayPropertySetsListView(Control control, CvxBaseObjectType baseObjectType)
    {
        // The dictionary indexer throws if baseObjectType has no entry, so
        // propertySetFilters_ForMainUI must hold a filter for each category that reaches this
        // method.
        CvxPropertySetFilter cvxPropertySetFilter = propertySetFilters_ForMainUI[baseObjectType];
        if (!control.Controls.Contains(lvPropertySets))
        {
            // Items from the previous category are cleared so they are not shown under the new
            // host page before it is refilled.
            lvPropertySets.Items.Clear();
            // The TextChanged handler is detached while the saved search string is written back.
            // Otherwise, setting Text would call applyPropertySetsFilterAndUpdateCache, which
            // overwrites the filter and refills the list from inside this reset.
            tbPropertySetSearch.TextChanged -= tbPropertySetSearch_TextChanged;
            ddPropertySetFindBy.Text = CvxLocalize.PropertySetSearchTypeEnumToText(cvxPropertySetFilter.SearchType);
            // The Tag holds the search type as an enum value.
            // applyPropertySetsFilterAndUpdateCache unboxes it from here, so it must always be a
            // CvxPropertySetSearchType.
            ddPropertySetFindBy.Tag = cvxPropertySetFilter.SearchType;
            tbPropertySetSearch.Text = cvxPropertySetFilter.SearchString;
            tbPropertySetSearch.TextChanged += tbPropertySetSearch_TextChanged;
            control.Controls.Add(lvPropertySets);
            control.Controls.Add(tsPropertySets);
            // On the property-set definitions page, the add and remove buttons and their separator
            // are hidden. All other categories show them.
            bool visible = baseObjectType != CvxBaseObjectType.PropertySetDefinition;
            btnPropertySetAdd.Visible = visible;
            btnPropertySetRemove.Visible = visible;
            toolStripSeparator89.Visible = visible;
        }
    }

    /// <summary>
    /// Fills the shared property-sets list view for the selected tab and returns how many property
    /// sets are common to the selected host objects. Each branch follows the same order: move the
    /// list view and restore the filter, collect the common sets for the selected ids, fill the
    /// list with that category's filter, then write the count into the page label. When no branch
    /// matches, nothing is filled and the method returns 0. The same happens for point, pipe and
    /// pressure network tabs whose show-property-sets preference is off.
    /// </summary>
    private int addContentToPropertySetsListView()
    {
        // Remove starts disabled on every refresh. Any re-enabling is left to code outside this
        // method.
        btnPropertySetRemove.Enabled = false;
        // The selected names are captured before resetAndDisplayPropertySetsListView can clear the
        // items, so fillPropertySetsListView can reselect them afterwards.
        string[] namesArrayFromSelectedListViewItems = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPropertySets);
        // Attribute type information is requested for every tab except the property-set
        // definitions page.
        bool addAttributeTypeInfo = tCtrlExplorerForm.SelectedTab != tPagePropertySetDefs;
        bool applyConfig_showEditableParamDataValues = preferencesStyle.ShowEditableParametersInMainUI;
        LayoutStyle applyConfig_HlpLayoutStyle = layoutStyle_explorerUI;
        // ObjectId.Null is passed as the second argument for every host category. Only the
        // definitions branch passes a real id there.
        if (tCtrlExplorerForm.SelectedTab == tPageAlignments)
        {
            resetAndDisplayPropertySetsListView(tPageAlignmentPropertySets, CvxBaseObjectType.AlignmentOrProfile);
            List<CvxPropertySet> commonPropertySetsByIdList = NetApi.GetCommonPropertySetsByIdList(CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvAlignments), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.AlignmentOrProfile]);
            // The label combines the localized category name with the count of common property
            // sets. The number 166 is passed unchanged in every branch.
            setTabPageLabel(tPageAlignmentPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.AlignmentOrProfile), commonPropertySetsByIdList.Count));
            return commonPropertySetsByIdList.Count;
        }
        if (tCtrlExplorerForm.SelectedTab == tPageAssemblies)
        {
            resetAndDisplayPropertySetsListView(tPageAssemblyPropertySets, CvxBaseObjectType.Assembly);
            List<CvxPropertySet> commonPropertySetsByIdList2 = NetApi.GetCommonPropertySetsByIdList(CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvAssemblies), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList2, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.Assembly]);
            setTabPageLabel(tPageAssemblyPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Assembly), commonPropertySetsByIdList2.Count));
            return commonPropertySetsByIdList2.Count;
        }
        if (tCtrlExplorerForm.SelectedTab == tPageBaseSubassemblies)
        {
            resetAndDisplayPropertySetsListView(tPageBaseSubassemblyPsets, CvxBaseObjectType.Subassembly);
            List<CvxPropertySet> commonPropertySetsByIdList3 = NetApi.GetCommonPropertySetsByIdList(CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvBaseSubassemblies), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList3, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.Subassembly]);
            setTabPageLabel(tPageBaseSubassemblyPsets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Subassembly), commonPropertySetsByIdList3.Count));
            return commonPropertySetsByIdList3.Count;
        }
        if (tCtrlExplorerForm.SelectedTab == tPageCorridors)
        {
            resetAndDisplayPropertySetsListView(tPageCorridorPropertySets, CvxBaseObjectType.Corridor);
            List<CvxPropertySet> commonPropertySetsByIdList4 = NetApi.GetCommonPropertySetsByIdList(CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvCorridors), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList4, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.Corridor]);
            setTabPageLabel(tPageCorridorPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Corridor), commonPropertySetsByIdList4.Count));
            return commonPropertySetsByIdList4.Count;
        }
        if (tCtrlExplorerForm.SelectedTab == tPageSurfaces)
        {
            resetAndDisplayPropertySetsListView(tPageSurfacePropertySets, CvxBaseObjectType.Surface);
            List<CvxPropertySet> commonPropertySetsByIdList5 = NetApi.GetCommonPropertySetsByIdList(CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSurfaces), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList5, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.Surface]);
            setTabPageLabel(tPageSurfacePropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Surface), commonPropertySetsByIdList5.Count));
            return commonPropertySetsByIdList5.Count;
        }
        if (tCtrlExplorerForm.SelectedTab == tPageFeatureLines)
        {
            resetAndDisplayPropertySetsListView(tPageFeatureLinePropertySets, CvxBaseObjectType.SiteFeatureLine);
            List<CvxPropertySet> commonPropertySetsByIdList6 = NetApi.GetCommonPropertySetsByIdList(CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSiteFeaturelines), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList6, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.SiteFeatureLine]);
            setTabPageLabel(tPageFeatureLinePropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.SiteFeatureLine), commonPropertySetsByIdList6.Count));
            return commonPropertySetsByIdList6.Count;
        }
        if (tCtrlExplorerForm.SelectedTab == tPageParcels)
        {
            resetAndDisplayPropertySetsListView(tPageParcelPropertySets, CvxBaseObjectType.SiteParcel);
            List<CvxPropertySet> commonPropertySetsByIdList7 = NetApi.GetCommonPropertySetsByIdList(CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvParcels), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList7, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.SiteParcel]);
            setTabPageLabel(tPageParcelPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.SiteParcel), commonPropertySetsByIdList7.Count));
            return commonPropertySetsByIdList7.Count;
        }
        if (tCtrlExplorerForm.SelectedTab == tPageCatchments)
        {
            resetAndDisplayPropertySetsListView(tPageCatchmentPropertySets, CvxBaseObjectType.Catchment);
            List<CvxPropertySet> commonPropertySetsByIdList8 = NetApi.GetCommonPropertySetsByIdList(CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvCatchments), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList8, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.Catchment]);
            setTabPageLabel(tPageCatchmentPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Catchment), commonPropertySetsByIdList8.Count));
            return commonPropertySetsByIdList8.Count;
        }
        if (tCtrlExplorerForm.SelectedTab == tPageSampleLineGroups)
        {
            resetAndDisplayPropertySetsListView(tPageSampleLinePropertySets, CvxBaseObjectType.SampleLineGroup);
            List<CvxPropertySet> commonPropertySetsByIdList9 = NetApi.GetCommonPropertySetsByIdList(CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSampleLineGroups), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList9, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.SampleLineGroup]);
            setTabPageLabel(tPageSampleLinePropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.SampleLineGroup), commonPropertySetsByIdList9.Count));
            return commonPropertySetsByIdList9.Count;
        }
        // Point groups are handled only when ShowPointGroupPropertySets is on. The hosts are the
        // points selected in lvCogoPoints, resolved through cogoPoints_forMainUI, not the point
        // groups themselves.
        if (tCtrlExplorerForm.SelectedTab == tPagePointGroups && preferencesStyle.ShowPointGroupPropertySets)
        {
            resetAndDisplayPropertySetsListView(tPageCogoPointPropertySets, CvxBaseObjectType.PointGroup);
            List<CvxPropertySet> commonPropertySetsByIdList10 = NetApi.GetCommonPropertySetsByIdList(getObjectIdListFromSelectedPoints(lvCogoPoints, cogoPoints_forMainUI), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList10, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.PointGroup]);
            setTabPageLabel(tPageCogoPointPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.PointGroup), commonPropertySetsByIdList10.Count));
            return commonPropertySetsByIdList10.Count;
        }
        // Pipe network property sets depend on ShowPipeNetworkPropertySets. The host ids are the
        // selected network parts rather than the networks listed in lvPipeNetworks.
        if (tCtrlExplorerForm.SelectedTab == tPagePipeNetworks && preferencesStyle.ShowPipeNetworkPropertySets)
        {
            resetAndDisplayPropertySetsListView(tPageNetworkPartPropertySets, CvxBaseObjectType.PipeNetwork);
            List<CvxPropertySet> commonPropertySetsByIdList11 = NetApi.GetCommonPropertySetsByIdList(getObjectIdListFromSelectedNetworkParts(), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList11, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.PipeNetwork]);
            setTabPageLabel(tPageNetworkPartPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.PipeNetwork), commonPropertySetsByIdList11.Count));
            return commonPropertySetsByIdList11.Count;
        }
        // Pressure network property sets need ShowPressureNetworkPropertySets. Their hosts are the
        // selected pressure parts.
        if (tCtrlExplorerForm.SelectedTab == tPagePressureNetworks && preferencesStyle.ShowPressureNetworkPropertySets)
        {
            resetAndDisplayPropertySetsListView(tPagePressurePartPropertySets, CvxBaseObjectType.PressureNetwork);
            List<CvxPropertySet> commonPropertySetsByIdList12 = NetApi.GetCommonPropertySetsByIdList(getObjectIdListFromSelectedPressureParts(), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList12, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.PressureNetwork]);
            setTabPageLabel(tPagePressurePartPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.PressureNetwork), commonPropertySetsByIdList12.Count));
            return commonPropertySetsByIdList12.Count;
        }
        // On the blocks tab, the hosts are the block references selected in lvBlockReferences,
        // resolved through blockReferences_forMainUI, not the block table records.
        if (tCtrlExplorerForm.SelectedTab == tPageBlocks)
        {
            resetAndDisplayPropertySetsListView(tPageBlockRefPropertySets, CvxBaseObjectType.BlockTableRecord);
            List<CvxPropertySet> commonPropertySetsByIdList13 = NetApi.GetCommonPropertySetsByIdList(getObjectIdListFromSelectedBlockReferences(lvBlockReferences, blockReferences_forMainUI), ObjectId.Null, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList13, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.BlockTableRecord]);
            setTabPageLabel(tPageBlockRefPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.BlockTableRecord), commonPropertySetsByIdList13.Count));
            return commonPropertySetsByIdList13.Count;
        }
        // On the definitions page, the list view is placed in the second panel of
        // splPropertySetRefs. The hosts are the objects selected in the references list, and the
        // selected definition's id is passed as the second argument.
        if (tCtrlExplorerForm.SelectedTab == tPagePropertySetDefs)
        {
            resetAndDisplayPropertySetsListView(splPropertySetRefs.Panel2, CvxBaseObjectType.PropertySetDefinition);
            ObjectId objectIdFromSelectedListViewItem = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPropertySetDefs);
            List<CvxPropertySet> commonPropertySetsByIdList14 = NetApi.GetCommonPropertySetsByIdList(CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvPropertySetRefs), objectIdFromSelectedListViewItem, applyConfig_HlpLayoutStyle, addAttributeTypeInfo);
            fillPropertySetsListView(commonPropertySetsByIdList14, rebuildColumns: false, lvPropertySets, namesArrayFromSelectedListViewItems, applyConfig_HlpLayoutStyle, applyConfig_showEditableParamDataValues, propertySetFilters_ForMainUI[CvxBaseObjectType.PropertySetDefinition]);
            // This branch sets no tab label. It returns the count directly.
            return commonPropertySetsByIdList14.Count;
        }
        return 0;
    }

    /// <summary>
    /// Returns the host object ids for the selected tab using the same tab-to-source mapping as
    /// addContentToPropertySetsListView. Unlike that method, it does not check the
    /// show-property-sets preferences, so point, pipe and pressure network hosts are returned even
    /// when their property sets are not listed. Any other tab yields a new empty list.
    /// </summary>
    private List<ObjectId> getHostObjectIdsForPropertySetsLv()
    {
        List<ObjectId> result = new List<ObjectId>();
        if (tCtrlExplorerForm.SelectedTab == tPageAlignments)
        {
            return CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvAlignments);
        }
        if (tCtrlExplorerForm.SelectedTab == tPageAssemblies)
        {
            return CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvAssemblies);
        }
        if (tCtrlExplorerForm.SelectedTab == tPageBaseSubassemblies)
        {
            return CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvBaseSubassemblies);
        }
        if (tCtrlExplorerForm.SelectedTab == tPageCorridors)
        {
            return CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvCorridors);
        }
        if (tCtrlExplorerForm.SelectedTab == tPageSurfaces)
        {
            return CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSurfaces);
        }
        if (tCtrlExplorerForm.SelectedTab == tPageFeatureLines)
        {
            return CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSiteFeaturelines);
        }
        if (tCtrlExplorerForm.SelectedTab == tPageParcels)
        {
            return CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvParcels);
        }
        if (tCtrlExplorerForm.SelectedTab == tPageCatchments)
        {
            return CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvCatchments);
        }
        if (tCtrlExplorerForm.SelectedTab == tPageSampleLineGroups)
        {
            return CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSampleLineGroups);
        }
        if (tCtrlExplorerForm.SelectedTab == tPagePointGroups)
        {
            return getObjectIdListFromSelectedPoints(lvCogoPoints, cogoPoints_forMainUI);
        }
        if (tCtrlExplorerForm.SelectedTab == tPagePipeNetworks)
        {
            return getObjectIdListFromSelectedNetworkParts();
        }
        if (tCtrlExplorerForm.SelectedTab == tPagePressureNetworks)
        {
            return getObjectIdListFromSelectedPressureParts();
        }
        if (tCtrlExplorerForm.SelectedTab == tPageBlocks)
        {
            return getObjectIdListFromSelectedBlockReferences(lvBlockReferences, blockReferences_forMainUI);
        }
        if (tCtrlExplorerForm.SelectedTab == tPagePropertySetDefs)
        {
            return CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvPropertySetRefs);
        }
        return result;
    }

    /// <summary>
    /// Saves the current find-by type and search text as the selected tab's filter, then refills
    /// the list view through addContentToPropertySetsListView. The returned count is ignored here.
    /// </summary>
    private void applyPropertySetsFilterAndUpdateCache()
    {
        // The cast unboxes the Tag set by resetAndDisplayPropertySetsListView or the find-by
        // drop-down. A null or differently typed Tag would throw here.
        CvxPropertySetFilter value = new CvxPropertySetFilter((CvxPropertySetSearchType)ddPropertySetFindBy.Tag, tbPropertySetSearch.Text);
        // The filter is stored under the same category keys that addContentToPropertySetsListView
        // reads, so a filter typed on one tab comes back when the list view returns to that tab. A
        // tab outside this chain stores nothing but is still refreshed.
        if (tCtrlExplorerForm.SelectedTab == tPageAlignments)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.AlignmentOrProfile] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPageAssemblies)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.Assembly] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPageBaseSubassemblies)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.Subassembly] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPageCorridors)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.Corridor] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPagePointGroups)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.PointGroup] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPageSurfaces)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.Surface] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPageFeatureLines)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.SiteFeatureLine] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPageParcels)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.SiteParcel] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPageCatchments)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.Catchment] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPagePipeNetworks)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.PipeNetwork] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPagePressureNetworks)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.PressureNetwork] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPageSampleLineGroups)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.SampleLineGroup] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPageBlocks)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.BlockTableRecord] = value;
        }
        else if (tCtrlExplorerForm.SelectedTab == tPagePropertySetDefs)
        {
            propertySetFilters_ForMainUI[CvxBaseObjectType.PropertySetDefinition] = value;
        }
        // Refreshing after the dictionary write means fillPropertySetsListView already sees the
        // new filter.
        addContentToPropertySetsListView();
    }

    /// <summary>
    /// Refilters on every text change, so each keystroke reloads the common property sets for the
    /// selected hosts.
    /// </summary>
    private void tbPropertySetSearch_TextChanged(object sender, EventArgs e)
    {
        applyPropertySetsFilterAndUpdateCache();
    }

    /// <summary>
    /// Copies the clicked menu item onto the drop-down button before the filter is rebuilt, so that
    /// the Tag read in applyPropertySetsFilterAndUpdateCache holds the new search type.
    /// </summary>
    private void ddPropertySetFindBy_ItemClicked(object sender, EventArgs e)
    {
        CvxUtilities.SetDropDownButtonFromSelectedItem(ddPropertySetFindBy, sender as ToolStripMenuItem, imageList_16);
        applyPropertySetsFilterAndUpdateCache();
    }

    /// <summary>
    /// The reference filter menu is rebuilt every time it opens, from preferencesStyle and the
    /// current propertySetReferences_forMainUI. Each item it creates is wired to
    /// ddPropertySetRefsFilter_Click.
    /// </summary>
    private void ddPropertySetRefsFilter_DropDownOpening(object sender, EventArgs e)
    {
        CvxUtilities.PopulatePropertySetRefsDropDownMenu(this.ddPropertySetRefsFilter, this.preferencesStyle, this.propertySetReferences_forMainUI, this.ddPropertySetRefsFilter_Click);
    }

    /// <summary>
    /// Applies the chosen reference type to the references list. It updates the button, refills
    /// lvPropertySetRefs without rebuilding columns, keeps the previously selected names selected
    /// where they are still present, and refreshes the definition page titles.
    /// </summary>
    private void ddPropertySetRefsFilter_Click(object sender, EventArgs e)
    {
        CvxUtilities.SetDropDownButtonFromSelectedItem(ddPropertySetRefsFilter, sender as ToolStripMenuItem, imageList_16);
        string[] namesArrayFromSelectedListViewItems = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPropertySetRefs);
        // The filter type comes from the button's Tag, which SetDropDownButtonFromSelectedItem has
        // just updated, so it must hold a PropertySetRefType.
        fillPropertySetRefsListView(rebuildColumns: false, lvPropertySetRefs, null, namesArrayFromSelectedListViewItems, propertySetReferences_forMainUI, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI, (PropertySetRefType)ddPropertySetRefsFilter.Tag);
        // The count passed is that of the whole propertySetReferences_forMainUI collection, not
        // the number of rows left after filtering.
        setPropertySetDefTabPageTitles(propertySetReferences_forMainUI.Count);
    }

    /// <summary>
    /// Selection changes in the alignments list are not handled here. They are passed to
    /// StartListViewSelectionTimer together with timerLvAlignmentsSelectionManager, which then
    /// handles the selection.
    /// </summary>
    private void lvAlignments_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvAlignmentsSelectionManager);
    }
}
