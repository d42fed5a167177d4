/*
 * Sets the header texts of the three superelevation columns and validates edits in the preview
 * value column. The row's Slope is saved when an edit begins; if BaseTypeInfo.TryParse rejects the
 * new text, a warning is shown and the saved text is put back into the editor. Columns are
 * identified by their localized header text.
 */
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    /// <summary>
    /// Interaction logic for Superelevation.xaml
    /// </summary>
    public partial class SuperelevationUserCtrl : UserControl
    {
        /// <summary>
        /// Slope of the row whose preview value is being edited; set only for that column.
        /// </summary>
        private string _oldValue;
        public SuperelevationUserCtrl()
        {
            InitializeComponent();
            this.superelevationDataGrid.Columns[0].Header = Resource.Superelevation_Header_CrossSlope;
            this.superelevationDataGrid.Columns[1].Header = Resource.Superelevation_Header_PreviewValue;
            this.superelevationDataGrid.Columns[2].Header = Resource.Superelevation_Header_EnabledInPreview;
            this.superelevationDataGrid.BeginningEdit += this.OnBeginningEdit;
            this.superelevationDataGrid.CellEditEnding += this.OnCellEditEnding;
        }

        private void OnBeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            if (e.Column.Header as string == Resource.Superelevation_Header_PreviewValue)
            {
                var item = e.Row.Item as CrossSlopeViewModel;
                this._oldValue = item.Slope;
            }
        }

        private void OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.Column.Header as string == Resource.Superelevation_Header_PreviewValue)
            {
                // The preview value column's editing element is expected to be a TextBox.
                var editElement = e.EditingElement as TextBox;
                double slope;
                // On a parse failure the edit is not cancelled; the editor's text is reset, so the
                // edit goes on with the earlier value.
                if (!BaseTypeInfo.TryParse(editElement.Text, null, out slope, null))
                {
                    MessageBox.Show(Resource.SuperElevation_InvalidInput, Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
                    editElement.Text = this._oldValue;
                }
            }

        }
    }
}
