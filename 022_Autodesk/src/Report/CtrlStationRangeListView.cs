/*
 * Base for the station-range lists: Initialize builds a five-column checked details view, lets the
 * subclass add rows through AddRow, and wires the list to the two station boxes. Each row's start
 * and end station is kept in m_ranges under that row, and StartRawStation and EndRawStation read
 * it back when the report is written. Selecting a row loads its alignment and range into the
 * boxes; a subclass handles box edits in Box_StationChanged and writes the new range back into
 * m_ranges and the row's station columns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.AECC.Interop.Land;

namespace Report
{
    /// <summary>
    /// A report dialog's checked list whose rows each keep their own station range. Selecting a
    /// row shows its range in the two station boxes; editing a box changes the selected row's range.
    /// </summary>
    internal abstract class CtrlStationRangeListView
    {
        protected ListView m_listView;
        protected CtrlStationTextBox m_startBox;
        protected CtrlStationTextBox m_endBox;
        /// <summary>
        /// Each value is a two-element array, start at index 0 and end at index 1; only rows added
        /// through AddRow have an entry, so the readers throw KeyNotFoundException for any other
        /// item.
        /// </summary>
        protected readonly Dictionary<ListViewItem, double[]> m_ranges = new Dictionary<ListViewItem, double[]>();

        public ListView WinListView => m_listView;

        /// <summary>Header of the third column, after the name.</summary>
        protected abstract string SecondColumnHeader { get; }

        /// <summary>Adds one row per listed object through AddRow.</summary>
        protected abstract void AddRows();

        /// <summary>The alignment whose stations the row's range is given in.</summary>
        protected abstract IAeccAlignment AlignmentOf(ListViewItem item);

        protected abstract void Box_StationChanged(object sender, EventArgs e);

        public void Initialize(ListView listView, CtrlStationTextBox startBox, CtrlStationTextBox endBox)
        {
            // Handlers come off the previous controls first, so calling Initialize again does not
            // leave a second subscription that fires twice.
            if (m_listView != null)
                m_listView.SelectedIndexChanged -= ListView_SelectedIndexChanged;
            if (m_startBox != null)
                m_startBox.StationChanged -= Box_StationChanged;
            if (m_endBox != null)
                m_endBox.StationChanged -= Box_StationChanged;
            m_listView = listView;
            m_startBox = startBox;
            m_endBox = endBox;
            m_ranges.Clear();

            // BeginUpdate and EndUpdate stop redrawing while columns and rows are rebuilt.
            m_listView.BeginUpdate();
            m_listView.Items.Clear();
            m_listView.Columns.Clear();
            m_listView.View = View.Details;
            m_listView.CheckBoxes = true;
            m_listView.FullRowSelect = true;
            m_listView.HideSelection = false;
            // The unnamed narrow first column holds the check box; sub-items 3 and 4 are the
            // station texts subclasses overwrite.
            m_listView.Columns.Add("", 24);
            m_listView.Columns.Add("Name", 140);
            m_listView.Columns.Add(SecondColumnHeader, 140);
            m_listView.Columns.Add("Start Station", 90);
            m_listView.Columns.Add("End Station", 90);
            AddRows();
            m_listView.EndUpdate();

            // Handlers are attached only after rows are built, so selecting the first row below
            // already runs ShowSelected through the event.
            m_listView.SelectedIndexChanged += ListView_SelectedIndexChanged;
            m_startBox.StationChanged += Box_StationChanged;
            m_endBox.StationChanged += Box_StationChanged;
            if (m_listView.Items.Count > 0)
                m_listView.Items[0].Selected = true;
            // The direct call covers a selection that raised no change event; with no rows it
            // returns and leaves the boxes untouched.
            ShowSelected();
        }

        protected void AddRow(object tag, string name, string second, string startText, string endText, double start, double end)
        {
            var item = new ListViewItem(string.Empty) { Tag = tag, Checked = true };
            item.SubItems.Add(name);
            item.SubItems.Add(second);
            item.SubItems.Add(startText);
            item.SubItems.Add(endText);
            m_ranges[item] = new[] { start, end };
            m_listView.Items.Add(item);
        }

        public double StartRawStation(ListViewItem item) => m_ranges[item][0];

        public double EndRawStation(ListViewItem item) => m_ranges[item][1];

        /// <summary>
        /// The first selected row, or null when none is selected, which every caller checks before
        /// reading m_ranges.
        /// </summary>
        protected ListViewItem Selected => m_listView.SelectedItems.Count > 0 ? m_listView.SelectedItems[0] : null;

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelected();
        }

        private void ShowSelected()
        {
            var item = Selected;
            if (item == null)
                return;
            var alignment = AlignmentOf(item);
            // The alignment is set before RawStation so each box formats the row's stations with
            // that row's alignment.
            m_startBox.Alignment = alignment;
            m_endBox.Alignment = alignment;
            m_startBox.RawStation = m_ranges[item][0];
            m_endBox.RawStation = m_ranges[item][1];
        }
    }
}
