/*
 * Builds and handles the context menus of the alignment explorer. Two click handlers let the user
 * pick one alignment or profile style in a dialog and apply it to the objects selected in the
 * alignments list view. Opening handlers rebuild the zoom, pan and copy-to-clipboard items of the
 * detail list views from their current selection each time a menu opens. The style handlers keep a
 * fixed order: read the current style and the style list in one transaction, show a modal pick
 * dialog, write inside a document lock and a second transaction, then refresh the screen and
 * refill the list view. The station-sample helpers turn selected samples into plan points and,
 * through the alignment's first profile view, into profile view points for the viewport commands.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

using Document = Autodesk.AutoCAD.ApplicationServices.Document;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {
        #region Alignments menu methods

        /// <summary>
        /// Sets the style of every selected alignment to one style chosen in a dialog. The style of
        /// the first selected object only decides which entry is preselected. The chosen style is
        /// then applied to all selected objects that open as alignments.
        /// </summary>
        private void click_AlignmentMenuItem_AlignmentStyle(Object sender, EventArgs e)
        {
            ListView myListView = lvAlignments;
            Document myDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // Exit the method if no list view item is selected.
            if (myListView.SelectedItems.Count == 0)
            {
                return;
            }

            // Create local variables..
            string[] mySelectedAlignmentNamesArray = CvxListViewTools. GetNamesArrayFromSelectedListViewItems(myListView);
            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(myListView);

            // Holds the position in myList of the entry to preselect, and after the dialog the
            // position the user chose. It stays 0 when no style matches, so the first entry is
            // preselected.
            int iResultIndex = 0;
            // Keys are the positions 0..n-1 in the order of myList, so the index the dialog
            // returns can be used directly as an index into myList.
            Dictionary<int, string> iIndexedMySelectionSet = new Dictionary<int, string>();
            List<KeyValuePair<ObjectId, string>> myList = new List<KeyValuePair<ObjectId, string>>();

            // Read-only transaction that is never committed. Nothing is modified here, and the
            // ObjectIds collected in myList are used again in the write transaction below.
            using (Transaction ts = myDocument.Database.TransactionManager.StartTransaction())
            {
                ObjectId myCurrentStyleId = ObjectId.Null;

                // The Design Style has to exist in the current drawing...
                using (Alignment a = ts.GetObject(myObjectIdList[0], OpenMode.ForRead) as Alignment)
                {
                    // The as cast yields null when the first selected id is not an alignment.
                    // myCurrentStyleId then stays ObjectId.Null, matches no style, and
                    // preselection falls back to index 0.
                    if (!(a is null))
                    {
                        myCurrentStyleId = a.StyleId;
                    }
                }

                myList = NetApi.GetAlignmentStylesList(ts, true);
                // Starting at -1 and incrementing before use gives the first pair index 0.
                // Example: styles [A, B, C] with the first alignment using B give the dictionary
                // {0:A, 1:B, 2:C} and iResultIndex 1.
                int i = -1;
                foreach (KeyValuePair<ObjectId, string> pair in myList)
                {
                    i++;
                    iIndexedMySelectionSet.Add(i, pair.Value);

                    // Later matches overwrite earlier ones, so if an id appeared twice the last
                    // position would be preselected.
                    if (pair.Key == myCurrentStyleId)
                    {
                        iResultIndex = i;
                    }
                }
            }

            // Exit if user cancelled...
            if (showEditEnumForm(
                           myCaption: Localizer.GetString("EXUI_Set_Alignment_Style"),
                           myParamName: Localizer.GetString("EXUI_Alignment_Style"),
                           ref iResultIndex,
                           iIndexedMySelectionSet) != DialogResult.OK)
            {
                // On cancel nothing is written, and neither the screen nor the list view is
                // refreshed.
                return;
            }

            // Writing to the drawing database from a form event handler, outside a command,
            // requires the document to be locked. The lock is held for the whole write
            // transaction.
            using (myDocument.LockDocument())
            {
                using (Transaction ts = myDocument.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId myObjectId in myObjectIdList)
                    {
                        // Ids rejected by NetApi.IsValidObjectId are skipped. Objects that are not
                        // alignments open as null and are skipped as well, so a mixed selection
                        // changes only the alignments.
                        if (NetApi.IsValidObjectId(myObjectId))
                        {
                            using (Alignment myAlignment = ts.GetObject(myObjectId, OpenMode.ForWrite) as Alignment)
                            {
                                if (myAlignment is not null)
                                {
                                    // Only alignments whose style differs get the assignment;
                                    // those already on the chosen style are left untouched.
                                    if (myAlignment.StyleId != myList[iResultIndex].Key)
                                    {
                                        myAlignment.StyleId = myList[iResultIndex].Key;
                                    }
                                }
                            }
                        }
                    }
                    // Without this commit the transaction is aborted when disposed, and every
                    // style assignment above is discarded.
                    ts.Commit();
                }
            }
            // Redraws the graphics so the new styles appear in the drawing before the list view is
            // rebuilt.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.UpdateScreen();
            // Rebuilds the alignments list view so it shows the new style values. The names of the
            // items selected now are read just before the refill and passed in.
            fillAlignmentsListView(myListView, tCtrlAlignments, ssAlignments, false, null, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvAlignments), lvAlignmentsMenu, true, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Creates the menu item that opens the profile style dialog. The selected ids travel in
        /// Tag, and isEnabled lets the caller grey the item out. The click handler reads its ids
        /// from the selection of lvAlignments.
        /// </summary>
        private ToolStripMenuItem addProfileMenuItem_ProfileStyle(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            ToolStripMenuItem myProfileStyleMenuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Profile_Style_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled
            };
            myProfileStyleMenuItem.Click += new EventHandler(click_ProfileMenuItem_ProfileStyle);
            return myProfileStyleMenuItem;
        }

        /// <summary>
        /// Same flow as the alignment style handler, but for profiles. The first selected object,
        /// opened as a Profile, supplies the preselected style, and every selected object that
        /// opens as a Profile receives the chosen profile style.
        /// </summary>
        private void click_ProfileMenuItem_ProfileStyle(Object sender, EventArgs e)
        {
            ListView myListView = lvAlignments;
            Document myDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // Exit the method if no list view item is selected...
            if (myListView.SelectedItems.Count == 0)
            {
                return;
            }

            string[] mySelectedAlignmentNamesArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(myListView);
            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(myListView);

            int iResultIndex = 0;
            Dictionary<int, string> iIndexedMySelectionSet = new Dictionary<int, string>();
            List<KeyValuePair<ObjectId, string>> myList = new List<KeyValuePair<ObjectId, string>>();

            using (Transaction ts = myDocument.Database.TransactionManager.StartTransaction())
            {
                ObjectId myCurrentStyleId = ObjectId.Null;

                // The Design Style has to exist in the current drawing.
                using (Autodesk.Civil.DatabaseServices.Profile p = ts.GetObject(myObjectIdList[0], OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile)
                {
                    // A first selection that does not open as a Profile leaves the style id Null,
                    // so the dialog preselects index 0.
                    if (!(p is null))
                    {
                        myCurrentStyleId = p.StyleId;
                    }
                }

                myList = NetApi.GetProfileStylesList(ts, true);
                // Builds the position-to-name dictionary exactly as for alignments. Example:
                // styles [P, Q] with the first profile on Q give {0:P, 1:Q} and iResultIndex 1.
                int i = -1;
                foreach (KeyValuePair<ObjectId, string> pair in myList)
                {
                    i++;
                    iIndexedMySelectionSet.Add(i, pair.Value);

                    if (pair.Key == myCurrentStyleId)
                    {
                        iResultIndex = i;
                    }
                }
            }

            // Exit if user cancelled...
            if (showEditEnumForm(
                           myCaption: Localizer.GetString("EXUI_Set_Profile_Style"),
                           myParamName: Localizer.GetString("EXUI_Profile_Style"),
                           ref iResultIndex,
                           iIndexedMySelectionSet) != DialogResult.OK)
            {
                return;
            }

            // The write runs under a document lock, as in the alignment handler.
            using (myDocument.LockDocument())
            {
                using (Transaction ts = myDocument.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId myObjectId in myObjectIdList)
                    {
                        // Invalid ids and objects that are not profiles are skipped, so only
                        // profiles in the selection change.
                        if (NetApi.IsValidObjectId(myObjectId))
                        {
                            using (Autodesk.Civil.DatabaseServices.Profile myProfile = ts.GetObject(myObjectId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Profile)
                            {
                                if (myProfile is not null)
                                {
                                    // An assignment happens only when the profile's current style
                                    // differs from the chosen one.
                                    if (myProfile.StyleId != myList[iResultIndex].Key)
                                    {
                                        myProfile.StyleId = myList[iResultIndex].Key;
                                    }
                                }
                            }
                        }
                    }

                    // Commit is required here; without it every profile style assignment is rolled
                    // back.
                    ts.Commit();
                }
            }
            Autodesk.AutoCAD.ApplicationServices.Core.Application.UpdateScreen();
            // The alignments list view is refilled rather than a separate profile list, because
            // the profiles were selected in lvAlignments.
            fillAlignmentsListView(myListView, tCtrlAlignments, ssAlignments, false, null, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvAlignments), lvAlignmentsMenu, true, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }
        #endregion

        #region Alignment sub-entities and profile design entities context menu-items...

        /// <summary>
        /// Builds the context menu entries for the station samples of a virtual alignment. For each
        /// selected row in myDetailLv, the sample at the same index in stationSamplesList gives one
        /// plan point and one station/elevation pair, so the rows of myDetailLv must be in the same
        /// order as stationSamplesList. Example: a sample at station 120 with coordinate (500, 300)
        /// and elevation 45 yields Point3d(500, 300, 45) and Point2d(120, 45).
        /// </summary>
        private static void addVirtualAlignmentEntitySpecificMenuItems(ContextMenuStrip myMenu,
                                                                ListView parentListView,
                                                                ListView myDetailLv,
                                                                List<CvxAlignmentStationSample> stationSamplesList)
        {
            // Read-only transaction that is never committed. The alignment and the profile opened
            // later live only while it is open, which is why createAlignmentEntityMenuItems is
            // called inside it.
            using (Transaction ts = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {   // When called from a virtual alignment, the primary ListView..
                // <parent-list-view> is the 'Main Alignment List View', from
                // which one alignment can be selected.
                using (Alignment myAlignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(ts, parentListView))
                {
                    if (myAlignment is not null)
                    {
                        List<Point2d> myS_ZList = new List<Point2d>();
                        List<Point3d> myPoint3dList = new List<Point3d>();

                        foreach (int index in myDetailLv.SelectedIndices)
                        {
                            CvxAlignmentStationSample myStationSample = stationSamplesList[index];
                            // Null samples are skipped, so both lists can hold fewer points than
                            // there are selected rows. The two lists always stay equal in length
                            // and order.
                            if (!(myStationSample is null))
                            {
                                myPoint3dList.Add(new Point3d(myStationSample.Coordinate.X, myStationSample.Coordinate.Y, myStationSample.Elevation));
                                myS_ZList.Add(new Point2d(myStationSample.Station, myStationSample.Elevation));
                            }
                        }

                        createAlignmentEntityMenuItems(ts, myMenu, parentListView, myDetailLv, myAlignment, myS_ZList, myPoint3dList);
                    }
                }
            }
        }

        /// <summary>
        /// Adds zoom and pan items for the plan points. If a profile is selected in parentListView
        /// and the alignment has a profile view, it also adds zoom and pan items for the same
        /// samples as drawn in that view. Last comes a copy item for entitiesListView.
        /// </summary>
        private static void createAlignmentEntityMenuItems(Transaction ts,
                                                                ContextMenuStrip myMenu,
                                                                ListView parentListView,
                                                                ListView entitiesListView,
                                                                Alignment myAlignment,
                                                                List<Point2d> myStationElevationList,
                                                                List<Point3d> myPoint3dList)
        {
            // With no plan points, the plan zoom and pan items are left out.
            if (myPoint3dList.Count > 0)
            {
                // Zoom to alignment entities modelspace...
                myMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dList(
                                      Localizer.GetString("EXUI_Menu_Zoom_to_Points_on_Alignment_AutoCAD_Viewport"),
                                      myPoint3dList));

                // Center alignment entities modelspace...
                myMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dList(
                                      Localizer.GetString("EXUI_Menu_Pan_to_Points_on_Alignment_AutoCAD_Viewport"),
                                      myPoint3dList));
            }

            if (myStationElevationList.Count > 0)
            {
                using (Autodesk.Civil.DatabaseServices.Profile myProfile = CvxListViewTools.GetProfileForReadFromSelectedListItem(ts, parentListView))
                {
                    if (myProfile is not null)
                    {
                        // Only the first profile view of the alignment is used, even when there
                        // are several.
                        ObjectIdCollection myProfileViewIdCollection = myAlignment.GetProfileViewIds();

                        // A virtual alignment my not hjave profile views..
                        if (myProfileViewIdCollection.Count > 0)
                        {
                            using (ProfileView myProfileView = ts.GetObject(myProfileViewIdCollection[0], OpenMode.ForRead) as ProfileView)
                            {
                                if (myProfileView is not null)
                                {
                                    List<Point3d> myWCS_PointList = new List<Point3d>();

                                    foreach (Point2d myPoint2d in myStationElevationList)
                                    {
                                        double myWCS_X_Coordinate = 0;
                                        double myWCS_Y_Coordinate = 0;
                                        // Each pair is read as X = station and Y = elevation and
                                        // converted to drawing coordinates of that profile view.
                                        // Samples for which the conversion returns false are
                                        // dropped.
                                        if (myProfileView.FindXYAtStationAndElevation(myPoint2d.X, myPoint2d.Y, ref myWCS_X_Coordinate, ref myWCS_Y_Coordinate))
                                        {
                                            // Z carries the elevation, as it does for the plan
                                            // points.
                                            myWCS_PointList.Add(new Point3d(myWCS_X_Coordinate, myWCS_Y_Coordinate, myPoint2d.Y));
                                        }
                                    }

                                    // The profile items are added even if every conversion failed
                                    // and myWCS_PointList is empty.
                                    myMenu.Items.Add(new ToolStripSeparator());

                                    myMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dList(
                                                            Localizer.GetString("EXUI_Menu_Zoom_to_Points_on_Profil_AutoCAD_Viewport"),
                                                            myWCS_PointList));

                                    myMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dList(
                                                            Localizer.GetString("EXUI_Menu_Pan_to_Points_on_Profil_AutoCAD_Viewport"),
                                                            myWCS_PointList));
                                }
                            }
                        }
                    }
                }
            }

            // If any View related entries exist then copying the listview-entries to the clipboard is possible...
            if (myMenu.Items.Count > 0)
            {
                // When neither block added an item, the menu stays empty and gets no separator or
                // copy item.
                myMenu.Items.Add(new ToolStripSeparator());
                myMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(entitiesListView));
            }
        }


        /// <summary>
        /// Rebuilds the alignment sub-entity menu on each opening so its zoom and pan items use the
        /// rows selected at that moment. The detail list view comes from the menu's Tag, and that
        /// list view's own Tag must hold a CvxListViewContentType, or the casts throw.
        /// </summary>
        private void lvAlignmentSubEntitiesMenu_Opening(Object sender, CancelEventArgs e)
        {
            ListView myDetailListView = (ListView)lvAlignmentSubEntitiesMenu.Tag;

            // Clearing first keeps items from piling up over repeated openings.
            lvAlignmentSubEntitiesMenu.Items.Clear();

            CvxListViewContentType contentType = (CvxListViewContentType)myDetailListView.Tag;

            Point3dCollection myPoint3dCollection = getAlignmentSubEntityPointsFromSelectedItems(myDetailListView);

            // The zoom, pan, separator and copy items are added unconditionally, even when no rows
            // are selected and the point collection is empty.
            lvAlignmentSubEntitiesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Zoom_to_Alignment_Entities_AutoCAD_Viewport"),
                                  myPoint3dCollection));

            lvAlignmentSubEntitiesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Pan_to_Alignment_Entities_AutoCAD_Viewport"),
                                  myPoint3dCollection));

            lvAlignmentSubEntitiesMenu.Items.Add(new ToolStripSeparator());

            lvAlignmentSubEntitiesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(myDetailListView));

            // WinForms sets Cancel when a menu has no items at the moment Opening is raised. The
            // items are only added in this handler, so Cancel is reset to let the rebuilt menu
            // show.
            e.Cancel = false;
        }

        /// <summary>
        /// Same rebuild pattern for superelevation critical stations. Points from the selected rows
        /// drive zoom and pan, followed by a separator and a copy item.
        /// </summary>
        private void lvSuperelevationCriticalStationsMenu_Opening(Object sender, CancelEventArgs e)
        {
            ListView myDetailListView = (ListView)lvSuperelevationCriticalStationsMenu.Tag;

            lvSuperelevationCriticalStationsMenu.Items.Clear();

            CvxListViewContentType contentType = (CvxListViewContentType)myDetailListView.Tag;

            // The points come only from the rows selected when the menu opens. Any later change of
            // selection takes effect at the next opening.
            Point3dCollection myPoint3dCollection = getSuperelevationCriticalStationPointsFromSelectedItems(myDetailListView);

            lvSuperelevationCriticalStationsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Zoom_to_Critical_Stations_Viewport"),
                                  myPoint3dCollection));

            lvSuperelevationCriticalStationsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Pan_to_Critical_Stations_Viewport"),
                                  myPoint3dCollection));


            lvSuperelevationCriticalStationsMenu.Items.Add(new ToolStripSeparator());

            lvSuperelevationCriticalStationsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(myDetailListView));

            // Reset so the freshly filled menu opens even if it was empty when Opening was raised.
            e.Cancel = false;
        }

        /// <summary>
        /// Rebuilds the cant curve menu from the selected rows. It reuses the labels for points on
        /// an alignment.
        /// </summary>
        private void lvCantCurvesMenu_Opening(Object sender, CancelEventArgs e)
        {
            ListView myDetailListView = (ListView)lvCantCurvesMenu.Tag;

            lvCantCurvesMenu.Items.Clear();

            CvxListViewContentType contentType = (CvxListViewContentType)myDetailListView.Tag;

            // The zoom and pan items both work on this one collection, taken once per opening.
            Point3dCollection myPoint3dCollection = getCantCurvePointsFromSelectedItems(myDetailListView);

            lvCantCurvesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Zoom_to_Points_on_Alignment_AutoCAD_Viewport"),
                                  myPoint3dCollection));

            lvCantCurvesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Pan_to_Points_on_Alignment_AutoCAD_Viewport"),
                                  myPoint3dCollection));


            lvCantCurvesMenu.Items.Add(new ToolStripSeparator());

            lvCantCurvesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(myDetailListView));

            // Lets the rebuilt menu open.
            e.Cancel = false;
        }

        /// <summary>
        /// Rebuilds the alignment design PI menu. Zoom and pan use the points of the selected PI
        /// rows, and the copy item exports the whole detail list view.
        /// </summary>
        private void lvAlignmentDesignPIsMenu_Opening(Object sender, CancelEventArgs e)
        {
            ListView myDetailListView = (ListView)lvAlignmentDesignPIsMenu.Tag;

            lvAlignmentDesignPIsMenu.Items.Clear();

            CvxListViewContentType contentType = (CvxListViewContentType)myDetailListView.Tag;

            Point3dCollection myPoint3dCollection = getAlignmentDesignPIPointsFromSelectedItems(myDetailListView);

            lvAlignmentDesignPIsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Zoom_to_Alignment_PIs_Viewport"),
                                  myPoint3dCollection));

            lvAlignmentDesignPIsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Pan_to_Alignment_PIs_Viewport"),
                                  myPoint3dCollection));


            lvAlignmentDesignPIsMenu.Items.Add(new ToolStripSeparator());

            lvAlignmentDesignPIsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(myDetailListView));

            // Lets the rebuilt menu open.
            e.Cancel = false;
        }

        /// <summary>
        /// Rebuilds the profile design entity menu each time it opens. Zoom and pan use points
        /// taken from the selected entity rows.
        /// </summary>
        private void lvProfileDesignEntitiesMenu_Opening(Object sender, CancelEventArgs e)
        {
            ListView myDetailListView = (ListView)lvProfileDesignEntitiesMenu.Tag;

            lvProfileDesignEntitiesMenu.Items.Clear();

            CvxListViewContentType contentType = (CvxListViewContentType)myDetailListView.Tag;

            Point3dCollection myPoint3dCollection = getProfileDesignEntityPointsFromSelectedItems(myDetailListView);

            // Zoom to profile design entities points collection...
            lvProfileDesignEntitiesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Zoom_to_Profile_Entities_Viewport"),
                                  myPoint3dCollection));

            // Center profile design entities point collection...
            lvProfileDesignEntitiesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Pan_to_Profile_Entities_Viewport"),
                                  myPoint3dCollection));


            lvProfileDesignEntitiesMenu.Items.Add(new ToolStripSeparator());

            lvProfileDesignEntitiesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(myDetailListView));

            // Lets the rebuilt menu open.
            e.Cancel = false;
        }

        /// <summary>
        /// Rebuilds the profile PVI menu each time it opens. Zoom and pan use points taken from the
        /// selected PVI rows.
        /// </summary>
        private void lvProfileDesignPVIsMenu_Opening(Object sender, CancelEventArgs e)
        {
            ListView myDetailListView = (ListView)lvProfileDesignPVIsMenu.Tag;

            lvProfileDesignPVIsMenu.Items.Clear();

            CvxListViewContentType contentType = (CvxListViewContentType)myDetailListView.Tag;

            Point3dCollection myPoint3dCollection = getProfileDesignPVIPointsFromSelectedItems(myDetailListView);

            // Zoom to Profile Entities..
            lvProfileDesignPVIsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Zoom_to_Profile_PVIs_Viewport"),
                                  myPoint3dCollection));

            // Pan to Profile Entities...
            lvProfileDesignPVIsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(
                                  Localizer.GetString("EXUI_Menu_Pan_to_Profile_PVIs_Viewport"),
                                  myPoint3dCollection));


            lvProfileDesignPVIsMenu.Items.Add(new ToolStripSeparator());

            lvProfileDesignPVIsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(myDetailListView));

            // Lets the rebuilt menu open.
            e.Cancel = false;
        }
        #endregion // of menu processing region
    }
}
