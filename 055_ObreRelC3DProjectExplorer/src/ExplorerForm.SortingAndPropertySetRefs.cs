/*
 * Keeps the explorer's list views in step with the drawing: it sorts the in-memory lists behind
 * the main UI and object-set list views, refreshes object set violation markers, records usage
 * waypoints, switches tab pages and adds or removes property set references on drawing entities.
 * Sorting changes the `*_forMainUI` and `*_forObjectSets` lists in place and leaves redrawing to
 * the caller. Adding and removing references follow the same order: change the drawing through
 * NetApi, reload `propertySetReferences_forMainUI`, refill `lvPropertySetRefs`, refresh the
 * matching definition row with `updatePropertySetDefsListViewItem`, then update the tab title
 * count. The result message for adds is built by `displayAddPropertySetRefsResultMesssage` from
 * the counters that NetApi returns.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.Internal;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using SortOrder = System.Windows.Forms.SortOrder;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
	/// The primary WinForm class of the plugin
	/// </summary>
    internal partial class ExplorerForm : Form
    {
        #region private methods

        /// <summary>
        /// Sorts the virtual content of a ListView located in the Main UI of the ProjectExplorer
        /// </summary>
        /// <param name="columnSorter"></param>
        /// <param name="contentType"></param>
        /// <param name="lStyle"></param>
        private void SortVirtualContentInMainUI(ListViewColumnSorter columnSorter, CvxListViewContentType contentType, LayoutStyle lStyle)
        {
            // Picks the single backing list that matches the content type; a content type with no
            // case leaves every list untouched. Each branch sorts ascending with the item's own
            // CompareTo on the sorter's column, then reverses the whole list for descending order.
            // For example, column values 3, 1, 2 become 1, 2, 3, and a descending sort turns that
            // into 3, 2, 1. List.Sort is not stable, so rows with equal values can change their
            // relative order from one sort to the next.
            switch (contentType)
            {
                case CvxListViewContentType.Pipes:
                    // Comparison uses the full layout style, so the meaning of `SortColumn`
                    // depends on which columns that style currently shows.
                    pipes_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        pipes_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.Structures:
                    structures_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        structures_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.AssemblyCorridorRefs:
                    // Corridor reference items compare against the assembly-specific column set
                    // rather than the whole layout style, so their column index is read against
                    // that set.
                    assemblyAssociatedCorridorRegions_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle.AssemblyCorridorReferenceDataColumns));
                    if (columnSorter.Order == SortOrder.Descending)
                        assemblyAssociatedCorridorRegions_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.BaseSubassemblyCorridorRefs:
                    // Same pattern as the assembly case, but column indexes are read against the
                    // base subassembly column set.
                    baseSubassemblyCorridorRegions_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle.BaseSubassemblyCorridorReferenceDataColumns));
                    if (columnSorter.Order == SortOrder.Descending)
                        baseSubassemblyCorridorRegions_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.SiteFeatureLinePoints:
                    siteFeatureLinePoints_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        siteFeatureLinePoints_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.CorridorFeatureLines:
                    corridorLines_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        corridorLines_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.SurfaceCells:
                    surfaceCells_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        surfaceCells_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.SurfaceTriangles:
                    surfaceTriangles_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        surfaceTriangles_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.CatchmentBoundaries:
                    catchmentBdryPoints_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        catchmentBdryPoints_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.CatchmentFlowSegments:
                    catchmentFlowSegments_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        catchmentFlowSegments_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.CogoPoints:
                    cogoPoints_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        cogoPoints_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.ParcelSegments:
                    siteParcelSegments_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        siteParcelSegments_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.PressurePipes:
                    pressurePipes_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        pressurePipes_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.PressureFittings:
                    pressureFittings_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        pressureFittings_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.PressureAppurtenances:
                    pressureAppurtenances_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        pressureAppurtenances_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.PropertySetReferences:
                    // Sorts the list that `addPropertySetReferences` and
                    // `removePropertySetReferences` replace; sorting a list they later rebuild
                    // will not carry over.
                    propertySetReferences_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        propertySetReferences_forMainUI.Reverse();
                    break;
                case CvxListViewContentType.BlockReferences:
                    blockReferences_forMainUI.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        blockReferences_forMainUI.Reverse();
                    break;
            }
        }

        /// <summary>
        /// Sorts the virtual content of a ListView located in the object sets tabs of the ProjectExplorer
        /// </summary>
        /// <param name="columnSorter"></param>
        /// <param name="contentType"></param>
        /// <param name="lStyle"></param>
        private void SortVirtualContentInObjectSetsTab(ListViewColumnSorter columnSorter, CvxListViewContentType contentType, LayoutStyle lStyle)
        {
            // Same dispatch as the main UI version, over the same content types, but on the
            // separate object-set lists, so sorting one tab never reorders the other.
            switch (contentType)
            {
                case CvxListViewContentType.Pipes:
                    pipes_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        pipes_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.Structures:
                    structures_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        structures_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.AssemblyCorridorRefs:
                    // Corridor reference lists again compare against their dedicated column set
                    // instead of the layout style.
                    assemblyAssociatedCorridorRegions_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle.AssemblyCorridorReferenceDataColumns));
                    if (columnSorter.Order == SortOrder.Descending)
                        assemblyAssociatedCorridorRegions_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.BaseSubassemblyCorridorRefs:
                    baseSubassemblyCorridorRegions_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle.BaseSubassemblyCorridorReferenceDataColumns));
                    if (columnSorter.Order == SortOrder.Descending)
                        baseSubassemblyCorridorRegions_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.SiteFeatureLinePoints:
                    siteFeatureLinePoints_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        siteFeatureLinePoints_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.CorridorFeatureLines:
                    corridorLines_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        corridorLines_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.SurfaceCells:
                    surfaceCells_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        surfaceCells_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.SurfaceTriangles:
                    surfaceTriangles_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        surfaceTriangles_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.CatchmentBoundaries:
                    catchmentBdryPoints_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        catchmentBdryPoints_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.CatchmentFlowSegments:
                    catchmentFlowSegments_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        catchmentFlowSegments_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.CogoPoints:
                    cogoPoints_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        cogoPoints_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.ParcelSegments:
                    siteParcelSegments_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        siteParcelSegments_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.PressurePipes:
                    pressurePipes_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        pressurePipes_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.PressureFittings:
                    pressureFittings_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        pressureFittings_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.PressureAppurtenances:
                    pressureAppurtenances_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        pressureAppurtenances_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.BlockReferences:
                    blockReferences_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        blockReferences_forObjectSets.Reverse();
                    break;
                case CvxListViewContentType.PropertySetReferences:
                    propertySetReferences_forObjectSets.Sort((x, y) => x.CompareTo(y, columnSorter.SortColumn, lStyle));
                    if (columnSorter.Order == SortOrder.Descending)
                        propertySetReferences_forObjectSets.Reverse();
                    break;
            }
        }


        /// <summary>
        /// Rechecks the conditions and friendly names of all ObjectSets with violations
        /// </summary>
        private void recheckObjectSetViolations()
        {
            // Starts at -1 so the increment at the top of the loop makes the first index 0. This
            // pairs the nth object set in `objectSetsCollection` with the nth row of
            // `lvObjectSets`, so it relies on both having the same order.
            int i = -1;
            foreach (CvxObjectSet objSet in objectSetsCollection)
            {
                i++;

                // Stops once there are more object sets than rows. For example, with 5 sets and 3
                // rows, i reaches 3, which is greater than 2, and the loop ends without touching
                // the two extra sets.
                if (i > lvObjectSets.Items.Count - 1)
                    break;

                ListViewItem lvItem = lvObjectSets.Items[i];
                if (lvItem != null)
                {
                    List<string> violations;
                    // One call both picks the row icon and fills the violations list, which the
                    // next line applies as text and highlight to the same row.
                    lvItem.ImageIndex = getObjectSetImageIndexAndViolations(objSet, out violations);
                    CvxListViewTools.ApplyViolationToListItem(violations.ToArray(),  lvItem, 89, preferencesStyle.WarningHighlightColor.Color, lvItem.Text);
                }
            }
        }

        /// <summary>
        /// Collects ADP data when the compare-to function is called.
        /// </summary>
        /// <param name="comparedId">The id of the object that is being compared with</param>
        private void collectAdpDataFromCompareToFunction(ObjectId comparedId)
        {
            // The waypoint is built first, gets its attributes, and is finished by `reached()`, so
            // attributes must be added before that last call.
            AdpWaypoint waypoint = new AdpWaypoint("CIV3D.PE.CompareTo");
            // Records the name of the explorer's currently selected top-level tab; this needs a
            // selected tab, or the property access fails.
            waypoint.addAttribute("ObjectCategoryType", tCtrlExplorerForm.SelectedTab.Name, false);

            // The target class is recorded only for a valid id, so an invalid or null id still
            // produces the waypoint, just without `TargetObjectClass`.
            if (NetApi.IsValidObjectId(comparedId))
            {
                waypoint.addAttribute("TargetObjectClass", comparedId.ObjectClass.Name, false);
            }
            waypoint.reached();
        }

        /// <summary>
        /// Collects ADP data when a tab control selects a different sub-tab.
        /// </summary>
        /// <param name="subObjectTabControl">The tab control whose sub-tab was selected</param>
        private void collectAdpDataFromSubObjectSelection(TabControl subObjectTabControl)
        {
            AdpWaypoint waypoint = new AdpWaypoint("CIV3D.PE.SubObjectTabSelected");
            // Both the explorer tab control and the given sub tab control must have a selected tab
            // here, since each `SelectedTab.Name` is read directly.
            waypoint.addAttribute("ObjectCategoryType", tCtrlExplorerForm.SelectedTab.Name, false);
            waypoint.addAttribute("SubObjectType", subObjectTabControl.SelectedTab.Name, false);
            waypoint.reached();
        }


        /// <summary>
        /// Conditionally opens a TabControl's TabPage only if it is displayable
        /// </summary>
        /// <param name="tabControl"></param>
        /// <param name="tabPage"></param>
        /// <param name="displayMessage"></param>
        /// <returns></returns>
        private bool openTabControlPage(TabControl tabControl, TabPage tabPage, bool displayMessage)
        {
            // A page removed from the control's collection is not among its children, so this
            // treats it as hidden and returns false. It shows the warning only when the caller
            // asks for it.
            if (!tabControl.Contains(tabPage))
            {
                if (displayMessage)
                {
                    showMessageBoxFromExplorerWindow(MessageBoxButtons.OK,
                                                     MessageBoxIcon.Warning,
                                                     Localizer.GetString("EXUI_Selected_TabPage_Is_Hidden"));
                }
                return false;
            }

            // Assigns only when the page differs, so asking to open the page that is already
            // showing changes nothing and still returns true.
            if (tabControl.SelectedTab != tabPage)
                tabControl.SelectedTab = tabPage;

            return true;
        }

        /// <summary>
        /// Updates an individual PropertySetDef ListViewItem with info from the Database
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="pSetDefId"></param>
        /// <param name="lStyle"></param>
        private void updatePropertySetDefsListViewItem(ListView lv, ObjectId pSetDefId, LayoutStyle lStyle)
        {
            // Always reads from the active document's database, so the definition id must belong
            // to that drawing.
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            // The filter comes straight from the combo box index, so the combo's item order must
            // match the `CvxPropertySetDefsFilter` values.
            CvxPropertySetDefsFilter filter = (CvxPropertySetDefsFilter)cbPropertySetDefsFilter.SelectedIndex;
            // The transaction is only read from and never committed; disposing it at the end of
            // the block ends it without writing anything.
            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                // The `as` cast gives null when the id is not a property set definition, and then
                // the method does nothing.
                using (PropertySetDefinition pSetDef = t.GetObject(pSetDefId, OpenMode.ForRead) as PropertySetDefinition)
                {
                    if (pSetDef != null)
                    {
                        CvxPropertySetDefinition cvxPSet = NetApi.GetPropertySetDefinition(t, pSetDef, lStyle);

                        // Rows are keyed by the definition's handle string, so only a definition
                        // already listed is refreshed; an unlisted one is never added here.
                        if (lv.Items.ContainsKey(pSetDefId.Handle.ToString()))
                        {
                            // Whether the definition still passes the current filter decides
                            // between refreshing its row and dropping it from the list.
                            if (cvxPSet.IsDisplayed(filter))
                            {
                                // The row updated is the first selected item, not the row found by
                                // key. This relies on the caller having the refreshed definition
                                // selected, as `addPropertySetReferences` and
                                // `removePropertySetReferences` do.
                                ListViewItem lvi = lv.Items[lv.SelectedItems[0].Index];
                                for (int i = 0; i < lvi.SubItems.Count; i++)
                                {
                                    // Copies each column text by position from the definition's
                                    // array form, so the array must have at least as many entries
                                    // as the row has subitems.
                                    lvi.SubItems[i].Text = cvxPSet.ToArray(lStyle)[i];
                                }
                                // Clears any earlier violation marking before applying the current
                                // one, so a resolved violation no longer shows on the row.
                                CvxListViewTools.RemoveViolationsFromListViewItem(lvi, 166);
                                CvxListViewTools.ApplyViolationToListItem(cvxPSet.Violations,
                                                                          lvi, 181,
                                                                          preferencesStyle.WarningHighlightColor.Color,
                                                                          cvxPSet.Name);
                            }
                            else
                            {
                                // A definition that no longer matches the filter after the change
                                // is removed, again through the first selected row.
                                lv.SelectedItems[0].Remove();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Displays a dialog message to the user providing details of
        /// the PropertySet Adding process.
        /// </summary>
        /// <param name="selectionSetCount">The number of objects in the selection set</param>
        /// <param name="newAssignmentCount">The number of new assignments</param>
        /// <param name="unsupportedinPECount">The number of conditions that where not supported in PE</param>
        /// <param name="unsupportedinDefCount">The number of conditions that were not support inside the Definition itself</param>
        /// <param name="alreadyAssignedCount">The number of already assigned PropertySets</param>
        /// <param name="isHiddenDef">True if the PropertySetDef is hidden</param>
        /// <param name="allowHiddenDefs">True if hidden PropertySetDefs may be assigned</param>
        private void displayAddPropertySetRefsResultMesssage(int selectionSetCount, int newAssignmentCount, int unsupportedinPECount, int unsupportedinDefCount, int alreadyAssignedCount, bool isHiddenDef, bool allowHiddenDefs)
        {
            StringBuilder sb = new StringBuilder();
            // Information icon when at least one object got the definition, warning icon
            // otherwise, whatever the other counters say.
            MessageBoxIcon msgBoxIcon = newAssignmentCount > 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning;

            // An empty selection gives only this warning line, plus any reason sections below
            // whose counters are above zero.
            if (selectionSetCount == 0) // Selection set is empty
            {
                sb.Append(Localizer.GetString("WARN_SelectionSetIsEmpty"));
            }
            else
            {
                // Objects were selected but none received the definition; singular or plural text
                // is chosen by the selection size.
                if (newAssignmentCount == 0)    // selection set > 0 but only invalid objects were selected
                {
                    if (selectionSetCount == 1)
                        sb.Append(string.Format(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentErrorSingle"), selectionSetCount));
                    else
                        sb.Append(string.Format(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentErrorMultiple"), selectionSetCount));
                }
                else if (selectionSetCount == 1)
                    sb.Append(string.Format(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentStatusSingle"), newAssignmentCount, selectionSetCount));
                else
                    sb.Append(string.Format(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentStatusMultiple"), newAssignmentCount, selectionSetCount));

                // A blank line separates the headline from the reason sections that follow.
                sb.Append("\n\n");
            }
            
            // The hidden-definition note appears only when the definition is hidden and hidden
            // ones are not allowed. `addPropertySetReferences` always passes true for allowing, so
            // its message never includes this note.
            if (isHiddenDef && !allowHiddenDefs)
            {
                sb.Append(" - ");
                sb.Append(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentCondition04"));
                sb.Append("\n\n");
            }

            // Each reason section appears only when its counter is above zero. The singular or
            // plural text depends on how many objects were selected, not on the counter itself.
            // For example, 3 selected objects with 1 unsupported one use the Multiple text,
            // formatted with 1.
            if (unsupportedinDefCount > 0)
            {
                sb.Append(" - ");

                if (selectionSetCount == 1)
                    sb.Append(string.Format(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentCondition01Single"), unsupportedinDefCount));
                else
                    sb.Append(string.Format(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentCondition01Multiple"), unsupportedinDefCount));

                sb.Append("\n\n");
            }

            // Reasons are listed in a fixed order (hidden, unsupported by definition, already
            // assigned, unsupported in the explorer), which differs from the parameter order.
            if (alreadyAssignedCount > 0)
            {
                sb.Append(" - ");

                if (selectionSetCount == 1)
                    sb.Append(string.Format(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentCondition02Single"), alreadyAssignedCount));
                else
                    sb.Append(string.Format(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentCondition02Multiple"), alreadyAssignedCount));
                
                sb.Append("\n\n");
            }

            // Counts objects the explorer itself does not support, reported as a separate section
            // from those the definition excludes.
            if (unsupportedinPECount > 0)
            {
                sb.Append(" - ");

                if (selectionSetCount == 1)
                    sb.Append(string.Format(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentCondition03Single"), unsupportedinPECount));
                else
                    sb.Append(string.Format(Localizer.GetString("WARN_SelectionSetPropertySetAssignmentCondition03Multiple"), unsupportedinPECount));
                
                sb.Append("\n\n");
            }

            // The finished text is shown once with an OK button and the icon chosen at the start.
            showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, msgBoxIcon, sb.ToString());
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Assigns the selected PropertySetDefinition to all objects
        /// currently selected in the drawing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPSetRefAdd_Click(object sender, EventArgs e)
        {
            // Runs the assignment first, then clears the tool strip's selection state, with the
            // strip passed as the argument.
            addPropertySetReferences();
            clearToolStripSelections.Invoke(tsPropertySetRefs, null);
        }

        /// <summary>
        /// Removes the selected PropertySetDefinitions from the selected ObjectIds
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPSetRefRemove_Click(object sender, EventArgs e)
        {
            // Unlike the add handler, this does not clear the tool strip selections afterwards.
            removePropertySetReferences();
        }

        /// <summary>
        /// Assigns a selected PropertySetDefinition to the previously selected entities in AutoCAD
        /// </summary>
        private void addPropertySetReferences()
        {
            // Ensure that only one PropertySetDefinition to assign is selected
            if (lvPropertySetDefs.SelectedItems.Count != 1)
                return;

            // Exactly one definition row is selected at this point, so its id is the definition to
            // assign.
            ObjectId propSetDefId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPropertySetDefs);

            List<ObjectId> entityIds = new List<ObjectId>();
            // All counters start at zero, so when nothing is selected the result message still
            // gets valid numbers and reports an empty selection.
            int assignedPropertySetCount = 0;
            int nonSupportedItemCount = 0;
            int nonSupportedFilterCount = 0;
            int nonSupportedAlreadyAssignedCount = 0;
            bool isHiddenPropertySet = false;
            // Fixed to true and passed both to NetApi and to the message, so hidden definitions
            // are allowed through this path.
            bool allowHiddenDefs = true;

            // Get the implied selection of the active editor
            PromptSelectionResult res = Application
                                        .DocumentManager
                                        .MdiActiveDocument
                                        .Editor.SelectImplied();
            // Any status other than Error is accepted; the null check below covers a result that
            // carries no selection set.
            if (res.Status != PromptStatus.Error)
            {
                // Get unique ObjectIds from the implied selection set
                using (SelectionSet selSet = res.Value)
                {
                    if (selSet != null)
                    {
                        foreach (SelectedObject so in selSet)
                        {
                            // Collects the id of every object in the drawing's pre-selected
                            // (implied) set, in selection order.
                            entityIds.Add(so.ObjectId);
                        }
                    }
                }
            }

            // NetApi is called only when something was selected; otherwise the method goes
            // straight to the result message.
            if (entityIds.Count > 0)
            {
                // Add the PropertySetDefinition to the previously selected entities
                List<string> entityTypeCategories = NetApi.AddPropertySetRefs(propSetDefId,
                                                                              entityIds,
                                                                              out assignedPropertySetCount,
                                                                              out nonSupportedItemCount,
                                                                              out nonSupportedFilterCount,
                                                                              out nonSupportedAlreadyAssignedCount,
                                                                              out isHiddenPropertySet,
                                                                              allowHiddenDefs);
                // 1. Did we add at least one new PropertySetDefinition to one or more selected objects ?
                if (assignedPropertySetCount > 0)
                {
                    // Refresh our internal collection of PropertySet Refs (get all Refs classified by CvxPropertySetReference.GroupName)
                    propertySetReferences_forMainUI = NetApi.GetPropertySetReferencesByDefinition(propSetDefId, layoutStyle_explorerUI);

                    // Refresh the PropertySetRefs collection with all objects belonging to 'ObjectIds'
                    const bool appendList = false;  // Don't append to existing list items
                    const IEnumerable<CvxPropertySetClassification> classFilter = null;  // No specific list item filtering
                    // Rebuilds the reference list from scratch using the reloaded collection. The
                    // categories returned by `AddPropertySetRefs` go in the position where
                    // `removePropertySetReferences` passes the row to focus.
                    fillPropertySetRefsListView(appendList,
                                                lvPropertySetRefs,
                                                null,
                                                entityTypeCategories.ToArray(),
                                                propertySetReferences_forMainUI,
                                                layoutStyle_explorerUI,
                                                preferencesStyle.ShowEditableParametersInMainUI,
                                                (PropertySetRefType)ddPropertySetRefsFilter.Tag);
                    // Update the corresponding PropertySetDefinition listview item with information from the Database
                    updatePropertySetDefsListViewItem(lvPropertySetDefs,
                                                      propSetDefId,
                                                      layoutStyle_explorerUI);

                    // Update the enumeration text in the TabPage title.
                    setPropertySetDefTabPageTitles(propertySetReferences_forMainUI.Count);

                    // Focus on the PropertySetRefs LV
                    lvPropertySetRefs.Focus();
                }
            }

            // The message is always shown, whether or not anything was assigned, so the user
            // learns why objects were skipped.
            displayAddPropertySetRefsResultMesssage(entityIds.Count,
                                                    assignedPropertySetCount,
                                                    nonSupportedItemCount,
                                                    nonSupportedFilterCount,
                                                    nonSupportedAlreadyAssignedCount,
                                                    isHiddenPropertySet,
                                                    allowHiddenDefs);
        }

        /// <summary>
        /// Removes an existing PropertySetDefinition from all selected objects.
        /// </summary>
        private void removePropertySetReferences()
        {
            // This returns early unless exactly one definition and at least one reference row
            // are selected.
            if (lvPropertySetDefs.SelectedItems.Count != 1 || lvPropertySetRefs.SelectedItems.Count == 0)
                return;

            // Get unique ObjectIds from the selected listview items
            ObjectId propSetDefId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPropertySetDefs);
            // Targets are the objects behind the selected reference rows, not the drawing
            // selection used by the add path.
            List<ObjectId> entityIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvPropertySetRefs);

            // We need to get this BEFORE calling RemovePropertySetRefs(), so that we can select a new item in the list view.
            // Otherwise the next unselected item would already be selected and we can't figure out which one that was.
            string nextToSelectInGrid = CvxListViewTools.GetNextUnselectedListViewItemName(lvPropertySetRefs);

            // Remove existing PropertySetDefinition from all supported entities
            NetApi.RemovePropertySetRefs(propSetDefId, entityIds);

            // Refresh our internal collection of PropertySet Refs (get all Refs classified by CvxPropertySetReference.GroupName)
            propertySetReferences_forMainUI = NetApi.GetPropertySetReferencesByDefinition(propSetDefId, layoutStyle_explorerUI);

            // Refresh the PropertySetRefs collection with all objects belonging to 'ObjectIds'
            const bool appendList = false;  // Don't append to existing list items
            const IEnumerable<CvxPropertySetClassification> classFilter = null;  // No specific list item filtering
            // Refills the list so it no longer contains the removed rows, focusing the neighbour
            // recorded before removal.
            fillPropertySetRefsListView(appendList,
                                        lvPropertySetRefs,
                                        null,
                                        new[] { nextToSelectInGrid },   // Need to focus on the next unselected list view item. Otherwise ALL items are focused
                                        propertySetReferences_forMainUI,
                                        layoutStyle_explorerUI,
                                        preferencesStyle.ShowEditableParametersInMainUI,
                                        (PropertySetRefType)ddPropertySetRefsFilter.Tag);

            // Update the corresponding PropertySetDefinition listview item with information from the Database
            updatePropertySetDefsListViewItem(lvPropertySetDefs,
                                              propSetDefId,
                                              layoutStyle_explorerUI);

            // Update the enumeration text in the TabPage title.
            setPropertySetDefTabPageTitles(propertySetReferences_forMainUI.Count);

            // If we've removed all PropertySet Refs, clear the PropertySets LV
            if (lvPropertySetRefs.Items.Count == 0)
                lvPropertySets.Items.Clear();
        }

        /// <summary>
        /// Adds a PropertySetDefinition to an already selected PropertySet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPropertySetAdd_Click(object sender, EventArgs e)
        {
            // Adds the definition, then resets the property sets tool strip's selection through
            // the shared delegate.
            addPropertySet();
            clearToolStripSelections.Invoke(tsPropertySets, null);
        }

        /// <summary>
        /// Removes a PropertySetDefinition from an already selected PropertySet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPropertySetRemove_Click(object sender, EventArgs e)
        {
            // Removal is followed by the same tool strip reset as the add handler above.
            removePropertySet();
            clearToolStripSelections.Invoke(tsPropertySets, null);
        }
        #endregion
    }
}
