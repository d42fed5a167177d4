/*
 * Reorders parameter rows in a DataGrid by drag and drop, and pushes the grid's order back to the
 * view model after a column sort. A left-button press on a row records its index in rowIndex,
 * clears any sort and starts a blocking DoDragDrop. While the drag runs, DragOver shows a popup
 * with that parameter's name beside the cursor and puts a one-pixel border on the row under it.
 * Drop closes the popup, clears all borders and asks the view model to move rowIndex to the target
 * row; DragLeave only closes the popup. Row hit-testing compares the mouse position with each
 * generated row's bounds.
 */
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Point = System.Windows.Point;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    internal class ParameterDragDrop
    {
        Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel.ParamViewModelBase paramViewModel = null;
        System.Windows.Controls.Primitives.Popup dragPupup = null;
        /// <summary>
        /// Index of the row pressed at drag start, shared with DragOver and Drop; -1 when the press
        /// missed every row.
        /// </summary>
        private int rowIndex = -1;
        /// <summary>
        /// Matches GetPosition on both MouseButtonEventArgs and DragEventArgs, so one hit-test
        /// serves presses and drags.
        /// </summary>
        private delegate Point GetPosition(IInputElement element);

        public ParameterDragDrop(Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel.ParamViewModelBase viewModel, Popup popup)
        {
            paramViewModel = viewModel;
            dragPupup = popup;
        }


        public void PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            if (dataGrid == null)
                return;

            rowIndex = this.GetCurrentRowIndex(dataGrid, e.GetPosition);
            if (rowIndex < 0)
                return;

            var view = CollectionViewSource.GetDefaultView(dataGrid.ItemsSource);
            if (view != null)
            {
                // The sort is removed before dragging, and the column sort arrows are cleared with
                // it, so that grid row indexes match the view model's order.
                if (view.SortDescriptions.Count > 0)
                {
                    view.SortDescriptions.Clear();
                    foreach (DataGridColumn column in dataGrid.Columns)
                    {
                        column.SortDirection = null;
                    }
                }
            }
            var paramObj = dataGrid.Items[rowIndex] as IParameter;
            if (paramObj == null)
                return;

            // Blocks until the drop or cancel; Drop and DragOver run during this call.
            DragDrop.DoDragDrop(dataGrid, paramObj, DragDropEffects.Move);
        }

        public void ParameterSorted(object sender)
        {
            var dataGrid = sender as DataGrid;
            if (dataGrid == null)
                return;
            var preParams = GetSortedParameter(dataGrid);
            // Passes the order displayed after the sort so the view model can adopt it.
            paramViewModel.ReorderParameters(preParams);
        }

        public void Drop(object sender, DragEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            if (dataGrid == null)
                return;
            //for an cumbersome reason that the popup never disapears
            this.dragPupup.IsOpen = false;
            //restore border
            for (int index = 0; index < dataGrid.Items.Count; index++)
            {
                var currRow = this.GetRowItem(dataGrid, index);
                if (currRow != null)
                {
                    currRow.BorderThickness = new Thickness(0);
                }
            }
            if (rowIndex < 0)
                return;
            // Get the Current Row that is under the mouse drag.
            var currentRowIndex = this.GetCurrentRowIndex(dataGrid, e.GetPosition);
            if (currentRowIndex < 0)
                return;
            // if the currentRowIndex equlas to the start dragged row index , return.
            if (currentRowIndex == rowIndex)
            { return; }
            if (paramViewModel != null)
            {
                // Source and target row indexes: dragging row 0 onto row 3 calls
                // ReorderParameter(0, 3).
                paramViewModel.ReorderParameter(rowIndex, currentRowIndex);
            }
        }

        public void DragOver(object sender, DragEventArgs e)
        {
            DataGrid dataGrid = sender as DataGrid;
            if (dataGrid == null)
                return;

            var stackPanel = this.dragPupup.Child as StackPanel;
            if (stackPanel == null)
                return;
            // The popup's content is expected to be a StackPanel holding an Image, then a
            // TextBlock; the icon is loaded again on each DragOver.
            var img = stackPanel.Children[0] as Image;
            img.Source = new BitmapImage(new Uri(@"pack://application:,,,/Resources/parameter.ico"));
            var txt = stackPanel.Children[1] as TextBlock;
            if (txt == null)
                return;

            if (this.rowIndex < 0)
                return;
            // rowIndex can index ParameterDatas directly because any sort was cleared when the
            // drag started.
            var parameter = this.paramViewModel.ParameterDatas[this.rowIndex];
            txt.Text = parameter.Name;
            txt.FontSize = dataGrid.FontSize + 2;

            if (!dragPupup.IsOpen)
                dragPupup.IsOpen = true;

            var sz = new Size(dragPupup.ActualWidth, dragPupup.ActualHeight);
            var pt = e.GetPosition(dataGrid);
            // Shifts the popup off the cursor: mouse at (100, 50) places it at (118, 32).
            pt.X += 18;
            pt.Y -= 18;
            dragPupup.PlacementRectangle = new Rect(pt, sz);

            // With no row under the mouse the target is -1, and every border is set to 0.
            var targetRowIndex = this.GetCurrentRowIndex(dataGrid, e.GetPosition);
            for (int index = 0; index < dataGrid.Items.Count; index++)
            {
                var currRow = this.GetRowItem(dataGrid, index);
                if (currRow != null)
                {
                    currRow.BorderThickness = (index == targetRowIndex) ? new Thickness(1) : new Thickness(0);
                }

            }
        }

        public void DragLeave(object sender, DragEventArgs e)
        {
            dragPupup.IsOpen = false;
        }

        private int GetCurrentRowIndex(DataGrid dataGrid, GetPosition pos)
        {
            int currentRowIndex = -1;
            // Returns the first row whose bounds contain the point, or -1 if none does or rows are
            // not generated.
            for (int i = 0; i < dataGrid.Items.Count; i++)
            {
                var currRow = this.GetRowItem(dataGrid, i);
                if (currRow != null && this.GetMouseTargetRow(currRow, pos))
                {
                    currentRowIndex = i;
                    break;
                }
            }
            return currentRowIndex;
        }

        private DataGridRow GetRowItem(DataGrid dataGrid, int index)
        {
            // Returns null before the grid has created its row containers; ContainerFromIndex also
            // gives null for rows that are not realized.
            if (dataGrid.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
            {
                return null;
            }

            return dataGrid.ItemContainerGenerator.ContainerFromIndex(index) as DataGridRow;
        }

        private bool GetMouseTargetRow(Visual theTarget, GetPosition position)
        {
            // The point is taken in the row's own coordinates and compared with the bounds of the
            // row's visual content.
            Rect rect = VisualTreeHelper.GetDescendantBounds(theTarget);
            Point point = position((IInputElement)theTarget);
            return rect.Contains(point);
        }

        private ObservableCollection<IParameter> GetSortedParameter(DataGrid dataGrid)
        {
            // Copies the grid's displayed order into a new collection, skipping items that are not
            // IParameter.
            var paramViewMode = new ObservableCollection<IParameter>();
            for (int i = 0; i < dataGrid.Items.Count; i++)
            {
                IParameter param = dataGrid.Items[i] as IParameter;
                if (param != null)
                {
                    paramViewMode.Insert(i, param);
                }
            }
            return paramViewMode;
        }
    }
}
