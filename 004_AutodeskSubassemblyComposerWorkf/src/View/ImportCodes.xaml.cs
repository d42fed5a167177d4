/*
 * Code-behind for a WPF dialog that imports codes from a CSV file through an ImportCodesViewModel
 * held in DataContext. Browsing picks a file, checks that it can be opened exclusively, then sets
 * the view model's filename and calls Update to reload it. Changing the delimiter or mapping a
 * column with a radio button also refreshes the view model, and after each of these the Point,
 * Link and Shape column headers are re-tagged to show whether they hold boolean values. Checkboxes
 * in the preview grid add rows to, or remove them from, the ignored set. OK checks that a
 * code-name column is mapped, asks what to do with duplicate codes, and merges.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Drawing;
using System.IO;
using Forms = System.Windows.Forms;

using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI.View
{
    /// <summary>
    /// Interaction logic for ImportCodes.xaml
    /// </summary>
    public partial class ImportCodes : Window
    {
        public ImportCodes()
        {
            InitializeComponent();
        }

        private void buttonBrowse_Click(object sender, RoutedEventArgs e)
        {   
            ImportCodesViewModel vModel = this.DataContext as ImportCodesViewModel;
            using (Forms.OpenFileDialog ofd = new Forms.OpenFileDialog())
            {
                // The default file is offered only while the static DisplayDefaultPath flag is set
                // and the joined path exists, so the dialog otherwise opens in its normal
                // location.
                if (ImportCodesViewModel.DisplayDefaultPath && File.Exists(ImportCodesViewModel.defaultPath + ImportCodesViewModel.defaultFileName))
                {   
                    ofd.InitialDirectory = ImportCodesViewModel.defaultPath;
                    ofd.FileName = ImportCodesViewModel.defaultFileName;
                }
                ofd.Filter = "csv files (*.csv)|*.csv";
                if (ofd.ShowDialog() == Forms.DialogResult.OK)
                {
                    // If the file is locked, fileInUse has already shown the error, so the view
                    // model keeps its previous file.
                    if (Utils.fileInUse(ofd.FileName, FileMode.Open, System.IO.FileAccess.Read))
                    {
                        return;
                    }
                    vModel.Filename = ofd.FileName;
                    vModel.Update();
                    UpdateHeaderTags(vModel);

                    // Choosing any file other than the default clears the static flag, so later
                    // browses no longer preselect the default.
                    if (ImportCodesViewModel.defaultPath + ImportCodesViewModel.defaultFileName != ofd.FileName)
                    {   
                        ImportCodesViewModel.DisplayDefaultPath = false;
                    }
                }
                
            }
        }

        private void comboBoxDelimiter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {   
            ImportCodesViewModel vModel = this.DataContext as ImportCodesViewModel;
            // Update re-reads the file with the new delimiter, which can change the columns, so
            // the header tags are then recomputed.
            vModel.DelimiterIndex = comboBoxDelimiter.SelectedIndex;
            vModel.Update();
            UpdateHeaderTags(vModel);
        }

        private void radioButton_Click(object sender, RoutedEventArgs e)
        {   
            ImportCodesViewModel vModel = this.DataContext as ImportCodesViewModel;
            RadioButton rb = sender as RadioButton;
            int selectedColumnIndex = dataGridColumns.SelectedIndex;
            // The radio button's group name says which field is being mapped, and the currently
            // selected column row becomes that field's index.
            vModel.SetIndex(rb.GroupName, selectedColumnIndex);
            UpdateHeaderTags(vModel);
            // Row validation runs after the mapping changes, because a new column assignment can
            // change which preview rows are valid.
            vModel.ValidatePreviewsRows();
        }
        //
        // For columns with headers as Point, Link, or Shape, tag the column header
        // indicating if the field contains boolean values.
        //
        void UpdateHeaderTags(ImportCodesViewModel vModel)
        {
            Action<string, DataGridColumnHeader> update = (colName, header) =>
            {
                header.Tag = vModel.ColumnIsBool(colName) ? "ColumnIsBool" : "ColumnIsNotBool";
                return;
            };
            foreach (var column in dataGridColumns.Columns)
            {
                string columnName = (string)column.Header;
                // A header can only be tagged once it is in the visual tree, so columns whose
                // header is not found are left untagged.
                var header = GetHeader(column, dataGridColumns);
                if (header != null)
                {
                    if (columnName == Resource.Point)
                    {
                        update(ImportCodesViewModel.POINT, header);
                    }
                    else if (columnName == Resource.Link)
                    {
                        update(ImportCodesViewModel.LINK, header);
                    }
                    else if (columnName == Resource.Shape)
                    {
                        update(ImportCodesViewModel.SHAPE, header);
                    }
                }
            }
        }

        /// <summary>
        /// Searches the visual tree under reference depth-first and returns the first
        /// DataGridColumnHeader bound to column, or null if none is found.
        /// </summary>
        DataGridColumnHeader GetHeader(DataGridColumn column, DependencyObject reference)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(reference); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(reference, i);
                DataGridColumnHeader header = child as DataGridColumnHeader;
                if (header != null && header.Column == column)
                    return header;

                header = GetHeader(column, child);
                if (header != null)
                    return header;
            }
            return null;
        }
        
        private void import_Click(object sender, RoutedEventArgs e)
        {
            var chkbox = sender as CheckBox;
            ImportCodesViewModel vModel = this.DataContext as ImportCodesViewModel;
            // Checked means import: the selected preview row is taken out of the ignored indices,
            // and unchecking puts it back.
            if (chkbox.IsChecked.Value == true)
            {
                vModel.IgnoredCodeIndices.Remove(dataGridPreviews.SelectedIndex);
            }
            else
            {
                vModel.IgnoredCodeIndices.Add(dataGridPreviews.SelectedIndex);
            }
            
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            ImportCodesViewModel vModel = this.DataContext as ImportCodesViewModel;
            
            // The code-name mapping is required only when there are records, so an empty or
            // unloaded file gets past this check.
            if(vModel.Records != null && vModel.Records.Count > 0 
                && vModel.GetIndex(ImportCodesViewModel.CODENAME) == -1)
            {
                MessageBox.Show(Resource.CodeNameNotMapped, Resource.Message_WarningCaption);
                return;
            }

            //Check for duplicate codes:
            bool replaceDuplicates = false; 
            if(vModel.checkDuplicates())
            {
                var dialogTitle = Resource.ImportCodeDuplicateTitle;
                var dialogSubtitle = Resource.ImportCodeDuplicateMessage;
                string[] selectionOptions = { Resource.ImportCodeDuplicateKeep, Resource.ImportCodeDuplicateReplace};
                var dialog = new CommandLinkWindow(dialogTitle,dialogSubtitle,selectionOptions);
                dialog.ShowDialog();

                // Keep leaves replaceDuplicates false and still merges, while Cancel returns and
                // leaves this window open.
                if(dialog.DlgResult == Resource.ImportCodeDuplicateReplace)
                    replaceDuplicates = true; //Remove duplicate codes when merging.
                else if(dialog.DlgResult == Resource.Cancel)
                    return;
            }

            // DialogResult is set to true only when at least one code was merged. Otherwise the
            // window closes without a true result.
            if (vModel.MergeCodes(replaceDuplicates) > 0)
                DialogResult = true;

            Close();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void buttonHelp_Click(object sender, RoutedEventArgs e)
        {
            // The help address is built from the release year, so the page matches the installed
            // release.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(string.Format("https://help.example/civil3d-subassembly-composer-{0}-enu?contextId=IDH_SAC_IMPORT_CODES ",Civil3DInfo.ReleaseYear))
                  { UseShellExecute = true });
        }
    }

    static class Utils
    {
    public static bool fileInUse(string filename, FileMode mode, System.IO.FileAccess access)
    {
        try
        {
            // FileShare.None makes the open fail with an IOException while another process holds
            // the file. The stream is only a probe and is closed at once.
            using (FileStream stream = File.Open(filename, mode, access, FileShare.None))
            {
                stream.Close();
            }
        }
        catch (IOException e)
        {
            // The exception message is shown here, so callers only act on the returned flag.
            Forms.MessageBox.Show(e.Message, Resource.Message_WarningCaption);
            return true;
        } // catch
        return false;
    } // method
    } // class
} // namespace
