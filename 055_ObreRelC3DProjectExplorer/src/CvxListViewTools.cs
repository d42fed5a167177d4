/*
 * Static helpers that drive configurable ListViews through a fixed cycle.
 * InitializeListViewContentUpdate clears the rows and can rebuild columns, sorting, multi-select
 * and VirtualMode from the content-type lists. The CreateListViewItemFor… factories then build
 * styled rows, and FinalizeListViewContentUpdate adds them, sizes columns, sorts, reselects rows
 * by Name and refills the totals StatusStrip. Row styling shares a few setters that respect
 * UseItemStyleForSubItems, and violations travel as a "title|body" tooltip string. Selection
 * readers use SelectedIndices in VirtualMode and SelectedItems otherwise, then pass ObjectIds to
 * highlight, zoom, pan and property actions in the active drawing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using System;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Point = System.Drawing.Point;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Utility methods for helping to implement a configurable ListView
    /// </summary>
    internal static class CvxListViewTools
    {
        /// <summary>
        /// One bold font instance shared by SetItemStyleToBoldFont for every bold row or cell, so
        /// no new font is created per row; it has the same face and size as the totals strip font,
        /// only bold.
        /// </summary>
        internal static readonly Font fontBold = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);

        /// <summary>
        /// Marker name that InitializeStatusStripForTotalsRow stamps on totals strips;
        /// ClearSubObjectListViews and ClearSplitContainerListViews compare control names against
        /// it to pick totals strips out from other StatusStrips.
        /// </summary>
        private static readonly string statusStripNameForTotalsRow = "totalsRow";

        /// <summary>
        ///  List of ListView content types where clicking the relevant header should sort the rows in ascending or descending order.
        /// </summary>
        internal static readonly List<CvxListViewContentType> ListViewSortableContentTypes = new List<CvxListViewContentType>()
        {
            CvxListViewContentType.Assemblies,
            CvxListViewContentType.AssemblyCorridorRefs,
            CvxListViewContentType.BaseSubassemblies,
            CvxListViewContentType.Corridors,
            CvxListViewContentType.CorridorFeatureLines,
            CvxListViewContentType.PointGroups,
            CvxListViewContentType.CogoPoints,
            CvxListViewContentType.Surfaces,
            CvxListViewContentType.SurfaceTriangles,
            CvxListViewContentType.SurfaceCells,
            CvxListViewContentType.SiteFeatureLines,
            CvxListViewContentType.Parcels,
            CvxListViewContentType.ParcelSegments,
            CvxListViewContentType.Catchments,
            CvxListViewContentType.PipeNetworks,
            CvxListViewContentType.Structures,
            CvxListViewContentType.Pipes,
            CvxListViewContentType.PressureNetworks,
            CvxListViewContentType.PressurePipes,
            CvxListViewContentType.PressureFittings,
            CvxListViewContentType.PressureAppurtenances,
            CvxListViewContentType.PressurePipeRuns,
            CvxListViewContentType.SampleLineGroups,
            CvxListViewContentType.PropertySetReferences,
            CvxListViewContentType.Blocks,
            CvxListViewContentType.BlockReferences,
            CvxListViewContentType.BlockAttributes,
            CvxListViewContentType.ObjectSets,
        };

        /// <summary>
        /// List of ListView content types that allow ctrl-A to select all items while preventing selected items from being removed by the ListView when adding items.
        /// </summary>
        internal static readonly List<CvxListViewContentType> ListViewMultiSelectContentTypes = new List<CvxListViewContentType>()
        {
            CvxListViewContentType.AlignmentsAndProfiles,
            CvxListViewContentType.AlignmentStationSamples,
            CvxListViewContentType.AlignmentDesignEntities,
            CvxListViewContentType.AlignmentDesignPIs,
            CvxListViewContentType.ProfileDesignEntities,
            CvxListViewContentType.ProfileDesignPVIs,
            CvxListViewContentType.SuperelevationCriticalStations,
            CvxListViewContentType.CantCurves,
            CvxListViewContentType.Assemblies,
            CvxListViewContentType.AssemblyCorridorRefs,
            CvxListViewContentType.BaseSubassemblies,
            CvxListViewContentType.Corridors,
            CvxListViewContentType.CorridorFeatureLinePoints,
            CvxListViewContentType.PointGroups,
            CvxListViewContentType.CogoPoints,
            CvxListViewContentType.Surfaces,
            CvxListViewContentType.SurfaceTriangles,
            CvxListViewContentType.SurfaceCells,
            CvxListViewContentType.SiteFeatureLines,
            CvxListViewContentType.SiteFeatureLinePoints,
            CvxListViewContentType.Parcels,
            CvxListViewContentType.ParcelSegments,
            CvxListViewContentType.Catchments,
            CvxListViewContentType.CatchmentFlowSegments,
            CvxListViewContentType.CatchmentBoundaries,
            CvxListViewContentType.PipeNetworks,
            CvxListViewContentType.Structures,
            CvxListViewContentType.Pipes,
            CvxListViewContentType.PressureNetworks,
            CvxListViewContentType.PressurePipes,
            CvxListViewContentType.PressureFittings,
            CvxListViewContentType.PressureAppurtenances,
            CvxListViewContentType.SampleLineGroups,
            CvxListViewContentType.SampleLineSectionPoints,
            CvxListViewContentType.PropertySetReferences,
            CvxListViewContentType.BlockReferences,
            CvxListViewContentType.ObjectSetItems,
        };

        /// <summary>
        /// List of ListView content types that enable VirtualMode in the ListView implementations.
        /// </summary>
        internal static readonly List<CvxListViewContentType> ListViewVirtualModeContentTypes = new List<CvxListViewContentType>()
        {
            CvxListViewContentType.AlignmentStationSamples,
            CvxListViewContentType.AssemblyCorridorRefs,
            CvxListViewContentType.BaseSubassemblyCorridorRefs,
            CvxListViewContentType.CorridorFeatureLines,
            CvxListViewContentType.CogoPoints,
            CvxListViewContentType.SurfaceTriangles,
            CvxListViewContentType.SurfaceCells,
            CvxListViewContentType.SiteFeatureLinePoints,
            CvxListViewContentType.ParcelSegments,
            CvxListViewContentType.CatchmentFlowSegments,
            CvxListViewContentType.CatchmentBoundaries,
            CvxListViewContentType.Structures,
            CvxListViewContentType.Pipes,
            CvxListViewContentType.PipeRunPointSamples,
            CvxListViewContentType.PressurePipes,
            CvxListViewContentType.PressureFittings,
            CvxListViewContentType.PressureAppurtenances,
            CvxListViewContentType.PressurePipeRunSamples,
            CvxListViewContentType.SampleLineSectionPoints,
            CvxListViewContentType.BlockReferences,
        };

        //==============================================================================

        /// <summary>
        /// List of ListView content types are backed by ObjectIds instead of CvxClasses
        /// </summary>
        internal static readonly List<CvxListViewContentType> ListViewObjectBasedVirtualModeContentType = new List<CvxListViewContentType>()
        {
            CvxListViewContentType.AssemblyCorridorRefs,
            CvxListViewContentType.BaseSubassemblyCorridorRefs,
            CvxListViewContentType.CogoPoints,
            CvxListViewContentType.Structures,
            CvxListViewContentType.Pipes,
            CvxListViewContentType.PressurePipes,
            CvxListViewContentType.PressureFittings,
            CvxListViewContentType.PressureAppurtenances,
            CvxListViewContentType.BlockReferences,
        };

        //==============================================================================

        /// <summary>
        /// Determines the column index where a mouse click hit the ListView, if any.
        /// </summary>
        internal static int GetHitListViewColumnIndex(ListView listView)
        {
            // -1 is the "no column" result, returned whenever a guard below fails or the cursor is
            // not over a subitem.
            var clickColumnIndex = -1;

            // VirtualMode lists do not fill SelectedItems, so the single-selection test there uses
            // SelectedIndices; only the ordinary branch can also look at the selected item's Tag.
            if (listView.VirtualMode)
            {
                // Exactly one selected row and at least one column are required, so column-based
                // actions never target several rows at once; a multi-selection or an empty header
                // set gives -1.
                if (listView.SelectedIndices.Count != 1 || listView.Columns.Count == 0)
                {
                    return clickColumnIndex;
                }

                // Cursor.Position is in screen coordinates; PointToClient converts it so HitTest
                // works in the ListView's client area. The hit is taken wherever the pointer is
                // now, so the column comes from the row under the cursor, not necessarily the
                // selected row.
                Point pnt = listView.PointToClient(Cursor.Position);
                ListViewHitTestInfo hitInfo = listView.HitTest(pnt);

                if (hitInfo.SubItem != null)
                {
                    // A subitem's position in its item's SubItems equals its column index: a click
                    // on the third cell gives 2, and index 0 is the item's own first column.
                    clickColumnIndex = hitInfo.Item.SubItems.IndexOf(hitInfo.SubItem);
                }
            }
            else
            {
                if (listView.SelectedItems.Count != 1 || listView.Columns.Count == 0)
                {
                    return clickColumnIndex;
                }

                var itm = listView.SelectedItems[0];

                // A selected row without a Tag has no backing object, so it is treated like no hit
                // and -1 is returned.
                if (itm.Tag is null)
                {
                    return clickColumnIndex;
                }

                Point pnt = listView.PointToClient(Cursor.Position);
                ListViewHitTestInfo hitInfo = listView.HitTest(pnt);

                if (hitInfo.SubItem != null)
                {
                    clickColumnIndex = hitInfo.Item.SubItems.IndexOf(hitInfo.SubItem);
                }
            }

            return clickColumnIndex;
        }

        /// <summary>
        /// Determines the column index where a mouse click hit the ListView, if any.
        /// </summary>
        internal static int GetOptionsFormHitListViewColumnIndex(ListView listView)
        {
            // Unlike GetHitListViewColumnIndex, any non-empty selection is accepted and neither
            // VirtualMode nor the item Tag is checked; only the column under the cursor is
            // resolved.
            var clickColumnIndex = -1;

            // Utilized for option forms no editing support
            if (listView.SelectedItems.Count == 0)
            {
                return clickColumnIndex;
            }

            Point pnt = listView.PointToClient(Cursor.Position);
            ListViewHitTestInfo hitInfo = listView.HitTest(pnt);

            if (hitInfo.SubItem != null)
            {
                clickColumnIndex = hitInfo.Item.SubItems.IndexOf(hitInfo.SubItem);
            }

            return clickColumnIndex;
        }

        /// <summary>
        /// Initializes the StatusStrip for showing a totals row for numeric column values.
        /// </summary>
        /// <param name="statusStrip"></param>
        internal static void InitializeStatusStripForTotalsRow(StatusStrip statusStrip)
        {
            // Regular 8.25pt Segoe UI, the same face and size as fontBold without the bold style.
            statusStrip.Font = new Font("Segoe UI", 8.25f);
            // HorizontalStackWithOverflow lays the label and separator pairs from
            // addTotalValueToStatusStrip out left to right, and puts the items that do not fit
            // into the overflow.
            statusStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            statusStrip.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            statusStrip.SizingGrip = false;
            statusStrip.ShowItemToolTips = false;
            // The clearing methods for tab pages and split containers find totals strips only by
            // this name. A strip set up without this call is not reset by them.
            statusStrip.Name = statusStripNameForTotalsRow;
        }

        /// <summary>
        /// Performs clean up of ListView items and columns before creating the ListView items content
        /// </summary>
        /// <returns></returns>
        internal static int[] InitializeListViewContentUpdate(ListView listView, bool rebuildColumns, DataColumnCollection dataColumns, bool showGridLines, CvxListViewContentType contentType, bool isEditable, StatusStrip statusStrip, LayoutStyle lStyle, Image totalsImage = null)
        {
            // BeginUpdate here pairs with the EndUpdate below. For that reason
            // ClearAllListViewItems is called with false, so it does not nest a second update pair
            // inside this one.
            listView.BeginUpdate();

            // The content type is written to Tag before anything else, so Tag reflects the new
            // content even when rebuildColumns is false and the columns stay as they were.
            listView.Tag = contentType;
            ClearAllListViewItems(listView, false);

            // Auto-sizing is turned off after the clear, so stale rows (whose virtual data may
            // already be gone) do not drive the column widths. Widths are set again in
            // FinalizeListViewContentUpdate.
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);

            if (rebuildColumns)
            {
                listView.Columns.Clear();
                // MultiSelect later changes how rows are reselected: GetListViewIndicesByNameArray
                // and SelectListViewItemByName select every matching row only when it is true.
                listView.MultiSelect = ListViewMultiSelectContentTypes.Contains(contentType);
                // A fresh sorter resets the sort column and direction whenever columns are
                // rebuilt. It is set outside VirtualMode: setting a sorter sorts at once, which a
                // virtual list refuses on some runtimes.
                listView.VirtualMode = false;
                listView.ListViewItemSorter = new ListViewColumnSorter();
                // VirtualMode is restored from ListViewVirtualModeContentTypes right after the
                // sorter is set, so the content type alone decides whether rows live in Items or
                // are supplied on demand.
                listView.VirtualMode = ListViewVirtualModeContentTypes.Contains(contentType);

                // Rows built from the same dataColumns place their values by position, so subitem
                // i is shown under header i.
                listView.Columns.AddRange(dataColumns.ToColumnHeaders(isEditable)); // adds ColumnHeaders in the sequence originally defined by the TableStyle
                listView.GridLines = showGridLines;

                // Clickable headers are the way to sort a list by column. Content types not in
                // ListViewSortableContentTypes get Nonclickable headers, so clicking their headers
                // does nothing.
                if (CvxListViewTools.ListViewSortableContentTypes.Contains(contentType))
                {
                    listView.HeaderStyle = ColumnHeaderStyle.Clickable;
                }
                else
                {
                    listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                }
            }

            listView.EndUpdate();

            // While the list is empty, the totals strip is reduced to its "Totals" label and
            // separator; FinalizeListViewContentUpdate adds the sums back.
            ClearStatusStripTotalsRowContent(statusStrip, lStyle, totalsImage);

            // The parameter indexes returned here have the shape the row factories below take as
            // parameterIndexes. In SetSubItemStyleForEditableValues each entry lines up with a
            // subitem by position.
            return dataColumns.GetParameterIndexes(isEditable);
        }

        /// <summary>
        /// Filters each row content to only include display values for the relevant column names from the TableStyle
        /// </summary>
        internal static List<List<string>> ApplyColumnFilteringToTable(List<List<string>> tableContent, DataColumnCollection dataColumns)
        {
            // One filtered row is produced per input row, in the same order; AppliedIndexes is
            // read once and reused for every row.
            var output = new List<List<string>>();
            var appliedIndexes = dataColumns.AppliedIndexes;

            foreach (var row in tableContent)
            {
                output.Add(ApplyColumnFilteringToRow(appliedIndexes, row));
            }

            return output;
        }

        /// <summary>
        /// Filters a row content list to only include display values for the relevant column names from the TableStyle
        /// </summary>
        internal static List<string> ApplyColumnFilteringToRow(int[] appliedIndexes, List<string> rowContent)
        {
            var filteredRow = new List<string>();

            // An empty source row passes through as an empty row instead of being indexed, so a
            // placeholder row does not throw.
            if (rowContent.Count > 0)
            {
                // appliedIndexes maps each output position to a source position: {2, 0} applied to
                // {"A","B","C"} gives {"C","A"}. An index past the end of the row throws
                // ArgumentOutOfRangeException from the List indexer.
                for (var i = 0; i < appliedIndexes.Length; i++)
                {
                    filteredRow.Add(rowContent[appliedIndexes[i]]);
                }
            }

            return filteredRow;
        }

        /// <summary>
        /// Performs setting the ListView items, resizing columns, sorting, and selecting a reselect candidates
        /// </summary>
        internal static void FinalizeListViewContentUpdate(ListView listView, List<ListViewItem> myLvItems, bool doSort, int sortingColumnIndex, bool resizeColumns, string[] objHandleArrayForReselection, bool alwaysSelectSomething, ContextMenuStrip contextMenu, DataColumnCollection dataColumns, LayoutStyle lStyle, StatusStrip statusStrip, Image totalsImage)
        {
            // Adding, resizing, sorting and selecting all happen inside one BeginUpdate/EndUpdate
            // pair, so the control repaints once at the end.
            listView.BeginUpdate();
            listView.Items.AddRange(myLvItems.ToArray());

            if (resizeColumns)
            {
                // With HeaderSize the last column stretches over the remaining width. A right- or
                // center-aligned value there would sit far from its neighbours, so such a last
                // column is pinned to 100 pixels instead.
                listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

                if (listView.Columns.Count > 0)
                {
                    ColumnHeader lastColumn = listView.Columns[listView.Columns.Count - 1];

                    if (lastColumn.TextAlign != HorizontalAlignment.Left)
                    {
                        lastColumn.Width = 100;
                    }
                }
            }

            if (doSort)
            {
                // maintainSortDirection is true, so a refresh reapplies the sorter's current
                // direction on this column instead of toggling it. A column other than the
                // sorter's current one is reset to Ascending.
                SortLvByColumnIndex(listView, sortingColumnIndex, true);
            }

            // The single & evaluates both operands but gives the same result as &&. The row count
            // check matters because GetListViewIndicesByNameArray returns index 0 even for an
            // empty list.
            if (alwaysSelectSomething & listView.Items.Count > 0)
            {
                // Item Names are matched against objHandleArrayForReselection. When nothing
                // matches, the fallback index 0 selects the first row, so with
                // alwaysSelectSomething a non-empty list always ends up with a selection.
                var myIndexes = GetListViewIndicesByNameArray(listView, objHandleArrayForReselection);

                if (myIndexes.Count > 0)
                {
                    foreach (var i in myIndexes)
                    {
                        listView.Items[i].Selected = true;
                    }

                    // Only the first selected row is scrolled into view. When a multi-select list
                    // reselects several rows, the others may stay off screen.
                    listView.SelectedItems[0].EnsureVisible();
                }
            }

            listView.EndUpdate();

            // Totals are computed from the new rows after EndUpdate, using the same dataColumns,
            // so total i sums subitem i of each row.
            AddTotalsRowToStatusStrip(myLvItems, statusStrip, dataColumns, lStyle, totalsImage);

            // Do this last so that contextMenu redirection doesn't affect other ListViews embedded in TabControl controls
            if (contextMenu != null && listView.Parent is Panel)
            {
                // The Panel's Tag is where ShowListViewMenu later looks for the menu through
                // listView.Parent.Tag; lists with any other parent type get no redirected menu.
                listView.Parent.Tag = contextMenu;
            }
        }

        /// <summary>
        /// Opens the menu stored on the parent's Tag by FinalizeListViewContentUpdate, and only for
        /// a right click that lands on the focused row.
        /// </summary>
        internal static void ShowListViewMenu(MouseEventArgs e, ListView listView)
        {
            // Show menu only if right button was clicked.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // Show menu only if focused item has been right clicked.
            if (!listView.FocusedItem.Bounds.Contains(e.Location))
            {
                // Bounds and e.Location are both in client coordinates, so right clicks on empty
                // space, or on a row other than the focused one, are ignored.
                return;
            }

            // If no menu was assigned to the listView parent then no menu strip is available to show or assign and should bail here
            if (listView.Parent.Tag is null)
            {
                return;
            }

            // All the panels with context menus are defined in the UI at design-time.
            // This method allocates a different menu instance for each listview that should have its own separate context menu
            var contextMenu = listView.Parent.Tag as ContextMenuStrip;

            // The as-cast yields null for any Tag that is not a ContextMenuStrip, which also ends
            // here without showing anything.
            if (contextMenu is null)
            {
                return;
            }

            // Putting this ListView into the menu's Tag lets the menu's item handlers find the
            // list that was right-clicked before the menu appears at the cursor.
            contextMenu.Tag = listView;
            contextMenu.Show(Cursor.Position);
        }

        /// <summary>
        /// Sorts the rows in a ListView by column index
        /// </summary>
        internal static void SortLvByColumnIndex(ListView listView, int columnIndex, bool maintainSortDirection)
        {
            // On an empty list the sorter state and the header icon are left as they were.
            if (listView.Items.Count == 0)
            {
                return;
            }

            // The first row's subitem count bounds the column: with 4 subitems, a column index of
            // 4 or more returns without sorting or changing the sorter.
            if (columnIndex > listView.Items[0].SubItems.Count - 1)
            {
                return;
            }

            // Only a ListViewColumnSorter carries a column and an order. With any other sorter,
            // the direction logic and the icon update are skipped and only Sort runs.
            if (listView.ListViewItemSorter is ListViewColumnSorter lvColumnSorter)
            {
                // Clicking the column that is already sorted toggles the direction: None and
                // Ascending become Descending, and Descending becomes Ascending. With
                // maintainSortDirection the order is kept as it is.
                if (columnIndex == lvColumnSorter.SortColumn)
                {
                    if (maintainSortDirection)
                    {
                        // continue without changing the sort order
                    }
                    else
                    {
                        // continue and switch the sort order
                        switch (lvColumnSorter.Order)
                        {
                            case SortOrder.None:
                                lvColumnSorter.Order = SortOrder.Descending;
                                break;
                            case SortOrder.Ascending:
                                lvColumnSorter.Order = SortOrder.Descending;
                                break;
                            case SortOrder.Descending:
                                lvColumnSorter.Order = SortOrder.Ascending;
                                break;
                        }
                    }
                }
                else
                {
                    // different column -- reset the sort order back to Ascending (default)
                    lvColumnSorter.SortColumn = columnIndex;
                    lvColumnSorter.Order = SortOrder.Ascending;
                }

                // The header icon is updated from the final Order after both branches, so it
                // matches the direction that the coming sort uses.
                listView.SetSortIcon(columnIndex, lvColumnSorter.Order);
            }

            // ListView.Sort cannot be called in VirtualMode, where results are sorted before they are sent to the ListView.
            if (!listView.VirtualMode)
            {
                // Sort applies the ListViewColumnSorter that InitializeListViewContentUpdate
                // installed when the columns were last rebuilt.
                listView.Sort();
            }
        }

        /// <summary>
        /// Selects a ListView item by name and ensures that it will be visible
        /// </summary>
        internal static void SelectListViewItemByName(ListView lv, string searchString)
        {
            // With searchAllSubItems false, Find matches the item key, ListViewItem.Name, not the
            // displayed text.
            var items = lv.Items.Find(searchString, false);
            if (items.Length == 0)
            {
                return;
            }

            // The existing selection is cleared first, so only the matches end up selected.
            lv.SelectedItems.Clear();

            // In multi-select lists every row with that name is selected; single-select lists take
            // only the first match. Either way, the first match is scrolled into view.
            if (lv.MultiSelect)
            {
                foreach (var item in items)
                {
                    item.Selected = true;
                }
            }
            else
            {
                items[0].Selected = true;
            }

            items[0].EnsureVisible();
        }

        /// <summary>
        /// Finds the lvItems for any ListViewItem.Name that matches any string in the searchStrings array
        /// </summary>
        internal static List<int> GetListViewIndicesByNameArray(ListView lv, string[] searchStrings)
        {
            var indexes = new List<int>();

            // In multi-select mode every index whose Name equals a search string is collected,
            // grouped in search-string order. Names {"1A","2B","1A"} searched with {"1A"} give {0,
            // 2}, and a search string given twice adds its indexes twice.
            if (lv.MultiSelect)
            {
                foreach (var searchString in searchStrings)
                {
                    for (var i = 0; i < lv.Items.Count; i++)
                    {
                        if (lv.Items[i].Name == searchString)
                        {
                            indexes.Add(i);
                        }
                    }
                }
            }
            else
            {
                // break1 ends the outer loop after the first hit. A single-select list therefore
                // gets the first occurrence of the first search string that matches any row.
                var break1 = false;
                foreach (var searchString in searchStrings)
                {
                    if (break1)
                    {
                        break;
                    }
                    for (var i = 0; i < lv.Items.Count; i++)
                    {
                        if (lv.Items[i].Name != searchString)
                        {
                            continue;
                        }

                        indexes.Add(i);
                        break1 = true;
                        break;
                    }
                }
            }

            // With no match the result is {0}, even for an empty ListView;
            // FinalizeListViewContentUpdate only calls this when Items.Count is above 0.
            if (indexes.Count == 0)
            {
                indexes.Add(0);
            }

            return indexes;
        }

        /// <summary>
        /// Utility method to construct a ListViewItem with common ListView styling including editable values, compared values, and parameter ignore values.
        /// </summary>
        internal static ListViewItem CreateItemForConfigurableListView(int indent, int imageIndex, object tagValue, string[] itemNames, PreferencesStyle pStyle, DataColumnCollection dataColumns, bool isDataShortcut, string nameValue, int[] parameterIndexes)
        {
            // itemNames is the full, unfiltered row, and AppliedIndexes picks and orders the
            // displayed values just as ApplyColumnFilteringToRow does, but without its empty-row
            // guard.
            var appliedIndexes = dataColumns.AppliedIndexes;
            string[] itemStrings = new string[appliedIndexes.Length];

            for (var j = 0; j < appliedIndexes.Length; j++)
            {
                itemStrings[j] = itemNames[appliedIndexes[j]];
            }

            var itm = new ListViewItem(itemStrings)
            {
                Tag = tagValue,
                IndentCount = indent,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
                Name = nameValue,
            };

            // A negative imageIndex means "no icon", so ImageIndex keeps the ListViewItem default.
            if (imageIndex >= 0)
            {
                itm.ImageIndex = imageIndex;
            }

            // Editable styling runs before compared styling. A cell that is both keeps the
            // editable fore color but ends with the compared back color, because the compared step
            // sets only BackColor.
            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, isDataShortcut);
            setSubItemStyleForComparedValues(itm, dataColumns, pStyle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct an Alignment StationSample ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForAlignmentStationSample(string[] stringArray, PreferencesStyle pStyle, int imageIndex, bool isBold, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            // Unlike the generic factory, this one takes an already filtered stringArray and sets
            // no Tag or Name; only the icon, the styling and the optional bold differ.
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = imageIndex,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            setSubItemStyleForComparedValues(itm, dataColumns, pStyle);

            if (isBold)
            {
                // Bold is applied after the color steps; SetItemStyleToBoldFont uses the
                // UseItemStyleForSubItems value set in the initializer to decide between the item
                // font and per-cell fonts.
                SetItemStyleToBoldFont(itm);
            }

            return itm;
        }

        /// <summary>
        /// Utility method to construct an Alignment DesignEntity ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForAlignmentDesignSubEntity(string[] stringArray, PreferencesStyle pStyle, int imageIndex, string[] itmViolations, string strToolTipTitle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = imageIndex,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            // imageIndex is passed again as the violation icon, so a violation changes only the
            // tooltip and the fore color, not the icon. The warning fore color then replaces the
            // editable fore colors set just before.
            ApplyViolationToListItem(itmViolations, itm, imageIndex, pStyle.WarningHighlightColor.Color, strToolTipTitle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct an Alignment DesignPI ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForAlignmentDesignPI(string[] stringArray, PreferencesStyle pStyle, int imageIndex, string[] itmViolations, string strToolTipTitle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = imageIndex,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            // Same order as the other design rows: editable cell colors first, then violations,
            // which overwrite the fore colors through SetItemStyleForeColor.
            ApplyViolationToListItem(itmViolations, itm, imageIndex, pStyle.WarningHighlightColor.Color, strToolTipTitle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a Profile DesignEntity ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForProfileDesignEntity(string[] stringArray, PreferencesStyle pStyle, int imageIndex, string[] itmViolations, string strToolTipTitle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = imageIndex,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            // Profile entity rows get no compared-value highlighting; only editable cells and
            // violations are styled.
            ApplyViolationToListItem(itmViolations, itm, imageIndex, pStyle.WarningHighlightColor.Color, strToolTipTitle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a Profile DesignPVI ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForProfileDesignPVI(string[] stringArray, PreferencesStyle pStyle, int imageIndex, string[] itmViolations, string strToolTipTitle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = imageIndex,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            // As with the other design rows, a row with no violations keeps its editable colors
            // and has an empty tooltip.
            ApplyViolationToListItem(itmViolations, itm, imageIndex, pStyle.WarningHighlightColor.Color, strToolTipTitle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a Superelevation CriticalStation ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForSuperelevationCriticalStation(string[] stringArray, PreferencesStyle pStyle, string[] itmViolations, string strToolTipTitle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = 51,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            // Icon 51 is used both as the normal icon and as the violation icon, so critical
            // stations never swap icons; violations show only through color and tooltip.
            ApplyViolationToListItem(itmViolations, itm, 51, pStyle.WarningHighlightColor.Color, strToolTipTitle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a Cant CantCurve ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForCantCurve(CvxCantCurve cvxCantCurve, PreferencesStyle pStyle, LayoutStyle lStyle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            // The cant rows form a three-level outline through IndentCount: curves at 0,
            // transition regions at 1, critical stations at 2. Tag holds the CvxCantCurve object
            // itself, not an ObjectId.
            var itm = new ListViewItem(cvxCantCurve.ToArray(lStyle))
            {
                ImageIndex = CvxIconIndexes.Cant,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
                Tag = cvxCantCurve,
                IndentCount = 0,
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a Cant CantTransitionRegion ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForCantTransitionRegion(CvxCantTransitionRegion cvxCantRegion, PreferencesStyle pStyle, LayoutStyle lStyle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            // Transition region rows sit one level under their curve and, like curve rows, get no
            // violation styling.
            var itm = new ListViewItem(cvxCantRegion.ToArray(lStyle, false))
            {
                ImageIndex = 51,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
                Tag = cvxCantRegion,
                IndentCount = 1,
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a Cant CriticalStation ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForCantStation(CvxCantCriticalStation cvxCantStation, PreferencesStyle pStyle, string strToolTipTitle, LayoutStyle lStyle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            // Critical station rows are the deepest cant level, indented 2, with the Cvx object in
            // Tag.
            var itm = new ListViewItem(cvxCantStation.ToArray(lStyle, false))
            {
                ImageIndex = 52,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
                Tag = cvxCantStation,
                IndentCount = 2,
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            // Among the cant rows, only stations get violation styling, and icon 52 is kept for
            // them.
            ApplyViolationToListItem(cvxCantStation.Violations, itm, 52, pStyle.WarningHighlightColor.Color, strToolTipTitle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct an Assembly CorridorReference ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForAssemblyCorridorReference(string[] stringArray, PreferencesStyle pStyle, int imageIndex, string[] itmViolations, string strToolTipTitle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = imageIndex,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            ApplyViolationToListItem(itmViolations, itm, imageIndex, pStyle.WarningHighlightColor.Color, strToolTipTitle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a Subassembly ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForSubassembly(CvxSubassembly subassembly, PreferencesStyle pStyle, DataColumnCollection dataColumns, string[] stringArray, bool isEditable, int indentCount)
        {
            // The icon is 125 when the subassembly has violations and 4 otherwise. The same value
            // is then passed as the violation icon, so it is not swapped again.
            var imageIndex = subassembly.Violations.Length > 0 ? 125 : 4;
            var parameterIndexes = dataColumns.GetParameterIndexes(isEditable);

            // Tag carries the ObjectId and Name the handle string: the Tag cast serves
            // ordinary-mode selection, and Name serves name-based reselection.
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = imageIndex,
                Tag = subassembly.Id,
                IndentCount = indentCount,
                Name = subassembly.AutoCADHandle,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            ApplyViolationToListItem(subassembly.Violations, itm, imageIndex, pStyle.WarningHighlightColor.Color, subassembly.Name);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a SubassemblyParameter ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForSubassemblyParameter(CvxSubassemblyParameter cvxParam, PreferencesStyle pStyle, DataColumnCollection dataColumns, string[] stringArray, bool isEditable)
        {
            if (!cvxParam.IsEditable)
            {
                // Triggers override for read-only view of parameter setting
                isEditable = false;
            }

            // The parameter indexes are read after the override, so a read-only parameter's row
            // gets the non-editable set and no editable highlighting.
            var parameterIndexes = dataColumns.GetParameterIndexes(isEditable);

            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = CvxIconIndexes.Subassembly,
                Tag = cvxParam,
                Name = cvxParam.Key,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            // The violation icon here is fixed at 65 while the normal icon is
            // CvxIconIndexes.Subassembly, so a parameter with violations also changes its icon.
            ApplyViolationToListItem(cvxParam.Violations, itm, 65, pStyle.WarningHighlightColor.Color, cvxParam.DisplayName);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a CorridorFeatureLine ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForCorridorFeatureLine(string[] stringArray, PreferencesStyle pStyle, bool isValid, string[] itmViolations, string strToolTipTitle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            // isValid picks icon 16 or 99, and violations force 99, so an invalid line and a line
            // with violations show the same icon.
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = isValid ? 16 : 99,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            ApplyViolationToListItem(itmViolations, itm, 99, pStyle.WarningHighlightColor.Color, strToolTipTitle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a CorridorFeatureLinePoint ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForCorridorFeatureLinePoint(string[] stringArray, PreferencesStyle pStyle, DataColumnCollection dataColumns, uint pointIndex, int segmentIndex, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = 52,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            // Odd segment numbers get a background slightly darker than the window color: 0.999 ×
            // 255 = 254.745, truncated to 254 per channel for white. The editable and compared
            // steps that follow can override this band on their own cells.
            if (segmentIndex % 2 != 0)
            {
                var secondColor = CvxListViewTools.AdjustColor(SystemColors.Window, .999f);
                for (var j = 0; j < itm.SubItems.Count; j++)
                {
                    itm.SubItems[j].BackColor = secondColor;
                }
            }

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            setSubItemStyleForComparedValues(itm, dataColumns, pStyle);

            // The row with pointIndex 0 takes icon 51 and bold text instead of icon 52; this runs
            // last, so it overrides the icon set in the initializer.
            if (pointIndex == 0)
            {
                itm.ImageIndex = 51;
                SetItemStyleToBoldFont(itm);
            }

            return itm;
        }

        /// <summary>
        /// Utility method to construct a CogoPoint ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForCogoPoint(string[] stringArray, PreferencesStyle pStyle, string acadHandle, CvxFilterStatus filterStatus, DataColumnCollection dataColumns, Color grayForeColor, int[] parameterIndexes)
        {
            // Name holds the handle string that GetObjectIdFromSelectedListViewItem and
            // GetObjectIdsFromSelectedListViewItems convert back to an ObjectId in VirtualMode.
            var itm = new ListViewItem(stringArray)
            {
                Name = acadHandle,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            setSubItemStyleForComparedValues(itm, dataColumns, pStyle);
            // Filter styling runs last, so a matching point turns bold and a non-matching one
            // grays every fore color set earlier. By argument order, 13 is the unfiltered icon,
            // 136 the matched one and 135 the unmatched one.
            CvxListViewTools.SetItemStyleForFilteredValues(itm, filterStatus, 13, 136, 135, grayForeColor);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a SurfaceTriangle ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForSurfaceTriangle(string[] stringArray, CvxFilterStatus filterStatus, Color clrGrayedOut, PreferencesStyle pStyle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };
            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            // Triangles use 150 unfiltered, 134 matched, 133 unmatched, and no compared-value
            // background step.
            CvxListViewTools.SetItemStyleForFilteredValues(itm, filterStatus, 150, 134, 133, clrGrayedOut);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a SurfaceCell ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForSurfaceCell(string[] stringArray, CvxFilterStatus filterStatus, Color clrGrayedOut, PreferencesStyle pStyle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            // Cells follow the triangle pattern with 149 unfiltered, 138 matched and 137
            // unmatched.
            CvxListViewTools.SetItemStyleForFilteredValues(itm, filterStatus, 149, 138, 137, clrGrayedOut);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a SiteFeatureLinePoint ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForSiteFeatureLinePoint(string[] stringArray, PreferencesStyle pStyle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = 52,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            setSubItemStyleForComparedValues(itm, dataColumns, pStyle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a Parcel Segment ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForParcelSegment(string[] stringArray, PreferencesStyle pStyle, int imageIndex, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = imageIndex,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            setSubItemStyleForComparedValues(itm, dataColumns, pStyle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a Catchment BdryPoint ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForCatchmentBdryPoint(string[] stringArray, DataColumnCollection dataColumns) => new ListViewItem(stringArray)
        {
            ImageIndex = 52,
            UseItemStyleForSubItems = true,
        };

        /// <summary>
        /// Utility method to construct a Catchment FlowSegment ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForCatchmentFlowSegment(string[] stringArray, PreferencesStyle pStyle, DataColumnCollection dataColumns, int[] parameterIndexes, int segmentIndex)
        {
            // Name is the segment index as text, so segment 3 is named "3" and name-based lookups
            // such as GetListViewIndicesByNameArray find segments by that number.
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = CvxIconIndexes.FlowPathSegments,
                Name = segmentIndex.ToString(),
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a PipeRunSamplePoint ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForPipeRunSamplePoint(string[] stringArray, PreferencesStyle pStyle, int imageIndex, int violatedImageIndex, bool isValid, string[] itmViolations, string strToolTipTitle, string acadHandle, bool isDataShortcut, bool isBold, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            // ImageIndex becomes violatedImageIndex when isValid is false, and
            // ApplyViolationToListItem sets the same index whenever violations exist.
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = isValid ? imageIndex : violatedImageIndex,
                Name = acadHandle,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            // Bold rows stay at indent 0 and every other row is indented one level, so non-bold
            // samples appear nested under bold ones.
            if (isBold)
            {
                SetItemStyleToBoldFont(itm);
            }
            else
            {
                itm.IndentCount = 1;
            }

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, isDataShortcut);
            setSubItemStyleForComparedValues(itm, dataColumns, pStyle);
            ApplyViolationToListItem(itmViolations, itm, violatedImageIndex, pStyle.WarningHighlightColor.Color, strToolTipTitle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a NetworkPart ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForNetworkPart(string[] stringArray, PreferencesStyle pStyle, int imageIndex, string[] itmViolations, string strToolTipTitle, string acadHandle, bool isDataShortcut, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = imageIndex,
                Name = acadHandle,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, isDataShortcut);
            ApplyViolationToListItem(itmViolations, itm, imageIndex, pStyle.WarningHighlightColor.Color, strToolTipTitle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a SampleLinePoint ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForSampleLinePoint(string[] stringArray, PreferencesStyle pStyle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = 52,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            setSubItemStyleForComparedValues(itm, dataColumns, pStyle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a BlockReference ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForBlockReference(string[] stringArray, PreferencesStyle pStyle, string acadHandle, DataColumnCollection dataColumns, int[] parameterIndexes)
        {
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = CvxIconIndexes.Block, // insert icon
                Name = acadHandle,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);
            setSubItemStyleForComparedValues(itm, dataColumns, pStyle);

            return itm;
        }

        /// <summary>
        /// Utility method to construct an ObjectSet Item ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForObjectSetItems(string[] stringArray, PreferencesStyle pStyle, int imageIndex, int[] parameterIndexes)
        {
            // UseItemStyleForSubItems is fixed at false, so per-cell editable colors are shown; no
            // DataColumnCollection is involved in this row.
            var itm = new ListViewItem(stringArray)
            {
                ImageIndex = imageIndex,
                UseItemStyleForSubItems = false,
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a PropertySet ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForPropertySet(CvxPropertySet cvxPropertySet, PreferencesStyle pStyle, LayoutStyle lStyle, DataColumnCollection dataColumns)
        {
            // Property set rows are bold header rows at indent 0, and CvxPropertySetProperty rows
            // use IndentCount 1 beneath them. Name comes from the Id's handle while Tag keeps the
            // CvxPropertySet object.
            var itm = new ListViewItem(cvxPropertySet.ToArray(lStyle))
            {
                ImageIndex = CvxIconIndexes.PropertySet,
                UseItemStyleForSubItems = false,
                Tag = cvxPropertySet,
                IndentCount = 0,
            };

            itm.Name = cvxPropertySet.Id.Handle.ToString();
            SetItemStyleToBoldFont(itm);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a PropertySetReference ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForPropertySetReference(CvxPropertySetReference cvxPropertySetRef, LayoutStyle lStyle)
        {
            // Unlike the property set row, Tag here is the ObjectId, so the selection helpers that
            // unbox Tag as ObjectId work on these rows.
            var itm = new ListViewItem(cvxPropertySetRef.ToArray(lStyle))
            {
                ImageIndex = cvxPropertySetRef.ImageIndex,
                UseItemStyleForSubItems = true,
                Tag = cvxPropertySetRef.Id,
                Name = cvxPropertySetRef.Id.Handle.ToString(),
            };

            return itm;
        }

        /// <summary>
        /// Utility method to construct a PropertySetDefinition ListViewItem with common ListView styling.
        /// </summary>
        internal static ListViewItem CreateListViewItemForPropertySetDefinition(CvxPropertySetDefinition cvxPropertySetDef, LayoutStyle lStyle, PreferencesStyle pStyle)
        {
            // With UseItemStyleForSubItems true, a violation's warning fore color is set once on
            // the item and covers the whole row, and the icon changes to 181.
            var itm = new ListViewItem(cvxPropertySetDef.ToArray(lStyle))
            {
                ImageIndex = CvxIconIndexes.PropertySet,
                UseItemStyleForSubItems = true,
                Tag = cvxPropertySetDef.Id,
                Name = cvxPropertySetDef.Id.Handle.ToString(),
            };

            ApplyViolationToListItem(cvxPropertySetDef.Violations, itm, 181, pStyle.WarningHighlightColor.Color, cvxPropertySetDef.Name);

            return itm;
        }

        /// <summary>
        /// Utility method to construct a ListViewItem for a given Type into a ListView using the CvxPropertySetProperty as the provider of ToArray method.
        /// </summary>
        internal static ListViewItem CreateListViewItemForPropertySetProperty(CvxPropertySetProperty cvxPropertySetData, PreferencesStyle pStyle, LayoutStyle lStyle, DataColumnCollection dataColumns, int[] parameterIndexes, int imageIndex)
        {
            // Name is built from Id.ToString(), not from a handle as the other property set rows
            // use, and the row sits at indent 1.
            var itm = new ListViewItem(cvxPropertySetData.ToArray(lStyle, true))
            {
                ImageIndex = imageIndex,
                UseItemStyleForSubItems = dataColumns.UseItemStyleForSubItems(parameterIndexes),
                Tag = cvxPropertySetData,
                IndentCount = 1,
                Name = cvxPropertySetData.Id.ToString(),
            };

            SetSubItemStyleForEditableValues(itm, parameterIndexes, pStyle, false);

            return itm;
        }

        /// <summary>
        /// Moves all selected lvItems to the top of listView maintaining the previous order
        /// </summary>
        internal static void SelectedListViewItemsToTop(ListView lv)
        {
            if (lv.SelectedItems.Count == 0)
            {
                return;
            }

            // if the first selected item is already at 0, no need to proceed
            foreach (ListViewItem itm in lv.SelectedItems)
            {
                // If any selected row already sits at index 0, the block counts as already at the
                // top and nothing moves; focus returns to the list in both cases.
                if (itm.Index == 0)
                {
                    lv.Focus();
                    return;
                }
            }

            var itemIndexes = new List<int>();
            foreach (ListViewItem itm in lv.SelectedItems)
            {
                itemIndexes.Add(itm.Index);
            }

            // The block shifts by the smallest selected index, which keeps the gaps between rows.
            // Selections at 3 and 5 end at 0 and 2: after the row at 3 is removed and reinserted
            // at 0, the row at 5 is still at 5, and 5 − 3 = 2.
            var minIndex = itemIndexes.Min();

            foreach (ListViewItem itm in lv.SelectedItems)
            {
                var newIndexValue = itm.Index - minIndex;

                lv.Items.Remove(itm);
                lv.Items.Insert(newIndexValue, itm);
                itm.EnsureVisible();
            }

            lv.Focus();
        }

        /// <summary>
        /// Moves all selected lvItems to the bottom of listView maintaining the previous order
        /// </summary>
        internal static void SelectedListViewItemsToBottom(ListView lv)
        {
            if (lv.SelectedItems.Count == 0)
            {
                return;
            }

            // The last valid index is the target for the bottom-most selected row.
            var maxItemsViewerIndex = lv.Items.Count - 1;

            // if the last selected item is already at the end of the ListView, no need to proceed
            foreach (ListViewItem itm in lv.SelectedItems)
            {
                if (itm.Index == maxItemsViewerIndex)
                {
                    lv.Focus();
                    return;
                }
            }

            var itemIndexes = new List<int>();

            foreach (ListViewItem itm in lv.SelectedItems)
            {
                itemIndexes.Add(itm.Index);
            }

            // The shift is the distance from the largest selected index to the end. With 10 rows
            // (last index 9) and selections at 4 and 6, the shift is 3, so the rows end at 7 and
            // 9.
            var maxIndex = itemIndexes.Max();
            var extraShiftAmount = maxItemsViewerIndex - maxIndex;

            // must proceed in reverse since we are moving everything to the end of the Items collection.
            for (var i = lv.SelectedItems.Count - 1; i >= 0; i--)
            {
                // Going from the last selected row upward keeps the earlier rows' indexes valid:
                // the row at 6 goes to 9 first, and the row at 4, still at 4, then goes to 7.
                ListViewItem itm = lv.SelectedItems[i];
                var newIndexValue = itm.Index + extraShiftAmount;

                lv.Items.Remove(itm);
                lv.Items.Insert(newIndexValue, itm);
                itm.EnsureVisible();
            }

            lv.Focus();
        }

        /// <summary>
        /// Decrements the lvItem.Index up by 1 unless the first selected item is already at 0
        /// </summary>
        internal static void DecrementSelectedListViewItemIndex(ListView lv)
        {
            // If any selected row is at index 0, the whole move is blocked, so the block keeps its
            // relative order instead of being squeezed together.
            foreach (ListViewItem itm in lv.SelectedItems)
            {
                if (itm.Index == 0)
                {
                    lv.Focus();
                    return;
                }
            }

            foreach (ListViewItem itm in lv.SelectedItems)
            {
                // Each selected row is reinserted one place above its current index, swapping with
                // the unselected row above it.
                var newIndexValue = itm.Index - 1;

                lv.Items.Remove(itm);
                lv.Items.Insert(newIndexValue, itm);
                itm.EnsureVisible();
            }

            lv.Focus();
        }

        /// <summary>
        /// Increments the lvItem.Index down by 1 unless the last selected item is already at the end of the ListView
        /// </summary>
        internal static void IncrementSelectedListViewItemIndex(ListView lv)
        {
            // Any selected row at the last index blocks the whole move.
            var maxItemsViewerIndex = lv.Items.Count - 1;

            foreach (ListViewItem itm in lv.SelectedItems)
            {
                if (itm.Index == maxItemsViewerIndex)
                {
                    lv.Focus();
                    return;
                }
            }

            // must proceed in reverse since we are moving everything to the end of the Items collection.
            for (var i = lv.SelectedItems.Count - 1; i >= 0; i--)
            {
                ListViewItem itm = lv.SelectedItems[i];
                // With 10 rows, selections at 5 and 6 end at 6 and 7; the row at 6 moves first so
                // the row at 5 still finds an open slot below it.
                var newIndexValue = itm.Index + 1;

                lv.Items.Remove(itm);
                lv.Items.Insert(newIndexValue, itm);
                itm.EnsureVisible();
            }

            lv.Focus();
        }

        /// <summary>
        /// Sets the BorderStyle, BackColor, and ForeColor of a ListView
        /// </summary>
        internal static void SetLvCommonPropertiesAndColors(this ListView listView, BorderStyle borderStyle = BorderStyle.None)
        {
            // These Info colors are the defaults that RemoveViolationsFromListViewItem (InfoText
            // fore) and RemoveEditableParametersFromListViewItem (Info back) return rows to.
            listView.ForeColor = SystemColors.InfoText;
            listView.BackColor = SystemColors.Info;
            listView.Margin = new Padding(2);
            listView.BorderStyle = borderStyle;
        }

        /// <summary>
        /// Opens a resource from the help for a given Resource Id
        /// </summary>
        internal static void OpenHelp(Form parentForm, string resourceId)
        {
            Application.InvokeHelp(null, resourceId);
        }

        /// <summary>
        /// Sets the warningColor and violation string metadata onto a ListViewItem.  Violations come from various Validate methods throughout the ClassLibrary and Convex implementations
        /// </summary>
        internal static void ApplyViolationToListItem(string[] itmViolations, ListViewItem itm, int iconIndex, Color warningColor, string strToolTipTitle)
        {
            // Empty violations leave the item untouched, including its icon and tooltip.
            if (itmViolations.Length == 0)
            {
                return;
            }

            // Messages are joined with no separator, so each entry needs its own, such as the " -
            // text\n" that FormatStringForViolationToolTip produces.
            var sb = new StringBuilder();
            foreach (var s in itmViolations)
            {
                sb.Append(s);
            }

            // itm.ToolTipText is formatted to support tooltip drawn in nonstandard location on ListView.MouseHover event
            // Requires Title and Body separated by a | character
            itm.ToolTipText = strToolTipTitle + "|" + sb.ToString();
            // The icon and the fore color are set after the tooltip. The fore color goes through
            // SetItemStyleForeColor, so it covers every cell even when UseItemStyleForSubItems is
            // false.
            itm.ImageIndex = iconIndex;

            SetItemStyleForeColor(itm, warningColor);
        }

        /// <summary>
        /// Displays a nonstandaed tooltip above or below the mouse location on a ListView.MouseHover event
        /// </summary>
        internal static Point DisplayToolTip(Point mLastPos, ToolTip myTip, MouseEventArgs e, ListView listView)
        {
            // With no columns there is nothing to hit-test, and the current location is handed
            // back unchanged.
            if (listView.Columns.Count == 0)
            {
                return e.Location;
            }

            ListViewHitTestInfo hInfo = listView.HitTest(e.X, e.Y);
            // The tooltip is shown or cleared only when the mouse has moved since the last call.
            // The caller stores the returned e.Location and passes it back as mLastPos, so
            // hovering in place does not show the tooltip again.
            if (mLastPos != e.Location)
            {
                if (hInfo.Item is not null && hInfo.SubItem is not null && !string.IsNullOrEmpty(hInfo.Item.ToolTipText))
                {
                    // ToolTipText is the "title|body" string built by ApplyViolationToListItem, so
                    // str[0] is the title and str[1] the body. It is shown 3 pixels right of and
                    // below the pointer for 20000 ms.
                    var str = hInfo.Item.ToolTipText.Split('|');

                    myTip.ToolTipTitle = str[0];
                    myTip.Show(str[1], hInfo.Item.ListView, e.X + 3, e.Y + 3, 20000);
                }
                else
                {
                    // Over a row without tooltip text, or over empty space, the list's tooltip
                    // text is cleared.
                    myTip.SetToolTip(listView, string.Empty);
                }
            }

            return e.Location;
        }

        /// <summary>
        /// Wrapps a ListView header strings to reduce the width where possible
        /// </summary>
        internal static string GetCompactedStringByWidth(string stringToCompact, Font font, int maxWidth)
        {
            // 15 pixels are reserved as a margin: a maxWidth of 120 becomes 105, and widths of 15
            // or less are used as given.
            if (maxWidth > 15)
            {
                maxWidth -= 15;
            }

            // With ModifyString, TextRenderer writes the shortened text into the string it was
            // given, so a copy is passed to keep the caller's string unchanged.
            var s = string.Copy(stringToCompact);

            var sizeToMeasure = new Size(maxWidth, 0);
            // PathEllipsis replaces the middle of the text with an ellipsis when it does not fit
            // the width, keeping the start and the end.
            TextFormatFlags flags = TextFormatFlags.ModifyString | TextFormatFlags.PathEllipsis;
            Size newSizeOut = TextRenderer.MeasureText(s, font, sizeToMeasure, flags);

            // The result is the rewritten copy itself; if the text already fits, the copy comes
            // back unchanged.
            return s;
        }

        /// <summary>
        /// Identifies the CvxPipeSampleStation objects that are referenced in the ListView selection and highlights them in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByVirtualPipeRunSamplePoint(ListView listView, bool highlightStatus, DBObjectCollection myDbObjects, List<CvxPipeRunSamplePoint> samplesDict, Color highlightColor)
        {
            // The transaction spans the NetApi highlight call and is disposed without Commit,
            // which AutoCAD treats as an abort of anything opened through it.
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                var displayedSampleStations = new List<CvxPipeRunSamplePoint>();

                // VirtualMode does not set ListView.SelectedItems, but does track selection indices
                foreach (int index in listView.SelectedIndices)
                {
                    // In VirtualMode the selected indices are positions in the backing list, so
                    // samplesDict has to be in the order the rows are displayed: selecting rows 0
                    // and 4 picks samplesDict[0] and samplesDict[4]. The type pattern also skips
                    // null entries.
                    if (samplesDict[index] is CvxPipeRunSamplePoint displayedSampleStation)
                    {
                        displayedSampleStations.Add(displayedSampleStation);
                    }
                }

                NetApi.HighlightViewportByPipeRunSamplePoints(displayedSampleStations, highlightStatus, myDbObjects, highlightColor);
            }
        }

        /// <summary>
        /// Identifies the CvxPipeSampleStation objects that are referenced in the ListView selection and highlights them in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByVirtualPressurePipeRunSamplePoint(ListView listView, bool highlightStatus, DBObjectCollection myDbObjects, List<CvxPressurePipeRunSample> samplesDict, Color highlightColor)
        {
            // Same index-to-list mapping as the pipe run samples, applied to pressure pipe run
            // samples.
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                var displayedSampleStations = new List<CvxPressurePipeRunSample>();

                // VirtualMode does not set ListView.SelectedItems, but does track selection indices
                foreach (int index in listView.SelectedIndices)
                {
                    if (samplesDict[index] is CvxPressurePipeRunSample displayedSampleStation)
                    {
                        displayedSampleStations.Add(displayedSampleStation);
                    }
                }

                NetApi.HighlightViewportByPressurePipeRunSamplePoints(displayedSampleStations, highlightStatus, myDbObjects, highlightColor);
            }
        }

        /// <summary>
        /// Identifies the CvxAlignment one or more StationSample object that is referenced in the ListView selection and highlights it in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByVirtualStationSample(ListView listView, bool highlightStatus, DBObjectCollection myDbObjects, List<CvxAlignmentStationSample> samplesDict, Color highlightColor)
        {
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                var displayedSampleStations = new List<CvxAlignmentStationSample>();

                // VirtualMode does not set ListView.SelectedItems, but does track selection indices
                foreach (int index in listView.SelectedIndices)
                {
                    if (samplesDict[index] is CvxAlignmentStationSample displayedSampleStation)
                    {
                        displayedSampleStations.Add(displayedSampleStation);
                    }
                }

                NetApi.HighlightViewportByStationSample(displayedSampleStations, highlightStatus, myDbObjects, highlightColor);
            }
        }

        /// <summary>
        /// Identifies the CvxBlockReference that are referenced in the ListView selection and highlights them in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByVirtualBlockReference(ListView listView, bool highlightStatus, List<CvxBlockReference> blocksList)
        {
            // Block references and COGO points are highlighted through their ObjectIds directly,
            // without opening a transaction here.
            var oIds = new List<ObjectId>();

            // VirtualMode does not set ListView.SelectedItems, but does track selection indices
            foreach (int index in listView.SelectedIndices)
            {
                if (blocksList[index] is CvxBlockReference displayedBlock)
                {
                    oIds.Add(displayedBlock.ObjectId);
                }
            }

            NetApi.HighlightinViewportByObjectIdList(oIds, highlightStatus);
        }

        /// <summary>
        /// Identifies the CvxCogoPoint that are referenced in the ListView selection and highlights them in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByVirtualCogoPoint(ListView listView, bool highlightStatus, DBObjectCollection myDbObjects, List<CvxCogoPoint> pointsList, Color highlightColor)
        {
            var oIds = new List<ObjectId>();

            // VirtualMode does not set ListView.SelectedItems, but does track selection indices
            foreach (int index in listView.SelectedIndices)
            {
                if (pointsList[index] is CvxCogoPoint displayedPoint)
                {
                    oIds.Add(displayedPoint.ObjectId);
                }
            }

            NetApi.HighlightinViewportByObjectIdList(oIds, highlightStatus);
        }

        /// <summary>
        /// Identifies the CvxSiteFeatureLinePoint that are referenced in the ListView selection and highlights them in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByVirtualSiteFeatureLinePoint(ListView listView, bool highlightStatus, DBObjectCollection myDbObjects, List<CvxSiteFeatureLinePoint> pointsList, Color highlightColor)
        {
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                var displayedPoints = new List<CvxSiteFeatureLinePoint>();

                // VirtualMode does not set ListView.SelectedItems, but does track selection indices
                foreach (int index in listView.SelectedIndices)
                {
                    if (pointsList[index] is CvxSiteFeatureLinePoint displayedPoint)
                    {
                        displayedPoints.Add(displayedPoint);
                    }
                }

                NetApi.HighlightViewportBySiteFeatureLinePoints(displayedPoints, highlightStatus, myDbObjects, highlightColor);
            }
        }

        /// <summary>
        /// Identifies the CvxSiteParcelSegment that are referenced in the ListView selection and highlights them in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByVirtualParcelSegment(ListView listView, bool highlightStatus, DBObjectCollection myDbObjects, List<CvxSiteParcelSegment> segmentsList, Color highlightColor)
        {
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                var displayedSegments = new List<CvxSiteParcelSegment>();

                // VirtualMode does not set ListView.SelectedItems, but does track selection indices
                foreach (int index in listView.SelectedIndices)
                {
                    if (segmentsList[index] is CvxSiteParcelSegment displayedSegment)
                    {
                        displayedSegments.Add(displayedSegment);
                    }
                }

                NetApi.HighlightViewportByParcelSegment(displayedSegments, highlightStatus, myDbObjects, highlightColor);
            }
        }

        /// <summary>
        /// Identifies the CvxCatchmentBdryPoint that are referenced in the ListView selection and highlights them in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByVirtualCatchmentBdryPoint(ListView listView, bool highlightStatus, DBObjectCollection myDbObjects, List<CvxCatchmentBdryPoint> pointsList, Color highlightColor)
        {
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                var displayedPoints = new List<CvxCatchmentBdryPoint>();

                // VirtualMode does not set ListView.SelectedItems, but does track selection indices
                foreach (int index in listView.SelectedIndices)
                {
                    if (pointsList[index] is CvxCatchmentBdryPoint displayedPoint)
                    {
                        displayedPoints.Add(displayedPoint);
                    }
                }

                NetApi.HighlightViewportByCatchmentBdryPoints(displayedPoints, highlightStatus, myDbObjects, highlightColor);
            }
        }

        /// <summary>
        /// Identifies two points in the AutoCAD draw space and highlights the line between tham
        /// </summary>
        internal static void HighlightByLine(Point3d sourcePoint, Point3d targetPoint, bool highlightStatus, Color highlightColor, DBObjectCollection myDbObjects)
        {
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Highlighting happens only while Ctrl is held at the time of the call.
                // Un-highlighting always runs, so a line shown earlier can always be removed.
                if (highlightStatus)
                {
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        return;
                    }
                    NetApi.HighlightViewportByLine(sourcePoint, targetPoint, true, myDbObjects, highlightColor);
                }
                else
                {
                    NetApi.HighlightViewportByLine(sourcePoint, targetPoint, false, myDbObjects, highlightColor);
                }
            }
        }

        /// <summary>
        /// Identifies all the ObjectIds assoociated with the ListView selection and highlights them in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByObjectIdListFromSelectedListViewItems(ListView listView, bool highlightStatus)
        {
            // Same Ctrl gate: plain selection changes only clear highlights, and adding one needs
            // Ctrl held.
            if (highlightStatus && (Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                return;
            }

            NetApi.HighlightinViewportByObjectIdList(GetObjectIdsFromSelectedListViewItems(listView), highlightStatus);
        }

        /// <summary>
        /// Identifies the ObjectId assoociated with a ToolStripDropDownButton and highlights it in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByObjectIdFromSelectedToolStripDropDownButton(ToolStripDropDownButton myBtn, bool highlightStatus)
        {
            if (highlightStatus && (Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                return;
            }

            var id = GetObjectIdFromToolStripDropDownButton(myBtn);

            // A missing or invalid Tag becomes ObjectId.Null, which is still passed on inside the
            // one-element list.
            NetApi.HighlightinViewportByObjectIdList(new List<ObjectId>(1) { id }, highlightStatus);
        }

        /// <summary>
        /// Acquires the ObjectId from a ToolStripDropDownButton
        /// </summary>
        internal static ObjectId GetObjectIdFromToolStripDropDownButton(ToolStripDropDownButton myBtn)
        {
            if (myBtn.Tag is null)
            {
                return ObjectId.Null;
            }

            // Tag is unboxed as ObjectId; any other non-null Tag type throws InvalidCastException.
            var id = (ObjectId)myBtn.Tag;

            if (!NetApi.IsValidObjectId(id))
            {
                return ObjectId.Null;
            }

            return id;
        }

        /// <summary>
        /// Acquires the ObjectId from a selected ListViewItem
        /// </summary>
        internal static ObjectId GetObjectIdFromSelectedListViewItem(this ListView listView)
        {
            ObjectId oid = ObjectId.Null;

            if (listView.VirtualMode)
            {
                // VirtualMode does not set ListView.SelectedItems, only tracks SelectedIndices
                if (listView.SelectedIndices.Count != 1)
                {
                    // Anything other than exactly one selected row gives ObjectId.Null.
                    return oid;
                }

                using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    // ListView.Item.Name on VirtualMode stores handle as hexstring value
                    var searchString = listView.Items[listView.SelectedIndices[0]].Name;
                    // The handle string is converted inside a short transaction that is disposed
                    // right after the conversion.
                    oid = NetApi.ConvertHandleAsHexStringToObjectId(ts, searchString);
                }
            }
            else
            {
                if (listView.SelectedItems.Count != 1)
                {
                    return oid;
                }

                if (listView.SelectedItems[0].Tag is null)
                {
                    return oid;
                }

                // In ordinary mode the selected row's Tag is unboxed directly; no validity check
                // is made here.
                oid = (ObjectId)listView.SelectedItems[0].Tag;
            }

            return oid;
        }

        /// <summary>
        /// Acquires the List of ObjectIds from all the selected ListViewItems
        /// </summary>
        internal static List<ObjectId> GetObjectIdsFromSelectedListViewItems(this ListView listView)
        {
            var oIds = new List<ObjectId>();

            if (listView.VirtualMode)
            {
                if (listView.SelectedIndices.Count == 0)
                {
                    return oIds;
                }

                using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    // VirtualMode does not set ListView.SelectedItems, but does track selection indices
                    foreach (int index in listView.SelectedIndices)
                    {
                        // ListView.Item.Name on VirtualMode stores handle as hexstring value
                        var searchString = listView.Items[index].Name;
                        // Handles that do not convert to a valid id are skipped, so the result can
                        // be shorter than the selection.
                        var oid = NetApi.ConvertHandleAsHexStringToObjectId(ts, searchString);

                        if (!NetApi.IsValidObjectId(oid))
                        {
                            continue;
                        }

                        oIds.Add(oid);
                    }
                }
            }
            else
            {
                if (listView.SelectedItems.Count == 0)
                {
                    return oIds;
                }

                foreach (ListViewItem itm in listView.SelectedItems)
                {
                    if (itm.Tag is null)
                    {
                        continue;
                    }
                    var oid = (ObjectId)itm.Tag;

                    if (!NetApi.IsValidObjectId(oid))
                    {
                        continue;
                    }

                    oIds.Add(oid);
                }
            }

            return oIds;
        }

        /// <summary>
        /// Acquires the List of ObjectIds from all the selected ListViewItems
        /// </summary>
        internal static List<ObjectId> GetObjectIdsFromSelectedListViewItems(this ListView listView, ref ObjectId singleObjectId, ref string singleObjectLvName, ref bool isSingleObjectSelected)
        {
            var oIds = new List<ObjectId>();
            var lvNames = new List<string>();

            // The out values are reset first. singleObjectLvName is written only in the
            // single-object case; otherwise it keeps whatever the caller passed in.
            singleObjectId = ObjectId.Null;
            isSingleObjectSelected = false;

            if (listView.VirtualMode)
            {
                if (listView.SelectedIndices.Count == 0)
                {
                    return oIds;
                }

                foreach (int index in listView.SelectedIndices)
                {
                    var itm = listView.Items[index];

                    if (itm.Tag is not null)
                    {
                        if (NetApi.IsValidObjectId((ObjectId)itm.Tag))
                        {
                            oIds.Add((ObjectId)itm.Tag);
                            lvNames.Add(itm.Name);
                        }
                    }
                }

                if (oIds.Count > 0)
                {
                    // singleObjectId is the first valid id even when several rows are selected.
                    // isSingleObjectSelected also needs exactly one selected row, and that row
                    // must be valid: two selected rows with one valid id set singleObjectId but
                    // leave the flag false.
                    singleObjectId = oIds[0];
                }

                if (oIds.Count == 1 && listView.SelectedIndices.Count == 1)
                {
                    isSingleObjectSelected = true;
                    singleObjectLvName = lvNames[0];
                }
            }
            else
            {
                if (listView.SelectedItems.Count == 0)
                {
                    return oIds;
                }

                foreach (ListViewItem itm in listView.SelectedItems)
                {
                    if (itm.Tag is not null)
                    {
                        if (NetApi.IsValidObjectId((ObjectId)itm.Tag))
                        {
                            oIds.Add((ObjectId)itm.Tag);
                            lvNames.Add(itm.Name);
                        }
                    }
                }

                if (oIds.Count > 0)
                {
                    singleObjectId = oIds[0];
                }

                if (oIds.Count == 1 && listView.SelectedItems.Count == 1)
                {
                    isSingleObjectSelected = true;
                    singleObjectLvName = lvNames[0];
                }
            }

            return oIds;
        }

        /// <summary>
        /// Flashes/Unflashes a specified list of ObjectIds in the AutoCAD draw space
        /// </summary>
        internal static void HighlightByObjectIdList(List<ObjectId> oIds, bool highlightStatus)
        {
            if (highlightStatus && (Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                return;
            }

            NetApi.HighlightinViewportByObjectIdList(oIds, highlightStatus);
        }

        /// <summary>
        /// Acquires a name from the currently selected ListViewItem
        /// </summary>
        internal static string GetSelectedItemNameFromLv(ListView listView)
        {
            var lvName = string.Empty;

            if (listView.VirtualMode)
            {
                // An empty string is returned unless exactly one row is selected.
                if (listView.SelectedIndices.Count == 1)
                {
                    lvName = listView.Items[listView.SelectedIndices[0]].Name;
                }
            }
            else
            {
                if (listView.SelectedItems.Count == 1)
                {
                    lvName = listView.SelectedItems[0].Name;
                }
            }

            return lvName;
        }

        /// <summary>
        /// Acquires an array of Name values from the currently selected ListViewItem[]
        /// </summary>
        internal static string[] GetNamesArrayFromSelectedListViewItems(this ListView listView)
        {
            var lvNames = new List<string>();

            if (listView.VirtualMode)
            {
                foreach (int index in listView.SelectedIndices)
                {
                    lvNames.Add(listView.Items[index].Name);
                }
            }
            else
            {
                foreach (ListViewItem itm in listView.SelectedItems)
                {
                    lvNames.Add(itm.Name);
                }
            }

            return lvNames.ToArray();
        }

        /// <summary>
        /// Handles configured keyboard shortcuts for ListView controls that are associated with Civil 3D Data objects
        /// </summary>
        internal static bool ProcessObjectBasedKeyBoardShortcuts(ListView listView, KeyEventArgs e, bool status, ref ListView lastSelectedLv, ref string lastSelectedLvItemName, bool allowEdits)
        {
            // Ctrl-A and Ctrl-C are tried first; when they handle the key, processing stops here.
            if (ProcessStandardListViewKeyboardAccelerators(listView, e, status))
            {
                return true;
            }

            // Excludes the keyboard shortcuts while in paper space -- make sure this is before the other shortcut checks
            if (NetApi.IsInPaperSpace())
            {
                // Returning before the final suppression lets every key keep its default behavior
                // while in paper space.
                return false;
            }

            // Each branch suppresses the key and returns true whether or not status allows the
            // action; status only decides whether the action runs. S requires allowEdits, and
            // without it S falls through to the final suppression.
            if (e.KeyCode == Keys.S && allowEdits)
            {
                if (status)
                {
                    // CommandLine -- "Zoom Selects and Highlights supporting .NET context objects in the current viewport. ESC cancels command execution."
                    CvxZoomTools.SelectObjectsInViewportByObjectIds(gatherObjectIdsForKeyboardShortcutProcessing(GetObjectIdsFromSelectedListViewItems(listView)));
                }

                e.SuppressKeyPress = true;
                return true;
            }
            else if (e.KeyCode == Keys.Z)
            {
                // Z zooms with factor 1.0 and X/P pan with 0.0. Both pass through
                // gatherObjectIdsForKeyboardShortcutProcessing, so point groups and profiles
                // become their points and alignments.
                if (status)
                {
                    // CommandLine -- "Zoom In/Out supporting .NET context objects in the current viewport. ESC cancels command execution.".
                    CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(gatherObjectIdsForKeyboardShortcutProcessing(GetObjectIdsFromSelectedListViewItems(listView)), 1.0);
                }

                e.SuppressKeyPress = true;
                return true;
            }
            else if (e.KeyCode == Keys.X || e.KeyCode == Keys.P)
            {
                if (status)
                {
                    // CommandLine -- "Pan supporting .NET context objects in the current viewport. ESC cancels command execution."
                    CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(gatherObjectIdsForKeyboardShortcutProcessing(GetObjectIdsFromSelectedListViewItems(listView)), 0.0);
                }

                e.SuppressKeyPress = true;
                return true;
            }
            else if (allowEdits)
            {
                if (e.KeyCode == Keys.E || e.KeyCode == Keys.A)
                {
                    if (status)
                    {
                        // The properties action needs exactly one row in SelectedItems. The list
                        // and the row name are stored in the ref arguments before the properties
                        // are shown.
                        if (listView.SelectedItems.Count == 1)
                        {
                            lastSelectedLv = listView;
                            lastSelectedLvItemName = CvxListViewTools.GetSelectedItemNameFromLv(listView);
                            NetApi.ShowCivil3dObjectPropertiesByObjectId(CvxListViewTools.GetObjectIdFromSelectedListViewItem(listView));
                        }
                    }

                    e.SuppressKeyPress = true;
                    return true;
                }
            }

            if (allowEdits)
            {
                // C and D, with allowEdits, select an empty set in the drawing.
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.D)
                {
                    if (status)
                    {
                        //CommandLine -- "select nothing as command zoom with empty selection is a useful accelerator"
                        CvxZoomTools.SelectObjectsInViewportByObjectIds(new List<ObjectId>());
                    }

                    e.SuppressKeyPress = true;
                    return true;
                }
            }

            // ignore the file product's existing keyboard accelerators
            if (e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
            {
                // Arrow keys keep their default behavior for row navigation; any other key not
                // handled above is suppressed, and false is returned.
                e.SuppressKeyPress = true;
            }

            return false;
        }

        /// <summary>
        /// Returns an int for the Image index to use in the Icon column
        /// </summary>
        internal static int SetAlignmentPointImageIndex(CvxAlignmentPointType alignmentPointType, CvxProfilePointType profilePointType)
        {
            int retVal;

            switch (alignmentPointType)
            {
                case CvxAlignmentPointType.AlignmentStartPoint:
                    // An alignment start gives 69 only when the profile point is also the profile
                    // start; otherwise 51. The end and tangent cases test for ProfileEndPoint
                    // instead.
                    retVal = profilePointType == CvxProfilePointType.ProfileStartPoint ? 69 : 51;
                    break;
                case CvxAlignmentPointType.AlignmentEndPoint:
                    retVal = profilePointType == CvxProfilePointType.ProfileEndPoint ? 69 : 51;
                    break;
                case CvxAlignmentPointType.AlignmentTangentPointGeneric:
                case CvxAlignmentPointType.AlignmentTangentPointTanTan:
                case CvxAlignmentPointType.AlignmentTangentPointTanCurve:
                case CvxAlignmentPointType.AlignmentTangentPointCurveTan:
                case CvxAlignmentPointType.AlignmentTangentPointCurveCompCurve:
                case CvxAlignmentPointType.AlignmentTangentPointCurveRevCurve:
                case CvxAlignmentPointType.AlignmentTangentPointTanSpiral:
                case CvxAlignmentPointType.AlignmentTangentPointSpiralTan:
                case CvxAlignmentPointType.AlignmentTangentPointCurveSpiral:
                case CvxAlignmentPointType.AlignmentTangentPointSpiralCurve:
                case CvxAlignmentPointType.AlignmentTangentPointSpiralCompSpiral:
                case CvxAlignmentPointType.AlignmentTangentPointSpiralRevSpiral:
                    retVal = profilePointType == CvxProfilePointType.ProfileEndPoint ? 69 : 51;
                    break;
                case CvxAlignmentPointType.SampleLineStation:
                    retVal = 37;
                    break;
                default:
                    // Other alignment point types fall back to the profile point type:
                    // CurveCrestPoint gives 88, and any unlisted profile type gives 52.
                    retVal = profilePointType switch
                    {
                        CvxProfilePointType.EntityTangentPointGeneric or CvxProfilePointType.ProfileStartPoint or CvxProfilePointType.ProfileEndPoint or CvxProfilePointType.EntityTangentPointLabelTanTan or CvxProfilePointType.EntityTangentPointLabelTanCurve or CvxProfilePointType.EntityTangentPointLabelCurveTan or CvxProfilePointType.EntityTangentPointLabelCurveCompCurve or CvxProfilePointType.EntityTangentPointLabelCurveRevCurve => 67,
                        CvxProfilePointType.CurveCrestPoint or CvxProfilePointType.CurveSagPoint => 88,
                        CvxProfilePointType.CurveIntervalPoint => 88,
                        _ => 52
                    };
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Uses the ObjectClass to interrogate and determine the PointGroup member ObjectIds or Alignment ObjectIds from Profiles
        /// </summary>
        private static List<ObjectId> gatherObjectIdsForKeyboardShortcutProcessing(List<ObjectId> entityIds)
        {
            var adjustedEntityIds = new List<ObjectId>();

            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (var entityId in entityIds)
                {
                    // ObjectClass is read from the id without opening the object; only point
                    // groups and profiles are opened.
                    RXClass rxClass = entityId.ObjectClass;

                    if (rxClass == RXObject.GetClass(typeof(PointGroup)))
                    {
                        using (var group = ts.GetObject(entityId, OpenMode.ForRead) as PointGroup)
                        {
                            if (group != null)
                            {
                                // A point group expands inline into the ids of its points.
                                adjustedEntityIds.AddRange(NetApi.GetPointIdsFromPointGroup(ts, group));
                            }
                        }
                    }
                    else if (rxClass == RXObject.GetClass(typeof(Profile)))
                    {
                        using (var profile = ts.GetObject(entityId, OpenMode.ForRead) as Profile)
                        {
                            if (profile != null)
                            {
                                // A profile is replaced by its parent alignment's id, so zoom and
                                // selection act on the alignment.
                                adjustedEntityIds.Add(profile.AlignmentId);
                            }
                        }
                    }
                    else
                    {
                        // All other ids pass through unchanged; input order is kept, with
                        // expansions placed where their source id was.
                        adjustedEntityIds.Add(entityId);
                    }
                }
            }

            return adjustedEntityIds;
        }

        /// <summary>
        /// Uses the selected ListViewItem.Tag to acquire the associated instance of Alignment
        /// </summary>
        internal static Alignment GetAlignmentForReadFromSelectedListItem(Transaction ts, ListView listView, bool upgradeForWrite = false)
        {
            Alignment align = null;

            if (listView.SelectedItems.Count < 1)
            {
                return null;
            }

            if (listView.SelectedItems[0].Tag is null)
            {
                return null;
            }

            var id = (ObjectId)listView.SelectedItems[0].Tag;

            if (!NetApi.IsValidObjectId(id))
            {
                return null;
            }

            // Only the first selected row is used. A profile resolves to its alignment through
            // AlignmentId; any other object is cast to Alignment directly.
            if (ts.GetObject(id, OpenMode.ForRead) is Profile prof)
            {
                align = ts.GetObject(prof.AlignmentId, OpenMode.ForRead) as Alignment;
            }
            else
            {
                align = ts.GetObject(id, OpenMode.ForRead) as Alignment;
            }

            // UpgradeOpen reopens the object ForWrite within the caller's transaction, which the
            // caller owns and commits or aborts.
            if (upgradeForWrite)
            {
                align.UpgradeOpen();
            }

            return align;
        }

        /// <summary>
        /// Uses the selected ListViewItem.Tag to acquire the associated instance of Profile
        /// </summary>
        internal static Profile GetProfileForReadFromSelectedListItem(Transaction ts, ListView listView, bool upgradeForWrite = false)
        {
            Profile profile;

            if (listView.SelectedItems.Count < 1)
            {
                return null;
            }

            if (listView.SelectedItems[0].Tag is null)
            {
                return null;
            }

            var oId = (ObjectId)listView.SelectedItems[0].Tag;

            if (!NetApi.IsValidObjectId(oId))
            {
                return null;
            }

            // The as-cast returns null for objects that are not profiles, and the null check below
            // handles that.
            profile = ts.GetObject(oId, OpenMode.ForRead) as Profile;

            if (profile is null)
            {
                return null;
            }

            if (upgradeForWrite)
            {
                profile.UpgradeOpen();
            }

            return profile;
        }

        /// <summary>
        /// Conversion of violation strings to tooltip strings
        /// </summary>
        internal static string FormatStringForViolationToolTip(string strViolation)
        {
            // One violation line: "Too short" becomes " - Too short\n", the shape
            // ApplyViolationToListItem joins without separators.
            return string.Format(" - {0}\n", strViolation);
        }

        /// <summary>
        /// Starts the selection tracking timer for a ListView
        /// </summary>
        internal static void StartListViewSelectionTimer(ListView listView, Timer lvSelectionTimer)
        {
            // Tag records which ListView started the timer so its Tick handler can find it;
            // StopListViewSelectionTimer clears it again.
            lvSelectionTimer.Start();
            lvSelectionTimer.Tag = listView;
        }

        /// <summary>
        /// Stops the selection tracking timer for a ListView
        /// </summary>
        internal static void StopListViewSelectionTimer(Timer lvSelectionTimer)
        {
            lvSelectionTimer.Stop();
            lvSelectionTimer.Tag = null;
        }

        /// <summary>
        /// Utility method to shift a Color up or down by a given correctionFactor
        /// </summary>
        internal static Color AdjustColor(Color color, float correctionFactor)
        {
            // Each color channel is scaled and truncated while alpha is kept: (200,100,50) with
            // 0.5 gives (100,50,25). A factor between 0 and 1 keeps every channel valid; FromArgb
            // throws for results outside 0 to 255.
            var red = (float)color.R;
            var green = (float)color.G;
            var blue = (float)color.B;

            red *= correctionFactor;
            green *= correctionFactor;
            blue *= correctionFactor;

            return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
        }

        /// <summary>
        /// Acquires the display values from the selected ListViewItem and copies them to the copy buffer with tab characters to delineate columns
        /// </summary>
        internal static void CopyListViewToClipboard(ListView listView)
        {
            var sb = new StringBuilder();

            // header line
            for (var i = 0; i < listView.Columns.Count; i++)
            {
                // Every header cell, including the last, is followed by a tab, and lines end with
                // "\n" only.
                sb.Append(listView.Columns[i].Text);
                sb.Append("\t");
            }

            sb.Append("\n");

            if (listView.VirtualMode)
            {
                // VirtualMode rows are fetched through Items by index, in the order
                // SelectedIndices returns them.
                foreach (int iSelected in listView.SelectedIndices)
                {
                    for (var i = 0; i < listView.Items[iSelected].SubItems.Count; i++)
                    {
                        sb.Append(listView.Items[iSelected].SubItems[i].Text);
                        sb.Append("\t");
                    }

                    sb.Append("\n");
                }
            }
            else
            {
                for (var iSelected = 0; iSelected < listView.SelectedItems.Count; iSelected++)
                {
                    for (var i = 0; i < listView.SelectedItems[iSelected].SubItems.Count; i++)
                    {
                        sb.Append(listView.SelectedItems[iSelected].SubItems[i].Text);
                        sb.Append("\t");
                    }

                    sb.Append("\n");
                }
            }

            // The text always holds at least the header line's newline, so SetText never receives
            // an empty string.
            Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// Applies commonly used ListView keyboard accelerators for CTRL-A select all and CTRL-C copy contents
        /// </summary>
        internal static bool ProcessStandardListViewKeyboardAccelerators(ListView listView, KeyEventArgs e, bool status)
        {
            // Control.ModifierKeys reads the live modifier state. When status is false, Ctrl-A and
            // Ctrl-C are not consumed and false is returned.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.A)
                {
                    if (status)
                    {
                        listView.SelectAllItems();
                        e.SuppressKeyPress = true;
                        return true;
                    }
                }

                if (e.KeyCode == Keys.C)
                {
                    if (status)
                    {
                        CopyListViewToClipboard(listView);
                        e.SuppressKeyPress = true;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Clears all the ListView rows and totals rows for a TabControl
        /// </summary>
        internal static void ClearSubObjectListViews(TabControl subObjectTabCtrl, LayoutStyle lStyle, Image totalsImage)
        {
            // A null tab control is allowed and does nothing.
            if (subObjectTabCtrl is null)
            {
                return;
            }

            foreach (TabPage page in subObjectTabCtrl.TabPages)
            {
                // Only direct children of each page, plus one level inside SplitContainer panels,
                // are inspected; controls nested deeper are not cleared.
                foreach (Control control in page.Controls)
                {
                    if (control is ListView listView)
                    {
                        listView.ClearAllListViewItems();
                    }

                    if (control is SplitContainer splitContainer)
                    {
                        ClearSplitContainerListViews(splitContainer, lStyle, totalsImage);
                    }

                    // Totals strips are recognized by the name set in
                    // InitializeStatusStripForTotalsRow and are reset to their bare Totals label.
                    if (control is StatusStrip statusStrip && control.Name == CvxListViewTools.statusStripNameForTotalsRow)
                    {
                        ClearStatusStripTotalsRowContent(statusStrip, lStyle, totalsImage);
                    }
                }
            }
        }

        /// <summary>
        /// Clears all the ListView rows and totals rows for a SplitContainer control
        /// </summary>
        internal static void ClearSplitContainerListViews(SplitContainer splitContainer, LayoutStyle lStyle, Image totalsImage)
        {
            // Both panels get the same treatment: lists are emptied and named totals strips are
            // reset.
            foreach (Control control in splitContainer.Panel1.Controls)
            {
                if (control is ListView listView)
                {
                    listView.ClearAllListViewItems();
                }

                if (control is StatusStrip statusStrip && control.Name == CvxListViewTools.statusStripNameForTotalsRow)
                {
                    CvxListViewTools.ClearStatusStripTotalsRowContent(statusStrip, lStyle, totalsImage);
                }
            }

            foreach (Control control in splitContainer.Panel2.Controls)
            {
                if (control is ListView listView)
                {
                    listView.ClearAllListViewItems();
                }

                if (control is StatusStrip statusStrip && control.Name == CvxListViewTools.statusStripNameForTotalsRow)
                {
                    CvxListViewTools.ClearStatusStripTotalsRowContent(statusStrip, lStyle, totalsImage);
                }
            }
        }

        /// <summary>
        /// Clears the displayed ListView item rows for a given ListView
        /// </summary>
        internal static void ClearAllListViewItems(this ListView lv, bool doBeginEndUpdate = true)
        {
            // Callers already inside BeginUpdate pass false, as InitializeListViewContentUpdate
            // does.
            if (doBeginEndUpdate)
            {
                lv.BeginUpdate();
            }

            if (lv.VirtualMode)
            {
                // Virtual rows are not held in Items, so the list is emptied by setting
                // VirtualListSize to 0, and Invalidate forces a repaint.
                lv.VirtualListSize = 0;
                lv.Invalidate();
            }
            else
            {
                lv.Items.Clear();
                // Groups are cleared along with the items so that no empty group headers remain.
                lv.Groups.Clear();
            }

            if (doBeginEndUpdate)
            {
                lv.EndUpdate();
            }
        }

        /// <summary>
        /// Sets the editable value foreground and window background for editable ListViewItem.SubItems
        /// </summary>
        internal static void SetSubItemStyleForEditableValues(ListViewItem lvItem, int[] parameterIndexes, PreferencesStyle pStyle, bool isDataShortcut = false)
        {
            // parameterIndexes lines up with SubItems by position. For data shortcuts only
            // negative entries are highlighted; otherwise any nonzero entry is. With {0, 7, -2}, a
            // normal row highlights subitems 1 and 2, and a data shortcut only subitem 2. An array
            // longer than SubItems throws.
            if (isDataShortcut)
            {
                for (var i = 0; i < parameterIndexes.Length; i++)
                {
                    if (parameterIndexes[i] < 0)
                    {
                        SetSubItemStyleForEditableValue(lvItem.SubItems[i], pStyle.EditableValueHighlightColor.Color);
                    }
                }
            }
            else
            {
                for (var i = 0; i < parameterIndexes.Length; i++)
                {
                    if (parameterIndexes[i] != 0)
                    {
                        SetSubItemStyleForEditableValue(lvItem.SubItems[i], pStyle.EditableValueHighlightColor.Color);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the given foreground and window background for an editable ListViewItem.SubItem
        /// </summary>
        internal static void SetSubItemStyleForEditableValue(ListViewItem.ListViewSubItem subItem, Color foreColor)
        {
            subItem.ForeColor = foreColor;
            // A Window background marks editable cells against the Info background from
            // SetLvCommonPropertiesAndColors. These per-cell colors only show when the item's
            // UseItemStyleForSubItems is false.
            subItem.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Sets the constraint highlight background on every cell whose display type is Compared;
        /// FilteredDisplayTypes is indexed by displayed column, so j is also the subitem index.
        /// </summary>
        private static void setSubItemStyleForComparedValues(ListViewItem itm, DataColumnCollection dataColumns, PreferencesStyle pStyle)
        {
            var filteredDisplayTypes = dataColumns.FilteredDisplayTypes;

            for (var j = 0; j < filteredDisplayTypes.Length; j++)
            {
                if (filteredDisplayTypes[j] == DataColumnDisplayType.Compared)
                {
                    // Set highlight background for compared value
                    itm.SubItems[j].BackColor = pStyle.ConstraintHighlightColor.Color;
                }
            }
        }

        /// <summary>
        /// The filter state picks one of three icons supplied by the caller: a matching row also
        /// turns bold, a non-matching row takes the gray fore color, and an unfiltered row only
        /// gets its icon.
        /// </summary>
        private static void SetItemStyleForFilteredValues(ListViewItem itm, CvxFilterStatus filterStatus, int unfilteredImageIndex, int matchedImageIndex, int unmatchedImageIndex, Color grayForeColor)
        {
            if (filterStatus == CvxFilterStatus.MatchesFilter)
            {
                itm.ImageIndex = matchedImageIndex;
                SetItemStyleToBoldFont(itm);
            }
            else if (filterStatus == CvxFilterStatus.DoesNotMatchFilter)
            {
                itm.ImageIndex = unmatchedImageIndex;
                SetItemStyleForeColor(itm, grayForeColor);
            }
            else
            {
                itm.ImageIndex = unfilteredImageIndex;
            }
        }

        internal static void SetItemStyleToBoldFont(ListViewItem itm)
        {
            // When UseItemStyleForSubItems is true, the item's font drives every cell and per-cell
            // fonts are ignored, so the item is set; otherwise each cell is set.
            if (itm.UseItemStyleForSubItems)
            {
                itm.Font = fontBold;
            }
            else
            {
                foreach (ListViewItem.ListViewSubItem subItm in itm.SubItems)
                {
                    subItm.Font = fontBold;
                }
            }
        }

        /// <summary>
        /// Same item-or-cells rule as the font setter; ApplyViolationToListItem and
        /// RemoveViolationsFromListViewItem go through here.
        /// </summary>
        internal static void SetItemStyleForeColor(ListViewItem itm, Color foreColor)
        {
            if (itm.UseItemStyleForSubItems)
            {
                itm.ForeColor = foreColor;
            }
            else
            {
                foreach (ListViewItem.ListViewSubItem subItm in itm.SubItems)
                {
                    subItm.ForeColor = foreColor;
                }
            }
        }

        /// <summary>
        /// Same item-or-cells rule for the background; RemoveEditableParametersFromListViewItem
        /// uses it to restore the Info background.
        /// </summary>
        internal static void SetItemStyleBackColor(ListViewItem itm, Color backColor)
        {
            if (itm.UseItemStyleForSubItems)
            {
                itm.BackColor = backColor;
            }
            else
            {
                foreach (ListViewItem.ListViewSubItem subItm in itm.SubItems)
                {
                    subItm.BackColor = backColor;
                }
            }
        }

        internal static void RemoveViolationsFromListViewItem(ListViewItem itm, int imageIndex)
        {
            // Reverses ApplyViolationToListItem: the empty tooltip makes DisplayToolTip clear
            // instead of show, and the fore color returns to InfoText.
            itm.ToolTipText = string.Empty;
            itm.ImageIndex = imageIndex;

            SetItemStyleForeColor(itm, SystemColors.InfoText);
        }

        internal static void RemoveEditableParametersFromListViewItem(ListViewItem itm, PreferencesStyle pStyle)
        {
            // A warning fore color is kept so that violation styling survives, and any other fore
            // color reverts. Comparing ARGB values makes a named color equal to the same literal
            // color.
            if (!itm.ForeColor.ToArgb().Equals(pStyle.WarningHighlightColor.ToArgb()))
            {
                SetItemStyleForeColor(itm, SystemColors.InfoText);
            }

            SetItemStyleBackColor(itm, SystemColors.Info);
        }

        internal static IEnumerable<Control> GetAllListViews(this Control control)
        {
            // The search recurses into each child before adding the direct children, and the
            // filter compares the exact type, so ListView subclasses are not returned.
            IEnumerable<Control> controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAllListViews(ctrl)).Concat(controls).Where(c => c.GetType() == typeof(ListView));
        }

        internal static void AddTotalsRowToStatusStrip(this List<ListViewItem> lvItems, StatusStrip statusStrip, DataColumnCollection dataColumns, LayoutStyle lStyle, Image totalsImage)
        {
            // A null strip is allowed and ends the method.
            if (statusStrip is null)
            {
                return;
            }

            ClearStatusStripTotalsRowContent(statusStrip, lStyle, totalsImage);
            // The strip is cleared first so that old totals never remain, and it is hidden when no
            // column carries a total.
            statusStrip.Visible = dataColumns.HasTotalsRow;

            if (!dataColumns.HasTotalsRow)
            {
                return;
            }

            // Column i of FilteredDataColumns is summed from subitem i of each row. Texts that
            // double.TryParse rejects under the current culture are skipped: "1.5", "2" and "n/a"
            // give 3.5.
            for (var i = 0; i < dataColumns.FilteredDataColumns.Count; i++)
            {
                DataColumn dataColumn = dataColumns.FilteredDataColumns[i];

                if (!dataColumn.HasTotalValue)
                {
                    continue;
                }

                var sumValue = 0.0;

                foreach (ListViewItem lvItem in lvItems)
                {
                    // Rows with fewer than i + 1 cells are skipped for that column.
                    if (i < lvItem.SubItems.Count && double.TryParse(lvItem.SubItems[i].Text, out var localDouble))
                    {
                        sumValue += localDouble;
                    }
                }

                addTotalValueToStatusStrip(statusStrip, lStyle, dataColumn, sumValue);
            }
        }

        /// <summary>
        /// Same totals logic over raw string arrays. lvContent is enumerated once per totaled
        /// column, so a lazily computed sequence is computed again for each total.
        /// </summary>
        internal static void AddTotalsRowToStatusStrip(this IEnumerable<string[]> lvContent, StatusStrip statusStrip, DataColumnCollection dataColumns, LayoutStyle lStyle, Image totalsImage)
        {
            if (statusStrip is null)
            {
                return;
            }

            ClearStatusStripTotalsRowContent(statusStrip, lStyle, totalsImage);

            var hasTotalsRow = dataColumns.HasTotalsRow;
            statusStrip.Visible = hasTotalsRow;

            if (!hasTotalsRow)
            {
                return;
            }

            for (var i = 0; i < dataColumns.FilteredDataColumns.Count; i++)
            {
                DataColumn dataColumn = dataColumns.FilteredDataColumns[i];

                if (!dataColumn.HasTotalValue)
                {
                    continue;
                }

                var sumValue = 0.0;

                foreach (var lvItem in lvContent)
                {
                    if (i < lvItem.Length && double.TryParse(lvItem[i], out var localDouble))
                    {
                        sumValue += localDouble;
                    }
                }

                addTotalValueToStatusStrip(statusStrip, lStyle, dataColumn, sumValue);
            }
        }

        internal static void ClearStatusStripTotalsRowContent(StatusStrip statusStrip, LayoutStyle lStyle, Image totalsImage)
        {
            if (statusStrip is null)
            {
                return;
            }

            // All items are removed and the strip restarts with the Totals label, with its image,
            // and a separator; each total is then appended after these.
            statusStrip.Items.Clear();

            var label = new ToolStripStatusLabel(lStyle.GenericLabelTotals)
            {
                Image = totalsImage,
                BorderSides = ToolStripStatusLabelBorderSides.None,
                BorderStyle = Border3DStyle.Flat,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText
            };

            statusStrip.Items.Add(label);
            statusStrip.Items.Add(new ToolStripSeparator());
        }

        private static void addTotalValueToStatusStrip(StatusStrip statusStrip, LayoutStyle lStyle, DataColumn dataColumn, double sumValue)
        {
            // The label text is "LabelName: value", with the sum formatted by the column's number
            // format from lStyle; each label is followed by its own separator.
            var statusText = $"{dataColumn.LabelName}: {sumValue.DoubleValueOrNaNToString(dataColumn.GetNumberFormat(lStyle))}";

            var statusLabel = new ToolStripStatusLabel(statusText)
            {
                BorderSides = ToolStripStatusLabelBorderSides.None,
                BorderStyle = Border3DStyle.Flat,
                DisplayStyle = ToolStripItemDisplayStyle.Text
            };

            statusStrip.Items.Add(statusLabel);
            statusStrip.Items.Add(new ToolStripSeparator());
        }

        internal static string GetNextUnselectedListViewItemName(ListView lv)
        {
            // With rows A, B, C and D, selecting B gives C, the next unselected row after the
            // first selected one. Selecting D gives C, the last unselected row before it, and
            // selecting all gives "". Names are compared, so any row sharing a selected row's name
            // counts as selected.
            var selectedNames = GetNamesArrayFromSelectedListViewItems(lv);
            var returnValue = string.Empty;

            for (var i = 0; i < lv.Items.Count; i++)
            {
                // An unselected row seen before any selected row becomes the fallback, and the
                // scan moves on.
                if (!selectedNames.Contains(lv.Items[i].Name))
                {
                    returnValue = lv.Items[i].Name;
                    continue;
                }

                // if we are here, we encountered a selected item
                // look at the rest of the list for an unselected item and return that, else use the returnValue from above
                for (var j = i + 1; j < lv.Items.Count; j++)
                {
                    if (!selectedNames.Contains(lv.Items[j].Name))
                    {
                        return lv.Items[j].Name;
                    }
                }
            }

            return returnValue;
        }

        internal static void OverrideEditableParameter(ref int[] parameterIndexes, int searchValue, int overrideValue)
        {
            // Only the first occurrence is replaced: {0,5,5} with search 5 and override 0 becomes
            // {0,0,5}. No match leaves the array unchanged.
            var overrideIndex = Array.IndexOf(parameterIndexes, searchValue);

            if (overrideIndex >= 0)
            {
                parameterIndexes[overrideIndex] = overrideValue;
            }
        }

        internal static int FindColumnIndexByParameter(ListView lv, int editableParameter)
        {
            var columnIndex = -1;

            foreach (ColumnHeader header in lv.Columns)
            {
                // Every header Tag must hold a boxed int for this cast. The first matching header
                // wins, and -1 means no column carries the parameter.
                if ((int)header.Tag == editableParameter)
                {
                    columnIndex = header.Index;
                    break;
                }
            }

            return columnIndex;
        }

        internal static void SetSubItemByEditableParameter(ListView lv, int editableParameter, string strValue)
        {
            var subItemIndex = FindColumnIndexByParameter(lv, editableParameter);

            if (subItemIndex < 0)
            {
                return;
            }

            lv.BeginUpdate();
            // The new text is written to every selected row in ordinary mode. Columns are then
            // auto-sized to their headers again inside the update pair.
            foreach (ListViewItem itm in lv.SelectedItems)
            {
                itm.SubItems[subItemIndex].Text = strValue;
            }

            lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            lv.EndUpdate();
        }

        internal static void SetSubItemByEditableParameter(ListView lv, ListViewItem itm, int editableParameter, string strValue)
        {
            var subItemIndex = FindColumnIndexByParameter(lv, editableParameter);

            if (subItemIndex < 0)
            {
                return;
            }

            // Single-row variant with no BeginUpdate and no column resizing.
            itm.SubItems[subItemIndex].Text = strValue;
        }
    }
}
