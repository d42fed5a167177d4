/*
 * Wires the column-chooser controls of the layout style dialog to shared helpers. Each tab's
 * buttons pass that tab's column list view either to CvxListViewTools to move the selected rows,
 * or to checkOrUncheckAllListViewItems to check or clear every row. Each tab also has a
 * ContextMenuStrip whose Opening handler clears it and refills it through
 * addOptionsLvStandardMenuItems, so item enabled states are worked out at the moment the menu
 * opens. Each menu item this form builds stores its target in Tag (the ListView, or for Rename the
 * selected row), which lets one click handler per action serve every tab. Right-click handlers on
 * several lists open the menu only when the click lands on the focused row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class LayoutStyleForm : Form
    {
        #region Column Chooser Events

        // Assemblies Tab
        #region Assembly Tab

        private void btnAssemblyColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvAssemblyColumnOrder, myCheckedValue: true); }
        /// <summary>
        /// Check All and Clear All share checkOrUncheckAllListViewItems and differ only in
        /// myCheckedValue. The context menu's Check All and Check None do not use this helper; they
        /// go through updateItemCheckedFromContextMenu instead.
        /// </summary>
        private void btnAssemblyColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvAssemblyColumnOrder, myCheckedValue: false); }

        #endregion

        // Base Subassemblies Tab
        #region Subassembly Tab

        private void btnBaseSubassemblyColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvBaseSubassemblyColumnOrder); }

        /// <summary>
        /// Move Up is paired with the Decrement helper and Move Down with Increment, because a
        /// smaller item index sits higher in the list. The handler only names the list view, so
        /// what happens with no selection, or with a row already at an edge, is decided inside
        /// CvxListViewTools.
        /// </summary>
        private void btnBaseSubassemblyColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvBaseSubassemblyColumnOrder); }

        private void btnBaseSubassemblyColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvBaseSubassemblyColumnOrder); }

        private void btnBaseSubassemblyColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvBaseSubassemblyColumnOrder); }

        /// <summary>
        /// These buttons, the move buttons above and baseSubassembliesMenu all target
        /// lvBaseSubassemblyColumnOrder, so every control on this tab acts on one set of rows.
        /// </summary>
        private void btnBaseSubassemblyColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvBaseSubassemblyColumnOrder, myCheckedValue: true); }
        private void btnBaseSubassemblyColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvBaseSubassemblyColumnOrder, myCheckedValue: false); }

        #endregion

        // Corridor Tab
        #region Corridor Tab

        private void btnCorridorColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvCorridorColumnOrder); }

        /// <summary>
        /// lvCorridorColumnOrder is also the list that myCorridorsMenu_Opening builds its menu for
        /// and that lvCorridorColumnOrder_MouseClick tests. Buttons, right-click and menu actions
        /// therefore all work on one list.
        /// </summary>
        private void btnCorridorColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvCorridorColumnOrder); }

        private void btnCorridorColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvCorridorColumnOrder); }

        private void btnCorridorColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvCorridorColumnOrder); }

        private void btnCorridorColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvCorridorColumnOrder, myCheckedValue: true); }
        private void btnCorridorColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvCorridorColumnOrder, myCheckedValue: false); }
        #endregion

        // Point Group Tab
        #region PointGroup Tab

        private void btnPointGroupColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvPointGroupColumnOrder); }

        private void btnPointGroupColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvPointGroupColumnOrder); }

        private void btnPointGroupColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvPointGroupColumnOrder); }

        private void btnPointGroupColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvPointGroupColumnOrder); }

        private void btnPointGroupColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvPointGroupColumnOrder, myCheckedValue: true); }
        private void btnPointGroupColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvPointGroupColumnOrder, myCheckedValue: false); }

        #endregion

        // Surface Tab
        #region Surfaces Tab

        private void btnSurfaceColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvSurfaceColumnOrder); }

        private void btnSurfaceColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvSurfaceColumnOrder); }

        private void btnSurfaceColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvSurfaceColumnOrder); }

        private void btnSurfaceColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvSurfaceColumnOrder); }

        private void btnSurfaceColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvSurfaceColumnOrder, myCheckedValue: true); }
        private void btnSurfaceColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvSurfaceColumnOrder, myCheckedValue: false); }

        #endregion

        // Feature Lines Tab
        #region FeatureLines Tab

        private void btnFeatureLineColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvFeatureLinesColumnOrder); }

        private void btnFeatureLineColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvFeatureLinesColumnOrder); }

        private void btnFeatureLineColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvFeatureLinesColumnOrder); }

        private void btnFeatureLineColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvFeatureLinesColumnOrder); }

        /// <summary>
        /// The buttons here use lvFeatureLinesColumnOrder, while the related handlers are named
        /// mySiteFeatureLineMenu_Opening and lvSiteFeatureLinesColumnOrder_MouseClick. The names
        /// differ, but all of them act on this same list view.
        /// </summary>
        private void btnFeatureLineColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvFeatureLinesColumnOrder, myCheckedValue: true); }
        private void btnFeatureLineColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvFeatureLinesColumnOrder, myCheckedValue: false); }

        #endregion

        #region Parcels Tab

        private void btnParcelColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvParcelsColumnOrder); }

        private void btnParcelColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvParcelsColumnOrder); }

        private void btnParcelColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvParcelsColumnOrder); }

        private void btnParcelColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvParcelsColumnOrder); }

        private void btnParcelColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvParcelsColumnOrder, myCheckedValue: true); }
        private void btnParcelColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvParcelsColumnOrder, myCheckedValue: false); }

        #endregion

        // Catchments Tab
        #region Catchments Tab

        private void btnCatchmentColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvCatchmentsColumnOrder); }

        private void btnCatchmentColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvCatchmentsColumnOrder); }

        private void btnCatchmentColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvCatchmentsColumnOrder); }

        private void btnCatchmentColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvCatchmentsColumnOrder); }

        private void btnCatchmentColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvCatchmentsColumnOrder, myCheckedValue: true); }
        private void btnCatchmentColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvCatchmentsColumnOrder, myCheckedValue: false); }

        #endregion

        // Network Tab
        #region Network Tab 

        private void btnNetworkColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvNetworkColumnOrder); }

        /// <summary>
        /// The Network buttons work on lvNetworkColumnOrder, the same list that
        /// myPipeNetworksMenu_Opening fills its menu for, even though the two names differ.
        /// </summary>
        private void btnNetworkColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvNetworkColumnOrder); }

        private void btnNetworkColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvNetworkColumnOrder); }

        private void btnNetworkColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvNetworkColumnOrder); }

        private void btnNetworkColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvNetworkColumnOrder, myCheckedValue: true); }
        private void btnNetworkColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvNetworkColumnOrder, myCheckedValue: false); }

        #endregion

        // Pressure Networks
        #region Pressure Networks

        private void btnPressureColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvPressureColumnOrder); }

        private void btnPressureColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvPressureColumnOrder); }

        private void btnPressureColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvPressureColumnOrder); }

        private void btnPressureColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvPressureColumnOrder); }

        private void btnPressureColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvPressureColumnOrder, myCheckedValue: true); }
        private void btnPressureColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvPressureColumnOrder, myCheckedValue: false); }

        #endregion

        // SampleLines
        #region Sample Lines

        private void btnSampleLineGroupColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvSampleLineGroupColumnOrder); }

        private void btnSampleLineGroupColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvSampleLineGroupColumnOrder); }

        private void btnSampleLineGroupColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvSampleLineGroupColumnOrder); }

        private void btnSampleLineGroupColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvSampleLineGroupColumnOrder); }

        private void btnSampleLineGroupColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvSampleLineGroupColumnOrder, myCheckedValue: true); }
        private void btnSampleLineGroupColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvSampleLineGroupColumnOrder, myCheckedValue: false); }

        #endregion

        // PropSetDef
        #region Civil3D Property Set Definitions

        private void btnPropSetDefColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvPropSetDefColumnOrder); }

        private void btnPropSetDefColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvPropSetDefColumnOrder); }

        private void btnPropSetDefColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvPropSetDefColumnOrder); }

        private void btnPropSetDefColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvPropSetDefColumnOrder); }

        private void btnPropSetDefColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvPropSetDefColumnOrder, myCheckedValue: true); }
        private void btnPropSetDefColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvPropSetDefColumnOrder, myCheckedValue: false); }

        #endregion

        // Block Table
        #region Block Table

        private void btnBlockTableColumnMoveTop_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToTop(this.lvBlockTableColumnChooser); }

        /// <summary>
        /// The Block Table tab's list is lvBlockTableColumnChooser rather than a ColumnOrder name.
        /// Its buttons and myBlockTableMenu_Opening both use this field.
        /// </summary>
        private void btnBlockTableColumnMoveUp_Click(object sender, EventArgs e) { CvxListViewTools.DecrementSelectedListViewItemIndex(this.lvBlockTableColumnChooser); }

        private void btnBlockTableColumnMoveDown_Click(object sender, EventArgs e) { CvxListViewTools.IncrementSelectedListViewItemIndex(this.lvBlockTableColumnChooser); }

        private void btnBlockTableColumnMoveBottom_Click(object sender, EventArgs e) { CvxListViewTools.SelectedListViewItemsToBottom(this.lvBlockTableColumnChooser); }

        private void btnBlockTableColumnCheckAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvBlockTableColumnChooser, myCheckedValue: true); }
        private void btnBlockTableColumnClearAll_Click(object sender, EventArgs e) { checkOrUncheckAllListViewItems(this.lvBlockTableColumnChooser, myCheckedValue: false); }

        #endregion
        #endregion

        #region ListView Contextual Menus

        #region Generic Menus

        /// <summary>
        /// Builds the Rename item. It is enabled only when exactly one row is selected, and in that
        /// case the row itself, not the list view, is stored in Tag for click_GenericRename.
        /// </summary>
        private ToolStripMenuItem addGenericMenuItem_Rename(ListView myListView) {
            bool isEnabled = myListView.SelectedItems.Count == 1;

            // Reading SelectedItems[0] is guarded by isEnabled, so with zero or several selected
            // rows the index is never read and Tag stays null.
            ToolStripMenuItem myRenameMenu = new ToolStripMenuItem {
                Text = Localizer.GetString("LSUI_Rename"),
                Tag = isEnabled ? myListView.SelectedItems[0] : null,
                Enabled = isEnabled
            };
            // The handler is attached to this freshly created item only. Because menus are cleared
            // and rebuilt on every opening, the old items leave the strip together with their
            // subscriptions.
            myRenameMenu.Click += new EventHandler(click_GenericRename);
            return myRenameMenu;
        }
        /// <summary>
        /// Starts in-place editing of the row that addGenericMenuItem_Rename stored in Tag. The
        /// null check covers the case where no single row was selected. WinForms' BeginEdit also
        /// requires LabelEdit to be enabled on the owning ListView, otherwise it throws
        /// InvalidOperationException.
        /// </summary>
        private void click_GenericRename(object sender, EventArgs e) {
            ListViewItem item = (ListViewItem)((ToolStripMenuItem)sender).Tag;

            if (item != null) { item.BeginEdit(); }
        }
        /// <summary>
        /// Builds the total cell mode item. Whether it is enabled is decided by
        /// canSetTotalRowModeProperty for the list when the menu is built, and the list view goes
        /// in Tag for click_SetTotalRowMode.
        /// </summary>
        private ToolStripMenuItem addMenuItem_setTotalCellMode(ListView listView) {
            bool isEnabled = canSetTotalRowModeProperty(listView);

            ToolStripMenuItem myMenuItem = new ToolStripMenuItem {
                Text = String.Format(String.Format("{0}...", Localizer.GetString("LSUI_Set_Total_Cell_Mode")), new object[] { }),
                Tag = listView,
                Enabled = isEnabled
            };
            myMenuItem.Click += new EventHandler(click_SetTotalRowMode);
            return myMenuItem;
        }
        /// <summary>
        /// The group label item and the group alignment item both use
        /// canSetNewColumnGroupProperties as their enable test, so changing that check affects both
        /// entries together.
        /// </summary>
        private ToolStripMenuItem addmenuItem_setGroupLabel(ListView listView) {
            bool isEnabled = canSetNewColumnGroupProperties(listView);

            ToolStripMenuItem myMenuItem = new ToolStripMenuItem {
                Text = String.Format(String.Format("{0}...", Localizer.GetString("LSUI_Set_Column_Group_Label")), new object[] { }),
                Tag = listView,
                Enabled = isEnabled
            };
            myMenuItem.Click += new EventHandler(click_SetGroupLabel);
            return myMenuItem;
        }
        /// <summary>
        /// The group mode item is always enabled, unlike the group label and alignment items that
        /// follow it in the menu. Its click handler calls setColumnGroupMode with the list view
        /// taken from Tag.
        /// </summary>
        private ToolStripMenuItem addmenuItem_setGroupMode(ListView listView) {
            ToolStripMenuItem myMenuItem = new ToolStripMenuItem {
                Text = String.Format(String.Format("{0}...", Localizer.GetString("LSUI_Set_Column_Group_Mode")), new object[] { }),
                Tag = listView,
                Enabled = true
            };
            myMenuItem.Click += new EventHandler(click_SetGroupMode);
            return myMenuItem;
        }
        private ToolStripMenuItem addmenuItem_setGroupAlignment(ListView listView) {
            bool isEnabled = canSetNewColumnGroupProperties(listView);

            ToolStripMenuItem myMenuItem = new ToolStripMenuItem {
                Text = String.Format(String.Format("{0}...", Localizer.GetString("LSUI_Set_Column_Group_Alignment")), new object[] { }),
                Tag = listView,
                Enabled = isEnabled
            };
            myMenuItem.Click += new EventHandler(click_SetGroupAlignment);
            return myMenuItem;
        }
        /// <summary>
        /// The XML element name item is enabled only for a single selected row, the same rule as
        /// Rename. Unlike Rename, it stores the list view in Tag and leaves finding the selected
        /// row to setElementName.
        /// </summary>
        private ToolStripMenuItem addGenericMenuItem_SetElementName(ListView listView) {
            bool isEnabled = listView.SelectedItems.Count == 1;

            ToolStripMenuItem myMenuItem = new ToolStripMenuItem
            {
                Text = String.Format("{0}...", Localizer.GetString("LSUI_SetColumnXmlElementName")),
                Tag = listView,
                Enabled = isEnabled
            };
            myMenuItem.Click += new EventHandler(click_SetElementName);
            return myMenuItem;
        }
        private void click_SetElementName(object sender, EventArgs e) {
            ListView listView = (ListView)((ToolStripMenuItem)sender).Tag;
            setElementName(listView);
        }
        /// <summary>
        /// Label alignment is always enabled. Its click handler and click_SetGroupAlignment both
        /// end in setColumnAlignment and differ only in the number they pass.
        /// </summary>
        private ToolStripMenuItem addmenuItem_setLabelAlignment(ListView listView) {
            ToolStripMenuItem myMenuItem = new ToolStripMenuItem {
                Text = String.Format(String.Format("{0}...", Localizer.GetString("LSUI_Set_Column_Label_Alignment")), new object[] { }),
                Tag = listView,
                Enabled = true
            };
            myMenuItem.Click += new EventHandler(click_SetLabelAlignment);
            return myMenuItem;
        }

        /// <summary>
        /// The click handlers here cast sender back to ToolStripMenuItem and its Tag to ListView.
        /// This works because the builder methods above put the list view in Tag, so attaching them
        /// to an item with a different Tag would make the cast throw.
        /// </summary>
        private void click_SetGroupLabel(object sender, EventArgs e) {
            ListView listView = (ListView)((ToolStripMenuItem)sender).Tag;
            setColumnGroupLabel(listView);
        }
        private void click_SetTotalRowMode(object sender, EventArgs e) {
            ListView listView = (ListView)((ToolStripMenuItem)sender).Tag;
            setTotalRowMode(listView);
        }

        private void click_SetGroupMode(object sender, EventArgs e) {
            ListView listView = (ListView)((ToolStripMenuItem)sender).Tag;
            setColumnGroupMode(listView);
        }
        /// <summary>
        /// Passes 5 to setColumnAlignment, where click_SetLabelAlignment passes 1 for the same
        /// list. That value is the only difference between the two paths.
        /// </summary>
        private void click_SetGroupAlignment(object sender, EventArgs e) {
            ListView listView = (ListView)((ToolStripMenuItem)sender).Tag;
            setColumnAlignment(listView, 5);
        }
        private void click_SetLabelAlignment(object sender, EventArgs e) {
            ListView listView = (ListView)((ToolStripMenuItem)sender).Tag;
            setColumnAlignment(listView, 1);
        }

        /// <summary>
        /// Declared internal, unlike the other builders, so code outside this form can add the same
        /// Check All entry. It has no enable test, so it is usable even on an empty list, where it
        /// simply does nothing.
        /// </summary>
        internal ToolStripMenuItem addMenuItem_CheckAll(ListView myListView)
        {
            ToolStripMenuItem menuItem_CheckAll = new ToolStripMenuItem
            {
                Text = Localizer.GetString("MENU_Check_All"),
                Tag = myListView
            };
            menuItem_CheckAll.Click += new EventHandler(menuItem_CheckAll_Click);
            return menuItem_CheckAll;
        }
        /// <summary>
        /// Mirror of addMenuItem_CheckAll. Both route to updateItemCheckedFromContextMenu and
        /// differ only in the flag their click handlers pass.
        /// </summary>
        internal ToolStripMenuItem addMenuItem_CheckNone(ListView myListView)
        {
            ToolStripMenuItem menuItem_CheckNone = new ToolStripMenuItem
            {
                Text = Localizer.GetString("MENU_Check_None"),
                Tag = myListView
            };
            menuItem_CheckNone.Click += new EventHandler(menuItem_CheckNone_Click);
            return menuItem_CheckNone;
        }

        private void menuItem_CheckAll_Click(object sender, EventArgs e)
        {
            // The cast relies on addMenuItem_CheckAll having stored the list view in Tag. Passing
            // true then checks every row of that list.
            ListView lv = (ListView)((ToolStripMenuItem)sender).Tag;
            updateItemCheckedFromContextMenu(lv, true);
        }
        private void menuItem_CheckNone_Click(object sender, EventArgs e)
        {
            ListView lv = (ListView)((ToolStripMenuItem)sender).Tag;
            updateItemCheckedFromContextMenu(lv, false);
        }
        /// <summary>
        /// Sets Checked on every row while listView_ItemCheck is detached, because each Checked
        /// assignment raises ItemCheck and the handler would otherwise run once per row. On an
        /// empty list the loop does nothing and the handler is just reattached.
        /// </summary>
        private void updateItemCheckedFromContextMenu(ListView listView, bool isChecked)
        {
            // Removing with a new delegate instance works because delegates compare by target and
            // method. Removing one that is not subscribed is a no-op, and the += below subscribes
            // it in either case.
            listView.ItemCheck -= new ItemCheckEventHandler(listView_ItemCheck);
            foreach (ListViewItem item in listView.Items) {
                item.Checked = isChecked;
            }
            listView.ItemCheck += new ItemCheckEventHandler(listView_ItemCheck);
        }

        /// <summary>
        /// Rebuilds the whole menu each time it opens. Clearing first keeps items from piling up
        /// across openings, and rebuilding lets each item's Enabled state reflect the list as it is
        /// right now. Items come in groups for label, total mode, group, XML, selection, check and
        /// clipboard, each group split by a separator.
        /// </summary>
        private void addOptionsLvStandardMenuItems(ListView listView, CancelEventArgs e, ContextMenuStrip menuStrip)
        {
            // Label
            menuStrip.Items.Clear();
            menuStrip.Items.Add(addGenericMenuItem_SetColumnLabel(listView));
            menuStrip.Items.Add(addmenuItem_setLabelAlignment(listView));
            menuStrip.Items.Add(new ToolStripSeparator());
            // Total Mode
            menuStrip.Items.Add(addMenuItem_setTotalCellMode(listView));
            menuStrip.Items.Add(new ToolStripSeparator());
            // Group Options
            menuStrip.Items.Add(addmenuItem_setGroupMode(listView));
            menuStrip.Items.Add(addmenuItem_setGroupLabel(listView));
            menuStrip.Items.Add(addmenuItem_setGroupAlignment(listView));
            menuStrip.Items.Add(new ToolStripSeparator());
            // XML Options
            menuStrip.Items.Add(addGenericMenuItem_SetElementName(listView));
            menuStrip.Items.Add(new ToolStripSeparator());
            // Selection Options
            menuStrip.Items.Add(CvxMenuTools.AddGenericMenuItem_SelectAll(listView));
            menuStrip.Items.Add(CvxMenuTools.AddGenericMenuItem_SelectNone(listView));
            menuStrip.Items.Add(new ToolStripSeparator());
            // Check Options
            menuStrip.Items.Add(addMenuItem_CheckAll(listView));
            menuStrip.Items.Add(addMenuItem_CheckNone(listView));
            menuStrip.Items.Add(new ToolStripSeparator());
            // Copy to Clipboard Option
            menuStrip.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));

            // When a ContextMenuStrip has no items as it starts to open, WinForms raises Opening
            // with Cancel already set to true. Since the items are only added inside this method,
            // clearing Cancel lets the freshly built menu appear.
            e.Cancel = false;
        }
        #endregion
            

        /// <summary>
        /// Each Opening handler passes its tab's list view together with the strip that raised the
        /// event, so one builder fills every tab's menu. The two arguments must belong together, or
        /// a menu would act on another tab's list.
        /// </summary>
        private void myAlignmentsMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvAlignmentColumnOrder, e, myAlignmentsMenu);
        }
        #region Corridors
        private void myCorridorsMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvCorridorColumnOrder, e, myCorridorsMenu);
        }
        #endregion

        #region PointGroups
        private void myPointGroupsMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvPointGroupColumnOrder, e, myPointGroupsMenu);
        }
        #endregion

        #region Surfaces
        private void mySurfacesMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvSurfaceColumnOrder, e, mySurfacesMenu);
        }
        #endregion

        #region FeatureLines
        /// <summary>
        /// The handler name says SiteFeatureLine while the strip is myFeatureLineMenu. The pairing
        /// is fixed by the arguments, not by the name.
        /// </summary>
        private void mySiteFeatureLineMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvFeatureLinesColumnOrder, e, myFeatureLineMenu);
        }
        #endregion

        #region Parcels 
        private void myParcelMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvParcelsColumnOrder, e, myParcelMenu);
        }
        #endregion

        #region Catchments 
        private void myCatchmentMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvCatchmentsColumnOrder, e, myCatchmentMenu);
        }
        #endregion
        #region Pipe Networks 
        private void myPipeNetworksMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvNetworkColumnOrder, e, myPipeNetworksMenu);
        }
        #endregion
        #region Pressure Networks 
        private void myPressureNetworksMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvPressureColumnOrder, e, myPressureNetworksMenu);
        }
        #endregion

        #region Sample Lines
        private void mySampleLineGroupMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvSampleLineGroupColumnOrder, e, mySampleLineGroupMenu);
        }
        #endregion

        #region Set Definitions
        private void myPropSetDefMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvPropSetDefColumnOrder, e, myPropSetDefMenu);
        }
        #endregion
        // Assemblies
        #region Assemblies

        private void myAssembliesMenu_Opening(object sender, CancelEventArgs e) {
            addOptionsLvStandardMenuItems(this.lvAssemblyColumnOrder, e, myAssembliesMenu);
        }

        #endregion

        // Base Subassembly
        #region Base Subassemblies
        private void baseSubassembliesMenu_Opening(object sender, CancelEventArgs e)
        {
            addOptionsLvStandardMenuItems(this.lvBaseSubassemblyColumnOrder, e, baseSubassembliesMenu);
        }
        #endregion

        // Block Table
        #region Block Table 

        private void myBlockTableMenu_Opening(object sender, CancelEventArgs e) {
            // The Block Table menu is built for lvBlockTableColumnChooser, the same list its move
            // and check buttons use.
            addOptionsLvStandardMenuItems(this.lvBlockTableColumnChooser, e, myBlockTableMenu);
        }

        #endregion
        #endregion

        #region ListView MouseClick Events

        // Alignments Tab
        #region Alignments Tab
     
        private void lvAlignmentColumnOrder_MouseClick(object sender, MouseEventArgs e) {
            // Only a right click can open the menu, so left clicks keep the list's normal
            // selection behaviour.
            if (e.Button == MouseButtons.Right) {
                // FocusedItem is null until some row has focus, so it is checked first. Requiring
                // its Bounds to contain e.Location, both in the list view's client coordinates,
                // keeps clicks on empty space from opening the menu.
                if (lvAlignmentColumnOrder.FocusedItem != null && lvAlignmentColumnOrder.FocusedItem.Bounds.Contains(e.Location)) {
                    // Cursor.Position is in screen coordinates, which this Show overload expects.
                    // Showing the strip raises its Opening event, which rebuilds the items for
                    // this list.
                    myAlignmentsMenu.Show(Cursor.Position);
                }
            }
        }
        #endregion

        // Corridors Tab
        #region Corridor Column Tab 

        private void lvCorridorColumnOrder_MouseClick(object sender, MouseEventArgs e) {
            // Same rule as the alignment list: right button, a focused row, and that row under the
            // pointer.
            if (e.Button == MouseButtons.Right) {
                if (lvCorridorColumnOrder.FocusedItem != null && lvCorridorColumnOrder.FocusedItem.Bounds.Contains(e.Location)) {
                    myCorridorsMenu.Show(Cursor.Position);
                }
            }
        }
        #endregion

        // Point Groups Tab
        #region PointGroups Options 

        private void lvPointGroupColumnOrder_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                if (lvPointGroupColumnOrder.FocusedItem != null && lvPointGroupColumnOrder.FocusedItem.Bounds.Contains(e.Location)) {
                    myPointGroupsMenu.Show(Cursor.Position);
                }
            }
        }
        #endregion

        // Surface Tab
        #region Surfaces Options 

        private void lvSurfaceColumnOrder_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                if (lvSurfaceColumnOrder.FocusedItem != null && lvSurfaceColumnOrder.FocusedItem.Bounds.Contains(e.Location)) {
                    mySurfacesMenu.Show(Cursor.Position);
                }
            }
        }
        #endregion

        // Feature Lines Tab
        #region FeatureLines Tab

        private void lvSiteFeatureLinesColumnOrder_MouseClick(object sender, MouseEventArgs e) {
            // Tests the lvFeatureLinesColumnOrder field rather than sender, so this handler only
            // behaves correctly when attached to that list view.
            if (e.Button == MouseButtons.Right) {
                if (lvFeatureLinesColumnOrder.FocusedItem != null && lvFeatureLinesColumnOrder.FocusedItem.Bounds.Contains(e.Location)) {
                    myFeatureLineMenu.Show(Cursor.Position);
                }
            }
        }
        #endregion
    
        // Parcels Tab
        #region Parcels Tab

        private void lvParcelsColumnOrder_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                if (lvParcelsColumnOrder.FocusedItem != null && lvParcelsColumnOrder.FocusedItem.Bounds.Contains(e.Location)) {
                    myParcelMenu.Show(Cursor.Position);
                }
            }
        }
        #endregion

        // Catchments Tab
        #region Catchments Tab

        private void lvCatchmentsColumnOrder_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                if (lvCatchmentsColumnOrder.FocusedItem != null && lvCatchmentsColumnOrder.FocusedItem.Bounds.Contains(e.Location)) {
                    // Showing myCatchmentMenu raises myCatchmentMenu_Opening, which fills the menu
                    // for lvCatchmentsColumnOrder before it appears.
                    myCatchmentMenu.Show(Cursor.Position);
                }
            }
        }
        #endregion

        #endregion
    }
}
