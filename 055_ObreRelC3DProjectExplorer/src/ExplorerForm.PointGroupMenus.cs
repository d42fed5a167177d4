/*
 * Builds the right-click menus for the explorer's corridor region, corridor point and point group
 * list views, and carries out the point group edits those menus offer. Each Opening handler finds
 * its ListView through the menu's Tag. It clears the items and rebuilds them from the current
 * selection. Selected objects are wrapped in CvxObjectSetItem entries that carry a filter string
 * and a comparison id, so the shared object-set, quick report, table and drawing items all act on
 * the same data. The description, point style and label style items open an edit dialog and write
 * the chosen value to every selected group. They then refresh the point group list and call
 * processStaleDynamicObjectSetActions, in that order.
 */
using System;
using System.Web;
using System.Data;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Settings;
using Autodesk.Civil.ApplicationServices;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;

using AecPropDataMgd = Autodesk.Aec.PropertyData.DatabaseServices;
using AeccDbMgd = Autodesk.Aec.DatabaseServices;

using acApp = Autodesk.AutoCAD.ApplicationServices.Application;
using acCmpn = Autodesk.AutoCAD.Windows;

namespace ObreRel.C3D.ProjectExplorer {
    partial class ExplorerForm : System.Windows.Forms.Form {

        #region CorridorRegions ListView Menu
        /// <summary>
        /// The menu can serve any ListView that stores itself in the menu's Tag. Items are rebuilt
        /// on every opening, so they always reflect the row selected at that moment.
        /// </summary>
        private void lvCorridorRegionsMenu_Opening(object sender, CancelEventArgs e) {
            System.Windows.Forms.ListView lv = (System.Windows.Forms.ListView)this.lvCorridorRegionsMenu.Tag;

            Autodesk.AutoCAD.DatabaseServices.ObjectId myObjectId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lv);
            // When the selected row has no valid drawing object behind it, the handler leaves
            // before building any items.
            if (!NetApi.IsValidObjectId(myObjectId)) {
                return;
            }
			
            lvCorridorRegionsMenu.Items.Clear();

            // The handler needs exactly one selected row, and that row must have a non-null Tag. A
            // multi-selection or an untagged row gets no items.
            if (lv.SelectedItems.Count != 1) {
                return;
            }
            if (lv.SelectedItems[0].Tag == null) {
                return;
            }

            // The row Name is expected to hold "region|lowest|highest". For example, "2|-1|-1"
            // gives region 2 with both point bounds at -1. A name with fewer than three parts, or
            // a part that is not a number, makes these conversions throw.
            string[] myNameArray = (lv.SelectedItems[0].Name).Split('|');
            int numCorridorRegion = System.Convert.ToInt32(myNameArray[0]);
            int lowestPointNumber = System.Convert.ToInt32(myNameArray[1]);
            int highestPointNumber = System.Convert.ToInt32(myNameArray[2]);

            bool isReadOnly;
            // isReadOnly is false as soon as either bound is zero or more. Only when both are
            // negative, as in the "2|-1|-1" example, does it become true. The flag is then passed
            // to the quick output, select, zoom and pan items.
            if ((lowestPointNumber >= 0) || (highestPointNumber >= 0)) {
                isReadOnly = false;
            } else {
                isReadOnly = true;
            }

            // The compare-to drop-down must hold a boxed ObjectId in its Tag. A null Tag would
            // make this unboxing cast throw.
            Autodesk.AutoCAD.DatabaseServices.ObjectId comparedId = (Autodesk.AutoCAD.DatabaseServices.ObjectId)ddCorridorCompareTo.Tag;

            // The code filter comes from the filter combo's selected index applied to
            // activeCorridorCodes. Together with the region and point bounds, it becomes the
            // object-set filter string. No extra elements and no station matching are requested.
            string[] myCodes = getCurrentCorridorCodeFilter(cbCorridorCodeFilter.SelectedIndex, activeCorridorCodes);
            int includeTheseElements = 0;
            bool includeMatchStationsAcrossElements = false;

