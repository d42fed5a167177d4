using System.Drawing.Printing;
using System.Windows.Forms;

namespace Express
{
    /// <summary>The printer dialog: the printer and orientation chosen, or PrintCancel.</summary>
    internal class PrinterSelectDialog
    {
        public bool PrintCancel { get; set; }

        /// <summary>Shows the dialog; returns the printer chosen and sets the orientation (1 portrait, 2 landscape).</summary>
        public string ShowPrinter(IWin32Window owner, ref int orientation)
        {
            using (var dialog = new PrintDialog { PrinterSettings = new PrinterSettings(), UseEXDialog = true })
            {
                dialog.PrinterSettings.DefaultPageSettings.Landscape = orientation == 2;
                PrintCancel = dialog.ShowDialog(owner) != DialogResult.OK;
                if (PrintCancel)
                {
                    return string.Empty;
                }
                orientation = dialog.PrinterSettings.DefaultPageSettings.Landscape ? 2 : 1;
                return dialog.PrinterSettings.PrinterName;
            }
        }
    }
}
