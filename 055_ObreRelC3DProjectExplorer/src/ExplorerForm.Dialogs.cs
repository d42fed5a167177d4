/*
 * Wraps each editing or picking dialog of the explorer form in a method that builds the dialog
 * from its arguments and from the form's style fields, shows it through
 * showModalDialogFromExplorerWindow, and copies results back through ref or out parameters only
 * when the dialog returns OK. Most wrappers call RedrawActiveView when the user does not confirm.
 * The layout and preferences wrappers also rebuild the explorer UI after OK and then reload the
 * previously selected list item. The sub-object mode wrapper merges filter strings inside a
 * database transaction. The range-check wrapper reopens the double editor until the value fits or
 * the user cancels. Two mouse handlers route key events to a tool strip while the pointer is over
 * one of its drop-down buttons.
 */
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Aec.DatabaseServices;
using C3D = Autodesk.Civil;
using CDS = Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;
using DbEntity = Autodesk.AutoCAD.DatabaseServices.Entity;
using Autodesk.AutoCAD.Colors;
using ObreRel.C3D.ProjectExplorer.EditableParams;

namespace ObreRel.C3D.ProjectExplorer

{
    partial class ExplorerForm : Form {

        /// <summary>
        /// While the pointer is over a drop-down button, its parent tool strip gets the tsGeneric
        /// key handlers and takes focus so it actually receives key presses. The sender must be a
        /// ToolStripDropDownButton that sits in a tool strip, because the casts rely on that.
        /// ddGeneric_MouseLeave undoes both steps.
        /// </summary>
        private void ddGeneric_MouseEnter(object sender, EventArgs e) {
            var ctrl = ((sender as ToolStripDropDownButton).GetCurrentParent()) as Control;
            ctrl.KeyDown += new KeyEventHandler(tsGeneric_KeyDown);
            ctrl.KeyUp += new KeyEventHandler(tsGeneric_KeyUp);
            ctrl.Focus();
        }

        private void ddGeneric_MouseLeave(object sender, EventArgs e) {
            var ddButton = sender as ToolStripDropDownButton;
            var ctrl = ((sender as ToolStripDropDownButton).GetCurrentParent()) as Control;
            // Removing a newly created delegate still detaches the handler added on enter, because
            // delegates compare equal when their target and method match.
            ctrl.KeyDown -= new KeyEventHandler(tsGeneric_KeyDown);
            ctrl.KeyUp -= new KeyEventHandler(tsGeneric_KeyUp);
            // Clears the focus that MouseEnter gave to the tool strip, so later key presses no
            // longer reach the tsGeneric handlers through it.
            ActiveControl = null;
            CvxListViewTools.HighlightByObjectIdFromSelectedToolStripDropDownButton(ddButton, false);
        }

        //
        // adding form-showing methods within the class to open forms with passback events running inside
        // the x64 single-app den
        //

        private System.Windows.Forms.DialogResult showLayoutStyleForm(
            string selectedTabPageName, ref LayoutStyle incomingLayoutStyle, bool updateUI,
            bool showCategoryLabels, ListView primaryCategoryLv, string selectedListItemName,
            CvxListViewContentType lastClickedLvContentType) {


            // Overwritten by the dialog result below; the initial value is only a default.
            DialogResult rtn = DialogResult.Cancel;

            // The dialog gets the current style, the tab to open, the editable-value highlight
            // color, the last saved layout style path and the drawing name without extension or
            // path.
            using (LayoutStyleForm openForm = new LayoutStyleForm(incomingLayoutStyle, selectedTabPageName,
                preferencesStyle.EditableValueHighlightColor.Color, showCategoryLabels, String.Empty, false,
                preferencesStyle.LastLayoutStylePath, lastClickedLvContentType,
                NetApi.GetAcadDocumentNameNoExtensionOrPath())) {

                rtn = showModalDialogFromExplorerWindow(openForm);
                // The new style and its saved path are copied back only on OK, so cancelling
                // leaves the caller's style unchanged.
                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    incomingLayoutStyle = openForm.layoutStyle;

                    // always save updates to layout style because command may not immediately be re-run
                    preferencesStyle.LastLayoutStylePath = openForm.savedLayoutStylePath;

                    // The UI is rebuilt from the field layoutStyle_explorerUI, not from the ref
                    // parameter, so the new style shows here only when the caller passed that
                    // field by ref. The order is apply style, reinitialize, then refill the
                    // category list and reselect the named item.
                    if (updateUI) {
                        applyLayoutStyleToExplorerForm(layoutStyle_explorerUI);
                        initializeUI(true, false, layoutStyle_explorerUI);
                        gatherObjectsFromDWGtoForm(primaryCategoryLv, selectedListItemName, layoutStyle_explorerUI);
                    }
                    else {
                        // With no UI update requested, an accepted dialog only triggers a redraw,
                        // the same as a cancelled one.
                        RedrawActiveView();
                    }
                }
                else {
                    RedrawActiveView();
                }
            }

