using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    // DataGrid or grid refers to the popup table, where users add EnumType and EnumItem
    // Row refers to a single row that represents a single EnumGroup or EnumItem
    // Cell refers to a single cell inside a row that a user can edit
    internal static class DataGridUtilities
    {
        // return the first child of type T within the visual hierachy of the visual element
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            // Depth-first search that returns null when no descendant of type T exists, including
            // when the parent has no children.
            T child = default(T);
            var childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (var childIndex = 0; childIndex < childrenCount; childIndex++)
            {
                var v = (Visual)VisualTreeHelper.GetChild(parent, childIndex);
                child = v as T;
                // Recurse only when this child is not T itself, so the first match in pre-order
                // wins.
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }

                if (child != null)
                {
                    break;
                }
            }

            return child;
        }

        // return the row object that corresponds to the seleted data item in the grid
        // Prerequsite: the selected data item is currently generated in the generator
        public static DataGridRow GetSelectedRow(this DataGrid grid)
        {
            // Returns null when nothing is selected or when the selected row has no container
            // because of virtualization.
            return (DataGridRow)grid.ItemContainerGenerator.ContainerFromItem(grid.SelectedItem);
        }

        // return the row object that corresponds to a data item at an index in the grid
        // the row object is generated when the row is displayed in the grid
        // if the data item is currently not generated, the grid make the row visible and generate the row object
        public static DataGridRow GetRow(this DataGrid grid, int index)
        {
            // check if the row object is generated in the container
            DataGridRow rowContainer = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
            // Under row virtualization, rows off screen have no container until they are scrolled
            // into view. UpdateLayout flushes pending layout first. The index must lie within
            // grid.Items, or the indexer throws.
            if (rowContainer == null)
            {
                // Need to generate a visual element for the selected row
                grid.UpdateLayout();
                grid.ScrollIntoView(grid.Items[index]);
                // This can still be null if the row was not realized by the scroll.
                rowContainer = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
            }

            return rowContainer;
        }

        // return the cell object of the specified row and column
        // if the cell is not generated in the row object, the row scrolls to make the cell visible, and the cell is generated
        public static DataGridCell GetCell(this DataGrid grid, DataGridRow row, int column)
        {
            if (row != null)
            {
                // use visual tree to locate the cell presenter
                DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);
                // A missing presenter means the row's cells are not realized yet.
                if (presenter == null)
                {
                    // cell may be virtualized. Scrollinto cell
                    grid.ScrollIntoView(row, grid.Columns[column]);
                    presenter = GetVisualChild<DataGridCellsPresenter>(row);
                }

                // generate cell object
                return (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
            }

            // A null row gives a null cell rather than an exception.
            return null;
        }

        /// <summary>
        /// Index overload that realizes the row, scrolling if needed, before locating the cell.
        /// </summary>
        public static DataGridCell GetCell(this DataGrid grid, int row, int column)
        {
            DataGridRow rowContainer = GetRow(grid, row);
            return grid.GetCell(rowContainer, column);
        }



    }
}
