/*
 * Shows and edits the column settings of a layout style's data column collections in list views,
 * and wires up the interval, station and list view controls. Each combo box selection loads one
 * collection from layoutStyle into its list view through populateOptionsLv. Double-clicks on the
 * options lists open a modal dialog per column and write the chosen value into the selected items'
 * Text and Tag. The combo boxes' MouseDown and KeyDown handlers copy the list view items back into
 * the collection for the current index, before a new selection reloads the view. The
 * isItemCheckEventSuppressed flag is shared by the mouse handlers and the ItemCheck handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// The "Setup Style for Reports" form.
    /// </summary>
    internal partial class LayoutStyleForm : Form
    {
        /// <summary>
        /// Takes a list view order's "DataColumnCollection" instance and populates a listview with the information.
        /// Note - this method is named the "listview order" to contrast with the "changes" dialog which does a similar thing.
        /// </summary>
        private void populateOptionsLv(ListView lv, DataColumnCollection dataColumns)
        {
            //detach the listview event handlers
            lv.DoubleClick -= listViewOptions_DoubleClick;
            // Removing each handler before adding it again at the end keeps exactly one
            // subscription per event, even when this method runs many times on the same list view.
            lv.ItemCheck -= listView_ItemCheck;
            lv.MouseDown -= listView_MouseDown;
            lv.MouseUp -= listView_MouseUp;
            lv.KeyDown -= listView_KeyDown;

            //suspend painting while updating the list view
            lv.BeginUpdate();

            // Both columns and items are cleared, so each call rebuilds the view from nothing; no
            // earlier content survives a repopulation.
            lv.Columns.Clear();
            lv.Items.Clear();

            CvxListViewTools.SetLvCommonPropertiesAndColors(lv, BorderStyle.FixedSingle);

            //these columns match with the order returned by DataColumnCollection.ToListViewItems.
            //if you reorder these columns, also reorder the code in that method.
            lv.Columns.Add("", Localizer.GetString("LSUI_Column_Label"), 170, HorizontalAlignment.Left, 0);
            lv.Columns.Add("", Localizer.GetString("LSUI_Justify_Column_Label"), 110, HorizontalAlignment.Center, 0);
            lv.Columns.Add("", Localizer.GetString("LSUI_Show_Total_Cell"), 70, HorizontalAlignment.Center, 0);
            lv.Columns.Add("", Localizer.GetString("LSUI_Column_Group_Mode"), 125, HorizontalAlignment.Left, 0);
            lv.Columns.Add("", Localizer.GetString("LSUI_Column_Group_Label"), 150, HorizontalAlignment.Left, 0);
            lv.Columns.Add("", Localizer.GetString("LSUI_Justify_Column_Group"), 110, HorizontalAlignment.Center, 0);
            lv.Columns.Add("", Localizer.GetString("LSUI_Parameter_Name"), 150, HorizontalAlignment.Left, 0);
            lv.Columns.Add("", Localizer.GetString("LSUI_ElementName"), 175, HorizontalAlignment.Left, 0);

            //populate the listview with "DataColumnCollection"
            lv.Items.AddRange(dataColumns.ToListViewItems(editableValueHighlightColor));

            //autosize the columns
            lv.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            // Columns 0 and 6 fit their content, 1, 2, 3, 5 and 7 fit their header text, and
            // column 4 keeps the 150 width given when it was added.
            lv.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.HeaderSize);
            lv.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.HeaderSize);
            lv.AutoResizeColumn(3, ColumnHeaderAutoResizeStyle.HeaderSize);
            lv.AutoResizeColumn(4, ColumnHeaderAutoResizeStyle.None);
            lv.AutoResizeColumn(5, ColumnHeaderAutoResizeStyle.HeaderSize);
            lv.AutoResizeColumn(6, ColumnHeaderAutoResizeStyle.ColumnContent);
            lv.AutoResizeColumn(7, ColumnHeaderAutoResizeStyle.HeaderSize);

            //resume painting when done
            lv.EndUpdate();

            //select the first item if present
            if (lv.Items.Count > 0) lv.Items[0].Selected = true;

            //reattach the listview event handlers
            lv.DoubleClick += listViewOptions_DoubleClick;
            lv.ItemCheck += listView_ItemCheck;
            lv.MouseDown += listView_MouseDown;
            lv.MouseUp += listView_MouseUp;
            lv.KeyDown += listView_KeyDown;
        }

        /// <summary>
        /// Takes in the label and description strings for point codes and populates a listview with the information.
        /// </summary>
        private void populateCodesLv(ListView lv, string[] columnNames, string[] columnDescriptions, BorderStyle borderStyle)
        {
            //detach the listview event handlers
            lv.DoubleClick -= listViewCodes_DoubleClick;
            // MouseUp is detached and reattached along with MouseDown, so the suppression flag set
            // on MouseDown is cleared for this list as well.
            lv.ItemCheck -= listView_ItemCheck;
            lv.MouseDown -= listView_MouseDown;
            lv.MouseUp -= listView_MouseUp;
            lv.KeyDown -= listView_KeyDown;

            lv.Columns.Clear();
            lv.Items.Clear();

            CvxListViewTools.SetLvCommonPropertiesAndColors(lv, borderStyle);

            // The two columns share the width left after a 40 pixel margin, with integer division;
            // a 441 pixel wide list gives (441 - 40) / 2 = 200 per column.
            int colWidth = (lv.Width - 40) / 2;
            lv.Columns.Add("", Localizer.GetString("LSUI_Label"), colWidth, HorizontalAlignment.Left, 0);
            lv.Columns.Add("", Localizer.GetString("LSUI_Parameter_Name"), colWidth, HorizontalAlignment.Left, 0);

            List<ListViewItem> lvItems = new List<ListViewItem>();
            // Each name is paired with the description at the same index, so columnDescriptions
            // must have at least as many entries as columnNames.
            for (int i = 0; i < columnNames.Length; i++)
            {
                // Turning off the item style lets the label sub-item keep its own highlight style
                // instead of taking the item's style.
                ListViewItem lvItem = new ListViewItem(columnNames[i])
                {
                    UseItemStyleForSubItems = false
                };
                lvItem.SubItems.Add(columnDescriptions[i]);
                // Only sub-item 0, the label, is styled as editable, which matches
                // listViewCodes_DoubleClick editing only that column.
                CvxListViewTools.SetSubItemStyleForEditableValue(lvItem.SubItems[0], editableValueHighlightColor);
                lvItems.Add(lvItem);
            }
            lv.Items.AddRange(lvItems.ToArray());

            if (lv.Items.Count > 0) lv.Items[0].Selected = true;

            //reattach the listview event handlers
            lv.DoubleClick += listViewCodes_DoubleClick;
            lv.ItemCheck += listView_ItemCheck;
            lv.MouseDown += listView_MouseDown;
            lv.MouseUp += listView_MouseUp;
            lv.KeyDown += listView_KeyDown;
        }

        private void cbUseLineInterval_CheckedChanged(object sender, EventArgs e)
        {
            // The interval label and number box are enabled exactly when the checkbox is checked;
            // the next three handlers do the same for curves, spirals and profile curves.
            lbIntervalTangents.Enabled = nmIntervalTangents.Enabled = cbUseLineInterval.Checked;
        }
        private void cbUseCurveInterval_CheckedChanged(object sender, EventArgs e)
        {
            lbIntervalCurves.Enabled = nmIntervalCurves.Enabled = cbUseCurveInterval.Checked;
        }
        private void cbUseSpiralInterval_CheckedChanged(object sender, EventArgs e)
        {
            lbIntervalSpirals.Enabled = nmIntervalSpirals.Enabled = cbUseSpiralInterval.Checked;
        }
        private void cbUseProfileCurveInterval_CheckedChanged(object sender, EventArgs e)
        {
            lbProfileIntervalCurves.Enabled = nmProfileIntervalCurves.Enabled = cbUseProfileCurveInterval.Checked;
        }

        private void rbFormattedStations_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that is being unchecked, so only the newly
            // checked button updates the controls.
            if (rbFormattedStations.Checked)
            {
                // The station places label and number box take their enabled state from the raw
                // stations button.
                lbStationPlaces.Enabled = nmStationPlaces.Enabled = rbRawStations.Checked;
            }
        }

        private void rbRawStations_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRawStations.Checked)
            {
                lbStationPlaces.Enabled = nmStationPlaces.Enabled = rbRawStations.Checked;
            }
        }

        #region column editing for list views
        /// <summary>
        /// Double-click of the options list view will edit things like the column alignment and the total cell mode.
        /// </summary>
        private void listViewOptions_DoubleClick(object sender, EventArgs e)
        {
            ListView lv = sender as ListView;
            // Editing is done only when exactly one item is selected.
            if (lv.SelectedItems.Count != 1) return;

            // A negative index means the double-click did not land on a column, so nothing is
            // edited.
            int nHitListViewColumnIndex = CvxListViewTools.GetOptionsFormHitListViewColumnIndex(lv);
            if (nHitListViewColumnIndex < 0) return;

            // The group label and group alignment columns (4 and 5) can be edited only when
            // canSetNewColumnGroupProperties allows it.
            if (nHitListViewColumnIndex == 4 || nHitListViewColumnIndex == 5)
            {
                if (!canSetNewColumnGroupProperties(lv)) return;
            }

            // Each column index picks its editor; column 6 (parameter name) is read-only, and any
            // index not listed does nothing.
            switch (nHitListViewColumnIndex)
            {
                case 0: setColumnLabel(lv); break;
                case 2: setTotalRowMode(lv); break;
                case 1: setColumnAlignment(lv, 1); break;
                case 5: setColumnAlignment(lv, 5); break;
                case 3: setColumnGroupMode(lv); break;
                case 4: setColumnGroupLabel(lv); break;
                case 6: break;
                case 7: setElementName(lv); break;
            }
        }

        /// <summary>
        /// Takes in set of list view items (referred to here as a column). Sets the alignment, performs the UI, and sets it for the column.
        /// </summary>
        private void setColumnAlignment(ListView listView, int subItemIndex)
        {
            if (listView.SelectedItems.Count == 0) return;
            // The alignment comes from the sub-item's Tag, not its localized Text, so the Tag must
            // hold a HorizontalAlignment.
            HorizontalAlignment alignment = (HorizontalAlignment)listView.SelectedItems[0].SubItems[subItemIndex].Tag;
            string setTitle, replyLabel;
            // Index 5 is the column group alignment and gets the group title and a formatted reply
            // label; any other index uses the column label alignment texts.
            if (subItemIndex == 5)
            {
                setTitle = Localizer.GetString("LSUI_Set_Column_Group_Alignment");
                replyLabel = string.Format(Localizer.GetString("LSUI_ForReportsAndTables"), Localizer.GetString("LSUI_Justify_Column_Group"));
            }
            else
            {
                setTitle = Localizer.GetString("LSUI_Set_Column_Label_Alignment");
                replyLabel = Localizer.GetString("LSUI_Justify_Column_Label");
            }
            Dictionary<int, string> dict = new Dictionary<int, string>();
            // Every value of the enum is offered, keyed by its integer, with localized display
            // text.
            foreach (var pair in NetApi.GetEnumAsDictionary(alignment))
            {
                dict.Add(pair.Key, CvxLocalize.HorizontalAlignmentEnumToText((HorizontalAlignment)pair.Key));
            }
            using (EditEnumForm frm = new EditEnumForm(setTitle, replyLabel, (int)alignment, dict, true))
            {
                // Only an OK result changes anything; cancelling leaves all items as they were.
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, frm, false) == DialogResult.OK)
                {
                    alignment = (HorizontalAlignment)frm.intRtnValue;
                    // Both Text and Tag are updated, because later edits and GetFromListViewItems
                    // read the Tag.
                    foreach (ListViewItem lvi in listView.SelectedItems)
                    {
                        lvi.SubItems[subItemIndex].Text = CvxLocalize.HorizontalAlignmentEnumToText(alignment);
                        lvi.SubItems[subItemIndex].Tag = alignment;
                    }
                }
            }
        }

        /// <summary>
        /// Handles setting the total cell mode.
        /// </summary>
        private void setTotalRowMode(ListView listView)
        {
            if (listView.SelectedItems.Count == 0) return;
            // A null Tag means the column has no total cell value, so there is nothing to edit.
            if (listView.SelectedItems[0].SubItems[2].Tag == null) return;
            DataColumnTotalCellMode totalMode = (DataColumnTotalCellMode)listView.SelectedItems[0].SubItems[2].Tag;

            if ((int)totalMode == 0 || totalMode == DataColumnTotalCellMode.Unknown) //total mode of strings can't have "Unknown" or "None"
                return;

            string setTitle = Localizer.GetString("LSUI_Set_Total_Cell_Mode");
            string replyLabel = Localizer.GetString("LSUI_Show_Total_Cell");

            Dictionary<int, string> dict = new Dictionary<int, string>();
            foreach (var pair in NetApi.GetEnumAsDictionary(totalMode))
            {
                // Keys 0 and 3 are left out of the offered choices, so the user cannot pick them.
                if (pair.Key != 0 && pair.Key != 3)
                    dict.Add(pair.Key, CvxLocalize.DataColumnTotalCellModeToText((DataColumnTotalCellMode)pair.Key));
            }
            using (EditEnumForm frm = new EditEnumForm(setTitle, replyLabel, (int)totalMode, dict, true))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, frm, false) == DialogResult.OK)
                {
                    totalMode = (DataColumnTotalCellMode)frm.intRtnValue;
                    foreach (ListViewItem lvi in listView.SelectedItems)
                    {
                        lvi.SubItems[2].Text = CvxLocalize.DataColumnTotalCellModeToText(totalMode);
                        lvi.SubItems[2].Tag = totalMode;
                    }
                }
            }
        }

        /// <summary>
        /// Handles setting the group mode.
        /// </summary>
        private void setColumnGroupMode(ListView listView)
        {
            if (listView.SelectedItems.Count == 0) return;
            // The current group mode comes from the Tag of sub-item 3.
            DataColumnGroupMode groupMode = (DataColumnGroupMode)listView.SelectedItems[0].SubItems[3].Tag;

            string setTitle = Localizer.GetString("LSUI_Set_Column_Group_Mode");
            string replyLabel = string.Format(
                Localizer.GetString("LSUI_ForReportsAndTables"),
                Localizer.GetString("LSUI_Group_Mode")
                );

            Dictionary<int, string> dict = new Dictionary<int, string>();
            foreach (var pair in NetApi.GetEnumAsDictionary(groupMode))
            {
                dict.Add(pair.Key, CvxLocalize.DataColumnGroupModeToText((DataColumnGroupMode)pair.Key));
            }
            using (EditEnumForm frm = new EditEnumForm(setTitle, replyLabel, (int)groupMode, dict, true))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, frm, false) == DialogResult.OK)
                {
                    groupMode = (DataColumnGroupMode)frm.intRtnValue;
                    foreach (ListViewItem lvi in listView.SelectedItems)
                    {
                        lvi.SubItems[3].Text = CvxLocalize.DataColumnGroupModeToText(groupMode);
                        lvi.SubItems[3].Tag = groupMode;

                        //clear the group label when toggling between label or no label
                        string groupLabelSubItemText = DataColumn.GetGroupNameSubItemText(groupMode, (string)lvi.SubItems[4].Tag);
                        lvi.SubItems[4].Text = groupLabelSubItemText;

                        //clear the group alignment when toggling between alignment or no alignment
                        string groupAlignmentSubItemText = DataColumn.GetGroupAlignmentSubItemText(groupMode, (HorizontalAlignment)lvi.SubItems[5].Tag);
                        lvi.SubItems[5].Text = groupAlignmentSubItemText;
                    }
                }
            }
        }

        /// <summary>
        /// Handles setting the group labels.
        /// </summary>
        private void setColumnGroupLabel(ListView listView)
        {
            if (listView.SelectedItems.Count == 0) return;
            // The label is read from the Tag, because the Text can be replaced by the
            // mode-dependent text from setColumnGroupMode.
            string groupLabel = (string)listView.SelectedItems[0].SubItems[4].Tag;

            string setTitle = Localizer.GetString("LSUI_Set_Column_Group_Label");
            string replyLabel = string.Format(
                Localizer.GetString("LSUI_ForReportsAndTables"),
                Localizer.GetString("LSUI_Column_Group_Label")
                );

            using (EditStringForm frm = new EditStringForm(setTitle, replyLabel, groupLabel, true))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, frm, false) == DialogResult.OK)
                {
                    // Leading and trailing spaces are trimmed from the entered group label, unlike
                    // the element name.
                    groupLabel = frm.myStringValue.Trim();
                    foreach (ListViewItem lvi in listView.SelectedItems)
                    {
                        lvi.SubItems[4].Text = groupLabel;
                        lvi.SubItems[4].Tag = groupLabel;
                    }
                }
            }
        }

        /// <summary>
        /// Handles setting the column label for this column.
        /// </summary>
        private void setColumnLabel(ListView listView)
        {
            if (listView.SelectedItems.Count == 0) return;
            // The column label is the item's own Text, and no Tag is involved.
            string columnLabel = listView.SelectedItems[0].Text;

            string setTitle = Localizer.GetString("LSUI_Set_Column_Label");
            string replyLabel = Localizer.GetString("LSUI_Column_Label");

            using (EditStringForm frm = new EditStringForm(setTitle, replyLabel, columnLabel, true))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, frm, false) == DialogResult.OK)
                {
                    columnLabel = frm.myStringValue.Trim();
                    foreach (ListViewItem lvi in listView.SelectedItems)
                    {
                        // Only Text changes here, because column 0 has no Tag for this value.
                        lvi.Text = columnLabel;
                    }
                }
            }
        }

        /// <summary>
        /// Handles setting the "ElementName" subitem value for this column.
        /// </summary>
        private void setElementName(ListView listView)
        {
            if (listView.SelectedItems.Count == 0) return;
            string elementName = (string)listView.SelectedItems[0].SubItems[7].Tag;

            string setTitle = Localizer.GetString("LSUI_SetElementName");
            string replyLabel = Localizer.GetString("LSUI_ElementName");

            //the "useLeadingTrailingSpace" arg is set to false because Entity Name and Element Name label values are allowed to have leading and/or trailing spaces.
            //For example, leading and trailing spaces are required to simulate tab characters which are not allowed when using a DataTable with a ListView.
            using (EditStringForm frm = new EditStringForm(setTitle, replyLabel, elementName, true, false))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, frm, false) == DialogResult.OK)
                {
                    // The value is kept untrimmed so that spaces the user typed are stored.
                    elementName = frm.myStringValue;
                    foreach (ListViewItem lvi in listView.SelectedItems)
                    {
                        lvi.SubItems[7].Text = elementName;
                        lvi.SubItems[7].Tag = elementName;
                    }
                }
            }
        }

        /// <summary>
        /// This is a generic function that can be used by all "codes" listviews in this form.
        /// </summary>
        private ToolStripMenuItem addGenericMenuItem_SetColumnLabel(ListView listView)
        {
            // The menu item is enabled only when exactly one item is selected.
            bool enableMenuItem = listView.SelectedItems.Count == 1;
            ToolStripMenuItem tsmi = new ToolStripMenuItem();
            tsmi.Text = string.Format("{0}...", Localizer.GetString("LSUI_Set_Column_Label"));
            // The list view is stored in the menu item's Tag, so one shared click handler can
            // serve every codes list.
            tsmi.Tag = listView;
            tsmi.Enabled = enableMenuItem;
            tsmi.Click += new EventHandler(click_SetColumnLabel);
            return tsmi;
        }

        /// <summary>
        /// This is a generic function that can be used by all "*codes*" listview in this form.
        /// </summary>
        private void click_SetColumnLabel(object sender, EventArgs e)
        {
            // The target list view is recovered from the Tag set in
            // addGenericMenuItem_SetColumnLabel.
            ListView lv = (ListView)(sender as ToolStripMenuItem).Tag;
            setColumnLabel(lv);
        }

        /// <summary>
        /// Double-click of a listview code will always edit the *Label* (not the *Name* or *Description*).
        /// This function checks to make sure we are double-clicking on the label column code.
        /// </summary>
        private void listViewCodes_DoubleClick(object sender, EventArgs e)
        {
            ListView lv = sender as ListView;
            // A list with no columns yet has nothing to edit.
            if (lv.Columns.Count < 1) return;
            // Only a double-click on the label column starts an edit.
            if (CvxListViewTools.GetOptionsFormHitListViewColumnIndex(lv) != 0) return;

            // Starts in-place label editing of the first selected item.
            lv.SelectedItems[0].BeginEdit();
        }
        #endregion

        #region listview events
        /// <summary>
        /// A workaround for C3D code that prevents double-click events.
        /// This function suppresses item check events on double-click events.
        /// </summary>
        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks above 1 means this press is the second press of a double-click, so the check
            // toggle it would cause is cancelled in listView_ItemCheck.
            if (e.Button == MouseButtons.Left && e.Clicks > 1)
            {
                isItemCheckEventSuppressed = true;
            }
        }

        /// <summary>
        /// A workaround for C3D code that prevents double-click events.
        /// This function resets the flag on mouse up.
        /// </summary>
        private void listView_MouseUp(object sender, MouseEventArgs e)
        {
            // The flag is cleared on every mouse up, so it only lasts from the double-click press
            // to its release.
            isItemCheckEventSuppressed = false;
        }

        /// <summary>
        /// Resets the checkbox state to the previous one
        /// when item checks are suppressed or the click is not on the first column.
        /// </summary>
        private void listView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int hitIndex = CvxListViewTools.GetOptionsFormHitListViewColumnIndex(sender as ListView);
            // Setting NewValue back to CurrentValue cancels the toggle, both while a double-click
            // is in progress and when the hit column is past the first one.
            if (isItemCheckEventSuppressed || hitIndex > 0)
            {
                e.NewValue = e.CurrentValue;
            }
        }

        /// <summary>
        /// Handles the keyboard events for the listviews.
        /// </summary>
        private void listView_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling for all these list views goes through the shared accelerator helper.
            CvxListViewTools.ProcessStandardListViewKeyboardAccelerators(sender as ListView, e, true);
        }
        #endregion

        #region select the right combobox/listview to populate
        //1. combobox change or mousedown, populate the combo_listview with defaults OR restore it with cache
        //2. caller/button will call getFromColumnOrders() before returning before instance runs. this function gets the instance and applies the non-default items into each listview cache.
        private void cbAlignmentListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then nothing is loaded.
            if (cbAlignmentListContent.SelectedIndex < 0) return;
            // This combo caches its Text, while the other combos cache their SelectedIndex.
            cbAlignmentListContentSelectedText = cbAlignmentListContent.Text;

            // Stations mode offers twelve entries and the other mode eight, so the same index can
            // mean different collections; index 2 is the offset station columns in stations mode
            // but the entity columns otherwise.
            if (cbStationsMode.Checked)
            {
                switch (cbAlignmentListContent.SelectedIndex)
                {
                    case 0: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentDataColumns); return;
                    case 1: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentStationDataColumnsCenterline); return;
                    case 2: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentStationDataColumnsOffset); return;
                    case 3: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentStationDataColumnsCurbReturn); return;
                    case 4: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentStationDataColumnsUtility); return;
                    case 5: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentStationDataColumnsRail); return;
                    case 6: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentEntityDataColumns); return;
                    case 7: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentPiDataColumns); return;
                    case 8: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.ProfileEntityDataColumns); return;
                    case 9: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.ProfilePviDataColumns); return;
                    case 10: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.SuperelevationStationDataColumns); return;
                    case 11: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.CantCurveDataColumns); return;
                }
            }
            else
            {
                switch (cbAlignmentListContent.SelectedIndex)
                {
                    case 0: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentDataColumns); return;
                    case 1: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentStationDataColumns); return;
                    case 2: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentEntityDataColumns); return;
                    case 3: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.AlignmentPiDataColumns); return;
                    case 4: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.ProfileEntityDataColumns); return;
                    case 5: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.ProfilePviDataColumns); return;
                    case 6: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.SuperelevationStationDataColumns); return;
                    case 7: populateOptionsLv(lvAlignmentColumnOrder, layoutStyle.CantCurveDataColumns); return;
                }
            }
        }

        private void cbAlignmentListContent_KeyDown(object sender, KeyEventArgs e)
        {
            // MouseDown and KeyDown arrive while SelectedIndex still holds the old index, so the
            // current items are saved to the collection that filled the view before
            // SelectedIndexChanged reloads it.
            applyAlignmentRelatedListViewSelections(cbAlignmentListContent, lvAlignmentColumnOrder);
        }
        private void cbAlignmentListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyAlignmentRelatedListViewSelections(cbAlignmentListContent, lvAlignmentColumnOrder);
        }
        /// <summary>
        /// Each case must point to the same collection as the matching case in
        /// cbAlignmentListContent_SelectedIndexChanged, or edits would be written into a different
        /// collection.
        /// </summary>
        private void applyAlignmentRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            if (cbStationsMode.Checked)
            {
                switch (comboBox.SelectedIndex)
                {
                    case 0: layoutStyle.AlignmentDataColumns.GetFromListViewItems(lv.Items); return;
                    case 1: layoutStyle.AlignmentStationDataColumnsCenterline.GetFromListViewItems(lv.Items); return;
                    case 2: layoutStyle.AlignmentStationDataColumnsOffset.GetFromListViewItems(lv.Items); return;
                    case 3: layoutStyle.AlignmentStationDataColumnsCurbReturn.GetFromListViewItems(lv.Items); return;
                    case 4: layoutStyle.AlignmentStationDataColumnsUtility.GetFromListViewItems(lv.Items); return;
                    case 5: layoutStyle.AlignmentStationDataColumnsRail.GetFromListViewItems(lv.Items); return;
                    case 6: layoutStyle.AlignmentEntityDataColumns.GetFromListViewItems(lv.Items); return;
                    case 7: layoutStyle.AlignmentPiDataColumns.GetFromListViewItems(lv.Items); return;
                    case 8: layoutStyle.ProfileEntityDataColumns.GetFromListViewItems(lv.Items); return;
                    case 9: layoutStyle.ProfilePviDataColumns.GetFromListViewItems(lv.Items); return;
                    case 10: layoutStyle.SuperelevationStationDataColumns.GetFromListViewItems(lv.Items); return;
                    case 11: layoutStyle.CantCurveDataColumns.GetFromListViewItems(lv.Items); return;
                }
            }
            else
            {
                switch (comboBox.SelectedIndex)
                {
                    case 0: layoutStyle.AlignmentDataColumns.GetFromListViewItems(lv.Items); return;
                    case 1: layoutStyle.AlignmentStationDataColumns.GetFromListViewItems(lv.Items); return;
                    case 2: layoutStyle.AlignmentEntityDataColumns.GetFromListViewItems(lv.Items); return;
                    case 3: layoutStyle.AlignmentPiDataColumns.GetFromListViewItems(lv.Items); return;
                    case 4: layoutStyle.ProfileEntityDataColumns.GetFromListViewItems(lv.Items); return;
                    case 5: layoutStyle.ProfilePviDataColumns.GetFromListViewItems(lv.Items); return;
                    case 6: layoutStyle.SuperelevationStationDataColumns.GetFromListViewItems(lv.Items); return;
                    case 7: layoutStyle.CantCurveDataColumns.GetFromListViewItems(lv.Items); return;
                }
            }
        }

        private void cbAssemblyListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAssemblyListContent.SelectedIndex < 0) return;
            // The index is cached before the list view is repopulated for it.
            cbAssemblyListContentSelectedIndex = cbAssemblyListContent.SelectedIndex;
            switch (cbAssemblyListContent.SelectedIndex)
            {
                case 0: populateOptionsLv(lvAssemblyColumnOrder, layoutStyle.AssemblyDataColumns); return;
                case 1: populateOptionsLv(lvAssemblyColumnOrder, layoutStyle.SubassemblyDataColumns); return;
                case 2: populateOptionsLv(lvAssemblyColumnOrder, layoutStyle.SubassemblyParameterDataColumns); return;
                case 3: populateOptionsLv(lvAssemblyColumnOrder, layoutStyle.AssemblyCorridorReferenceDataColumns); return;
            }
        }

        private void cbAssemblyListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyAssemblyRelatedListViewSelections(cbAssemblyListContent, lvAssemblyColumnOrder);
        }
        private void cbAssemblyListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyAssemblyRelatedListViewSelections(cbAssemblyListContent, lvAssemblyColumnOrder);
        }
        private void applyAssemblyRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            // These cases must keep the same order as cbAssemblyListContent_SelectedIndexChanged,
            // so items go back to the collection they were loaded from.
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.AssemblyDataColumns.GetFromListViewItems(lv.Items); return;
                case 1: layoutStyle.SubassemblyDataColumns.GetFromListViewItems(lv.Items); return;
                case 2: layoutStyle.SubassemblyParameterDataColumns.GetFromListViewItems(lv.Items); return;
                case 3: layoutStyle.AssemblyCorridorReferenceDataColumns.GetFromListViewItems(lv.Items); return;
            }
        }

        private void cbBaseSubassemblyListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBaseSubassemblyListContent.SelectedIndex < 0) return;
            cbBaseSubassemblyListContentSelectedIndex = cbBaseSubassemblyListContent.SelectedIndex;
            // These are separate ifs rather than else-ifs, but at most one index matches, so at
            // most one collection is loaded.
            if (cbBaseSubassemblyListContent.SelectedIndex == 0)
                populateOptionsLv(lvBaseSubassemblyColumnOrder, layoutStyle.BaseSubassemblyDataColumns);
            if (cbBaseSubassemblyListContent.SelectedIndex == 1)
                populateOptionsLv(lvBaseSubassemblyColumnOrder, layoutStyle.BaseSubassemblyParameterDataColumns);
            if (cbBaseSubassemblyListContent.SelectedIndex == 2)
                populateOptionsLv(lvBaseSubassemblyColumnOrder, layoutStyle.BaseSubassemblyCorridorReferenceDataColumns);
        }

        private void cbBaseSubassemblyListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyBaseSubassemblyRelatedListViewSelections(cbBaseSubassemblyListContent, lvBaseSubassemblyColumnOrder);
        }

        private void cbBaseSubassemblyListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyBaseSubassemblyRelatedListViewSelections(cbBaseSubassemblyListContent, lvBaseSubassemblyColumnOrder);
        }

        private void applyBaseSubassemblyRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            // These cases mirror the base subassembly selection handler, index for index.
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.BaseSubassemblyDataColumns.GetFromListViewItems(lv.Items); return;
                case 1: layoutStyle.BaseSubassemblyParameterDataColumns.GetFromListViewItems(lv.Items); return;
                case 2: layoutStyle.BaseSubassemblyCorridorReferenceDataColumns.GetFromListViewItems(lv.Items); return;
            }
        }

        private void cbPointGroupListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPointGroupListContent.SelectedIndex < 0) return;
            cbPointGroupListContentSelectedIndex = cbPointGroupListContent.SelectedIndex;
            // Index 0 loads the point group columns and index 1 loads the COGO point columns; any
            // other index leaves the list view unchanged.
            if (cbPointGroupListContent.SelectedIndex == 0)
                populateOptionsLv(lvPointGroupColumnOrder, layoutStyle.PointGroupDataColumns);
            if (cbPointGroupListContent.SelectedIndex == 1)
                populateOptionsLv(lvPointGroupColumnOrder, layoutStyle.CogoPointDataColumns);
        }

        private void cbPointGroupListContent_MouseDown(object sender, MouseEventArgs e)
        {
            applyPointGroupRelatedListViewSelections(cbPointGroupListContent, lvPointGroupColumnOrder);
        }

        private void cbPointGroupListContent_KeyDown(object sender, KeyEventArgs e)
        {
            applyPointGroupRelatedListViewSelections(cbPointGroupListContent, lvPointGroupColumnOrder);
        }

        private void applyPointGroupRelatedListViewSelections(ComboBox comboBox, ListView lv)
        {
            // These cases mirror the point group selection handler, so each write-back goes to the
            // collection that was shown.
            switch (comboBox.SelectedIndex)
            {
                case 0: layoutStyle.PointGroupDataColumns.GetFromListViewItems(lv.Items); return;
                case 1: layoutStyle.CogoPointDataColumns.GetFromListViewItems(lv.Items); return;
            }
        }
        #endregion
    }
}
