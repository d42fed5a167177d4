/*
 * Builds and handles the right-click menu on the explorer's tab strip, and handles edits started
 * from several list views. Each time the menu opens it is rebuilt from the saved preferences. Its
 * click handlers change those preferences, add or remove tab pages through hideOrShowExplorerTab,
 * and raise the per-tab NeedsUpdating flags. They then call gatherObjectsFromDWGtoForm to refill
 * the form. The list-view handlers turn a double-click or Enter press into an edit dialog. They
 * write the accepted value back to the drawing through NetApi and then refill the affected list so
 * it shows the stored value.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObreRel.C3D.ProjectExplorer.EditableParams;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region right-mouse click menu on tabControl tabs 

        /// <summary>
        /// Runs every time the tab-strip menu is about to open. The whole menu is rebuilt from
        /// preferencesStyle, so each check mark shows the current saved visibility and not the
        /// state from the last time the menu opened.
        /// </summary>
        private void tabControlExplorerMenu_Opening(object sender, CancelEventArgs e)
        {
            // Items and their Click subscriptions are created fresh on every opening, so without
            // this clear each right-click would append another full copy of the menu.
            tabControlExplorerMenu.Items.Clear();

            // always allow to show or hide empty tabs and show or hide labels on the left
            var toggleLabels = new ToolStripMenuItem(Localizer.GetString("EXUI_Show_Category_Labels"))
            {
                Checked = preferencesStyle.UiCategoryLabels
            };
            // The labels toggle has no Tag because its handler ignores the sender and simply flips
            // the preference.
            toggleLabels.Click += click_TabControlMenuShowHideLabels;
            tabControlExplorerMenu.Items.Add(toggleLabels);

            // add seperator to the context menu
            var lbl1 = new ToolStripSeparator();
            tabControlExplorerMenu.Items.Add(lbl1);

            // add option to show all control tabs
            var showAllTabs = new ToolStripMenuItem(Localizer.GetString("EXUI_Show_All_Categories")) { Tag = true };
            // The "show all" and "hide all" items share one handler. They differ only by the boxed
            // bool in Tag: true here and false below. The handler reads that bool as the target
            // visibility.
            showAllTabs.Click += click_TabControlMenuShowHideAllTabs;
            tabControlExplorerMenu.Items.Add(showAllTabs);

            // add option to hide all control tabs
            var hideAllTabs = new ToolStripMenuItem(Localizer.GetString("EXUI_Hide_All_Categories")) { Tag = false };
            hideAllTabs.Click += click_TabControlMenuShowHideAllTabs;
            tabControlExplorerMenu.Items.Add(hideAllTabs);

            // add seperator to the context menu
            var lbl2 = new ToolStripSeparator();
            tabControlExplorerMenu.Items.Add(lbl2);

            // list all other tabs and check off those that are visible
            var tVisibleAlignments = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryAlignments")))
            {
                // Each category item carries its TabPage in Tag. click_TabControlMenuShowHideTabs
                // finds which category was clicked by comparing that reference against the page
                // fields. To add a category, you must add it both here and in that handler's chain
                // of checks.
                Checked = preferencesStyle.UiShowAlignments,
                Tag = tPageAlignments
            };
            tVisibleAlignments.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisibleAlignments);

            var tVisibleAssemblies = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryAssemblies")))
            {
                Checked = preferencesStyle.UiShowAssemblies,
                Tag = tPageAssemblies
            };
            tVisibleAssemblies.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisibleAssemblies);

            var tVisibleBaseSubassemblies = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategorySubassemblies")))
            {
                Checked = preferencesStyle.UiShowBaseSubassemblies,
                Tag = tPageBaseSubassemblies
            };
            tVisibleBaseSubassemblies.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisibleBaseSubassemblies);

            var tVisibleCorridors = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryCorridors")))
            {
                Checked = preferencesStyle.UiShowCorridors,
                Tag = tPageCorridors
            };
            tVisibleCorridors.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisibleCorridors);

            var tVisiblePointGroups = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryPointGroups")))
            {
                Checked = preferencesStyle.UiShowPointGroups,
                Tag = tPagePointGroups
            };
            tVisiblePointGroups.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisiblePointGroups);

            var tVisibleSurfaces = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategorySurfaces")))
            {
                Checked = preferencesStyle.UiShowSurfaces,
                Tag = tPageSurfaces
            };
            tVisibleSurfaces.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisibleSurfaces);

            var tVisibleFeatureLines = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryFeatureLines")))
            {
                Checked = preferencesStyle.UiShowFeatureLines,
                Tag = tPageFeatureLines
            };
            tVisibleFeatureLines.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisibleFeatureLines);

            var tVisibleParcels = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryParcels")))
            {
                Checked = preferencesStyle.UiShowParcels,
                Tag = tPageParcels
            };
            tVisibleParcels.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisibleParcels);

            var tVisibleCatchments = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryCatchments")))
            {
                Checked = preferencesStyle.UiShowCatchments,
                Tag = tPageCatchments
            };
            tVisibleCatchments.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisibleCatchments);

            var tVisiblePipeNetworks = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryPipeNetworks")))
            {
                Checked = preferencesStyle.UiShowPipeNetworks,
                Tag = tPagePipeNetworks
            };
            tVisiblePipeNetworks.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisiblePipeNetworks);

            var tVisiblePressureNetworks = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryPressureNetworks")))
            {
                Checked = preferencesStyle.UiShowPressureNetworks,
                Tag = tPagePressureNetworks
            };
            tVisiblePressureNetworks.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisiblePressureNetworks);

            var tVisibleSampleLineGroups = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategorySampleLineGroups")))
            {
                Checked = preferencesStyle.UiShowSampleLineGroups,
                Tag = tPageSampleLineGroups
            };
            tVisibleSampleLineGroups.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisibleSampleLineGroups);

            var tVisibleBlocks = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryBlocks")))
            {
                Checked = preferencesStyle.UiShowBlocks,
                Tag = tPageBlocks
            };
            tVisibleBlocks.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisibleBlocks);

            var tVisiblePropertySetDefs = new ToolStripMenuItem(string.Format(Localizer.GetString("EXUI_Show_0"), Localizer.GetString("EUIcategoryPropertySetDefinitions")))
                {
                Checked = preferencesStyle.UiShowPropertySetDefs,
                Tag = tPagePropertySetDefs
            };
            tVisiblePropertySetDefs.Click += click_TabControlMenuShowHideTabs;
            tabControlExplorerMenu.Items.Add(tVisiblePropertySetDefs);

            // Cancel is set to false so the freshly built menu is shown.
            e.Cancel = false;
        }

        /// <summary>
        /// Flips the category-label preference, then regathers the whole form so the layout picks
        /// up the new setting. No tab flags are touched, because the set of visible pages does not
        /// change.
        /// </summary>
        private void click_TabControlMenuShowHideLabels(object? sender, EventArgs? e)
        {
            preferencesStyle.UiCategoryLabels = !preferencesStyle.UiCategoryLabels;
            gatherObjectsFromDWGtoForm(null, "", layoutStyle_explorerUI);
        }

        /// <summary>
        /// Shows or hides every category page at once. Only pages whose current presence differs
        /// from the target are changed, and each changed page has its preference saved and its
        /// dependent tab flags raised. The form is refreshed once, at the end.
        /// </summary>
        private void click_TabControlMenuShowHideAllTabs(object? sender, EventArgs? e)
        {
            // Tag holds the boxed bool set in tabControlExplorerMenu_Opening. It is unboxed
            // straight to bool, so this handler relies on being attached only to the two all-tabs
            // items.
            var showTab = (bool)(sender as ToolStripMenuItem)!.Tag;

            // When hiding, the object-sets page is opened first. That page is not among those this
            // loop removes.
            if (!showTab)
                openTabControlPage(tCtrlExplorerForm, tPageObjectSets, false);

            // False is passed to each hideOrShowExplorerTab call so the pages are toggled without
            // a per-page update. The single gatherObjectsFromDWGtoForm call at the end then does
            // the refresh.
            bool doUpdateForm = false;
            // Compares the page's presence in the tab control with the target. For example, with
            // showTab true and the alignments page already present, Contains returns true, which
            // equals showTab, so the block is skipped and its flags stay as they are.
            if (tCtrlExplorerForm.TabPages.Contains(tPageAlignments) != showTab)
            {
                preferencesStyle.UiShowAlignments = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowAlignments, tPageAlignments, doUpdateForm);
                // The alignments category owns several sub-views (stations, design entities, PIs,
                // profile entities and PVIs, superelevation, cant curves). Every one of them is
                // marked stale so each reloads when it is next shown.
                bl_tabAlignments_NeedsUpdating = true;
                bl_tabAlignmentStations_NeedsUpdating = true;
                bl_tabAlignmentDesignEntities_NeedsUpdating = true;
                bl_tabAlignmentDesignPIs_NeedsUpdating = true;
                bl_tabProfileDesignEntities_NeedsUpdating = true;
                bl_tabProfileDesignPVIs_NeedsUpdating = true;
                bl_tabSuperelevation_NeedsUpdating = true;
                bl_tabCantCurves_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPageAssemblies) != showTab)
            {
                preferencesStyle.UiShowAssemblies = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowAssemblies, tPageAssemblies, doUpdateForm);
                bl_tabAssemblies_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPageBaseSubassemblies) != showTab)
            {
                preferencesStyle.UiShowBaseSubassemblies = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowBaseSubassemblies, tPageBaseSubassemblies, doUpdateForm);
                bl_tabBaseSubassemblies_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPageCorridors) != showTab)
            {
                preferencesStyle.UiShowCorridors = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowCorridors, tPageCorridors, doUpdateForm);
                bl_tabCorridors_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPagePointGroups) != showTab)
            {
                preferencesStyle.UiShowPointGroups = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowPointGroups, tPagePointGroups, doUpdateForm);
                bl_tabPointGroups_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPageSurfaces) != showTab)
            {
                preferencesStyle.UiShowSurfaces = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowSurfaces, tPageSurfaces, doUpdateForm);
                bl_tabSurfaces_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPageFeatureLines) != showTab)
            {
                preferencesStyle.UiShowFeatureLines = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowFeatureLines, tPageFeatureLines, doUpdateForm);
                bl_tabFeatureLines_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPageParcels) != showTab)
            {
                preferencesStyle.UiShowParcels = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowParcels, tPageParcels, doUpdateForm);
                bl_tabParcels_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPageCatchments) != showTab)
            {
                preferencesStyle.UiShowCatchments = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowCatchments, tPageCatchments, doUpdateForm);
                bl_tabCatchments_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPagePipeNetworks) != showTab)
            {
                preferencesStyle.UiShowPipeNetworks = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowPipeNetworks, tPagePipeNetworks, doUpdateForm);
                bl_tabPipeNetworks_NeedsUpdating = true;
                bl_tabStructures_NeedsUpdating = true;
                bl_tabPipes_NeedsUpdating = true;
                bl_tabPipeRun_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPagePressureNetworks) != showTab)
            {
                preferencesStyle.UiShowPressureNetworks = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowPressureNetworks, tPagePressureNetworks, doUpdateForm);
                bl_tabPressureNetworks_NeedsUpdating = true;
                bl_tabPressurePipes_NeedsUpdating = true;
                bl_tabPressureFittings_NeedsUpdating = true;
                bl_tabPressureAppurtenances_NeedsUpdating = true;
                bl_tabPressurePipeRun_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPageSampleLineGroups) != showTab)
            {
                preferencesStyle.UiShowSampleLineGroups = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowSampleLineGroups, tPageSampleLineGroups, doUpdateForm);
                bl_tabSampleLines_NeedsUpdating = true;
            }

            if (tCtrlExplorerForm.TabPages.Contains(tPagePropertySetDefs) != showTab)
            {
                preferencesStyle.UiShowPropertySetDefs = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowPropertySetDefs, tPagePropertySetDefs, doUpdateForm);
                bl_tabPropertySetDefs_NeedsUpdating = true;
            }
            
            if (tCtrlExplorerForm.TabPages.Contains(tPageBlocks) != showTab)
            {
                preferencesStyle.UiShowBlocks = showTab;
                hideOrShowExplorerTab(preferencesStyle.UiShowBlocks, tPageBlocks, doUpdateForm);
                bl_tabBlocks_NeedsUpdating = true;
            }

            // Empty arguments ask for a refresh driven by the NeedsUpdating flags raised above,
            // using the main explorer layout style.
            gatherObjectsFromDWGtoForm(null, "", layoutStyle_explorerUI);
        }

        /// <summary>
        /// Toggles the visibility of the one category whose TabPage is in the clicked item's Tag.
        /// The preference is flipped rather than set from the menu's Checked state, because that
        /// state was copied from the same preference when the menu opened.
        /// </summary>
        private void click_TabControlMenuShowHideTabs(object? sender, EventArgs? e)
        {
            // If Tag holds anything other than a TabPage, tPage becomes null. It then matches no
            // branch, and only the final regather runs.
            var tPage = ((ToolStripItem)sender!).Tag as TabPage;

            // The checks are separate ifs rather than else-ifs. Since each Tag is exactly one
            // page, at most one branch runs.
            if (tPage == tPageAlignments)
            {
                preferencesStyle.UiShowAlignments = !preferencesStyle.UiShowAlignments;
                // True is passed here, unlike in the show/hide-all handler, because only one page
                // changes and it can be updated immediately.
                hideOrShowExplorerTab(preferencesStyle.UiShowAlignments, tPageAlignments, true);
                bl_tabAlignments_NeedsUpdating = true;
                bl_tabAlignmentStations_NeedsUpdating = true;
                bl_tabAlignmentDesignEntities_NeedsUpdating = true;
                bl_tabAlignmentDesignPIs_NeedsUpdating = true;
                bl_tabProfileDesignEntities_NeedsUpdating = true;
                bl_tabProfileDesignPVIs_NeedsUpdating = true;
                bl_tabSuperelevation_NeedsUpdating = true;
                bl_tabCantCurves_NeedsUpdating = true;
            }

            if (tPage == tPageAssemblies)
            {
                preferencesStyle.UiShowAssemblies = !preferencesStyle.UiShowAssemblies;
                hideOrShowExplorerTab(preferencesStyle.UiShowAssemblies, tPageAssemblies, true);
                bl_tabAssemblies_NeedsUpdating = true;
            }

            if (tPage == tPageBaseSubassemblies)
            {
                preferencesStyle.UiShowBaseSubassemblies = !preferencesStyle.UiShowBaseSubassemblies;
                hideOrShowExplorerTab(preferencesStyle.UiShowBaseSubassemblies, tPageBaseSubassemblies, true);
                bl_tabBaseSubassemblies_NeedsUpdating = true;
            }

            if (tPage == tPageCorridors)
            {
                preferencesStyle.UiShowCorridors = !preferencesStyle.UiShowCorridors;
                hideOrShowExplorerTab(preferencesStyle.UiShowCorridors, tPageCorridors, true);
                bl_tabCorridors_NeedsUpdating = true;
            }

            if (tPage == tPagePointGroups)
            {
                preferencesStyle.UiShowPointGroups = !preferencesStyle.UiShowPointGroups;
                hideOrShowExplorerTab(preferencesStyle.UiShowPointGroups, tPagePointGroups, true);
                bl_tabPointGroups_NeedsUpdating = true;
            }

            if (tPage == tPageSurfaces)
            {
                preferencesStyle.UiShowSurfaces = !preferencesStyle.UiShowSurfaces;
                hideOrShowExplorerTab(preferencesStyle.UiShowSurfaces, tPageSurfaces, true);
                bl_tabSurfaces_NeedsUpdating = true;
            }

            if (tPage == tPageFeatureLines)
            {
                preferencesStyle.UiShowFeatureLines = !preferencesStyle.UiShowFeatureLines;
                hideOrShowExplorerTab(preferencesStyle.UiShowFeatureLines, tPageFeatureLines, true);
                bl_tabFeatureLines_NeedsUpdating = true;
            }

            if (tPage == tPageParcels)
            {
                preferencesStyle.UiShowParcels = !preferencesStyle.UiShowParcels;
                hideOrShowExplorerTab(preferencesStyle.UiShowParcels, tPageParcels, true);
                bl_tabParcels_NeedsUpdating = true;
            }
            
            if (tPage == tPageCatchments)
            {
                preferencesStyle.UiShowCatchments = !preferencesStyle.UiShowCatchments;
                hideOrShowExplorerTab(preferencesStyle.UiShowCatchments, tPageCatchments, true);
                bl_tabCatchments_NeedsUpdating = true;
            }

            // Pipe networks bring in the structure, pipe and pipe-run views, and all of them are
            // flagged. Pressure networks below do the same for their pipes, fittings,
            // appurtenances and pipe runs.
            if (tPage == tPagePipeNetworks)
            {
                preferencesStyle.UiShowPipeNetworks = !preferencesStyle.UiShowPipeNetworks;
                hideOrShowExplorerTab(preferencesStyle.UiShowPipeNetworks, tPagePipeNetworks, true);
                bl_tabPipeNetworks_NeedsUpdating = true;
                bl_tabStructures_NeedsUpdating = true;
                bl_tabPipes_NeedsUpdating = true;
                bl_tabPipeRun_NeedsUpdating = true;
            }

            if (tPage == tPagePressureNetworks)
            {
                preferencesStyle.UiShowPressureNetworks = !preferencesStyle.UiShowPressureNetworks;
                hideOrShowExplorerTab(preferencesStyle.UiShowPressureNetworks, tPagePressureNetworks, true);
                bl_tabPressureNetworks_NeedsUpdating = true;
                bl_tabPressurePipes_NeedsUpdating = true;
                bl_tabPressureFittings_NeedsUpdating = true;
                bl_tabPressureAppurtenances_NeedsUpdating = true;
                bl_tabPressurePipeRun_NeedsUpdating = true;
            }

            if (tPage == tPageSampleLineGroups)
            {
                preferencesStyle.UiShowSampleLineGroups = !preferencesStyle.UiShowSampleLineGroups;
                hideOrShowExplorerTab(preferencesStyle.UiShowSampleLineGroups, tPageSampleLineGroups, true);
                bl_tabSampleLines_NeedsUpdating = true;
            }
            
            if (tPage == tPageBlocks)
            {
                preferencesStyle.UiShowBlocks = !preferencesStyle.UiShowBlocks;
                hideOrShowExplorerTab(preferencesStyle.UiShowBlocks, tPageBlocks, true);
                bl_tabBlocks_NeedsUpdating = true;
            }
            
            if (tPage == tPagePropertySetDefs)
            {
                preferencesStyle.UiShowPropertySetDefs = !preferencesStyle.UiShowPropertySetDefs;
                hideOrShowExplorerTab(preferencesStyle.UiShowPropertySetDefs, tPagePropertySetDefs, true);
                bl_tabPropertySetDefs_NeedsUpdating = true;
            }

            // Runs even when no branch matched, so any click on a tab menu item ends with a form
            // refresh.
            gatherObjectsFromDWGtoForm(null, "", layoutStyle_explorerUI);
        }

        #endregion

        /// <summary>
        /// Formats an object for the debug output. The text starts with a newline, followed by
        /// obj.ToString() and the current time in the long-time pattern, for example "\nDone
        /// (14:05:09)". Any exception, including a null obj, is caught and dropped, so a caller's
        /// work is never interrupted by this output.
        /// </summary>
        private static void writeLineToDebugForm(object obj, Color c)
        {
            try
            {
                string str = $"{"\n"}{obj.ToString()} ({DateTime.Now.ToString("T")})";
                streamMessageToDebugForm(str, c);
            }
            catch { }
        }

        private static void streamMessageToDebugForm(string str, Color c)
        {
            return;
        }

        /// <summary>
        /// Shared mouse-move handler for the list views. mLastPos is passed in and replaced by the
        /// value CvxListViewTools.DisplayToolTip returns, so the last pointer position persists in
        /// a form field from one move event to the next.
        /// </summary>
        private void lvGeneric_MouseMove(object sender, MouseEventArgs e)
        {
            var listView = sender as ListView;
            mLastPos = CvxListViewTools.DisplayToolTip(mLastPos, tTipViolations, e, listView);
        }
        /// <summary>
        /// Clears the shared tooltip text for the list view the pointer just left, so a stale tip
        /// is not left attached to it.
        /// </summary>
        private void lvGeneric_MouseLeave(object? sender, EventArgs? e)
        {
            var listView = sender as ListView;
            tTipViolations.SetToolTip(listView, string.Empty);
        }
        /// <summary>
        /// Enter on the block-attribute list opens the same editor as a double-click. This path
        /// does not run processStaleDynamicObjectSetActions, while the double-click path does.
        /// </summary>
        void lvBlockAttributes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                editSelectedBlockReferenceAttribute(this.lvBlockAttributes);
        }
        void lvBlockAttributes_DoubleClick(object sender, EventArgs e)
        {
            editSelectedBlockReferenceAttribute(this.lvBlockAttributes);
            processStaleDynamicObjectSetActions();
        }
        /// <summary>
        /// Edits the attribute value in column 1 of the selected row of a block-attribute list. The
        /// row's text is the starting value, and the user confirms it in the string dialog. NetApi
        /// writes the value to the object behind the row, and the list is then refilled from the
        /// drawing.
        /// </summary>
        private void editSelectedBlockReferenceAttribute(ListView listView)
        {
            // With no selection there is no row to read. With fewer than two columns, Columns[1]
            // and SubItems[1] below would be out of range, so both cases return without doing
            // anything.
            if (listView.SelectedItems.Count == 0) return;
            if (listView.Columns.Count < 2) return;

            int startingIndex = (int)(listView.Columns[1].Tag);
            string variableName = listView.Columns[1].Text;

            // The object to change is taken from the selected row, not from a name, so the edit
            // goes to that exact object.
            ObjectId objectId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(listView);
            string value = listView.SelectedItems[0].SubItems[1].Text;

            // value is passed by ref. After OK it holds the user's text. Cancel or any other
            // result returns before anything is written.
            if (showEditStringForm(Localizer.GetString("UICaption_SetValue"), variableName, ref value, isEditable: true) != DialogResult.OK) return;
            // A false result from the write stops the method before the list is refilled, so the
            // list still shows the value that is stored in the drawing.
            if (!NetApi.SetBlockAttributeValue(objectId, value)) return;

            // Columns are kept (rebuildColumns false). The edited row is selected again by the
            // name read from the list, and the editable flag follows the user's preference for the
            // main UI.
            fillBlockAttributesListView(rebuildColumns:   false,
                                                myParentLv:   this.lvBlockReferences,
                                                myContentLv:   listView,
                                                selectedObjectHandles:  new[] { CvxListViewTools.GetSelectedItemNameFromLv(listView) },
                                                lStyle:          this.layoutStyle_explorerUI,
                                                isEditable: preferencesStyle.ShowEditableParametersInMainUI);
        }

        /// <summary>
        /// A double-click edits a subassembly parameter only when the hit column's Tag equals 1.
        /// Clicks outside any column give a negative index and are ignored. Unlike the Enter
        /// handler below, this path checks which column was hit.
        /// </summary>
        void lvSubAssemblyParams_DoubleClick(object? sender, EventArgs e)
        {
            int colIndex = CvxListViewTools.GetHitListViewColumnIndex(this.lvSubAssemblyParams);
            if (colIndex < 0) return;

            if ((int)(this.lvSubAssemblyParams.Columns[colIndex].Tag) == 1)
            {
                editSubassemblyParameterValue(baseObjectType: CvxBaseObjectType.Assembly);
                processStaleDynamicObjectSetActions();
            }
        }
        /// <summary>
        /// Enter starts the edit for any column, with no check of the column Tag.
        /// </summary>
        void lvSubAssemblyParams_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Enter) return;

            editSubassemblyParameterValue(baseObjectType: CvxBaseObjectType.Assembly);
            processStaleDynamicObjectSetActions();
        }
        /// <summary>
        /// The hit column's Tag is a signed int. Its absolute value picks the SubassemblyParams
        /// member to edit, and its sign controls whether objects that come from data shortcuts may
        /// be edited.
        /// </summary>
        void lvSubAssemblies_DoubleClick(object? sender, EventArgs e)
        {
            int colIndex = CvxListViewTools.GetHitListViewColumnIndex(this.lvSubAssemblies);
            if (colIndex < 0) return;

            int startingIndex = (int)(this.lvSubAssemblies.Columns[colIndex].Tag);
            // Example: a Tag of -3 edits parameter (SubassemblyParams)3, and so does a Tag of 3.
            // The only difference is the shortcut check below.
            var myParamType = (SubassemblyParams)(Math.Abs(startingIndex));

            ObjectId sId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvSubAssemblies);

            // A positive Tag on an object referenced from a data shortcut cancels the edit. A
            // negative Tag lets the edit go ahead for such objects.
            if (NetApi.IsObjectReferencedFromDataShortcut(sId) && startingIndex > 0)
                return;

            // The object's handle string is passed as the selection, so the same row can be
            // selected again after the list is refilled.
            List<ObjectId> sIds = new List<ObjectId> { sId };
            string[] selectedNames = new string[] { sId.Handle.ToString(), };
            editSubassemblies(sIds, myParamType, selectedNames);
        }

        /// <summary>
        /// Opens the dialog for the chosen parameter and writes the result back. The name can only
        /// be edited when exactly one subassembly is given, while the description is written to
        /// every id in the list. Only after an accepted edit are the cached subassemblies and the
        /// list view reloaded.
        /// </summary>
        private void editSubassemblies(List<ObjectId> subassemblyIds, SubassemblyParams myParamType, string[] selectedNames)
        {
            // DR starts as Ignore. If the parameter is neither Name nor Description, or Name is
            // requested for more than one id, DR stays Ignore and no refresh happens.
            DialogResult DR = DialogResult.Ignore;

            // An empty id list returns at once. Without this check, the name branch would index
            // subassemblyIds[0].
            if (subassemblyIds.Count == 0) return;

            // set name
            if (myParamType == SubassemblyParams.Name && subassemblyIds.Count == 1)
            {
                string sName = NetApi.GetCivil3DObjectNameByObjectId(subassemblyIds[0]);
                bool isDone = false;
                // The dialog reopens, starting from the user's last entry, until SetObjectName
                // accepts the name. Cancel leaves the loop by returning, and nothing is refreshed.
                while (!isDone)
                {
                    DR = showEditStringForm(Localizer.GetString("UICaption_SetValue"), Localizer.GetString("LAYS_Subassembly_Name"), ref sName, isEditable: true);
                    if (DR != DialogResult.OK)  return;

                    // The pattern accepts a name of one or more characters, none of which is an
                    // angle bracket, slash, backslash, plus, double quote, colon, semicolon,
                    // equals sign, pipe, comma, asterisk, question mark or apostrophe.
                    isDone = NetApi.SetObjectName(subassemblyIds[0], sName, "^[^<>/\\\\+\":;=|,*?']+$");
                }
            }
            else if (myParamType == SubassemblyParams.Description)
            {
                // The starting text is the value NetApi returns for the whole id list. When the
                // user accepts, that one text is applied to every subassembly in the list.
                string oDescription = NetApi.GetObjectDescriptions(subassemblyIds);
                bool isDone = false;
                while (!isDone)
                {
                    DR = showEditDescriptionForm(ref oDescription, isEditable: true, strCaption: Localizer.GetString("UICaption_SetDescription"), strLabel: Localizer.GetString("EDUI_Description"));
                    if (DR != DialogResult.OK) return;

                    // As with the name, a failed write leaves isDone false, so the dialog opens
                    // again with the text the user entered.
                    isDone = NetApi.SetObjectDescriptions(subassemblyIds, oDescription);
                }
            }
            // update list view
            if (DR == DialogResult.OK)
            {
                // The subassembly cache is reloaded before the list is filled, because
                // fillSubAssembliesListView is given this reloaded data and would otherwise show
                // the values from before the edit.
                this.baseSubassemblies_forMainUI = NetApi.GetSubassemblies(this.layoutStyle_explorerUI);

                fillSubAssembliesListView(rebuildColumns:  false,
                                                myParentLv:           this.lvAssemblies,
                                                myContentLv:        this.lvSubAssemblies,
                                                statusStrip:    this.ssSubassemblies,
                                                selectedObjectHandles:      selectedNames,
                                                lStyle:             this.layoutStyle_explorerUI,
                                                isEditable:  preferencesStyle.ShowEditableParametersInMainUI);

                processStaleDynamicObjectSetActions();
            }
        }

        /// <summary>
        /// Only a column whose Tag equals 1 opens the property-set value editor. A click outside
        /// any column, or on any other column, does nothing.
        /// </summary>
        void lvPropertySets_DoubleClick(object? sender, EventArgs e)
        {
            int colIndex = CvxListViewTools.GetHitListViewColumnIndex(this.lvPropertySets);
            if (colIndex < 0) return;

            // The Tag is unboxed straight to int, so every column of this list view must carry an
            // int Tag.
            int startingIndex = (int)(this.lvPropertySets.Columns[colIndex].Tag);
            if (startingIndex != 1)
                return; // Uneditable

            editPropertySetsValue();
        }
    }
}
