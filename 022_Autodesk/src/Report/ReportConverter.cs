/*
 * Turns a report already written as HTML into the file type the user chose.
 * GenerateReportFileFromHTML clears the target. For HTML and .doc it copies the HTML as it is; for
 * the other types it flattens the HTML with ReadRows into rows of cell strings, which the text,
 * Excel and PDF writers each lay out in their own way. FileTypeOf and ExtensionOf map between
 * extensions and FileType, and GetRandomTempHtmlPath names the temporary file that the HTML is
 * written to first. The PDF writer installs a font resolver only when PdfSharp has none, and
 * GlobalFontSettings then shares it across the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Report
{
    /// <summary>
    /// Every report is first written as HTML; this turns that file into the type the user chose:
    /// HTML (copied), text, an Excel workbook, a PDF, or a .doc (HTML the word processor opens).
    /// </summary>
    internal static class ReportConverter
    {
        public enum FileType
        {
            Html,
            Text,
            Doc,
            Excel,
            Pdf,
        }

        /// <summary>A new file name in the temporary folder, with the .html extension.</summary>
        public static string GetRandomTempHtmlPath()
        {
            // GetRandomFileName gives a random name with its own random extension, which is
            // stripped before .html is added. Only a name is made; no file is created.
            return Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".html");
        }

        /// <summary>The file type a path's extension names, or the fallback for any other extension.</summary>
        public static FileType FileTypeOf(string path, FileType fallback)
        {
            // GetExtension yields an empty string for a path with no extension, and the ?? covers
            // a null result, so both fall through to the fallback. Lowercasing lets "Report.PDF"
            // match ".pdf".
            switch ((Path.GetExtension(path) ?? string.Empty).ToLowerInvariant())
            {
                case ".htm":
                case ".html":
                    return FileType.Html;
                case ".txt":
                    return FileType.Text;
                case ".doc":
                    return FileType.Doc;
                // Both Excel extensions map to Excel, and ExtensionOf writes that type back as
                // .xlsx.
                case ".xls":
                case ".xlsx":
                    return FileType.Excel;
                case ".pdf":
                    return FileType.Pdf;
            }
            return fallback;
        }

        /// <summary>The extension written for a file type.</summary>
        public static string ExtensionOf(FileType type)
        {
            switch (type)
            {
                case FileType.Text: return ".txt";
                case FileType.Doc: return ".doc";
                case FileType.Excel: return ".xlsx";
                case FileType.Pdf: return ".pdf";
                // Html, and any value not listed above, gets .html.
                default: return ".html";
            }
        }

        public static void GenerateReportFileFromHTML(string htmlFile, string targetFile, FileType type)
        {
            // The old target is deleted first because File.Copy without overwrite throws when the
            // target exists. For a type the switch does not list, the target is only deleted.
            if (File.Exists(targetFile))
                File.Delete(targetFile);
            switch (type)
            {
                case FileType.Html:
                case FileType.Doc:
                    File.Copy(htmlFile, targetFile);
                    break;
                case FileType.Text:
                    // One line per row, with the cells joined by tabs.
                    File.WriteAllLines(targetFile, ReadRows(htmlFile).Select(r => string.Join("\t", r)), Encoding.UTF8);
                    break;
                case FileType.Excel:
                    WriteExcel(ReadRows(htmlFile), targetFile);
                    break;
                case FileType.Pdf:
                    WritePdf(ReadRows(htmlFile), targetFile);
                    break;
            }
        }

        /// <summary>
        /// The report's content as rows: each line, heading or paragraph is one row of one cell; each
        /// table row is a row of its cells. Tags are dropped and entities decoded.
        /// </summary>
        internal static List<string[]> ReadRows(string htmlFile)
        {
            string html = File.ReadAllText(htmlFile);
            // The head holds the title and meta tag; removing it keeps them out of the rows.
            html = Regex.Replace(html, @"<head\b.*?</head>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Source line breaks are dropped, so only tags decide where rows end.
            html = Regex.Replace(html, @"\r?\n", string.Empty);
            // Only whitespace between two tags is removed. Spaces before text, such as a listing
            // line's leading spaces, stay.
            html = Regex.Replace(html, @">\s+<", "><");
            // Cells may hold "&nbsp" without a semicolon; adding it lets HtmlDecode turn it into a
            // non-breaking space.
            html = Regex.Replace(html, @"&nbsp(?!;)", "&nbsp;", RegexOptions.IgnoreCase);
            // Row and line ends become line breaks, cell ends tabs.
            html = Regex.Replace(html, @"</t[dh]\s*>", "\u0001", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<br\s*/?>|</(tr|div|p|h[1-6]|table|tbody)\s*>|<hr\s*/?>", "\n", RegexOptions.IgnoreCase);
            // Every tag still left, opening tags included, is removed here.
            html = Regex.Replace(html, @"<[^>]*>", string.Empty);
            var rows = new List<string[]>();
            foreach (string line in html.Split('\n'))
            {
                // Cells are split on the control-character marker rather than on tabs, so a tab
                // inside the text cannot split a cell.
                string[] cells = line.Split('\u0001');
                if (cells.Length > 1 && cells[cells.Length - 1].Trim().Length == 0)
                    Array.Resize(ref cells, cells.Length - 1);
                // Only trailing spaces are trimmed, so leading alignment spaces survive;
                // non-breaking spaces become plain spaces.
                cells = cells.Select(c => WebUtility.HtmlDecode(c).Replace('\u00A0', ' ').TrimEnd()).ToArray();
                // A blank line becomes a single empty cell, and a run of blank lines is kept as
                // one empty row.
                if (cells.Length == 1 && cells[0].Trim().Length == 0)
                {
                    if (rows.Count > 0 && rows[rows.Count - 1].Length == 1 && rows[rows.Count - 1][0].Length == 0)
                        continue;
                    cells = new[] { string.Empty };
                }
                rows.Add(cells);
            }
            return rows;
        }

        private static void WriteExcel(List<string[]> rows, string targetFile)
        {
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add("Report");
                // Rows and cells are 0-based here and 1-based in the sheet.
                for (int r = 0; r < rows.Count; r++)
                {
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        string text = rows[r][c];
                        var cell = sheet.Cell(r + 1, c + 1);
                        // Only cells of multi-cell rows (table rows) are tried as numbers, so a
                        // single text line that happens to be a number stays text. The invariant
                        // parse matches the '.' decimal point that ReportFormat writes. Float
                        // accepts a sign and an exponent, so "+12.50" becomes 12.5, while a
                        // bracketed "(12.50)" stays text.
                        if (rows[r].Length > 1 && double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double number))
                            cell.Value = number;
                        else
                            cell.Value = text;
                    }
                }
                workbook.SaveAs(targetFile);
            }
        }

        private static void WritePdf(List<string[]> rows, string targetFile)
        {
            // The resolver is installed only when PdfSharp has none and is not set to use Windows
            // fonts. Once set, it serves every later PDF in the process.
            if (GlobalFontSettings.FontResolver == null && !GlobalFontSettings.UseWindowsFontsUnderWindows)
                GlobalFontSettings.FontResolver = new SystemFontResolver();
            var document = new PdfDocument();
            // A fixed-pitch font keeps the space-aligned columns lined up, and SystemFontResolver
            // supplies it whatever family is asked for.
            var font = new XFont("Courier New", 8);
            // The margin is in points; 36 is half an inch at 72 points per inch.
            const double margin = 36;
            PdfPage page = null;
            XGraphics gfx = null;
            double y = 0;
            foreach (var row in rows)
            {
                // The check runs before drawing, so a new page starts once the previous line has
                // pushed y past the bottom margin. The first row always starts a page.
                if (page == null || y > page.Height.Point - margin)
                {
                    gfx?.Dispose();
                    page = document.AddPage();
                    gfx = XGraphics.FromPdfPage(page);
                    y = margin;
                }
                // The cells of a row are joined by four spaces into one drawn line.
                gfx.DrawString(string.Join("    ", row), font, XBrushes.Black, new XPoint(margin, y));
                // Each line moves down by 1.2 times the font height.
                y += font.GetHeight() * 1.2;
            }
            // With no rows, a blank page is added so the saved file still has one page.
            if (page == null)
                document.AddPage();
            gfx?.Dispose();
            document.Save(targetFile);
        }

        /// <summary>Finds a fixed-pitch font among the system's fonts (Windows or Unix folders).</summary>
        private sealed class SystemFontResolver : IFontResolver
        {
            /// <summary>
            /// The names are tried in this order; the first name found in any folder wins.
            /// </summary>
            private static readonly string[] Names = { "cour.ttf", "DejaVuSansMono.ttf", "LiberationMono-Regular.ttf", "FreeMono.ttf" };

            /// <summary>
            /// Every family, bold or italic, resolves to the one face name that GetFont serves.
            /// </summary>
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) => new FontResolverInfo("ReportMono");

            public byte[] GetFont(string faceName)
            {
                // The Fonts special folder can be empty on some platforms; empty and absent
                // folders are skipped below.
                var folders = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts", "/Library/Fonts" };
                foreach (string name in Names)
                {
                    foreach (string folder in folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)))
                    {
                        // Subfolders are searched too, and the first match is read whole.
                        string path = Directory.EnumerateFiles(folder, name, SearchOption.AllDirectories).FirstOrDefault();
                        if (path != null)
                            return File.ReadAllBytes(path);
                    }
                }
                // Reached only when none of the listed font files exists in any of the folders.
                throw new FileNotFoundException("No fixed-pitch font was found for the PDF report.");
            }
        }
    }
}
