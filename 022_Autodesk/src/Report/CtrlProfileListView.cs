using System;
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
    internal class CtrlProfileListView : CtrlStationRangeListView
    {
        /// <summary>How many profiles of the type the drawing has; with none and bShowMessage, says so on the command line.</summary>
        public static int GetProfileCount(AeccProfileType type, bool bShowMessage)
        {
            int count = ReportApplication.AeccXDatabase.Profiles.Count(p => p.Type == type);
            if (count == 0 && bShowMessage)
                CoreApp.DocumentManager.MdiActiveDocument?.Editor.WriteMessage("\nThe drawing has no layout profiles.");
            return count;
        }

        protected override string SecondColumnHeader => "Alignment";

        protected override void AddRows()
        {
            foreach (AeccProfile profile in ReportApplication.AeccXDatabase.Profiles.Where(p => p.Type == AeccProfileType.aeccFinishedGround))
            {
                var alignment = profile.Alignment;
                AddRow(profile, profile.Name, alignment?.Name ?? string.Empty,
                    StationText(alignment, profile.StartingStation), StationText(alignment, profile.EndingStation),
                    profile.StartingStation, profile.EndingStation);
            }
        }

        private static string StationText(IAeccAlignment alignment, double station)
        {
            return alignment != null ? alignment.GetStationStringWithEquations(station) : station.ToString("F2");
        }

        protected override IAeccAlignment AlignmentOf(ListViewItem item) => ((AeccProfile)item.Tag).Alignment;

        protected override void Box_StationChanged(object sender, EventArgs e)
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