            string myFilterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForCorridor(numCorridorRegion, myCodes, lowestPointNumber, highestPointNumber, includeTheseElements, includeMatchStationsAcrossElements, new CvxPropertySetFilter());

            // A single object-set entry, with sub-object type 0, carries the region's filter and
            // comparison id to every menu item that takes object sets.
            List<CvxObjectSetItem> myObjectSets = new List<CvxObjectSetItem>() {
                new CvxObjectSetItem(myObjectId, myFilterString){ComparedId = comparedId, SubObjectType = 0},
            };

            // The add-to-object-set item is built with true in every case, while the items after
            // it receive the computed isReadOnly.
            lvCorridorRegionsMenu.Items.Add(addObjectSetsSubMenu(myObjectSets, true, Localizer.GetString("EXUI_Menu_Add_Baseline_to_ObjectSet")));
            lvCorridorRegionsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvCorridorRegionsMenu.Items.Add(addGenericMenuItem_QuickReport(myObjectSets, isReadOnly, Localizer.GetString("MUI_QuickReport")));
            lvCorridorRegionsMenu.Items.Add(addGenericMenuItem_QuickTable(myObjectSets, isReadOnly, Localizer.GetString("MUI_QuickTable")));
            lvCorridorRegionsMenu.Items.Add(addGenericMenuItem_Quick2dDwg(myObjectSets, isReadOnly));
            lvCorridorRegionsMenu.Items.Add(addGenericMenuItem_Quick3dDwg(myObjectSets, isReadOnly));
            lvCorridorRegionsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvCorridorRegionsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(new List<Autodesk.AutoCAD.DatabaseServices.ObjectId>() { myObjectId }, isReadOnly));
            lvCorridorRegionsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(new List<Autodesk.AutoCAD.DatabaseServices.ObjectId>() { myObjectId }, isReadOnly));
            lvCorridorRegionsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(new List<Autodesk.AutoCAD.DatabaseServices.ObjectId>() { myObjectId }, isReadOnly));
            lvCorridorRegionsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvCorridorRegionsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lv));
            lvCorridorRegionsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvCorridorRegionsMenu.Items.Add(addGenericMenuItem_Properties(lv, myObjectId, "", true));
            e.Cancel = false;
        }


        /// <summary>
        /// The menu is rebuilt on each opening from the feature-line points behind the selected
        /// rows of the ListView stored in its Tag.
        /// </summary>
        private void lvCorridorPointsMenu_Opening(object sender, CancelEventArgs e) {
            System.Windows.Forms.ListView lv = (System.Windows.Forms.ListView)this.lvCorridorPointsMenu.Tag;

            lvCorridorPointsMenu.Items.Clear();

            CvxListViewContentType lvContentType = (CvxListViewContentType)lv.Tag;
            // The points gathered from the selected rows drive both the zoom and the pan items, so
            // both act on the same point collection.
            Autodesk.AutoCAD.Geometry.Point3dCollection ffPnt3dCol = getCorridorFeatureLinePointsFromSelectedItems(lv);

            lvCorridorPointsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Feature_Line_Points"), ffPnt3dCol));
            lvCorridorPointsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Feature_Line_Points"), ffPnt3dCol));
            lvCorridorPointsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvCorridorPointsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lv));
            e.Cancel = false;
        }
        #endregion

        #region PointGroups ListView Menu
        /// <summary>
        /// The object ids come from the selected rows of the ListView held in the menu Tag. When no
        /// id is found, the menu gets no items.
        /// </summary>
        private void lvPointGroupsMenu_Opening(object sender, CancelEventArgs e) {
            System.Windows.Forms.ListView lv = (System.Windows.Forms.ListView)this.lvPointGroupsMenu.Tag;

            lvPointGroupsMenu.Items.Clear();

            Autodesk.AutoCAD.DatabaseServices.ObjectId pointGroupObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
            bool isDynamicPointGroup = false;
            string pointGroupName = string.Empty;
            // Through its ref arguments, the helper also fills in the point group id, name and
            // dynamic flag. The erase, properties and description items below rely on these
            // values.
            List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lv, ref pointGroupObjectId, ref pointGroupName, ref isDynamicPointGroup);

            if (myObjectIdList.Count == 0) {
                return;
            }

            // isReadOnlyUi stays false here, so the point style and label style items are built
            // enabled.
            bool isReadOnlyUi = false;

            // The compare-to drop-down must hold a boxed ObjectId in its Tag, as in the corridor
            // menu.
            Autodesk.AutoCAD.DatabaseServices.ObjectId comparedId = (Autodesk.AutoCAD.DatabaseServices.ObjectId)ddPointGroupCompareTo.Tag;

            CvxObjectSetItemSubObjectTypeForPointGroups subObjectType = CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints;
            if (tCtrlPointGroups.SelectedTab == tPagePoints) {
                subObjectType = CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints;
            }

            // The filter starts from the main UI's property-set filter for point groups. If any
            // COGO points are selected in lvCogoPoints, "|" and each point name followed by a
            // comma are appended. For example, a raw filter F with points 101 and 102 selected
            // becomes "F|101,102,".
            string filterString = propertySetFilters_ForMainUI[CvxBaseObjectType.PointGroup].ToSubObjectRawFilterString();
            string[] pointNumbersList = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvCogoPoints);
            if (pointNumbersList.Length > 0) {
                filterString += "|";
                foreach (string pointNumber in pointNumbersList) {
                    filterString += pointNumber + ",";
                }
            }


            List<CvxObjectSetItem> myObjectSets = new List<CvxObjectSetItem>();
            // Every selected point group gets its own entry, but all entries share the same filter
            // string, comparison id and sub-object type.
            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId myObjectId in myObjectIdList) {
                CvxObjectSetItem myObjectSet = new CvxObjectSetItem(myObjectId, filterString){ComparedId = comparedId, SubObjectType = (int)subObjectType};
                myObjectSets.Add(myObjectSet);
            }

            // Editability is checked once, for the group id returned by the selection helper. The
            // result gates both the description item and the erase item.
            bool isEditablePointGroup = NetApi.IsPointGroupEditable(pointGroupObjectId);

            lvPointGroupsMenu.Items.Add(addObjectSetsSubMenu(myObjectSets, true, Localizer.GetString("EXUI_Menu_Add_Point_Groups_to_ObjectSet")));
            lvPointGroupsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvPointGroupsMenu.Items.Add(addGenericMenuItem_QuickReport(myObjectSets, true, Localizer.GetString("MUI_QuickReport")));
            lvPointGroupsMenu.Items.Add(addGenericMenuItem_QuickTable(myObjectSets, true, Localizer.GetString("MUI_QuickTable")));
            lvPointGroupsMenu.Items.Add(addGenericMenuItem_Quick2dDwg(myObjectSets, true));
            lvPointGroupsMenu.Items.Add(addGenericMenuItem_Quick3dDwg(myObjectSets, true));
            lvPointGroupsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvPointGroupsMenu.Items.Add(addPointGroupMenuItem_Description(myObjectIdList, isEditablePointGroup));
            lvPointGroupsMenu.Items.Add(addPointGroupMenuItem_PointStyle(myObjectIdList, !isReadOnlyUi));
            lvPointGroupsMenu.Items.Add(addPointGroupMenuItem_PointLabelStyle(myObjectIdList, !isReadOnlyUi));
            lvPointGroupsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvPointGroupsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(myObjectIdList, true));
            lvPointGroupsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(myObjectIdList, true));
            lvPointGroupsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(myObjectIdList, true));
            lvPointGroupsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvPointGroupsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lv));
            lvPointGroupsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            // Erase is enabled only when the group is both dynamic and editable.
            lvPointGroupsMenu.Items.Add(addGenericMenuItem_Erase(lv, pointGroupObjectId, pointGroupName, isDynamicPointGroup && isEditablePointGroup));
            lvPointGroupsMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvPointGroupsMenu.Items.Add(addPointGroupMenuItem_PointGroupProperties(pointGroupObjectId, pointGroupName, isDynamicPointGroup));
            e.Cancel = false;
        }
        #endregion

        #region PointGroup Menu Commands
        /// <summary>
        /// The menu item's Tag holds the id list, but the click handler reads the selection from
        /// lvPointGroups again at click time.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem addPointGroupMenuItem_Description(List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList, bool isEnabled) {
            System.Windows.Forms.ToolStripMenuItem retMenuItem = new System.Windows.Forms.ToolStripMenuItem() {
                Text = Localizer.GetString("EXUI_Menu_Set_Description_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled
            };
            retMenuItem.Click += new System.EventHandler(click_PointGroupMenuItem_Description);
            return retMenuItem;
        }
        /// <summary>
        /// This is built the same way as the description item, except that the click opens the
        /// point label style picker.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem addPointGroupMenuItem_PointLabelStyle(List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList, bool isEnabled) {
            System.Windows.Forms.ToolStripMenuItem retMenuItem = new System.Windows.Forms.ToolStripMenuItem() {
                Text = Localizer.GetString("EXUI_Menu_Set_Point_Label_Styles_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled
            };
            retMenuItem.Click += new System.EventHandler(click_PointGroupMenuItem_PointLabelStyle);
            return retMenuItem;
        }
        /// <summary>
        /// This is built the same way as the description item, except that the click opens the
        /// point style picker.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem addPointGroupMenuItem_PointStyle(List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myObjectIdList, bool isEnabled) {
            System.Windows.Forms.ToolStripMenuItem retMenuItem = new System.Windows.Forms.ToolStripMenuItem() {
                Text = Localizer.GetString("EXUI_Menu_Set_Point_Styles_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled
            };
            retMenuItem.Click += new System.EventHandler(click_PointGroupMenuItem_PointStyle);
            return retMenuItem;
        }

        /// <summary>
        /// The handler works from the current lvPointGroups selection, not from the clicked item's
        /// Tag. An empty selection does nothing.
        /// </summary>
        private void click_PointGroupMenuItem_Description(Object sender, System.EventArgs e) {
            System.Windows.Forms.ListView lv = lvPointGroups;

            if (lv.SelectedItems.Count == 0) {
                return;
            }

            string[] pointGroupNames = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lv);
            List<Autodesk.AutoCAD.DatabaseServices.ObjectId> pointGroupObjectIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lv);
            // The descriptions of all selected groups are gathered into one string to seed the
            // dialog. After OK, the edited text is applied to every selected group.
            string passedDescription = NetApi.GetPointGroupDescriptions(pointGroupObjectIds);
            System.Windows.Forms.DialogResult enableResult = showEditDescriptionForm(ref passedDescription, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
            // Cancelling or closing the dialog leaves the descriptions unchanged and skips the
            // list refresh.
            if (enableResult != System.Windows.Forms.DialogResult.OK) {
                return;
            }

            //Actually set Description here
            NetApi.SetPointGroupDescriptions(pointGroupObjectIds, passedDescription);

            // The list is reloaded with the names captured before the edit. The stale dynamic
            // object-set processing runs only after that reload.
            fillPointGroupListView(false, lvPointGroups, tCtrlPointGroups, ssPointGroups, pointGroupNames, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// The chosen label style is applied to every selected group, but the dialog's starting
        /// value is read from the first selected group only.
        /// </summary>
        private void click_PointGroupMenuItem_PointLabelStyle(object sender, System.EventArgs e) {
            System.Windows.Forms.ListView lv = lvPointGroups;
            Document curDoc = acApp.DocumentManager.MdiActiveDocument;

            if (lv.SelectedItems.Count == 0) {
                return;
            }

            string[] pointGroupCodes = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lv);
            List<Autodesk.AutoCAD.DatabaseServices.ObjectId> pointGroupObjectIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lv);

            Autodesk.Civil.ApplicationServices.CivilDocument civDoc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            int currentValue = 0;

            Dictionary<int, string> intToStyleDisplayString = new Dictionary<int, string>();
            List<KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>> listLabelStyles = new List<KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>>();
            // This transaction only reads. It is disposed without Commit, which aborts it, and
            // that is harmless because nothing was changed.
            using (Transaction myT = curDoc.Database.TransactionManager.StartTransaction()) {
                //Find Current Value Index
                Autodesk.AutoCAD.DatabaseServices.ObjectId currentCodeStyleId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                using (Autodesk.Civil.DatabaseServices.PointGroup myPointGroup = myT.GetObject(pointGroupObjectIds[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PointGroup) {
                    if (myPointGroup != null) {
                        currentCodeStyleId = myPointGroup.PointLabelStyleId;
                    }
                }

                // A "None" entry with ObjectId.Null is put at position 0. Dictionary keys then
                // match list positions: with styles A and B, the entries are 0 None, 1 A and 2 B.
                listLabelStyles = NetApi.GetLabelStylesListByType(myT, civDoc.Styles.LabelStyles.PointLabelStyles.LabelStyles, true);
                listLabelStyles.Insert(0, new KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>(Autodesk.AutoCAD.DatabaseServices.ObjectId.Null, CvxStringConversions.strNone));
                int intToStyleMapKey = -1;
                foreach (KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string> kvp in listLabelStyles) {
                    intToStyleMapKey++;
                    intToStyleDisplayString.Add(intToStyleMapKey, kvp.Value);
                    // currentValue takes the position whose id matches the group's current style.
                    // If the group uses B, the value is 2. A group with no label style matches the
                    // Null entry at 0, and an id that matches nothing also leaves 0.
                    if (kvp.Key == currentCodeStyleId) {
                        currentValue = intToStyleMapKey;
                    }
                }
            }
            // The dialog returns the picked position through currentValue. That number indexes
            // listLabelStyles directly below, so the list and dictionary must stay in the same
            // order.
            System.Windows.Forms.DialogResult enableResult = showEditEnumForm(Localizer.GetString("EXUI_Set_Point_Label_Style"), Localizer.GetString("EXUI_Point_Label_Style"), ref currentValue, intToStyleDisplayString, true);
            if (enableResult != System.Windows.Forms.DialogResult.OK) {
                return;
            }

            //Actually set PointLabelStyle here
            using (curDoc.LockDocument()) {
                // Writing from a form event runs outside any command, so the document is locked
                // before groups are opened for write. Picking position 0 sets the style id to
                // ObjectId.Null.
                using (Transaction myT = curDoc.Database.TransactionManager.StartTransaction()) {
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId pointGroupObjectId in pointGroupObjectIds) {
                        // Ids that are no longer valid, and objects that are not point groups, are
                        // skipped rather than failing the whole batch.
                        if (NetApi.IsValidObjectId(pointGroupObjectId)) {
                            using (Autodesk.Civil.DatabaseServices.PointGroup myPointGroup = myT.GetObject(pointGroupObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.PointGroup) {
                                if (myPointGroup != null) {
                                    // The style is written only when it differs from the current
                                    // one, so groups already using the chosen style are left
                                    // untouched.
                                    if (myPointGroup.PointLabelStyleId != listLabelStyles[currentValue].Key) {
                                        myPointGroup.PointLabelStyleId = listLabelStyles[currentValue].Key;
                                    }
                                }
                            }
                        }
                    }

                    // Without Commit, disposing the transaction would abort it and discard every
                    // style change made in the loop.
                    myT.Commit();
                }
            }
            // The reload receives the names captured before the change. The stale object-set
            // processing runs after the list has been rebuilt.
            fillPointGroupListView(false, lvPointGroups, tCtrlPointGroups, ssPointGroups, pointGroupCodes, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// This mirrors the label style handler: the current style of the first selected group
        /// seeds the dialog, and the chosen style is written to every selected group.
        /// </summary>
        private void click_PointGroupMenuItem_PointStyle(object sender, System.EventArgs e) {
            System.Windows.Forms.ListView lv = lvPointGroups;
            Document curDoc = acApp.DocumentManager.MdiActiveDocument;

            if (lv.SelectedItems.Count == 0) {
                return;
            }

            string[] pointGroupCodes = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lv);
            List<Autodesk.AutoCAD.DatabaseServices.ObjectId> pointGroupObjectIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lv);
            int currentValue = 0;

            Dictionary<int, string> intToStyleDisplayString = new Dictionary<int, string>();
            List<KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>> listPointStyles = new List<KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>>();
            using (Transaction myT = curDoc.Database.TransactionManager.StartTransaction()) {
                //Find Current Value Index
                Autodesk.AutoCAD.DatabaseServices.ObjectId currentCodeStyleId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                using (Autodesk.Civil.DatabaseServices.PointGroup myPointGroup = myT.GetObject(pointGroupObjectIds[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PointGroup) {
                    if (myPointGroup != null) {
                        currentCodeStyleId = myPointGroup.PointStyleId;
                    }
                }

                // The point style list also gets a "None" entry at position 0. List positions and
                // dictionary keys therefore stay equal, and the picked index can select the id
                // directly.
                listPointStyles = NetApi.GetPointStylesList(myT, true);
                listPointStyles.Insert(0, new KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>(Autodesk.AutoCAD.DatabaseServices.ObjectId.Null, CvxStringConversions.strNone));
                int intToStyleMapKey = -1;
                foreach (KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string> kvp in listPointStyles) {
                    intToStyleMapKey++;
                    intToStyleDisplayString.Add(intToStyleMapKey, kvp.Value);
                    // A group whose point style is absent from the list keeps currentValue at 0,
                    // which opens the dialog on "None".
                    if (kvp.Key == currentCodeStyleId) {
                        currentValue = intToStyleMapKey;
                    }
                }
            }
            System.Windows.Forms.DialogResult enableResult = showEditEnumForm(Localizer.GetString("EXUI_Set_Point_Style"), Localizer.GetString("EXUI_Point_Style"), ref currentValue, intToStyleDisplayString, true);
            if (enableResult != System.Windows.Forms.DialogResult.OK) {
                return;
            }

            //Actually set PointStyle here
            using (curDoc.LockDocument()) {
                // The document lock and a write transaction let the chosen point style be applied
                // to each valid point group. Groups that already use that style are skipped.
                using (Transaction myT = curDoc.Database.TransactionManager.StartTransaction()) {
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId pointGroupObjectId in pointGroupObjectIds) {
                        if (NetApi.IsValidObjectId(pointGroupObjectId)) {
                            using (Autodesk.Civil.DatabaseServices.PointGroup myPointGroup = myT.GetObject(pointGroupObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.PointGroup) {
                                if (myPointGroup != null) {
                                    if (myPointGroup.PointStyleId != listPointStyles[currentValue].Key) {
                                        myPointGroup.PointStyleId = listPointStyles[currentValue].Key;
                                    }
                                }
                            }
                        }
                    }

                    // Commit makes the point style changes persist. Leaving the using block
                    // without it would roll them back.
                    myT.Commit();
                }
            }
            fillPointGroupListView(false, lvPointGroups, tCtrlPointGroups, ssPointGroups, pointGroupCodes, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// For COGO points, the Tag carries point numbers rather than object ids, and the click is
        /// routed to click_CogoPointsMenuItem_PointLabelStyle.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem addCogoPointsMenuItem_PointLabelStyle(List<uint> myPointNumbersList, bool isEnabled) {
            System.Windows.Forms.ToolStripMenuItem retMenuItem = new System.Windows.Forms.ToolStripMenuItem() {
                Text = Localizer.GetString("EXUI_Menu_Set_Point_Label_Styles_Open"),
                Tag = myPointNumbersList,
                Enabled = isEnabled
            };
            retMenuItem.Click += new System.EventHandler(click_CogoPointsMenuItem_PointLabelStyle);
            return retMenuItem;
        }
        #endregion
    }
}
