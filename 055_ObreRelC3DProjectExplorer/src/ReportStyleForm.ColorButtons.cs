/*
 * Event handlers for a report style form. Each colour button opens a colour picker that starts at
 * the button's current BackColor, and the chosen colour is stored back in that BackColor. When the
 * form closes with Cancel, the style is read from the form and compared with the initial style,
 * and the result goes to a shared check for unsaved changes. Numeric up-down events are passed to
 * shared helper methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ReportStyleForm : Form
    {
        /// <summary>
        /// Shows a modal colour dialog that starts at colorIn. On OK it sets btn.BackColor to the
        /// picked colour and returns it. On any other result it returns colorIn unchanged and
        /// leaves the button as it was.
        /// </summary>
        private Color openColorDialog(Color colorIn, Button btn) 
        {
            ColorDialog MyDialog = new();
            MyDialog.Color = colorIn;

            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                btn.BackColor = MyDialog.Color;
                return MyDialog.Color;
            }
            return colorIn;
        }

        private void btnTitleRowFgColor_Click(object sender, EventArgs e)
        {
            // The button's own BackColor holds the stored value for this style colour, and every
            // handler below follows the same pattern. If the user cancels, openColorDialog returns
            // the current BackColor and this assignment writes the same value back.
            btnTitleRowFgColor.BackColor = openColorDialog(btnTitleRowFgColor.BackColor, btnTitleRowFgColor);
        }

        private void btnTitleRowBgColor_Click(object sender, EventArgs e)
        {
            btnTitleRowBgColor.BackColor = openColorDialog(btnTitleRowBgColor.BackColor, btnTitleRowBgColor);
        }

        private void btnTableFgColorOddRows_Click(object sender, EventArgs e)
        {
            btnTableFgColorOddRows.BackColor = openColorDialog(btnTableFgColorOddRows.BackColor, btnTableFgColorOddRows);
        }

        private void btnTableBgColorOddRows_Click(object sender, EventArgs e)
        {
            btnTableBgColorOddRows.BackColor = openColorDialog(btnTableBgColorOddRows.BackColor, btnTableBgColorOddRows);
        }

        private void btnTableFgColorEvenRows_Click(object sender, EventArgs e)
        {
            btnTableFgColorEvenRows.BackColor = openColorDialog(btnTableFgColorEvenRows.BackColor, btnTableFgColorEvenRows);
        }

        private void btnTableBgColorEvenRows_Click(object sender, EventArgs e)
        {
            btnTableBgColorEvenRows.BackColor = openColorDialog(btnTableBgColorEvenRows.BackColor, btnTableBgColorEvenRows);
        }

        private void btnTableBorderColor_Click(object sender, EventArgs e)
        {
            btnTableBorderColor.BackColor = openColorDialog(btnTableBorderColor.BackColor, btnTableBorderColor);
        }

        private void btnTableFgColorHeaderRow_Click(object sender, EventArgs e)
        {
            btnTableFgColorHeaderRow.BackColor = openColorDialog(btnTableFgColorHeaderRow.BackColor, btnTableFgColorHeaderRow);
        }

        private void btnTableBgColorHeaderRow_Click(object sender, EventArgs e)
        {
            btnTableBgColorHeaderRow.BackColor = openColorDialog(btnTableBgColorHeaderRow.BackColor, btnTableBgColorHeaderRow);
        }

        private void btnTableFgColorNotesRow_Click(object sender, EventArgs e)
        {
            btnTableFgColorNotesRow.BackColor = openColorDialog(btnTableFgColorNotesRow.BackColor, btnTableFgColorNotesRow);
        }

        private void btnTableBgColorNotesRow_Click(object sender, EventArgs e)
        {
            btnTableBgColorNotesRow.BackColor = openColorDialog(btnTableBgColorNotesRow.BackColor, btnTableBgColorNotesRow);
        }

        private void btnTableFgColorTotalsRow_Click(object sender, EventArgs e)
        {
            btnTableFgColorTotalsRow.BackColor = openColorDialog(btnTableFgColorTotalsRow.BackColor, btnTableFgColorTotalsRow);
        }

        private void btnTableBgColorTotalsRow_Click(object sender, EventArgs e)
        {
            btnTableBgColorTotalsRow.BackColor = openColorDialog(btnTableBgColorTotalsRow.BackColor, btnTableBgColorTotalsRow);
        }

        private void reportStyleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Cancel result goes on to the change check. OK or any other result returns at
            // once, so nothing here stops or prompts the close.
            if ((sender as Form).DialogResult != DialogResult.Cancel)
            {
                return;
            }
            // getReportStyleFromForm runs first, so the comparison below uses reportStyle as it
            // stands after that call.
            getReportStyleFromForm();
            // styleHasChanged is true when reportStyle differs from initialStyle. That flag, the
            // closing event args and promptToSaveStyle are all passed to the utility, which gets e
            // and so can act on the closing event.
            bool styleHasChanged = !reportStyle.Equals(initialStyle);
            CvxUtilities.CheckForUnsavedStyleChanges(e, styleHasChanged, promptToSaveStyle);
        }

        // not yet in use
        private void cbTableBackgroundIsShown_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The four nmGeneric handlers pass sender and event args unchanged to the matching static
        /// method of CvxNumericUpDownTools, so many numeric controls can share one set of handlers.
        /// </summary>
        private void nmGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_KeyDown(sender, e);
        }

        private void nmGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_KeyUp(sender, e);
        }
        private void nmGeneric_Click(object sender, EventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_Click(sender, e);
        }
        private void nmGeneric_Enter(object sender, EventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_Enter(sender, e);
        }

        /// <summary>
        /// Designer components are disposed only when disposing is true, that is on an explicit
        /// Dispose. The base Form then releases its own resources in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