            return rtn;
        }

        /// <summary>
        /// Shows the preferences dialog seeded with the current preferences, the vertical scales
        /// and the global report and table styles. On OK it hands all three styles back through the
        /// ref parameters and rebuilds the explorer UI.
        /// </summary>
        private System.Windows.Forms.DialogResult showPreferencesForm(string selectedTabPageName,
            ref PreferencesStyle incomingStyle, ref ReportStyle incomingGlobalReportStyle,
            ref TableStyle incomingGlobalTableStyle) {

            DialogResult rtn = DialogResult.Cancel;

            // initialize references for vars potentially needed to be returned
            ListView primaryCategoryLv = null;
            string selectedListItemText = String.Empty;
            // The last selected list view and item text are captured before the dialog opens,
            // because initializeUI below clears the UI and they are needed to reselect the same
            // item afterwards.
            getLastSelectedPrimaryObjectAndListViewItem(ref primaryCategoryLv, ref selectedListItemText);

            // The last preferences path is read from the preferencesStyle field, while the
            // category-label setting comes from incomingStyle.
            using (PreferencesStyleForm openForm = new PreferencesStyleForm(incomingStyle, selectedTabPageName,
                views_VerticalScales, preferencesStyle.LastPreferencesStylePath,
                incomingStyle.UiCategoryLabels, reportStyle_objectSetsGlobal, tableStyle_objectSetsGlobal)) {

                rtn = showModalDialogFromExplorerWindow(openForm);
                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    incomingStyle = openForm.PreferencesStyle;

                    // always save updates to preferences style because command may not immediately be re-run
                    preferencesStyle.LastPreferencesStylePath = openForm.savedPreferencesStylePath;

                    // The global report and table styles are returned only on OK, together with
                    // the preferences style.
                    incomingGlobalReportStyle = openForm.GlobalReportStyle;
                    incomingGlobalTableStyle = openForm.GlobalTableStyle;

                    // nuke and pave
                    initializeUI(true, false, layoutStyle_explorerUI);
                    applyPreferencesStyleToExplorerForm();

                    // reload last selected item
                    gatherObjectsFromDWGtoForm(primaryCategoryLv, selectedListItemText, layoutStyle_explorerUI);
                }
                else {
                    // Even on cancel, the default tab name chosen in the dialog is kept. This is
                    // the only value the dialog can change without OK.
                    incomingStyle.UiDefaultTabName = openForm.PreferencesStyle.UiDefaultTabName;
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        private System.Windows.Forms.DialogResult showObjectSearchForm(ObjectId myTargetObjectId, out ObjectId mySelectedObjectId,
            ObjectIdCollection preCheckedIds, bool allowCheckedLvItems, bool showTabLabels, string strTitle,
            out List<ObjectId> myCheckedObjectIds, bool includeVolumeSurfaces, LayoutStyle lStyle) {

            DialogResult rtn = DialogResult.Cancel;

            // Out parameters are set first, so a cancelled search returns ObjectId.Null and an
            // empty list rather than unassigned values.
            mySelectedObjectId = ObjectId.Null;
            myCheckedObjectIds = new List<ObjectId>();

            // The search dialog borrows the explorer's 16-pixel image list and gets the target id,
            // with ObjectId.Null as its second id.
            using (ObjectSearchForm openForm = new ObjectSearchForm(myTargetObjectId, ObjectId.Null, imageList_16.ImageSize, imageList_16.Images, allowCheckedLvItems, showTabLabels, strTitle)) {

                // Handles and GUIDs stay hidden in every search list; the flag is passed to each
                // fill call below.
                bool showHandlesAndGuids = false;
                // Subassemblies are gathered once with the given layout style and passed into the
                // base-subassembly fill.
                List<CvxSubassembly> cvxSubassemblies = NetApi.GetSubassemblies(lStyle);

                // Each fill call is given an empty string array and mostly null arguments, so
                // every list shows all objects of its kind without the explorer's current filters.
                fillAlignmentsListView(openForm.lvAlignments, null, null, true, null, new string[0], null, false, lStyle, showHandlesAndGuids);
                fillAssembliesListView(true, openForm.lvAssemblies, null, null, new string[0], CvxAssemblyFilter.ShowAllAssemblies, false, lStyle, showHandlesAndGuids);
                fillBaseSubassembliesListView(true, openForm.lvBaseSubassemblies, null, null, new string[0], lStyle, showHandlesAndGuids, CvxBaseSubassemblyFilter.ShowAllSubassemblies, cvxSubassemblies);
                fillCorridorsListView(true, openForm.lvCorridors, null, null, new string[0], lStyle, false);
                fillPointGroupListView(true, openForm.lvPointGroups, null, null, new string[0],lStyle, showHandlesAndGuids);
                fillParcelsListView(true, openForm.lvParcels, null, null, new string[0], ObjectId.Null, lStyle, showHandlesAndGuids);
                fillCatchmentsListView(true, openForm.lvCatchments, null, null, new string[0], ObjectId.Null, lStyle, showHandlesAndGuids);
                fillSiteFeatureLinesListView(true, openForm.lvFeatureLines, null, null, new string[0], ObjectId.Null, lStyle, showHandlesAndGuids);
                // includeVolumeSurfaces is passed in two argument positions of the surface fill,
                // so both options follow the caller's single flag.
                fillSurfaceListView(true, openForm.lvSurfaces, null, null, new string[0], null, true, true, includeVolumeSurfaces, includeVolumeSurfaces, true, lStyle, showHandlesAndGuids);
                fillPipeNetworkListView(true, openForm.lvPipeNetworks, null, new string[0], lStyle, showHandlesAndGuids);
                fillPressureNetworkListView(true, openForm.lvPressureNetworks, null, new string[0], lStyle, showHandlesAndGuids);
                fillSampleLineGroupListView(true, openForm.lvSampleLineGroups, null, new string[0], lStyle, showHandlesAndGuids);
                fillPropertySetDefsListView(true, openForm.lvPropertySetDefs, null, new string[0], lStyle, showHandlesAndGuids, CvxPropertySetDefsFilter.ShowAllPropertySetDefs);
                fillBlockTablesListView(true, openForm.lvBlocks, null, new string[0], lStyle, showHandlesAndGuids);

                // The search dialog opens on the tab matching the explorer's current tab. If no
                // pair matches, the dialog keeps its own default tab.
                if (tCtrlExplorerForm.SelectedTab == tPageAlignments) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPageAlignments;
                }
                else if (tCtrlExplorerForm.SelectedTab == tPageAssemblies) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPageAssemblies;
                } else if (tCtrlExplorerForm.SelectedTab == tPageBaseSubassemblies) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPageBaseSubassemblies;
                } else if (tCtrlExplorerForm.SelectedTab == tPageCorridors) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPageCorridors;
                } else if (tCtrlExplorerForm.SelectedTab == tPagePointGroups) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPagePointGroups;
                } else if (tCtrlExplorerForm.SelectedTab == tPageSurfaces) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPageSurfaces;
                } else if (tCtrlExplorerForm.SelectedTab == tPageFeatureLines) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPageFeaturelines;
                } else if (tCtrlExplorerForm.SelectedTab == tPageParcels) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPageParcels;
                } else if (tCtrlExplorerForm.SelectedTab == tPageCatchments) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPageCatchments;
                } else if (tCtrlExplorerForm.SelectedTab == tPagePipeNetworks) {
                    openForm.tCtrlSearch.SelectedTab= openForm.tPagePipeNetworks;
                } else if (tCtrlExplorerForm.SelectedTab == tPagePressureNetworks) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPagePressureNetworks;
                } else if (tCtrlExplorerForm.SelectedTab == tPageSampleLineGroups) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPageSampleLineGroups;
                } else if (tCtrlExplorerForm.SelectedTab == tPageBlocks) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPageBlocks;
                } else if (tCtrlExplorerForm.SelectedTab == tPagePropertySetDefs) {
                    openForm.tCtrlSearch.SelectedTab = openForm.tPagePropertySetDefs;
                }

                // Items whose object ids appear in preCheckedIds start out checked. Only list
                // views placed directly on a tab page are visited, preCheckedIds must not be null,
                // and every non-null Tag must hold an ObjectId, because it is cast without a
                // check.
                foreach (TabPage tp in openForm.tCtrlSearch.TabPages) {
                    foreach (Control ctrlItem in tp.Controls) {
                        if (ctrlItem as ListView != null) {
                            var lvCtrl = ctrlItem as ListView;
                            // BeginUpdate and EndUpdate enclose the check loop so the list
                            // repaints once rather than once per checked item.
                            lvCtrl.BeginUpdate();
                            foreach (ListViewItem lvItem in lvCtrl.Items) {
                                if (lvItem.Tag != null && preCheckedIds.Contains((ObjectId)lvItem.Tag)) {
                                    lvItem.Checked = true;
                                }
                            }
                            lvCtrl.EndUpdate();
                        }
                    }
                }

                rtn = showModalDialogFromExplorerWindow(openForm);
                // The selected id and the checked ids replace the defaults only on OK.
                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    mySelectedObjectId = openForm.SelectedObjectId;
                    myCheckedObjectIds = openForm.CheckedObjectIds;
                }
            }

            // Unlike most wrappers here, the redraw runs whatever the dialog returned.
            RedrawActiveView();
            return rtn;
        }

        /// <summary>
        /// Shows the report version history, passing the warning color, the highlight flag, the
        /// number of history entries and a number read from the latest entry. The dialog's result
        /// is returned unchanged and nothing is redrawn.
        /// </summary>
        private System.Windows.Forms.DialogResult showReportHistoryForm(bool highlightLatestEntries) {

            DialogResult rtn = DialogResult.Cancel;

            // back this count with 0, if there are no items there
            int reportObjectSetsCount = objectSetsOutputHistory.Count;
            int latestObjSetOutputCount = 0;
            // Element 0 of the last history entry is read only when the history has entries;
            // otherwise 0 is passed. Example: three entries, the last starting with 7, give a
            // count of 3 and a latest value of 7.
            if (objectSetsOutputHistory.Count > 0) {
                // back latest output count with '0', if there are no histories
                latestObjSetOutputCount = objectSetsOutputHistory.Last()[0];
            }

            using (ReportVersionHistoryForm openForm = new ReportVersionHistoryForm(
                preferencesStyle.WarningHighlightColor.Color, highlightLatestEntries,
                reportObjectSetsCount, latestObjSetOutputCount, layoutStyle_explorerUI)) {

                rtn = showModalDialogFromExplorerWindow(openForm);
            }

            return rtn;

        }

        private DialogResult showPartFamilyAndSizeForm(ObjectId networkId, CDS.DomainType domainType, ref ObjectId familyId, ref ObjectId sizeId) {

            // Abort marks an invalid network id, so callers can tell that case apart from the user
            // cancelling the dialog.
            DialogResult rtn = DialogResult.Abort;

            if (!NetApi.IsValidObjectId(networkId)) { return rtn; }

            // The dialog starts with null family and size ids rather than the caller's ref values.
            // Those ref values are changed only on OK.
            using (EditPartFamilyAndSize openForm = new EditPartFamilyAndSize(networkId, ObjectId.Null, ObjectId.Null, domainType)) {

                rtn = showModalDialogFromExplorerWindow(openForm);
                if (rtn == DialogResult.OK) {
                    // take family id
                    familyId = openForm.familyId;
                    // take size id
                    sizeId = openForm.sizeId;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Lets the user choose one object id from paramsDict. The chosen id is written back on OK;
        /// otherwise the view is redrawn and myObjectId is left as it was.
        /// </summary>
        private DialogResult showEditObjectIdForm(string myCaption, string myParamName, ref ObjectId myObjectId, Dictionary<ObjectId, string> paramsDict) {

            DialogResult rtn = DialogResult.Cancel;

            using (EditObjectIdForm openForm = new EditObjectIdForm(myCaption, myParamName, myObjectId, paramsDict)) {

                rtn = showModalDialogFromExplorerWindow(openForm);

                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    myObjectId = openForm.selectedObjectId;
                }
                else {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Lets the user choose one integer key from paramsDict, shown with its text. The key is
        /// written back on OK. isEditable defaults to true and is passed straight to the dialog.
        /// </summary>
        private DialogResult showEditEnumForm(string myCaption, string myParamName, ref int myValue, Dictionary<int, string> paramsDict, bool isEditable = true) {

            DialogResult rtn = DialogResult.Cancel;

            using (EditEnumForm openForm = new EditEnumForm(myCaption, myParamName, myValue, paramsDict, isEditable)) {

                rtn = showModalDialogFromExplorerWindow(openForm);
                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    myValue = openForm.intRtnValue;
                }
                else {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Edits the sub-object type and filter for one or more object set items; the first item
        /// supplies the base type and the starting filter. On OK every item gets the new sub-object
        /// type. The filter is then handled by case: unchanged filters are kept, a single item
        /// takes the new filter whole, and several items merge their own parts with the dialog's.
        /// </summary>
        private DialogResult showSetSubObjectModeForm(ref List<CvxObjectSetItem> cvxItems, bool useNextButton) {

            // so first, get the doc:
            Document doc = AcApp.DocumentManager.MdiActiveDocument;

            DialogResult rtn = DialogResult.Cancel;

            // An empty list returns Cancel without opening the dialog, which also keeps
            // cvxItems[0] below from failing.
            if (cvxItems.Count == 0) { return rtn; }

            //use the first one, since they will all be a matching type
            List<ObjectId> cvxObjectIds = cvxItems.Select(x => x.ObjectId).ToList();
            // Distinct sub-object types show whether the selected items agree. Example: types 2, 2
            // and 5 give {2, 5}, so the dialog starts with -1 (blank). Types 3 and 3 give {3}, so
            // it starts with 3.
            List<int> subObjectTypes = cvxItems.Select(x => x.SubObjectType).Distinct().ToList();

            //if it's multiselected, start with a blank sub object type!
            int subObjectType = (subObjectTypes.Count > 1) ? -1 : cvxItems[0].SubObjectType;

            // The first item's base type and raw filter seed the dialog, while the ids of all
            // items are passed in.
            using (SubObjectModeForm openForm = new SubObjectModeForm(
                _baseObjectType: cvxItems[0].BaseObjectType,
                _subObjectType: subObjectType,
                _rawFilterString : cvxItems[0].RawFilterString,
                _objectIds: cvxObjectIds,
                _useNextButton: useNextButton,
                _pStyle: preferencesStyle,
                _lStyle: layoutStyle_explorerUI,
                _imageList_16: imageList_16)) {

                rtn = showModalDialogFromExplorerWindow(openForm);
                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    foreach (CvxObjectSetItem item in cvxItems) {
                        // Every item gets the dialog's sub-object type before any filter checks,
                        // so the early returns below still keep it.
                        item.SubObjectType = openForm.SubObjectType;
                    }

                    // if the filter string is unchanged, nothing needs to download to the
                    // objectset item:
                    if (!openForm.IsFilterChanged) {
                        // An unchanged filter means each item's own filter string stays as it was.
                        return rtn;
                    }

                    // only items with one item get the filter string assigned to the OSItem:
                    if (cvxItems.Count == 1) {
                        cvxItems[0].RawFilterString = openForm.RawFilterString;
                        return rtn;
                    }

                    // With several items, each item keeps its own object-specific parts and takes
                    // the property set filter from the dialog. The helpers that need it receive
                    // this transaction to read the drawing while parsing.
                    using (Transaction tr = doc.Database.TransactionManager.StartTransaction()) {

                        foreach (CvxObjectSetItem cvxItem in cvxItems) {

                            // skip property sets:
                            if (!CvxObjectSetUtilities.ArePropertySetsAtBaseObjectLevel(cvxItem.BaseObjectType, cvxItem.SubObjectType)) { continue; }

                            switch (cvxItem.BaseObjectType) {

                                // The station range, min and max stations, tangent filter and
                                // tangent parcel segment come from the item's own filter. Only the
                                // station property set filter comes from the dialog.
                                case CvxBaseObjectType.AlignmentOrProfile: {

                                        CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(tr, cvxItem.RawFilterString,
                                            out bool incomingUseStationRange, out double incomingMinStation, out double incomingMaxStation,
                                            out CvxPropertySetFilter pFilterStation,
                                            out CvxAlignmentPiFilter pFilterTangent,
                                            out ObjectId pFilterTangentParcelSegmentId);

                                        // now, get info from what exists in the open form
                                        CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(tr, openForm.RawFilterString,
                                            out bool outgoingUseStationRange, out double outgoingMinStation, out double outgoingMaxStation,
                                            out CvxPropertySetFilter aFilterStation,
                                            out CvxAlignmentPiFilter aFilterTangent,
                                            out ObjectId aFilterTangentParcelSegmentId);

                                        // now, reassemble into the object set item:
                                        cvxItem.RawFilterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForAlignment(incomingUseStationRange,
                                            incomingMinStation, incomingMaxStation, aFilterStation, pFilterTangent, pFilterTangentParcelSegmentId);

                                        break;
                                    }

                                // The part size filter id and part size property set id come from
                                // the item. The property set filter comes from the dialog.
                                case CvxBaseObjectType.PipeNetwork: {

                                        // first, get info from the dwg item
                                        CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(tr, cvxItem.RawFilterString,
                                            out ObjectId incomingPartSizeFilterId,
                                            out ObjectId incomingPartSizePropertySetId,
                                            out CvxPropertySetFilter incomingPartSizePropertySetFilter);

                                        // now, get info from what exists in the open form
                                        CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(tr, openForm.RawFilterString,
                                            out ObjectId outgoingPartSizeFilterId,
                                            out ObjectId outgoingPartSizePropertySetId,
                                            out CvxPropertySetFilter outgoingPartSizePropertySetFilter);

                                        // now, reassemble into the object set item:
                                        cvxItem.RawFilterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForPipeNetwork(incomingPartSizeFilterId,
                                             incomingPartSizePropertySetId, outgoingPartSizePropertySetFilter);
                                        break;
                                    }

                                // The part type id comes from the item, and the property set
                                // filter comes from the dialog.
                                case CvxBaseObjectType.PressureNetwork: {

                                        // first, get info from the dwg item
                                        CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(tr, cvxItem.RawFilterString,
                                            out ObjectId incomingPartTypeId, out CvxPropertySetFilter incomingPartTypePropertySetFilter);

                                        // now, get info from what exists in the open form
                                        CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(tr, openForm.RawFilterString,
                                            out ObjectId outgoingPartTypeId,
                                            out CvxPropertySetFilter outgoingPartSizePropertySetFilter);

                                        // now, reassemble into the object set item:
                                        cvxItem.RawFilterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForPressureNetwork(
                                            incomingPartTypeId, outgoingPartSizePropertySetFilter);

                                        break;
                                    }

                                // The property set reference type comes from the item and the
                                // property set filter from the dialog. This parser takes no
                                // transaction.
                                case CvxBaseObjectType.PropertySetDefinition: {

                                        // first, get info from the dwg item
                                        CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString,
                                            out PropertySetRefType incomingsPropSetRefType,
                                            out CvxPropertySetFilter incomingPropSetFilter);

                                        // now, get info from what exists in the open form
                                        CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(openForm.RawFilterString,
                                            out PropertySetRefType outgoingsPropSetRefType,
                                            out CvxPropertySetFilter outgoingPropSetFilter);

                                        // now, reassemble into the object set item:
                                        cvxItem.RawFilterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForPropertySetDefinition(
                                            incomingsPropSetRefType, outgoingPropSetFilter);
                                        break;
                                    }

                                // Baseline names, min and max frequency, start and end stations
                                // and the dynamic-range flag come from the item. Only the property
                                // set filter comes from the dialog. The setter takes min frequency
                                // before the baseline names, so the argument order matters.
                                case CvxBaseObjectType.Corridor: {

                                        // first, get info from the dwg item
                                        CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(tr, cvxItem.RawFilterString,
                                            out string[] incomingBaselineNames,
                                            out int incomingMinFrequency, out int incomingMaxFrequency,
                                            out int incomingStartSta, out int incomingEndSta, out bool incomingIsDynamicRange,
                                            out CvxPropertySetFilter incomingPSetFltr);

                                        // now, get info from what exists in the open form
                                        CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(tr, openForm.RawFilterString,
                                            out string[] iutgoingBaselineNames,
                                            out int outgoingMinFrequency, out int outgoingMaxFrequency,
                                            out int outgoingStartSta, out int outgoingEndSta, out bool outgoingIsDynamicRange,
                                            out CvxPropertySetFilter outgoingPSetFltr);

                                        // now, reassemble into the object set item:
                                        cvxItem.RawFilterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForCorridor(incomingMinFrequency,
                                            incomingBaselineNames, incomingMaxFrequency, incomingStartSta, incomingEndSta,
                                            incomingIsDynamicRange, outgoingPSetFltr);

                                        break;
                                    }
                                // Base types without a case here take the dialog's whole filter
                                // string, replacing each item's own.
                                default: {

                                        // no object-specific logic in this foreach loop:
                                        cvxItem.RawFilterString = openForm.RawFilterString;
                                        break;
                                    }
                            }
                        }
                    }
                }
                else {
                    RedrawActiveView();
                }
            }

            return rtn;
        }

        /// <summary>
        /// Shows a dialog for choosing which object an object set item is compared with. The
        /// drop-down is filled with candidates of the item's base type and starts on the current
        /// compared object. The chosen id is written back on OK.
        /// </summary>
        private DialogResult showEditComparedForm(CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, ref ObjectId comparedId,
            System.Drawing.Image comparedImage, string comparedName) {

            DialogResult rtn = DialogResult.Cancel;

            using (EditComparedForm openForm = new EditComparedForm(comparedId)) {

                ToolStripDropDownButton ddb = openForm.ddComparedObject;
                CvxBaseObjectType baseType = cvxItem.BaseObjectType;
                List<ObjectId> ids = new List<ObjectId> { cvxItem.ObjectId};
                List<ObjectId> idsComparer = new List<ObjectId> { comparedId };

                // The candidate menu is built from the item's base type, its id and the current
                // compared id, and each menu entry is wired to the dialog's own click handler.
                addObjectsToDropDownButtonCompareToMenu(ddb, baseType, ids, idsComparer,
                    new EventHandler(openForm.ddComparedObjectItem_Click));

                // target
                openForm.ddComparedObject.Tag = comparedId;
                openForm.ddComparedObject.Image = comparedImage;
                openForm.ddComparedObject.Text = comparedName;

                rtn = showModalDialogFromExplorerWindow(openForm);

                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    comparedId = openForm.currentObjectId;
                }
                else {
                    RedrawActiveView();
                }
            }

            return rtn;
        }

        /// <summary>
        /// Edits one string. On OK the result is trimmed before it is written back, so "  abc "
        /// becomes "abc" and input of only spaces becomes empty.
        /// </summary>
        private DialogResult showEditStringForm(string myCaption, string myParamName, ref string myString, bool isEditable) {

            DialogResult rtn = DialogResult.Cancel;

            using (EditStringForm openForm = new EditStringForm(myCaption, myParamName, myString, isEditable)) {

                rtn = showModalDialogFromExplorerWindow(openForm);

                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    myString = openForm.myStringValue.Trim();
                }
                else {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Edits a description with its own caption and label. It uses the same OK-and-trim rule as
        /// the string editor.
        /// </summary>
        private DialogResult showEditDescriptionForm(ref string myString, bool isEditable, string strCaption, string strLabel) {

            DialogResult rtn = DialogResult.Cancel;

            using (EditDescriptionForm openForm = new EditDescriptionForm(myString, isEditable, strCaption, strLabel)) {

                rtn = showModalDialogFromExplorerWindow(openForm);

                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    myString = openForm.myStringValue.Trim();
                }
                else {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        private DialogResult showEditPipeSlopeForm(int myDecimalPlaces, int myPercentPlaces, double myIncomingLength2d, ref double myIncomingSlope,
            ref Point3d myIncomingStartElevations, ref Point3d myIncomingEndElevations, ref PipeElevationEditType editElevationType, ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams myParamType,
            bool showValuesForPipeRun, ref double pipeDropAtStructures, ref bool ignoreNullStructures, string strStartStructure, string strEndStructure, int structCntGeom, int structCntNull) {

            DialogResult rtn = DialogResult.Cancel;

            // Input is checked before any dialog opens: a NaN slope, a NaN 2D length or a zero
            // length shows an out-of-range warning and returns Cancel, leaving every ref value
            // unchanged.
            if (double.IsNaN(myIncomingSlope) ||
                double.IsNaN(myIncomingLength2d) ||
                myIncomingLength2d == 0) {

                MessageBox.Show(Localizer.GetString("ERR_ValueOutOfRange"), Localizer.GetString("AAA_ProductName"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return rtn;
            }

            // The dialog gets the slope, the length, both elevation points, the decimal and
            // percent places, the edit type, the parameter type, the pipe-run flag, the drop, the
            // null-structure flag, both structure names and both structure counts.
            using (EditPipeSlopeForm openForm = new EditPipeSlopeForm(
                myIncomingSlope, myIncomingLength2d, myIncomingStartElevations, myIncomingEndElevations,
                myDecimalPlaces, myPercentPlaces, editElevationType, myParamType, showValuesForPipeRun,
                pipeDropAtStructures, ignoreNullStructures, strStartStructure, strEndStructure, structCntGeom, structCntNull)) {

                rtn = showModalDialogFromExplorerWindow(openForm);

                // On OK all six editable results are copied back together: slope, start and end
                // elevation points, drop at structures, the null-structure flag and the elevation
                // edit type.
                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    myIncomingSlope = openForm.mySlopeValue;
                    myIncomingStartElevations = openForm.myStartElevationValues;
                    myIncomingEndElevations = openForm.myEndElevationValues;
                    pipeDropAtStructures = openForm.myPipeDropValue;
                    ignoreNullStructures = openForm.myIgnoreNullStructs;
                    editElevationType = openForm.myEditElevationType;
                }
                else {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Edits a slope value shown with the given decimal places. The new slope is written back
        /// only on OK.
        /// </summary>
        private DialogResult showEditSlopeGradeForm(string myParamName, int myDecimalPlaces, ref double myIncomingSlope, bool isEditable) {

            DialogResult rtn = DialogResult.Cancel;

            using (EditSlopeGradeForm openForm = new EditSlopeGradeForm(myParamName, myIncomingSlope, myDecimalPlaces , isEditable)) {

                rtn = showModalDialogFromExplorerWindow(openForm);
                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    myIncomingSlope = openForm.mySlopeValue;
                }
                else {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Edits an integer. The new value is written back only on OK; otherwise the view is
        /// redrawn.
        /// </summary>
        private DialogResult showEditIntForm(string paramName, ref int intValue, bool isEditable) {

            DialogResult rtn = DialogResult.Cancel;

            using (EditIntForm openForm = new EditIntForm(paramName, intValue, isEditable)) {

                rtn = showModalDialogFromExplorerWindow(openForm);

                if (rtn == DialogResult.OK) {
                    intValue = openForm.intValue;
                }
                else {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Edits a double shown with myDecimalPlaces places. Every other result triggers a redraw,
        /// and the ref value changes only on OK. showEditDoubleFormWithRangeCheck builds on this
        /// method.
        /// </summary>
        private DialogResult showEditDoubleForm(string myParamName, int myDecimalPlaces, ref double myIncomingDouble, bool isEditable) {

            DialogResult rtn = DialogResult.Cancel;

            using (EditDoubleForm openForm = new EditDoubleForm(myParamName, myIncomingDouble, myDecimalPlaces, isEditable)) {
                rtn = showModalDialogFromExplorerWindow(openForm);
                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    myIncomingDouble = openForm.myDoubleValue;
                }
                else {
                    RedrawActiveView();
                }
            }
            return rtn;
        }


        /// <summary>
        /// Reopens the double editor until the user confirms a value within [minValue, maxValue] or
        /// cancels. Example: with the range 0 to 10, entering 12 shows a warning and reopens the
        /// editor with 12, then entering 4 ends the loop and returns OK.
        /// </summary>
        private DialogResult showEditDoubleFormWithRangeCheck(ref double value, int decimalPlaces,
               string strCaption, double minValue, double maxValue, bool isEnabled) {

            // Starting with Retry makes the loop body run at least once, even when value is
            // already in range.
            DialogResult rtn = DialogResult.Retry;

            // The loop also repeats whenever the editor itself returns Retry, even for an in-range
            // value.
            while (rtn == DialogResult.Retry || (value < minValue || value > maxValue)) {

                rtn = showEditDoubleForm(strCaption, decimalPlaces, ref value, isEnabled);

                // bail out if user cancels, and do not call up the form again:
                if (rtn == DialogResult.Cancel) {
                    break;
                }

                if (value < minValue || value > maxValue) {
                    showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        Localizer.GetString("ERR_ValueOutOfRange"));
                }
            }

            return rtn;
        }


        /// <summary>
        /// Edits a delimited string through the code set style dialog for the given style id and
        /// mode. The dialog's delimited string replaces stringValue only on OK.
        /// </summary>
        private DialogResult showCodeSetStyleForm(ObjectId styleId, ref string stringValue, CodeSetStyleFormMode formMode) {

            DialogResult rtn = DialogResult.Cancel;

            using (CodeSetStyleForm openForm = new CodeSetStyleForm(preferencesStyle, layoutStyle_explorerUI,
                styleId, formMode, stringValue)) {

                rtn = showModalDialogFromExplorerWindow(openForm);

                if (rtn == DialogResult.OK) {
                    // if dialog even needed
                    stringValue = openForm.myDelimitedString;
                }
                else {
                    RedrawActiveView();
                }
            }
            return rtn;
        }
    }
}
