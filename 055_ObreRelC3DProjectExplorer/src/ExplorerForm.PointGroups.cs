/*
 * Reloads the point-group tab when the point-group selection settles. A timer debounces selection
 * events. On each tick, the sub-object lists, property sets, titles, compare indicator and point
 * filter are reset before anything else. Then, for exactly one selected group with a valid id, its
 * points are read in a transaction and shown in lvCogoPoints. Point handles stored from a pick set
 * are used at most once and then cleared.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        private void lvPointGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Starts the debounce timer; the real work happens on its tick.
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvPointGroupsSelectionManager);
        }

        private void timerLvPointGroupsSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvPointGroupsSelectionManager);

            // Clear these Listviews so they don't slow us down
            CvxListViewTools.ClearSubObjectListViews(this.tCtrlPointGroups, this.layoutStyle_explorerUI, this.totalsImage);

            // Add Content to lvPointGroupPropertySets
            this.addContentToPropertySetsListView();

            // Update Tab Page Title
            setPointGroupTabPageTitles(0, 0, false, 0);

            // Check compare indicator
            revalidateComparedObjectDetails(this.ddPointGroupCompareTo);

            // Disable resetting the filter and attach the filter to the toolstrip
            btnRemovePointFilter.Enabled = false;
            // A fresh filter is stored in the Apply button's Tag; it is read back and initialised
            // for the group inside the transaction below.
            btnApplyPointFilter.Tag = new CvxPointAndTriangleFilter();

            // Zero or several selected groups end the update here, leaving the lists cleared and
            // the titles zeroed.
            if (this.lvPointGroups.SelectedItems.Count != 1) return;

            ObjectId pointGroupId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvPointGroups);
            if (!NetApi.IsValidObjectId(pointGroupId))
            {
                this.enablePointGroupsMainToolbarControls(false);
                return;
            }

            // When no handles were stored, an empty array is passed to the list fill.
            string[] coghandles = new string[] { };

            // Preserve any coghandles from the Points window if possible
            if (this.subObjectHandles_fromPickSet.Key != CvxSubObjectType.None)
            {
                // Only CogoPoint handles are kept. Handles of any other non-None type are dropped,
                // and the memory is reset either way so a later selection does not reuse them.
                if (this.subObjectHandles_fromPickSet.Key == CvxSubObjectType.CogoPoint)
                {
                    coghandles = this.subObjectHandles_fromPickSet.Value;
                    this.lvCogoPoints.Focus();
                }

                // Reset the memory
                this.subObjectHandles_fromPickSet = new KeyValuePair<CvxSubObjectType, string[]>(CvxSubObjectType.None, new string[] { });
            }

            using (Transaction myPointGroupTransaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // A non-PointGroup object yields null, which leaves the point list empty and the
                // toolbar state unchanged.
                using (PointGroup myPointGroup = myPointGroupTransaction.GetObject(pointGroupId, OpenMode.ForRead) as PointGroup)
                {
                    CvxPointAndTriangleFilter myFilter = (CvxPointAndTriangleFilter)this.btnApplyPointFilter.Tag;
                    NetApi.InitializePointFilterForPointGroup(myPointGroupTransaction, myFilter);

                    if (myPointGroup != null)
                    {
                        // The point list is cached in cogoPoints_forMainUI, and its count feeds
                        // the tab title.
                        this.cogoPoints_forMainUI = NetApi.GetPointGroupPointsList(myPointGroupTransaction, myPointGroup, (ObjectId)this.ddPointGroupCompareTo.Tag, this.layoutStyle_explorerUI);
                        this.fillCogoPointsListView(false, this.lvCogoPoints, this.cogoPoints_forMainUI, this.layoutStyle_explorerUI, coghandles, this.preferencesStyle.ShowEditableParametersInMainUI);

                        // Add Content to lvPointSetPropertySets
                        int myPropertiesCount = addContentToPropertySetsListView();

                        // Update Tab Page Title
                        setPointGroupTabPageTitles(this.cogoPoints_forMainUI.Count, 0, false, myPropertiesCount);

                        this.enablePointGroupsMainToolbarControls(true);
                    }
                }
            }
        }
    }
}
