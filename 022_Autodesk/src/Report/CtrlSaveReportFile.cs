/*
 * Keeps the output types a dialog allows, default first, and puts a default path in the user's
 * documents folder into an empty box. ReportFileType reads the type from the path's extension each
 * time it is asked; a type outside the allowed list falls back to the default. The browse button
 * opens a save dialog filtered to the allowed types, preselects the current type and writes the
 * chosen path back into the box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Report
{
    /// <summary>
    /// The "save report to" box and its browse button. The file type follows the extension of the
    /// path in the box; the browse button offers the types the dialog allows.
    /// </summary>
    internal class CtrlSaveReportFile
    {
        private readonly Button m_button;
        private readonly TextBox m_textBox;
        private readonly ReportConverter.FileType m_defaultType;
        /// <summary>
        /// The order here is the filter order in the save dialog; an entry's index plus one is its
        /// FilterIndex.
        /// </summary>
        private readonly List<ReportConverter.FileType> m_types = new List<ReportConverter.FileType>();

        /// <summary>The dialogs that offer a choice of output: HTML, Excel, PDF, Word and text, as each flag allows.</summary>
        public CtrlSaveReportFile(Button button, TextBox textBox, ReportConverter.FileType defaultType, bool html, bool excel, bool pdf, bool doc, bool text)
        {
            m_button = button;
            m_textBox = textBox;
            m_defaultType = defaultType;
            // The default goes first so it heads the filter list; a flag that adds it again is
            // removed as a duplicate in Hook.
            m_types.Add(defaultType);
            if (html) m_types.Add(ReportConverter.FileType.Html);
            if (excel) m_types.Add(ReportConverter.FileType.Excel);
            if (pdf) m_types.Add(ReportConverter.FileType.Pdf);
            if (doc) m_types.Add(ReportConverter.FileType.Doc);
            if (text) m_types.Add(ReportConverter.FileType.Text);
            Hook();
        }

        /// <summary>The offset-alignment dialog: HTML, Excel and Word always; text and PDF as the flags allow.</summary>
        public CtrlSaveReportFile(TextBox textBox, Button button, bool text, bool pdf)
            : this(button, textBox, ReportConverter.FileType.Html, true, true, pdf, true, text)
        {
        }

        private void Hook()
        {
            // Distinct keeps first occurrences in order, e.g. default Html plus the html flag
            // leaves one Html entry at the front.
            var distinct = m_types.Distinct().ToList();
            m_types.Clear();
            m_types.AddRange(distinct);
            // A path already typed into the box is kept; only an empty box gets the default file
            // name with the default type's extension.
            if (string.IsNullOrEmpty(m_textBox.Text))
                m_textBox.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Report" + ReportConverter.ExtensionOf(m_defaultType));
            m_button.Click += Button_Click;
        }

        public string SavePath => m_textBox.Text.Trim();

        public ReportConverter.FileType ReportFileType
        {
            get
            {
                var type = ReportConverter.FileTypeOf(SavePath, m_defaultType);
                // The type read from the path's extension is used only if offered; e.g. a path
                // ending in .pdf when PDF was not allowed gives the default type.
                return m_types.Contains(type) ? type : m_defaultType;
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = string.Join("|", m_types.Select(Filter));
                // FilterIndex is one-based; a type not in the list gives IndexOf -1, so Math.Max
                // turns it into 1, the default type.
                dialog.FilterIndex = Math.Max(1, m_types.IndexOf(ReportFileType) + 1);
                dialog.FileName = Path.GetFileName(SavePath);
                string folder = Path.GetDirectoryName(SavePath);
                // InitialDirectory is set only for a folder that exists, otherwise the dialog
                // picks its own starting folder.
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                    dialog.InitialDirectory = folder;
                if (dialog.ShowDialog() == DialogResult.OK)
                    m_textBox.Text = dialog.FileName;
            }
        }

        private static string Filter(ReportConverter.FileType type)
        {
            switch (type)
            {
                case ReportConverter.FileType.Text: return "Text (*.txt)|*.txt";
                case ReportConverter.FileType.Doc: return "Word (*.doc)|*.doc";
                case ReportConverter.FileType.Excel: return "Excel (*.xlsx)|*.xlsx";
                case ReportConverter.FileType.Pdf: return "PDF (*.pdf)|*.pdf";
                // Html and any other type get the HTML filter.
                default: return "HTML (*.html)|*.html";
            }
        }
    }
}
