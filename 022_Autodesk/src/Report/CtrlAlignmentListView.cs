using System;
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
    internal class CtrlAlignmentListView : CtrlStationRangeListView
    {
        /// <summary>How many alignments the drawing has; with none and bShowMessage, says so on the command line.</summary>
        public static int GetAlignmentCount(bool bShowMessage)
        {
            int count = ReportApplication.AeccXDatabase.Alignments.Length;
            if (count == 0 && bShowMessage)
                CoreApp.DocumentManager.MdiActiveDocument?.Editor.WriteMessage("\nThe drawing has no alignments.");
            return count;
        }

        protected override string SecondColumnHeader => "Description";

        protected override void AddRows()
        {
            foreach (AeccAlignment alignment in ReportApplication.AeccXDatabase.Alignments)
                AddRow(alignment, alignment.Name, alignment.Description,
                    alignment.GetStationStringWithEquations(alignment.StartingStation),
                    alignment.GetStationStringWithEquations(alignment.EndingStation),
                    alignment.StartingStation, alignment.EndingStation);
        }

        protected override IAeccAlignment AlignmentOf(ListViewItem item) => (IAeccAlignment)item.Tag;

        protected override void Box_StationChanged(object sender, EventArgs e)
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
