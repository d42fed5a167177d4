/*
 * Once InitializeComponent has built the grid, sets the error center grid's three column headers,
 * type, activity and description, from localized resource strings.
 */
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;
using System.Windows.Controls;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    public partial class ErrorCenterUserCtrl : UserControl
    {
        public ErrorCenterUserCtrl()
        {
            InitializeComponent();

            errorCenterDataGrid.Columns[0].Header = Resource.ErrorCenter_Header_Type;
            errorCenterDataGrid.Columns[1].Header = Resource.ErrorCenter_Header_Activity;
            errorCenterDataGrid.Columns[2].Header = Resource.ErrorCenter_Header_Description;
        }
    }
}
