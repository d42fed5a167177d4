using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.AECC.Interop.Land;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Report
{
    /// <summary>
    /// The alignment list of a report dialog: one checked row per alignment of the drawing (name,
    /// description, start and end station), each row keeping its own station range. Selecting a
    /// row shows its range in the two station boxes; editing a box changes the selected row's range.
    /// </summary>
    internal class CtrlAlignmentListView
    {
        private ListView m_listView;
        private CtrlStationTextBox m_startBox;
        private CtrlStationTextBox m_endBox;
        private readonly Dictionary<ListViewItem, double[]> m_ranges = new Dictionary<ListViewItem, double[]>();

        public ListView WinListView => m_listView;

        /// <summary>How many alignments the drawing has; with none and bShowMessage, says so on the command line.</summary>
        public static int GetAlignmentCount(bool bShowMessage)
        {
            int count = ReportApplication.AeccXDatabase.Alignments.Length;
            if (count == 0 && bShowMessage)
                CoreApp.DocumentManager.MdiActiveDocument?.Editor.WriteMessage("\nThe drawing has no alignments.");
            return count;
        }

        public void Initialize(ListView listView, CtrlStationTextBox startBox, CtrlStationTextBox endBox)
        {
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

            m_listView.BeginUpdate();
            m_listView.Items.Clear();
            m_listView.Columns.Clear();
            m_listView.View = View.Details;
            m_listView.CheckBoxes = true;
            m_listView.FullRowSelect = true;
            m_listView.HideSelection = false;
            m_listView.Columns.Add("", 24);
            m_listView.Columns.Add("Name", 140);
            m_listView.Columns.Add("Description", 140);
            m_listView.Columns.Add("Start Station", 90);
            m_listView.Columns.Add("End Station", 90);
            foreach (AeccAlignment alignment in ReportApplication.AeccXDatabase.Alignments)
            {
                var item = new ListViewItem(string.Empty) { Tag = alignment, Checked = true };
                item.SubItems.Add(alignment.Name);
                item.SubItems.Add(alignment.Description);
                item.SubItems.Add(alignment.GetStationStringWithEquations(alignment.StartingStation));
                item.SubItems.Add(alignment.GetStationStringWithEquations(alignment.EndingStation));
                m_ranges[item] = new[] { alignment.StartingStation, alignment.EndingStation };
                m_listView.Items.Add(item);
            }
            m_listView.EndUpdate();

            m_listView.SelectedIndexChanged += ListView_SelectedIndexChanged;
            m_startBox.StationChanged += Box_StationChanged;
            m_endBox.StationChanged += Box_StationChanged;
            if (m_listView.Items.Count > 0)
                m_listView.Items[0].Selected = true;
            ShowSelected();
        }

        public double StartRawStation(ListViewItem item) => m_ranges[item][0];

        public double EndRawStation(ListViewItem item) => m_ranges[item][1];

        private ListViewItem Selected => m_listView.SelectedItems.Count > 0 ? m_listView.SelectedItems[0] : null;

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelected();
        }

        private void ShowSelected()
        {
            var item = Selected;
            if (item == null)
                return;
            var alignment = (IAeccAlignment)item.Tag;
            m_startBox.Alignment = alignment;
            m_endBox.Alignment = alignment;
            m_startBox.RawStation = m_ranges[item][0];
            m_endBox.RawStation = m_ranges[item][1];
        }

        private void Box_StationChanged(object sender, EventArgs e)
        {
            var item = Selected;
            if (item == null)
                return;
            var alignment = (IAeccAlignment)item.Tag;
            double start = m_startBox.RawStation;
            double end = m_endBox.RawStation;
            if (end < start)
            {
                // The box just edited wins; the other follows it.
                if (sender == m_startBox)
                    m_endBox.RawStation = end = start;
                else
                    m_startBox.RawStation = start = end;
            }
            m_ranges[item][0] = start;
            m_ranges[item][1] = end;
            item.SubItems[3].Text = alignment.GetStationStringWithEquations(start);
            item.SubItems[4].Text = alignment.GetStationStringWithEquations(end);
        }
    }
}
