/*
 * Copies the report-style dialog's control values into the shared reportStyle object and drives
 * the editing behaviour of the report header and footer grids. getReportStyleFromForm reads every
 * setting in one pass. It uses getDisplayGridViewRows to flatten each grid into alternating
 * name/value strings and converts margins and logo width from the chosen page unit into
 * centimetres. Each font-name and font-size change handler pushes the current five font/size pairs
 * to populateFontControls. A right-click on a grid cell stores that cell in the shared context
 * menu's Tag, and every menu handler reads it back, so dg_CellMouseDown must run before any menu
 * item acts.
 */
using ObreRel.C3D.ProjectExplorer;
using Autodesk.Aec.PropertyData.DatabaseServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms.VisualStyles;
using Autodesk.Civil.DatabaseServices;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ReportStyleForm : Form
    {
        #region Get Report Style From Form

        /// <summary>
        /// Sets the values in the reportStyle object to the values chosen by the user in the Report Settings form controls.
        /// The units of some numeric values are dependent on the value chosen from the Page Units combo box.
        /// </summary>
        private void getReportStyleFromForm()
        {
            // Page-unit selection 0 leaves lengths as entered, and any other selection multiplies
            // them by 2.54, the inch-to-centimetre ratio. For example, a top margin of 0.75 with a
            // non-zero selection is stored as 1.905 cm. The factor is applied to every *InCm value
            // below.
            double unitConversionFactor = (cbxPageUnits.SelectedIndex == 0) ? 1 : 2.54;

            //====================================================================
            // Get Report Header Values

            reportStyle.ShowReportHeader = cbReportHeader.Checked;

            // The list is cleared before refilling so that calling this method more than once
            // replaces the header fields instead of appending duplicates.
            reportStyle.ReportHeaderFields.Clear();

            // The flattened list alternates name and value, so a grid with rows ("Project","A")
            // and ("Date", empty) yields four strings: "Project","A","Date","".
            List<string> reportHeaderFields = getDisplayGridViewRows(dgReportHeader);

            foreach (string reportHeaderField in reportHeaderFields)
            {
                // Entries are added one by one into the existing collection rather than replacing
                // the collection object, so anything holding a reference to ReportHeaderFields
                // sees the new contents.
                reportStyle.ReportHeaderFields.Add(reportHeaderField);
            }

            //====================================================================
            // Get Logo File Path

            reportStyle.LogoFilePath = pbLogo.ImageLocation;

            //====================================================================
            // Get Report Logo Check Box

            reportStyle.ShowLogo = cbShowReportLogo.Checked;

            //====================================================================
            // Report Logo Alignment

            reportStyle.LogoAlignment = (System.Windows.Forms.HorizontalAlignment)cbLogoAlignment.SelectedValue;

            //====================================================================
            // Get Report Footer Values

            reportStyle.ShowReportFooter = cbReportFooter.Checked;

            // The footer fields follow the same clear-then-refill rule as the header fields,
            // keeping repeated calls from accumulating entries.
            reportStyle.ReportFooterFields.Clear();

            List<string> reportFooterFields = getDisplayGridViewRows(dgReportFooter);

            foreach (string reportFooterField in reportFooterFields)
            {
                reportStyle.ReportFooterFields.Add(reportFooterField);
            }

            //====================================================================
            // Get Csv delimiter character
            reportStyle.CsvDelimitCharacter = (CsvValueDelimiter)cbCsvDelimiter.SelectedValue;

            // The unboxing casts on SelectedValue here and below require each combo box to have a
            // selected value of exactly that enum type; a null or differently typed value throws
            // InvalidCastException or NullReferenceException.
            reportStyle.JsonEncodingType = (CvxJsonEncodingType)cbJsonEncodingType.SelectedValue;

            //====================================================================
            // Get the page values for units, size and orientation

            reportStyle.PageUnits = (PageUnit)cbxPageUnits.SelectedIndex;
            // Paper size and orientation, like page units above, are cast straight from
            // SelectedIndex, so each combo box's item order must match the declaration order of
            // its enum.
            reportStyle.PageSize = (PageSize)cbxPaperSize.SelectedIndex;
            reportStyle.PageOrientation = (PageOrientation)cbxOrientation.SelectedIndex;

            //====================================================================
            // Get the page header values

            reportStyle.ShowPageHeader = cbPageHeader.Checked;

            // Text is read rather than SelectedItem, so text the user typed into the combo box is
            // stored even when it is not one of the list items.
            reportStyle.PageHeaderText = cbPageHeaderText.Text;

            reportStyle.PageHeaderAlignment =
                (System.Windows.Forms.HorizontalAlignment)cbPageHeaderAlignment.SelectedValue;

            //====================================================================
            // Get the page footer values

            reportStyle.ShowPageFooter = cbPageFooter.Checked;

            reportStyle.PageFooterText = cbPageFooterText.Text;

            reportStyle.PageFooterAlignment =
                (System.Windows.Forms.HorizontalAlignment)cbPageFooterAlignment.SelectedValue;

            //====================================================================
            // Get the page margin values

            reportStyle.PageMarginTopInCm = ((double)nmPageMarginTop.Value) * unitConversionFactor;
            // Each margin is multiplied by the same factor computed at the top of the method, so
            // all four sides always share one unit.
            reportStyle.PageMarginBottomInCm = ((double)nmPageMarginBottom.Value) * unitConversionFactor;
            reportStyle.PageMarginLeftInCm = ((double)nmPageMarginLeft.Value) * unitConversionFactor;
            reportStyle.PageMarginRightInCm = ((double)nmPageMarginRight.Value) * unitConversionFactor;

            //=========================================================================
            // Get the new color properties settings

            reportStyle.TableFgColorOddRows.Color = btnTableFgColorOddRows.BackColor;
            // Colours are taken from the BackColor of the picker buttons, so each button's
            // background acts as the stored value for its colour setting.
            reportStyle.TableBgColorOddRows.Color = btnTableBgColorOddRows.BackColor;
            reportStyle.TableFgColorEvenRows.Color = btnTableFgColorEvenRows.BackColor;
            reportStyle.TableBgColorEvenRows.Color = btnTableBgColorEvenRows.BackColor;
            reportStyle.TableBorderColor.Color = btnTableBorderColor.BackColor;
            reportStyle.TableFgColorHeaderRow.Color = btnTableFgColorHeaderRow.BackColor;
            reportStyle.TableBgColorHeaderRow.Color = btnTableBgColorHeaderRow.BackColor;
            //=========================================================================

            reportStyle.CellVerticalAlignment = (VerticalAlignment)cbCellVerticalAlignment.SelectedValue;
            // The border width is also an enum cast from SelectedValue and needs a matching
            // selected value.
            reportStyle.TableBorderWidth = (TableBorderWidth)cbBorderWidth.SelectedValue;

            reportStyle.TableBorderIsShown = cbTableBorderIsShown.Checked;
            reportStyle.TableBackgroundIsShown = cbTableBackgroundIsShown.Checked;
            reportStyle.TableHeaderRowIsShown = cbTableHeaderRowIsShown.Checked;
            reportStyle.TableHeaderRowIsRepeated = cbTableHeaderRowIsRepeated.Checked;
            reportStyle.TableHeaderRowIsBold = cbTableHeaderRowIsBold.Checked;
            reportStyle.TableDataRowsAreBold = cbTableDataRowsAreBold.Checked;
            reportStyle.ForceUpperCaseHeaderRows = cbForceUpperCaseHeaderRows.Checked;
            // The data-rows upper-case check box maps to ForceUpperCase, while the header-rows one
            // maps to ForceUpperCaseHeaderRows.
            reportStyle.ForceUpperCase = cbForceUpperCaseDataRows.Checked;

            // Cell margins use the same unit conversion as the page margins, so a value of 0.1
            // with a non-zero unit selection becomes 0.254 cm.
            reportStyle.CellMarginTopInCm = ((double)nmCellMarginTop.Value) * unitConversionFactor;
            reportStyle.CellMarginBottomInCm = ((double)nmCellMarginBottom.Value) * unitConversionFactor;
            reportStyle.CellMarginLeftInCm = ((double)nmCellMarginLeft.Value) * unitConversionFactor;
            reportStyle.CellMarginRightInCm = ((double)nmCellMarginRight.Value) * unitConversionFactor;

            // The logo width control is converted as well. Its value is multiplied by 2.54
            // whenever the unit selection is not 0.
            reportStyle.LogoWidthInCm = ((double)nmLogoWidthInCm.Value) * unitConversionFactor;

            //=========================================================================
            // New Font Size Settings

            reportStyle.FontHeaderSize = (int)nmFontSizeHeaderRows.Value; // Header Rows
            // The decimal values of the numeric controls are truncated to int, so a size of 10.5
            // is stored as 10.
            reportStyle.FontSize = (int)nmFontSizeDataRows.Value; // Data Rows

            //=========================================================================
            // Max rows per table

            reportStyle.MaximumRowsPerReportTable = (int)nmMaxRows.Value;

            //=========================================================================
            // Title Row section

            reportStyle.TitleRowFontSize = (int)nmTitleRowFontSize.Value;
            // The title row's font name is not read here. It is taken from cbxTitleRowFont in the
            // font section at the end of the method.
            reportStyle.TitleRowIsShown = cbTitleRowIsShown.Checked;
            reportStyle.TitleRowIsBold = cbTitleRowUseBold.Checked;
            reportStyle.TitleRowForceUpperCase = cbTitleRowForceUpperCase.Checked;
            reportStyle.TitleRowFgColor.Color = btnTitleRowFgColor.BackColor;
            reportStyle.TitleRowBgColor.Color = btnTitleRowBgColor.BackColor;
            reportStyle.TitleRowAlignment = (System.Windows.Forms.HorizontalAlignment)cbTitleRowAlignment.SelectedValue;

            //=========================================================================
            // new Notes Row section

            reportStyle.FontSizeNotesRow = (int)nmFontSizeNotesRow.Value;
            reportStyle.TableFgColorNotesRow.Color = btnTableFgColorNotesRow.BackColor;
            reportStyle.TableBgColorNotesRow.Color = btnTableBgColorNotesRow.BackColor;
            reportStyle.TableNotesRowIsBold = cbTableNotesRowIsBold.Checked;
            reportStyle.ForceUpperCaseNotesRow = cbForceUpperCaseNotesRow.Checked;
            reportStyle.NotesRowAlignment = (System.Windows.Forms.HorizontalAlignment)cbNotesRowAlignment.SelectedValue;

            //=========================================================================
            // new Totals Row section

            reportStyle.FontSizeTotalsRow = (int)nmFontSizeTotalsRow.Value;
            reportStyle.TableFgColorTotalsRow.Color = btnTableFgColorTotalsRow.BackColor;
            reportStyle.TableBgColorTotalsRow.Color = btnTableBgColorTotalsRow.BackColor;
            reportStyle.TableTotalsRowIsBold = cbTableTotalsRowIsBold.Checked;
            reportStyle.ForceUpperCaseTotalsRow = cbForceUpperCaseTotalsRow.Checked;

            //=========================================================================
            // Preferred Fonts section

            if (cbxPreferredFontHeaderRows.SelectedItem != null)
            {
                reportStyle.PreferredHeaderFont = cbxPreferredFontHeaderRows.SelectedItem.ToString();
            }
            else
            {
                // When no font is selected, the localized REPS_DefaultFont string is stored
                // instead. The same fallback is applied to each of the five font settings below,
                // so none of them is left unset.
                reportStyle.PreferredHeaderFont = Localizer.GetString("REPS_DefaultFont");
            }

            // The notes-row font follows the same rule: the selected item's text if present,
            // otherwise the localized default.
            if (cbxPreferredFontNotesRow.SelectedItem != null)
            {
                reportStyle.PreferredNotesFont = cbxPreferredFontNotesRow.SelectedItem.ToString();
            }
            else
            {
                reportStyle.PreferredNotesFont = Localizer.GetString("REPS_DefaultFont");
            }

            if (cbxPreferredFontTotalsRow.SelectedItem != null)
            {
                reportStyle.PreferredTotalsRowFont = cbxPreferredFontTotalsRow.SelectedItem.ToString();
            }
            else
            {
                reportStyle.PreferredTotalsRowFont = Localizer.GetString("REPS_DefaultFont");
            }

            // The data-rows font is stored in PreferredFont, the unqualified property, unlike the
            // other rows' fonts.
            if (cbxPreferredFontDataRows.SelectedItem != null)
            {
                reportStyle.PreferredFont = cbxPreferredFontDataRows.SelectedItem.ToString();
            }
            else
            {
                reportStyle.PreferredFont = Localizer.GetString("REPS_DefaultFont");
            }

            if (cbxTitleRowFont.SelectedItem != null)
            {
                reportStyle.TitleRowFont = cbxTitleRowFont.SelectedItem.ToString();
            }
            else
            {
                reportStyle.TitleRowFont = Localizer.GetString("REPS_DefaultFont");
            }
        }
        #endregion

        #region Data Grid First Row Hide

        /// <summary>
        /// Returns one flat list with two strings per real row: column 0 then column 1. The list
        /// length is always even, and it is empty for a grid with only the new-row placeholder.
        /// </summary>
        private static List<string> getDisplayGridViewRows(DataGridView myDataGridView)
        {
            List<string> displayFields = new List<string>();

            // Commits any cell still being edited so the text currently being typed is included in
            // the result.
            myDataGridView.EndEdit();

            foreach (DataGridViewRow myDataGridViewRow in myDataGridView.Rows)
            {
                // Skips the grid's placeholder row for new entries so it never contributes an
                // empty name/value pair.
                if (!myDataGridViewRow.IsNewRow)
                {
                    // Null cell values become empty strings, which keeps every row contributing
                    // exactly two entries and keeps names and values paired by position.
                    string displayName = string.Empty;
                    string displayValue = string.Empty;

                    if (myDataGridViewRow.Cells[0].Value != null)
                    {
                        displayName = myDataGridViewRow.Cells[0].Value.ToString();
                    }

                    if (myDataGridViewRow.Cells[1].Value != null)
                    {
                        displayValue = myDataGridViewRow.Cells[1].Value.ToString();
                    }

                    // The name is added before the value, which is the order consumers of
                    // ReportHeaderFields and ReportFooterFields receive them in.
                    displayFields.Add(displayName);
                    displayFields.Add(displayValue);
                }
            }
            return displayFields;
        }


        /// <summary>
        /// Attaching a DataError handler, even an empty one, stops the DataGridView from showing
        /// its default error dialog for these failures.
        /// </summary>
        private void dgGeneric_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Used to squelch errors that happen when a data grid cell is in the middle of an edit.
        }
        #endregion

        #region Report Header Check Box Changed

        /// <summary>
        /// Toggling the page header option re-runs initializeReportControls so the form's controls
        /// are set up again from the new state.
        /// </summary>
        private void cbPageHeader_CheckedChanged(object sender, EventArgs e)
        {
            initializeReportControls();
        }
        #endregion

        #region Report Footer Check Box Changed

        /// <summary>
        /// Toggling the page footer option triggers the same re-initialization as the page header
        /// check box.
        /// </summary>
        private void cbPageFooter_CheckedChanged(object sender, EventArgs e)
        {
            initializeReportControls();
        }
        #endregion

        #region Display Column Headers Check Box Changed

        private void cbColumnHeaders_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Populate Preferred Fonts Combo Boxes
        /// <summary>
        /// Sends the current text and truncated size of all five font controls, not just the one
        /// that changed, so populateFontControls always receives the complete set.
        /// </summary>
        private void cbxTitleRowFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            populateFontControls(
                                                cbxPreferredFontHeaderRows.Text, (int)nmFontSizeHeaderRows.Value,
                                                cbxPreferredFontDataRows.Text, (int)nmFontSizeDataRows.Value,
                                                cbxPreferredFontNotesRow.Text, (int)nmFontSizeNotesRow.Value,
                                                cbxPreferredFontTotalsRow.Text, (int)nmFontSizeTotalsRow.Value,
                                                cbxTitleRowFont.Text, (int)nmTitleRowFontSize.Value
                                            );
        }

        /// <summary>
        /// Size changes use the identical argument list as name changes, so either kind of edit
        /// refreshes every font control together.
        /// </summary>
        private void nmTitleRowFontSize_ValueChanged(object sender, EventArgs e)
        {
            populateFontControls(
                                                cbxPreferredFontHeaderRows.Text, (int)nmFontSizeHeaderRows.Value,
                                                cbxPreferredFontDataRows.Text, (int)nmFontSizeDataRows.Value,
                                                cbxPreferredFontNotesRow.Text, (int)nmFontSizeNotesRow.Value,
                                                cbxPreferredFontTotalsRow.Text, (int)nmFontSizeTotalsRow.Value,
                                                cbxTitleRowFont.Text, (int)nmTitleRowFontSize.Value
                                            );
        }

        /// <summary>
        /// The header-rows font change passes the same ten arguments as every other handler in this
        /// region.
        /// </summary>
        private void cbxPreferredFontHeaderRows_SelectedIndexChanged(object sender, EventArgs e)
        {
            populateFontControls(
                                                cbxPreferredFontHeaderRows.Text, (int)nmFontSizeHeaderRows.Value,
                                                cbxPreferredFontDataRows.Text, (int)nmFontSizeDataRows.Value,
                                                cbxPreferredFontNotesRow.Text, (int)nmFontSizeNotesRow.Value,
                                                cbxPreferredFontTotalsRow.Text, (int)nmFontSizeTotalsRow.Value,
                                                cbxTitleRowFont.Text, (int)nmTitleRowFontSize.Value
                                            );
        }

        /// <summary>
        /// The header-rows size change shares the identical call, so it and the header font change
        /// have the same effect.
        /// </summary>
        private void nmFontSizeHeaderRows_ValueChanged(object sender, EventArgs e)
        {
            populateFontControls(
                                                cbxPreferredFontHeaderRows.Text, (int)nmFontSizeHeaderRows.Value,
                                                cbxPreferredFontDataRows.Text, (int)nmFontSizeDataRows.Value,
                                                cbxPreferredFontNotesRow.Text, (int)nmFontSizeNotesRow.Value,
                                                cbxPreferredFontTotalsRow.Text, (int)nmFontSizeTotalsRow.Value,
                                                cbxTitleRowFont.Text, (int)nmTitleRowFontSize.Value
                                            );
        }

        private void cbxPreferredFontDataRows_SelectedIndexChanged(object sender, EventArgs e)
        {
            populateFontControls(
                                                cbxPreferredFontHeaderRows.Text, (int)nmFontSizeHeaderRows.Value,
                                                cbxPreferredFontDataRows.Text, (int)nmFontSizeDataRows.Value,
                                                cbxPreferredFontNotesRow.Text, (int)nmFontSizeNotesRow.Value,
                                                cbxPreferredFontTotalsRow.Text, (int)nmFontSizeTotalsRow.Value,
                                                cbxTitleRowFont.Text, (int)nmTitleRowFontSize.Value
                                            );
        }

        private void cbxPreferredFontNotesRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            populateFontControls(
                                                cbxPreferredFontHeaderRows.Text, (int)nmFontSizeHeaderRows.Value,
                                                cbxPreferredFontDataRows.Text, (int)nmFontSizeDataRows.Value,
                                                cbxPreferredFontNotesRow.Text, (int)nmFontSizeNotesRow.Value,
                                                cbxPreferredFontTotalsRow.Text, (int)nmFontSizeTotalsRow.Value,
                                                cbxTitleRowFont.Text, (int)nmTitleRowFontSize.Value
                                            );
        }

        private void cbxPreferredFontTotalsRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            populateFontControls(
                                                cbxPreferredFontHeaderRows.Text, (int)nmFontSizeHeaderRows.Value,
                                                cbxPreferredFontDataRows.Text, (int)nmFontSizeDataRows.Value,
                                                cbxPreferredFontNotesRow.Text, (int)nmFontSizeNotesRow.Value,
                                                cbxPreferredFontTotalsRow.Text, (int)nmFontSizeTotalsRow.Value,
                                                cbxTitleRowFont.Text, (int)nmTitleRowFontSize.Value
                                            );
        }

        /// <summary>
        /// The data-rows size handler repeats the shared call. Any new font control would need its
        /// pair added to all ten calls.
        /// </summary>
        private void nmFontSizeDataRows_ValueChanged(object sender, EventArgs e)
        {
            populateFontControls(
                                                cbxPreferredFontHeaderRows.Text, (int)nmFontSizeHeaderRows.Value,
                                                cbxPreferredFontDataRows.Text, (int)nmFontSizeDataRows.Value,
                                                cbxPreferredFontNotesRow.Text, (int)nmFontSizeNotesRow.Value,
                                                cbxPreferredFontTotalsRow.Text, (int)nmFontSizeTotalsRow.Value,
                                                cbxTitleRowFont.Text, (int)nmTitleRowFontSize.Value
                                            );
        }

        private void nmFontSizeNotesRow_ValueChanged(object sender, EventArgs e)
        {
            populateFontControls(
                                                cbxPreferredFontHeaderRows.Text, (int)nmFontSizeHeaderRows.Value,
                                                cbxPreferredFontDataRows.Text, (int)nmFontSizeDataRows.Value,
                                                cbxPreferredFontNotesRow.Text, (int)nmFontSizeNotesRow.Value,
                                                cbxPreferredFontTotalsRow.Text, (int)nmFontSizeTotalsRow.Value,
                                                cbxTitleRowFont.Text, (int)nmTitleRowFontSize.Value
                                            );
        }

        private void nmFontSizeTotalsRow_ValueChanged(object sender, EventArgs e)
        {
            populateFontControls(
                                                cbxPreferredFontHeaderRows.Text, (int)nmFontSizeHeaderRows.Value,
                                                cbxPreferredFontDataRows.Text, (int)nmFontSizeDataRows.Value,
                                                cbxPreferredFontNotesRow.Text, (int)nmFontSizeNotesRow.Value,
                                                cbxPreferredFontTotalsRow.Text, (int)nmFontSizeTotalsRow.Value,
                                                cbxTitleRowFont.Text, (int)nmTitleRowFontSize.Value
                                            );
        }
        #endregion

        #region Menu and Menu Item Click Code

        /// <summary>
        /// The editing control is reused between edits, so it is set up each time editing starts.
        /// </summary>
        private void dgReportHeader_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only combo-box editors are adjusted, and text-box cells return immediately.
            var cb = e.Control as ComboBox;
            if (cb == null)
                return;

            // The DropDown style lets the user type free text instead of only picking an existing
            // item.
            cb.DropDownStyle = ComboBoxStyle.DropDown;
            // The handler is removed before being added so a reused editing control never ends up
            // with it attached twice.
            cb.Validating -= dgReportHeader_HandleComboBoxValidating;
            cb.Validating += dgReportHeader_HandleComboBoxValidating;
        }

        private void dgReportHeader_HandleComboBoxValidating(object sender, CancelEventArgs e)
        {
            // The pattern match both filters to combo-box editing controls and gives the typed
            // control for the checks below.
            if (!(sender is DataGridViewComboBoxEditingControl control))
                return;

            // A DataGridViewComboBoxCell rejects values missing from its Items, so typed text that
            // is not yet an item is passed to the helper along with this grid.
            if (!control.Items.Contains(control.Text))
            {
                CvxDataGridTools.AddTextToDataGridViewDropDownMenu(dgReportHeader, control);
            }
        }

        /// <summary>
        /// Footer grid counterpart of the header setup: same free-text style and the same single
        /// attachment of the validating handler.
        /// </summary>
        private void dgReportFooter_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var cb = e.Control as ComboBox;
            if (cb == null)
                return;

            cb.DropDownStyle = ComboBoxStyle.DropDown;
            cb.Validating -= dgReportFooter_HandleComboBoxValidating;
            cb.Validating += dgReportFooter_HandleComboBoxValidating;
        }

        private void dgReportFooter_HandleComboBoxValidating(object sender, CancelEventArgs e)
        {
            if (!(sender is DataGridViewComboBoxEditingControl control))
                return;

            // The same check applies to the footer: only text that is not already an item is
            // handed on to the helper.
            if (!control.Items.Contains(control.Text))
            {
                CvxDataGridTools.AddTextToDataGridViewDropDownMenu(dgReportFooter, control);
            }
        }

        /// <summary>
        /// Builds one context menu that both grids share. The grid a command applies to is found
        /// later from the menu's SourceControl.
        /// </summary>
        private void setDataGridViewsContextMenu()
        {
            // Clearing first means a repeated call rebuilds the seven commands instead of adding a
            // second copy.
            myDataGridViewsMenu.Items.Clear();

            // Item labels come from Localizer resource keys, so the text follows the current
            // language.
            var cutToolStripMenuItem = new ToolStripMenuItem(Localizer.GetString("RSUI_Cut"));
            var copyToolStripMenuItem = new ToolStripMenuItem(Localizer.GetString("EXUI_Copy"));
            var pasteToolStripMenuItem = new ToolStripMenuItem(Localizer.GetString("RSUI_Paste"));
            var insertToolStripMenuItem = new ToolStripMenuItem(Localizer.GetString("RSUI_Insert_Row"));
            var deleteToolStripMenuItem = new ToolStripMenuItem(Localizer.GetString("RSUI_Delete_Row"));
            var moveUpToolStripMenuItem = new ToolStripMenuItem(Localizer.GetString("RSUI_Move_Up"));
            var moveDownToolStripMenuItem = new ToolStripMenuItem(Localizer.GetString("RSUI_Move_Down"));

            cutToolStripMenuItem.Click += mnuCut_Click;
            copyToolStripMenuItem.Click += mnuCopy_Click;
            pasteToolStripMenuItem.Click += mnuPaste_Click;
            insertToolStripMenuItem.Click += mnuInsert_Click;
            deleteToolStripMenuItem.Click += mnuDelete_Click;
            moveUpToolStripMenuItem.Click += mnuMoveUp_Click;
            moveDownToolStripMenuItem.Click += mnuMoveDown_Click;

            // The commands are grouped as clipboard, row insert/delete and row move, with
            // separators between the groups.
            myDataGridViewsMenu.Items.AddRange(new ToolStripItem[] { cutToolStripMenuItem, copyToolStripMenuItem, pasteToolStripMenuItem });
            myDataGridViewsMenu.Items.Add(new ToolStripSeparator());
            myDataGridViewsMenu.Items.AddRange(new ToolStripItem[] { insertToolStripMenuItem, deleteToolStripMenuItem });
            myDataGridViewsMenu.Items.Add(new ToolStripSeparator());
            myDataGridViewsMenu.Items.AddRange(new ToolStripItem[] { moveUpToolStripMenuItem, moveDownToolStripMenuItem });

            // Assigning the same instance to both grids is what makes the Tag and SourceControl
            // lookups necessary in the click handlers.
            dgReportHeader.ContextMenuStrip = myDataGridViewsMenu;
            dgReportFooter.ContextMenuStrip = myDataGridViewsMenu;
        }


        /// <summary>
        /// Prepares and opens the shared menu for a right-clicked data cell.
        /// </summary>
        private void dg_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Tag is reset on every mouse down, so header clicks, left clicks and clicks during
            // editing leave it null, and the menu handlers then do nothing.
            myDataGridViewsMenu.Tag = null;

            // An index of -1 means a row or column header was clicked, which has no cell to act
            // on.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                DataGridView dg = sender as DataGridView;
                if (dg.IsCurrentCellInEditMode == true)
                {
                    return; // This should ensure that popups only show when we are not editing a cell.
                }
                // Every menu item, separators included, is disabled on the new-row placeholder and
                // enabled on real rows, so placeholder rows cannot be cut, deleted or moved.
                bool state = !dg.Rows[e.RowIndex].IsNewRow;
                foreach (var item in myDataGridViewsMenu.Items)
                {
                    ((ToolStripItem)item).Enabled = state;
                }

                DataGridViewCell cell = dg.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Making the clicked cell current gives the user visible feedback about which cell
                // the command will affect.
                dg.CurrentCell = cell;
                // Tag carries the target cell to whichever menu handler runs next.
                myDataGridViewsMenu.Tag = dg.CurrentCell;
                myDataGridViewsMenu.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Copies the cell text to the clipboard and then blanks the cell. A null cell only puts an
        /// empty string on the clipboard and is left unchanged.
        /// </summary>
        private void mnuCut_Click(object sender, EventArgs e)
        {
            var menu = (ContextMenuStrip)(sender as ToolStripMenuItem).Owner;
            // Both the Tag and the cast result are checked, because Tag is null unless
            // dg_CellMouseDown stored a cell.
            if (menu.Tag == null) return;

            var cell = (DataGridViewCell)menu.Tag;
            if (cell == null) return;

            if (cell.Value == null)
            {
                Clipboard.SetData(DataFormats.Text, "");
                return;
            }

            Clipboard.SetData(DataFormats.Text, cell.Value.ToString());
            var comboBoxCell = cell as DataGridViewComboBoxCell;
            // Empty string is added as an allowed item before the cell is blanked, because a
            // combo-box cell holding a value outside its Items raises DataError.
            if (comboBoxCell != null && !comboBoxCell.Items.Contains(string.Empty))
            {
                comboBoxCell.Items.Add(string.Empty);
            }

            cell.Value = string.Empty;
        }

        /// <summary>
        /// Places the cell's text on the clipboard without changing the cell. A null value is
        /// copied as an empty string.
        /// </summary>
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            var menu = (ContextMenuStrip)(sender as ToolStripMenuItem).Owner;
            if (menu.Tag == null) return;

            var cell = (DataGridViewCell)menu.Tag;
            if (cell == null) return;

            if (cell.Value == null)
            {
                Clipboard.SetData(DataFormats.Text, "");
                return;
            }

            Clipboard.SetData(DataFormats.Text, cell.Value.ToString());
        }

        /// <summary>
        /// Writes clipboard text into the target cell, or does nothing when the clipboard holds no
        /// text.
        /// </summary>
        private void mnuPaste_Click(object sender, EventArgs e)
        {
            var menu = (ContextMenuStrip)(sender as ToolStripMenuItem).Owner;
            if (menu.Tag == null) return;

            var cell = (DataGridViewCell)menu.Tag;
            if (cell == null) return;

            // GetData returns null when no text format is on the clipboard, so the
            // null-conditional stops a paste of non-text content.
            var data = Clipboard.GetData(DataFormats.Text)?.ToString();
            if (data == null) return;

            // Pasted text not already in a combo-box cell's Items is added first so the assignment
            // below is accepted.
            var comboBoxCell = cell as DataGridViewComboBoxCell;
            if (comboBoxCell != null && !comboBoxCell.Items.Contains(data))
            {
                comboBoxCell.Items.Add(data);
            }

            cell.Value = data;
        }

        /// <summary>
        /// Removes the whole row that owns the stored cell, not just the cell's value.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            var menu = (ContextMenuStrip)(sender as ToolStripMenuItem).Owner;
            if (menu.Tag == null) return;

            var cell = (DataGridViewCell)menu.Tag;
            if (cell == null) return;

            // SourceControl identifies which of the two grids sharing this menu was right-clicked.
            DataGridView myDataGridView = (DataGridView)menu.SourceControl;
            myDataGridView.Rows.Remove(cell.OwningRow);
        }

        /// <summary>
        /// Inserts a blank row above the clicked row and moves the current cell into it.
        /// </summary>
        private void mnuInsert_Click(object sender, EventArgs e)
        {
            var menu = (ContextMenuStrip)(sender as ToolStripMenuItem).Owner;
            if (menu.Tag == null) return;

            var cell = (DataGridViewCell)menu.Tag;
            if (cell == null) return;
            var destination = (DataGridView)menu.SourceControl;
            int index = cell.OwningRow.Index;
            // The new row is built by CvxDataGridTools.NewDataGridViewRow from myStandardVariables
            // with empty name and value strings.
            DataGridViewRow row = CvxDataGridTools.NewDataGridViewRow(myStandardVariables, string.Empty, string.Empty);
            // Inserting at the clicked row's own index pushes that row down: clicking row 2 puts
            // the new row at 2 and the old row at 3.
            destination.Rows.Insert(index, row);
            // The column of the clicked cell is kept, so focus lands in the same column of the new
            // row.
            destination.CurrentCell = destination.Rows[index].Cells[cell.ColumnIndex];
        }

        /// <summary>
        /// Swaps the clicked row with the one above it. The row at index 0 stays put.
        /// </summary>
        private void mnuMoveUp_Click(object sender, EventArgs e)
        {
            var menu = (ContextMenuStrip)(sender as ToolStripMenuItem).Owner;
            if (menu.Tag == null) return;

            var cell = (DataGridViewCell)menu.Tag;
            if (cell == null) return;

            DataGridView myDataGridView = (DataGridView)menu.SourceControl;
            var myDataGridViewRow = cell.OwningRow;
            var rowIndex = myDataGridViewRow.Index;
            if (rowIndex < 1) { return; }

            // The row must be removed before it is inserted, because a DataGridViewRow that still
            // belongs to a grid cannot be inserted again.
            myDataGridView.Rows.Remove(myDataGridViewRow);
            // After removal, rows below shift up, so inserting at index-1 places the row just
            // above its former neighbour: row 3 becomes row 2.
            myDataGridView.Rows.Insert(rowIndex - 1, myDataGridViewRow);
            myDataGridView.CurrentCell = myDataGridViewRow.Cells[cell.ColumnIndex];
        }

        /// <summary>
        /// Moves the clicked row one place down, keeping it above the grid's last row.
        /// </summary>
        private void mnuMoveDown_Click(object sender, EventArgs e)
        {
            var menu = (ContextMenuStrip)(sender as ToolStripMenuItem).Owner;
            if (menu.Tag == null) return;

            var cell = (DataGridViewCell)menu.Tag;
            if (cell == null) return;

            DataGridView myDataGridView = (DataGridView)menu.SourceControl;
            var myDataGridViewRow = cell.OwningRow;
            var rowIndex = myDataGridViewRow.Index;

            // With five rows (indices 0 to 4), rows at index 3 or 4 return here, so no row is ever
            // moved into the last position.
            if (rowIndex >= (myDataGridView.Rows.Count - 2)) { return; }

            myDataGridView.Rows.Remove(myDataGridViewRow);
            // After removing row 1 from five rows, the former row 2 sits at index 1, so inserting
            // at 2 places the moved row just after it.
            myDataGridView.Rows.Insert(rowIndex + 1, myDataGridViewRow);
            // The moved row object stays the same, so its cell in the original column becomes
            // current again at the new position.
            myDataGridView.CurrentCell = myDataGridViewRow.Cells[cell.ColumnIndex];
        }

        #endregion
    }
}
