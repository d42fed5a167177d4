/*
 * Runs a WinForms progress bar inside a group control while a report is written: Initialize binds
 * both controls, ProgressBegin sizes the bar to the item count and enables the group, PerformStep
 * advances one step per item, and ProgressEnd fills the bar.
 */
using System.Windows.Forms;

namespace Report
{
    /// <summary>The progress group of a report dialog: shown while a report is written, one step per item.</summary>
    internal class CtrlProgressBar
    {
        private ProgressBar m_progressBar;
        private Control m_group;

        public void Initialize(ProgressBar progressBar, Control group)
        {
            m_progressBar = progressBar;
            m_group = group;
            m_progressBar.Minimum = 0;
            m_progressBar.Value = 0;
            m_progressBar.Step = 1;
        }

        public void ProgressBegin(int count)
        {
            m_progressBar.Minimum = 0;
            // The maximum is at least 1, so a count of 0 still gives a valid range of 0 to 1.
            m_progressBar.Maximum = System.Math.Max(1, count);
            m_progressBar.Value = 0;
            m_group.Enabled = true;
            m_progressBar.Refresh();
        }

        public void PerformStep()
        {
            if (m_progressBar.Value < m_progressBar.Maximum)
                m_progressBar.PerformStep();
            // Pumps pending window messages so the dialog repaints between items.
            Application.DoEvents();
        }

        public void ProgressEnd()
        {
            m_progressBar.Value = m_progressBar.Maximum;
        }
    }
}
