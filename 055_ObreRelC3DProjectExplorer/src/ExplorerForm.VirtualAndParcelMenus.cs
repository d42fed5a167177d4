/*
 * Builds right-click menus for the explorer form's list views. The virtual-mode builders read the
 * current selection and fill the shared lvVirtualModeContentMenu. For most content types, a list
 * view that is lvObjectSetItemDetails is read from the object-set collection, and any other list
 * view from the main UI collection. The selection becomes ObjectIds or a Point3dCollection, which
 * then feed the Select, Zoom, Pan, Copy, Erase and Properties items. The parcels Opening handler
 * clears and rebuilds lvSiteParcelsMenu each time it opens, wrapping the selected parcels as
 * CvxObjectSetItem objects that carry the comparison site and the active tab. The parcel click
 * handlers read the selection from lvParcels again, apply the edit, refill lvParcels and then call
 * processStaleDynamicObjectSetActions.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil;
using Autodesk.Civil.Settings;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        #region VIRTUAL CONTENT MENUS

        /// <summary>
        /// Adds items to lvVirtualModeContentMenu for selected pressure pipe run sample points. The
        /// caller owns the menu; this method only appends to it.
        /// </summary>
        private void GetVirtualMenuItemsForPressurePipeRunPoints(ListView listView, CvxListViewContentType contentType)
        {
            List<ObjectId> pressurePipeandAlignmentObjectIdList = new List<ObjectId>();

            // The detail list view is backed by pressurePipeRunSamples_forObjectSets and every
            // other list view by pressurePipeRunSamples_forMainUI. The selected indices are read
            // against whichever of these collections matches.
            if (ReferenceEquals(listView, lvObjectSetItemDetails))
            {
                pressurePipeandAlignmentObjectIdList = getObjectIdListFromSelectedPressurePipeRunSamplePoints(listView, pressurePipeRunSamples_forObjectSets);
            }
            else
            {
                pressurePipeandAlignmentObjectIdList = getObjectIdListFromSelectedPressurePipeRunSamplePoints(listView, pressurePipeRunSamples_forMainUI);
            }

            // With no ids the method returns before adding anything, so the menu keeps whatever
            // items it already had.
            if (pressurePipeandAlignmentObjectIdList.Count == 0)
            {
                return;
            }

            // True only when exactly one id came back. It is passed through to the Properties
            // item.
            bool singleObjectSwitch = pressurePipeandAlignmentObjectIdList.Count == 1;

            string autoCadHandle;

            // The handle comes from the first selected row only, so with several rows selected,
            // Properties refers to that first row.
            if (ReferenceEquals(listView, lvObjectSetItemDetails))
            {
                autoCadHandle = pressurePipeRunSamples_forObjectSets[listView.SelectedIndices[0]].AutoCADHandle;
            }
            else
            {
                autoCadHandle = pressurePipeRunSamples_forMainUI[listView.SelectedIndices[0]].AutoCADHandle;
            }

            // Select, Zoom and Pan act on the whole id list, not just the first entry.
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(pressurePipeandAlignmentObjectIdList, true));
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(pressurePipeandAlignmentObjectIdList, true));
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(pressurePipeandAlignmentObjectIdList, true));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            // Properties receives the first id from the list together with the first selected
            // row's handle.
            lvVirtualModeContentMenu.Items.Add(addGenericMenuItem_Properties(listView, pressurePipeandAlignmentObjectIdList[0], autoCadHandle, singleObjectSwitch));
        }

        /// <summary>
        /// Same pattern as the pressure pipe menu, using the block reference collections, and it
        /// adds an Erase item.
        /// </summary>
        private void GetVirtualMenuItemsForBlockReferences(ListView listView, CvxListViewContentType contentType)
        {
            List<ObjectId> blockReferenceObjectIdList = new List<ObjectId>();

            if (ReferenceEquals(listView, lvObjectSetItemDetails))
            {
                blockReferenceObjectIdList = getObjectIdListFromSelectedBlockReferences(listView, blockReferences_forObjectSets);
            }
            else
            {
                blockReferenceObjectIdList = getObjectIdListFromSelectedBlockReferences(listView, blockReferences_forMainUI);
            }

            // An empty id list returns before touching the menu.
            if (blockReferenceObjectIdList.Count == 0)
            {
                return;
            }

            string autoCadHandle;

            if (ReferenceEquals(listView, lvObjectSetItemDetails))
            {
                // The handle is taken from the first selected index of the matching collection. It
                // is shared by Erase and Properties below.
                autoCadHandle = blockReferences_forObjectSets[listView.SelectedIndices[0]].AutoCADHandle;
            }
            else
            {
                autoCadHandle = blockReferences_forMainUI[listView.SelectedIndices[0]].AutoCADHandle;
            }

            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(blockReferenceObjectIdList, true));
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(blockReferenceObjectIdList, true));
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(blockReferenceObjectIdList, true));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            // Erase and Properties both get the first id and that row's handle. Their last
            // argument is fixed at false whatever the selection size.
            lvVirtualModeContentMenu.Items.Add(addGenericMenuItem_Erase(listView, blockReferenceObjectIdList[0], autoCadHandle, false));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());


            lvVirtualModeContentMenu.Items.Add(addGenericMenuItem_Properties(listView, blockReferenceObjectIdList[0], autoCadHandle, false));
        }

        /// <summary>
        /// Surface triangles have no ObjectIds. The selected rows are turned into points, so only
        /// Zoom, Pan and Copy are offered.
        /// </summary>
        private void GetVirtualMenuItemsForSurfaceTriangles(ListView listView, CvxListViewContentType contentType)
        {
            // Both branches build identical items and differ only in the triangle collection they
            // read from.
            if (ReferenceEquals(listView, lvObjectSetItemDetails))
            {
                Point3dCollection triangleExtents = getTrianglePointsFromSelectedIndices(listView, surfaceTriangles_forObjectSets);

                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Triangles"), triangleExtents));
                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Triangles"), triangleExtents));
            }
            else
            {
                Point3dCollection triangleExtents = getTrianglePointsFromSelectedIndices(listView, surfaceTriangles_forMainUI);

                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Triangles"), triangleExtents));
                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Triangles"), triangleExtents));
            }

            // The separator and Copy item are shared by both branches, so they are added once
            // after the if/else.
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
        }

        /// <summary>
        /// Mirrors the triangle menu, but reads the selected rows from the surface cell
        /// collections.
        /// </summary>
        private void GetVirtualMenuItemsForSurfaceCells(ListView listView, CvxListViewContentType contentType)
        {
            if (ReferenceEquals(listView, lvObjectSetItemDetails))
            {
                // The point collection holds the points of the selected cells. The Zoom and Pan
                // items receive it as their extents.
                Point3dCollection cellExtents = getCellPointsFromSelectedIndices(listView, surfaceCells_forObjectSets);

                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Cells"), cellExtents));
                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Cells"), cellExtents));
            }
            else
            {
                Point3dCollection cellExtents = getCellPointsFromSelectedIndices(listView, surfaceCells_forMainUI);

                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Cells"), cellExtents));
                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Cells"), cellExtents));
            }

            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
        }

        /// <summary>
        /// Unlike the other builders, this one always reads sampleLineSectionPoints_forMainUI,
        /// whichever list view is passed in.
        /// </summary>
        private void GetVirtualMenuItemsForSampleLineSectionPoints(ListView listView, CvxListViewContentType contentType)
        {
            Point3dCollection section_points = getSampleLineSectionPointsFromSelectedIndices(listView, sampleLineSectionPoints_forMainUI);

            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Section_Points_in_Viewport"), section_points));
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Section_Points_in_Viewport"), section_points));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
        }

        /// <summary>
        /// Builds the common menu for virtual list views that list whole drawing objects. Select
        /// acts on an expanded id list, while Zoom and Pan act on the original one.
        /// </summary>
        private void AddStandardMenuItemsToVirtualContentMenu(ListView listView, List<ObjectId> myObjectIdList, bool singleObjectSwitch, string singleObjectLvName, bool allowDeletion)
        {
            // Make a list to accumulate all IDs of objects to select, zoom to, etc. as we need to query pressure pipe runs to get the IDs
            // of their constituent parts when using the Select, Zoom to, and Pan to commands
            List<ObjectId> expandedObjectIdList_ForLinkedObjects = new List<ObjectId>();

            // Each id is added after any linked alignment. For example, two pressure pipes in the
            // same run give alignment, pipe1, alignment, pipe2; the duplicate alignment is kept.
            foreach (ObjectId objectId in myObjectIdList)
            {
                // The ObjectClass is compared with the RX class of each of the three pressure part
                // types. Any other class skips the lookup.
                if (objectId.ObjectClass == RXObject.GetClass(typeof(PressurePipe)) ||
                        objectId.ObjectClass == RXObject.GetClass(typeof(PressureFitting)) ||
                        objectId.ObjectClass == RXObject.GetClass(typeof(PressureAppurtenance)))
                {
                    // When the lookup returns false, only the part itself is added below.
                    if (NetApi.GetAlignmentIdFromPressurePipeRunByPartId(objectId, out ObjectId alignemntId))
                    {
                        expandedObjectIdList_ForLinkedObjects.Add(alignemntId);
                    }
                }

                expandedObjectIdList_ForLinkedObjects.Add(objectId);
            }

            // Select All works on the list view rows, not on drawing objects, so it needs no ids.
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_All_ListViewItems(listView, Localizer.GetString("EXUI_Menu_Select_All_ListViewItems"), true));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(expandedObjectIdList_ForLinkedObjects, true));
            // Zoom and Pan use myObjectIdList, so a linked alignment does not widen the view
            // extents.
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(myObjectIdList, true));
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(myObjectIdList, true));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            // Erase targets the first id. Its final argument is true only when a single object is
            // selected and the caller passed allowDeletion.
            lvVirtualModeContentMenu.Items.Add(addGenericMenuItem_Erase(listView, myObjectIdList[0], singleObjectLvName, singleObjectSwitch && allowDeletion));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());


            // Properties also uses the first id, with the list view name returned by the caller's
            // selection helper.
            lvVirtualModeContentMenu.Items.Add(addGenericMenuItem_Properties(listView, myObjectIdList[0], singleObjectLvName, singleObjectSwitch));
        }
        #endregion VIRTUAL CONTENT MENUS

        #region SITE PARCELS MENU

        /// <summary>
        /// Rebuilds the parcels menu on every opening. The source list view is read from the menu's
        /// Tag, so the Tag must be set before the menu opens.
        /// </summary>
        private void lvSiteParcelsMenu_Opening(object sender, CancelEventArgs e)
        {
            ListView listSourceView = (ListView)lvSiteParcelsMenu.Tag;
            // Clearing first stops items from the previous opening from piling up.
            lvSiteParcelsMenu.Items.Clear();

            ObjectId singleObjectId = ObjectId.Null;
            bool singleObjectSwitch = false;
            string singleObjectLvName = string.Empty;

            // Returns the selected ids. Through the ref arguments it also fills the single id, its
            // list view name and whether exactly one object is selected.
            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(listSourceView, ref singleObjectId, ref singleObjectLvName, ref singleObjectSwitch);

            // An empty selection returns with the menu already cleared and e.Cancel left as it
            // was.
            if (myObjectIdList.Count == 0)
            {
                return;
            }

            // Get comparison Site
            ObjectId compareToSiteId = (ObjectId)ddSiteParcelCompareTo.Tag;

            // Determine which view we are on
            CvxObjectSetItemSubObjectTypeForParcels objectViewToShow = CvxObjectSetItemSubObjectTypeForParcels.Segments;

            // Segments is the default, so any tab other than the two checked here is treated as
            // Segments.
            if (ReferenceEquals(tCtrlParcels.SelectedTab, tPageSegments))
            {
                objectViewToShow = CvxObjectSetItemSubObjectTypeForParcels.Segments;
            }
            else if (ReferenceEquals(tCtrlParcels.SelectedTab, tPageParcelPropertySets))
            {
                objectViewToShow = CvxObjectSetItemSubObjectTypeForParcels.PropertySets;
            }

            // Get the current property set filter string, if on the property set view
            string currentFilteredPropertySet = string.Empty;

            // The filter string is filled only on the property-set tab and stays empty otherwise.
            if (objectViewToShow == CvxObjectSetItemSubObjectTypeForParcels.PropertySets)
            {
                // The dictionary must already hold a SiteParcel entry, or the indexer throws
                // KeyNotFoundException.
                currentFilteredPropertySet = propertySetFilters_ForMainUI[CvxBaseObjectType.SiteParcel].ToBaseObjectRawFilterString();
            }

            // Make object set items to pass into the menu
            List<CvxObjectSetItem> objectSetItemList = new List<CvxObjectSetItem>();

            // One item is made per selected id. Each item carries the same filter string,
            // comparison site and view type stored as an int.
            foreach (ObjectId objectId in myObjectIdList)
            {
                var myobjectSetItem = new CvxObjectSetItem(objectId, currentFilteredPropertySet) { ComparedId = compareToSiteId, SubObjectType = (int)objectViewToShow };
                objectSetItemList.Add(myobjectSetItem);
            }

            // Add the menu items
            lvSiteParcelsMenu.Items.Add(addObjectSetsSubMenu(objectSetItemList, true, Localizer.GetString("EXUI_Menu_Add_Parcels_to_ObjectSet")));

            // The Quick Report, Table, 2D and 3D items below receive the object set items, so they
            // see the compare site and tab.
            lvSiteParcelsMenu.Items.Add(new ToolStripSeparator());

            lvSiteParcelsMenu.Items.Add(addGenericMenuItem_QuickReport(objectSetItemList, true, Localizer.GetString("MUI_QuickReport")));
            lvSiteParcelsMenu.Items.Add(addGenericMenuItem_QuickTable(objectSetItemList, true, Localizer.GetString("MUI_QuickTable")));
            lvSiteParcelsMenu.Items.Add(addGenericMenuItem_Quick2dDwg(objectSetItemList, true));
            lvSiteParcelsMenu.Items.Add(addGenericMenuItem_Quick3dDwg(objectSetItemList, true));

            lvSiteParcelsMenu.Items.Add(new ToolStripSeparator());

            // The parcel edit items receive the raw id list. Their click handlers re-read the
            // selection from lvParcels rather than using the Tag.
            lvSiteParcelsMenu.Items.Add(addParcelMenuItem_Description(myObjectIdList, true));
            lvSiteParcelsMenu.Items.Add(addParcelMenuItem_ParcelStyle(myObjectIdList, true));
            lvSiteParcelsMenu.Items.Add(addParcelMenuItem_AreaSelectionLabelStyle(myObjectIdList, true));

            lvSiteParcelsMenu.Items.Add(new ToolStripSeparator());

            // Select, Zoom and Pan act on every selected parcel.
            lvSiteParcelsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(myObjectIdList, true));
            lvSiteParcelsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(myObjectIdList, true));
            lvSiteParcelsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(myObjectIdList, true));
            lvSiteParcelsMenu.Items.Add(new ToolStripSeparator());

            lvSiteParcelsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listSourceView));
            lvSiteParcelsMenu.Items.Add(new ToolStripSeparator());

            // Erase gets the single id and name filled by the selection helper, with its last
            // argument fixed at false.
            lvSiteParcelsMenu.Items.Add(addGenericMenuItem_Erase(listSourceView, singleObjectId, singleObjectLvName, false));

            lvSiteParcelsMenu.Items.Add(new ToolStripSeparator());


            // Properties uses the same single id and name, enabled according to
            // singleObjectSwitch.
            lvSiteParcelsMenu.Items.Add(addGenericMenuItem_Properties(listSourceView, singleObjectId, singleObjectLvName, singleObjectSwitch));

            // Clearing Cancel lets the rebuilt menu show.
            e.Cancel = false;
        }

        /// <summary>
        /// Stores the id list in the item's Tag. The click handler works from the current lvParcels
        /// selection instead.
        /// </summary>
        private ToolStripMenuItem addParcelMenuItem_Description(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            var myMenuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Description_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled,
            };
            myMenuItem.Click += new EventHandler(click_ParcelMenuItem_Description);
            return myMenuItem;
        }

        /// <summary>
        /// Sets one description on every selected parcel through an edit dialog, then refreshes the
        /// parcels list.
        /// </summary>
        private void click_ParcelMenuItem_Description(object sender, EventArgs e)
        {
            // Always reads lvParcels, whichever list view opened the menu.
            ListView lvReportSet = lvParcels;

            if (lvReportSet.SelectedItems.Count == 0)
            {
                return;
            }

            // Names are captured before the edit and handed to fillParcelsListView after it.
            string[] myNamesArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvReportSet);

            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvReportSet);

            // Current descriptions are read into one string, which is used to prefill the dialog.
            string description1Value = NetApi.GetObjectDescriptions(myObjectIdList);

            // The dialog writes the edited text back through the ref argument. Any result other
            // than OK abandons the change.
            var result = showEditDescriptionForm(ref description1Value, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));

            if (result != DialogResult.OK)
            {
                return;
            }

            // The same description is applied to every selected parcel.
            NetApi.SetObjectDescriptions(myObjectIdList, description1Value);

            // Refills the list using the site filter ObjectId held in ddSiteFilterParcels.Tag.
            fillParcelsListView(false, lvParcels, tCtrlParcels, ssParcels, myNamesArray, (ObjectId)ddSiteFilterParcels.Tag, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);

            // Runs after the drawing data has changed, so dynamic object sets are processed
            // against the new values.
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Attaches the parcel style click handler. The id list is kept in Tag, as with the
        /// description item.
        /// </summary>
        private ToolStripMenuItem addParcelMenuItem_ParcelStyle(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            var myMenuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Parcel_Styles_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled,
            };
            myMenuItem.Click += new EventHandler(click_ParcelMenuItem_ParcelStyle);
            return myMenuItem;
        }

        /// <summary>
        /// Lets the user pick one parcel style and applies it to every selected parcel in
        /// lvParcels.
        /// </summary>
        private void click_ParcelMenuItem_ParcelStyle(object sender, EventArgs e)
        {
            ListView lvReportSet = lvParcels;
            // The active document supplies both the read transaction and the locked write
            // transaction below.
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            if (lvReportSet.SelectedItems.Count == 0)
            {
                return;
            }

            string[] myNamesArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvReportSet);

            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvReportSet);

            int comboBoxSelectedIndex = 0;

            Dictionary<int, string> parcelStyleDict = new Dictionary<int, string>();

            List<KeyValuePair<ObjectId, string>> parcelStyleKvpList = new List<KeyValuePair<ObjectId, string>>();

            // Load up the key / value pair list of style ObjectIds and Styles
            using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
            {
                // Get the source parcel's current style
                ObjectId currentParcelStyleId = ObjectId.Null;

                // Only the first selected parcel's style is read, and only to preselect the
                // dialog. If that id is not a Parcel, the style stays Null.
                using (Parcel p = acTrans.GetObject(myObjectIdList[0], OpenMode.ForRead) as Parcel)
                {
                    if (p != null)
                    {
                        currentParcelStyleId = p.StyleId;
                    }
                }

                // Get the list of parcel styles in the document
                parcelStyleKvpList = NetApi.GetParcelStylesList(acTrans, true);

                // Load the parcel style names into the dictionary use for the selection form and set the current selection
                var i = -1;
                // Dictionary keys are positions in parcelStyleKvpList, so the chosen index maps
                // back to a style id. For example, styles A, B, C with current B give {0:A, 1:B,
                // 2:C} and index 1. With no match, the index stays 0.
                foreach (KeyValuePair<ObjectId, string> V in parcelStyleKvpList)
                {
                    i++;
                    parcelStyleDict.Add(i, V.Value);

                    if (V.Key == currentParcelStyleId)
                    {
                        comboBoxSelectedIndex = i;
                    }
                }
            }

            // The form returns the chosen position through comboBoxSelectedIndex.
            var result = showEditEnumForm(Localizer.GetString("EXUI_Set_Parcel_Style"), Localizer.GetString("EXUI_Parcel_Style"), ref comboBoxSelectedIndex, parcelStyleDict, isEditable: true);

            if (result != DialogResult.OK)
            {
                return;
            }

            // The document is locked before parcels are opened for write, as AutoCAD requires for
            // changes made from a form event rather than a command.
            using (DocumentLock docLock = acDoc.LockDocument())
            {
                using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId parcelId in myObjectIdList)
                    {
                        // Invalid ids are skipped, and a non-Parcel object skips through the null
                        // check.
                        if (NetApi.IsValidObjectId(parcelId))
                        {
                            using (Parcel p = acTrans.GetObject(parcelId, OpenMode.ForWrite) as Parcel)
                            {
                                if (p == null)
                                {
                                    continue;
                                }

                                // Each parcel is given the same style id, looked up by the
                                // dialog's index in the list built earlier.
                                var selectedStyleId = parcelStyleKvpList[comboBoxSelectedIndex].Key;

                                using (ParcelStyle ps = acTrans.GetObject(selectedStyleId, OpenMode.ForRead) as ParcelStyle)
                                {
                                    if (ps != null)
                                    {
                                        // The style is applied through ComApi only if the id opens
                                        // as a ParcelStyle.
                                        ComApi.SetParcelStyleId(p, ps);
                                    }
                                }
                            }
                        }
                    }

                    // One commit covers all parcels, so an exception before it leaves none of them
                    // changed.
                    acTrans.Commit();
                }
            }

            // Names are read from the selection again after the edit, where the description
            // handler captured them before.
            fillParcelsListView(false, lvParcels, tCtrlParcels, ssParcels, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvReportSet), (ObjectId)ddSiteFilterParcels.Tag, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);

            // Processes stale dynamic object set actions once all style changes are committed.
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Builds the area selection label style item with the same Tag and Enabled pattern, wiring
        /// click_ParcelMenuItem_AreaSelectionLabelStyle.
        /// </summary>
        private ToolStripMenuItem addParcelMenuItem_AreaSelectionLabelStyle(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            var myMenuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Area_Selection_Label_Styles_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled,
            };
            myMenuItem.Click += new EventHandler(click_ParcelMenuItem_AreaSelectionLabelStyle);
            return myMenuItem;
        }
        #endregion SITE PARCELS MENU
    }
}
