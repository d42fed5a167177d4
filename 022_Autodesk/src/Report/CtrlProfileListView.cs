using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AECC.Interop.Land;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Report
{
    /// <summary>
    /// The profile list of a report dialog: one checked row per layout (finished ground) profile
    /// (name, alignment, start and end station), each row keeping its own station range, shown and
    /// edited through the two station boxes as the alignment list does.
    /// </summary>
    internal class CtrlProfileListView
    {
        private ListView m_listView;
        private CtrlStationTextBox m_startBox;
        private CtrlStationTextBox m_endBox;
        private readonly Dictionary<ListViewItem, double[]> m_ranges = new Dictionary<ListViewItem, double[]>();

        public ListView WinListView => m_listView;

        /// <summary>How many profiles of the type the drawing has; with none and bShowMessage, says so on the command line.</summary>
        public static int GetProfileCount(AeccProfileType type, bool bShowMessage)
        {
            int count = ReportApplication.AeccXDatabase.Profiles.Count(p => p.Type == type);
            if (count == 0 && bShowMessage)
                CoreApp.DocumentManager.MdiActiveDocument?.Editor.WriteMessage("\nThe drawing has no layout profiles.");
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
            m_listView.Columns.Add("Alignment", 140);
            m_listView.Columns.Add("Start Station", 90);
            m_listView.Columns.Add("End Station", 90);
            foreach (AeccProfile profile in ReportApplication.AeccXDatabase.Profiles.Where(p => p.Type == AeccProfileType.aeccFinishedGround))
            {
                var alignment = profile.Alignment;
                var item = new ListViewItem(string.Empty) { Tag = profile, Checked = true };
                item.SubItems.Add(profile.Name);
                item.SubItems.Add(alignment?.Name ?? string.Empty);
                item.SubItems.Add(StationText(alignment, profile.StartingStation));
                item.SubItems.Add(StationText(alignment, profile.EndingStation));
                m_ranges[item] = new[] { profile.StartingStation, profile.EndingStation };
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

        private static string StationText(IAeccAlignment alignment, double station)
        {
            return alignment != null ? alignment.GetStationStringWithEquations(station) : station.ToString("F2");
        }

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
            var alignment = ((AeccProfile)item.Tag).Alignment;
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
            var profile = (AeccProfile)item.Tag;
            double start = Math.Max(profile.StartingStation, m_startBox.RawStation);
            double end = Math.Min(profile.EndingStation, m_endBox.RawStation);
            if (end < start)
            {
                if (sender == m_startBox)
                    end = start;
                else
                    start = end;
            }
            m_startBox.RawStation = start;
            m_endBox.RawStation = end;
            m_ranges[item][0] = start;
            m_ranges[item][1] = end;
            item.SubItems[3].Text = StationText(profile.Alignment, start);
            item.SubItems[4].Text = StationText(profile.Alignment, end);
        }
    }
}
