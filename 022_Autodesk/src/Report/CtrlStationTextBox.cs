using System;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AECC.Interop.Land;

namespace Report
{
    /// <summary>
    /// A station box of a report dialog: shows a raw station as station text of its alignment and
    /// reads back what the user types ("1+234.50" or a plain number). A value outside the
    /// alignment's stations is put back to the nearest end.
    /// </summary>
    internal class CtrlStationTextBox
    {
        private TextBox m_textBox;
        private IAeccAlignment m_alignment;
        private double m_rawStation;

        /// <summary>Raised when the user changes the station.</summary>
        public event EventHandler StationChanged;

        public TextBox WinTextBox => m_textBox;

        public void Initialize(TextBox textBox)
        {
            if (m_textBox != null)
                m_textBox.Validated -= TextBox_Validated;
            m_textBox = textBox;
            m_textBox.Validated += TextBox_Validated;
            m_textBox.Text = string.Empty;
            m_textBox.Enabled = m_alignment != null;
        }

        /// <summary>The alignment whose stations the box shows; null leaves it empty and disabled.</summary>
        public IAeccAlignment Alignment
        {
            get => m_alignment;
            set
            {
                m_alignment = value;
                if (m_textBox != null)
                {
                    m_textBox.Enabled = value != null;
                    if (value == null)
                        m_textBox.Text = string.Empty;
                }
            }
        }

        public double RawStation
        {
            get
            {
                Commit();
                return m_rawStation;
            }
            set
            {
                m_rawStation = value;
                if (m_textBox != null)
                    m_textBox.Text = m_alignment != null ? m_alignment.GetStationStringWithEquations(value) : value.ToString(CultureInfo.CurrentCulture);
            }
        }

        private void TextBox_Validated(object sender, EventArgs e)
        {
            if (Commit())
                StationChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Reads the box; true when the station changed.</summary>
        private bool Commit()
        {
            if (m_textBox == null || m_alignment == null)
                return false;
            if (m_textBox.Text == m_alignment.GetStationStringWithEquations(m_rawStation))
                return false;
            double station;
            if (!TryParseStation(m_textBox.Text, out station))
            {
                RawStation = m_rawStation;
                return false;
            }
            station = Math.Max(m_alignment.StartingStation, Math.Min(m_alignment.EndingStation, station));
            bool changed = station != m_rawStation;
            RawStation = station;
            return changed;
        }

        /// <summary>"1+234.50" (the part before the sign counts whole station units) or a plain number.</summary>
        public static bool TryParseStation(string text, out double station)
        {
            station = 0;
            if (string.IsNullOrWhiteSpace(text))
                return false;
            text = text.Trim();
            int plus = text.IndexOf('+');
            if (plus > 0)
            {
                string head = text.Substring(0, plus);
                string tail = text.Substring(plus + 1);
                if (!double.TryParse(head, NumberStyles.Integer | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out double major)
                    || !double.TryParse(tail, NumberStyles.Float, CultureInfo.InvariantCulture, out double minor))
                    return false;
                int digits = tail.Split('.')[0].Length;
                double unit = Math.Pow(10, digits);
                station = major < 0 || head.StartsWith("-") ? -(Math.Abs(major) * unit + minor) : major * unit + minor;
                return true;
            }
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out station)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out station);
        }
    }
}
