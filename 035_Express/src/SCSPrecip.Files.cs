using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Express
{
    internal partial class SCSPrecip
    {
        /// <summary>Saves the 24-hour and 6-hour precipitation of each return period to a file.</summary>
        private void SAVEBUT_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            using (var dialog = new SaveFileDialog { Filter = "Precipitation files (*.pcp)|*.pcp|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // An existing file of that name is overwritten.
                using (var file = new StreamWriter(dialog.FileName))
                {
                    Module1.HHWriteLine(file, Module1.PRECIPTITLE);
                    for (int j = 1; j <= Module1.IDF; j++)
                    {
                        Module1.HHWriteLine(file, Module1.SCSP[j].EngValue, Module1.SCS6[j].EngValue);
                    }
                }
            }
        }

        /// <summary>Reads precipitation written by SAVEBUT and shows it.</summary>
        private void OPENBUT_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            using (var dialog = new OpenFileDialog { Filter = "Precipitation files (*.pcp)|*.pcp|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string[] lines = File.ReadAllLines(dialog.FileName);
                if (lines.Length > 0)
                {
                    Module1.PRECIPTITLE = lines[0].Trim('"');
                }
                // File line j fills row j. Rows past the end of a short file keep their old
                // values. Lines after row IDF are ignored.
                for (int j = 1; j <= Module1.IDF && j < lines.Length; j++)
                {
                    string[] values = lines[j].Split(',');
                    // Invariant culture means a '.' separator in every locale. A field that does
                    // not parse throws FormatException, and the rows before it are already
                    // replaced.
                    Module1.SCSP[j].EngValue = float.Parse(values[0], CultureInfo.InvariantCulture);
                    if (values.Length > 1)
                    {
                        // A line with one field leaves that row's 6-hour value unchanged.
                        Module1.SCS6[j].EngValue = float.Parse(values[1], CultureInfo.InvariantCulture);
                    }
                }
                GridSet();
            }
        }
    }
}
