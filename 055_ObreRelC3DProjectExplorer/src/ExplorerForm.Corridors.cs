/*
 * Builds and handles the right-click menu of the corridor list view in the explorer form. When the
 * menu opens, it is rebuilt from the selected rows: the corridor ids drive the edit, rebuild,
 * selection and zoom entries, while one object-set item per baseline of each selected corridor
 * feeds the object-set and quick report, table and drawing entries. The description, style, code
 * set style, automatic rebuild and region lock handlers re-read the current selection from
 * lvCorridors. Each of these handlers except the description one preselects a choice from the
 * first selected corridor, shows an edit dialog, then writes the chosen value to the selected
 * corridors inside a locked document and a committed transaction. Every handler that changes
 * something finishes by refilling the corridor list view and calling
 * processStaleDynamicObjectSetActions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Acad = Autodesk.AutoCAD.ApplicationServices.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Runs on every opening of the corridor context menu and rebuilds all its entries from the
        /// current selection, so the menu always reflects the rows selected at that moment.
        /// </summary>
        private void lvCorridorsMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu's Tag is expected to hold the ListView the menu belongs to; the selection
            // is read from that list view.
            ListView listView = (ListView)lvCorridorsMenu.Tag;
            Document document = Acad.DocumentManager.MdiActiveDocument;
            // Clearing first is required because entries are recreated on each opening; without
            // it, every right-click would append another full copy of the menu.
            lvCorridorsMenu.Items.Clear();
            // These three values are filled through ref by the helper below and are reused later
            // by the rebuild-selected, erase and properties entries.
            ObjectId rebuildObjectId = ObjectId.Null;
            bool rebuildMenuEnabled = false;
            string rebuildMenuText = string.Empty;
            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(listView, ref rebuildObjectId, ref rebuildMenuText, ref rebuildMenuEnabled);
            int myObjectIdListCount = myObjectIdList.Count;
            // With nothing selected the method returns after the clear, leaving the menu without
            // entries.
            if (myObjectIdListCount == 0)
            {
                return;
            }
            // One referenced corridor in the selection is enough to disable the automatic rebuild,
            // region lock and rebuild-selected entries for the whole selection.
            bool isReferenceObject = NetApi.IsAnyObjectReferencedFromDataShortcut(myObjectIdList);
            // The dropdown's Tag must hold a boxed ObjectId; unboxing a null Tag to ObjectId
            // throws.
            ObjectId compareToId = (ObjectId)ddCorridorCompareTo.Tag;
            // The code filter chosen in the combo box is turned into the array of code names that
            // is embedded in each baseline's filter string.
            string[] selectedCorridorFilters = getCurrentCorridorCodeFilter(cbCorridorCodeFilter.SelectedIndex, this.activeCorridorCodes);
            CvxPropertySetFilter propertySetFilterForCorridors = this.propertySetFilters_ForMainUI[CvxBaseObjectType.Corridor];
            // FeatureLines is the default, so the baselines tab, the feature lines tab and any
            // other tab all produce FeatureLines; only the property sets tab switches to
            // PropertySets.
            CvxObjectSetItemSubObjectTypeForCorridors subObjectTypeForCorridors = CvxObjectSetItemSubObjectTypeForCorridors.FeatureLines;
            if (tCtrlCorridors.SelectedTab == tPageCorridorBaselines ||
                tCtrlCorridors.SelectedTab == tPageCorridorFeaturelines)
            {
                subObjectTypeForCorridors = CvxObjectSetItemSubObjectTypeForCorridors.FeatureLines;
            }
            else if (tCtrlCorridors.SelectedTab == tPageCorridorPropertySets)
            {
                subObjectTypeForCorridors = CvxObjectSetItemSubObjectTypeForCorridors.PropertySets;
            }
            // Holds one item per baseline of every selected corridor; for example, two corridors
            // with 3 and 2 baselines give 5 items, each carrying its corridor id and a filter
            // built from its baseline index.
            List<CvxObjectSetItem> allBaselinesList = new List<CvxObjectSetItem>();
            // The transaction is only used for reading and is never committed, so it is rolled
            // back when disposed and nothing in the drawing changes.
            using (Transaction tr = document.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId corridorId in myObjectIdList)
                {
                    // The as-cast yields null for ids that are not corridors, and those ids are
                    // skipped without adding any items.
                    using (Corridor corridor = tr.GetObject(corridorId, OpenMode.ForRead) as Corridor)
                    {
                        if (corridor is not null)
                        {
                            int baselineCount = corridor.Baselines.Count;
                            for (int j = 0; j < baselineCount; j++)
                            {
                                // The baseline index j is the varying part of the filter; the code
                                // filter and the property set filter are the same for every
                                // baseline, and the other arguments are passed as constants.
                                string filter = CvxObjectSetUtilities.SetObjectSetItemFilterStringForCorridor(j, selectedCorridorFilters, -1, -1, 0, false, propertySetFilterForCorridors);
                                CvxObjectSetItem cvxItem = new CvxObjectSetItem(corridorId, filter);
                                cvxItem.ComparedId = compareToId;
                                cvxItem.SubObjectType = (int)subObjectTypeForCorridors;
                                allBaselinesList.Add(cvxItem);
                            }
                        }
                    }
                }
            }
            // The object-set and quick-output entries receive the per-baseline items, while the
            // entries after the next separator work on the corridor ids themselves.
            lvCorridorsMenu.Items.Add(addObjectSetsSubMenu(allBaselinesList, true, Localizer.GetString("EXUI_Menu_Add_All_Baselines_to_Object_Set")));
            lvCorridorsMenu.Items.Add(new ToolStripSeparator());
            lvCorridorsMenu.Items.Add(addGenericMenuItem_QuickReport(allBaselinesList, true, Localizer.GetString("MUI_QuickReport")));
            lvCorridorsMenu.Items.Add(addGenericMenuItem_QuickTable(allBaselinesList, true, Localizer.GetString("MUI_QuickTable")));
            lvCorridorsMenu.Items.Add(addGenericMenuItem_Quick2dDwg(allBaselinesList, true));
            lvCorridorsMenu.Items.Add(addGenericMenuItem_Quick3dDwg(allBaselinesList, true));
            lvCorridorsMenu.Items.Add(new ToolStripSeparator());
            // Description and both style entries stay enabled even for referenced corridors; only
            // the automatic rebuild and region lock entries depend on isReferenceObject.
            lvCorridorsMenu.Items.Add(addCorridorMenuItem_Description(myObjectIdList, true));
            lvCorridorsMenu.Items.Add(addCorridorMenuItem_CorridorStyle(myObjectIdList, true));
            lvCorridorsMenu.Items.Add(addCorridorMenuItem_CodeSetStyle(myObjectIdList, true));
            lvCorridorsMenu.Items.Add(addCorridorMenuItem_AutomaticRebuild(myObjectIdList, !isReferenceObject));
            lvCorridorsMenu.Items.Add(addCorridorMenuItem_RegionLockMode(myObjectIdList, !isReferenceObject));
            lvCorridorsMenu.Items.Add(new ToolStripSeparator());
            // Its Tag carries the id chosen by the selection helper, so the click handler rebuilds
            // that corridor and not whatever is selected when it is clicked.
            ToolStripMenuItem rebuildSelectedCorridorMenu = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Menu_Rebuild_Corridor"),
                Tag = rebuildObjectId,
                Enabled = rebuildMenuEnabled && !isReferenceObject
            };
            rebuildSelectedCorridorMenu.Click += new System.EventHandler(click_CorridorMenu_RebuildSelected);
            lvCorridorsMenu.Items.Add(rebuildSelectedCorridorMenu);
            // The rebuild-out-of-date and rebuild-all entries do not depend on the selection, so
            // they carry no Tag and are always enabled.
            ToolStripMenuItem rebuildOODCorridorMenu = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Menu_Rebuild_All_OOD_Corridors"),
                Tag = null,
                Enabled = true
            };
            rebuildOODCorridorMenu.Click += new System.EventHandler(click_CorridorMenu_RebuildOOD);
            lvCorridorsMenu.Items.Add(rebuildOODCorridorMenu);
            ToolStripMenuItem rebuildAllCorridorMenu = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Rebuild_All_Corridors"),
                Tag = null,
                Enabled = true
            };
            rebuildAllCorridorMenu.Click += new System.EventHandler(click_CorridorMenu_RebuildAll);
            lvCorridorsMenu.Items.Add(rebuildAllCorridorMenu);
            lvCorridorsMenu.Items.Add(new ToolStripSeparator());
            lvCorridorsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(myObjectIdList, true));
            lvCorridorsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(myObjectIdList, true));
            lvCorridorsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(myObjectIdList, true));
            lvCorridorsMenu.Items.Add(new ToolStripSeparator());
            lvCorridorsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
            lvCorridorsMenu.Items.Add(new ToolStripSeparator());
            // Erase and properties receive the same id, text and enabled flag that the selection
            // helper produced for the rebuild entry.
            lvCorridorsMenu.Items.Add(addGenericMenuItem_Erase(listView, rebuildObjectId, rebuildMenuText, rebuildMenuEnabled));
            lvCorridorsMenu.Items.Add(new ToolStripSeparator());
            lvCorridorsMenu.Items.Add(addGenericMenuItem_Properties(listView, rebuildObjectId, rebuildMenuText, rebuildMenuEnabled));
            // Setting Cancel to false lets the freshly built menu be shown.
            e.Cancel = false;
            return;
        }

        /// <summary>
        /// Creates the description entry; the id list stored in its Tag is not read by the click
        /// handler, which takes the selection from lvCorridors again.
        /// </summary>
        private ToolStripMenuItem addCorridorMenuItem_Description(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            ToolStripMenuItem corridorDescriptionMenuItem = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Description_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled
            };
            corridorDescriptionMenuItem.Click += new System.EventHandler(this.click_CorridorMenuItem_Description);
            return corridorDescriptionMenuItem;
        }

        /// <summary>
        /// Creates the corridor style entry; like the other factories, it stores the id list in Tag
        /// and wires the matching click handler.
        /// </summary>
        private ToolStripMenuItem addCorridorMenuItem_CorridorStyle(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            ToolStripMenuItem corridorStyleMenuItem = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Corridor_Styles_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled
            };
            corridorStyleMenuItem.Click += new System.EventHandler(this.click_CorridorMenuItem_CorridorStyle);
            return corridorStyleMenuItem;
        }
        /// <summary>
        /// Creates the code set style entry in the same way as the corridor style entry.
        /// </summary>
        private ToolStripMenuItem addCorridorMenuItem_CodeSetStyle(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            ToolStripMenuItem corridorCodeSetStyleMenuItem = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Code_Set_Styles_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled
            };
            corridorCodeSetStyleMenuItem.Click += new System.EventHandler(this.click_CorridorMenuItem_CodeSetStyle);
            return corridorCodeSetStyleMenuItem;
        }

        /// <summary>
        /// Edits one shared description for all selected corridors and writes the edited text to
        /// each of them.
        /// </summary>
        private void click_CorridorMenuItem_Description(object sender, EventArgs e)
        {
            ListView listView_corridors = this.lvCorridors;
            if (listView_corridors.SelectedItems.Count == 0)
            {
                return;
            }
            // The names of the selected rows are captured before the list view is refilled and
            // passed to fillCorridorsListView afterwards.
            string[] namesArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(listView_corridors);
            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(listView_corridors);

            // A single string stands for all selected objects; the dialog edits it through ref,
            // and it is written back only when the user confirms with OK.
            string description = NetApi.GetObjectDescriptions(myObjectIdList);
            string label_EditForm_Caption = Localizer.GetString("UICaption_SetDescription");
            string label_EditForm_Prompt = Localizer.GetString("EDUI_Description");
            
            DialogResult dlgResult = showEditDescriptionForm(ref description, true, label_EditForm_Caption, label_EditForm_Prompt);
            if (dlgResult != DialogResult.OK)
            {
                return;
            }
            // The same description is written to every selected id, so a multi-selection ends up
            // with identical descriptions.
            NetApi.SetObjectDescriptions(myObjectIdList, description);
            fillCorridorsListView(false, listView_corridors, this.tCtrlCorridors, this.ssCorridors,
                namesArray, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            // Called after every change in this file so that dynamic object sets which depend on
            // corridor data are processed after the edit.
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Lets the user pick one corridor style and assigns it to all selected corridors.
        /// </summary>
        private void click_CorridorMenuItem_CorridorStyle(object sender, EventArgs e)
        {
            ListView listView_corridors = this.lvCorridors;
            Document document = Acad.DocumentManager.MdiActiveDocument;
            if (listView_corridors.SelectedItems.Count == 0)
            {
                return;
            }
            string[] namesArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(listView_corridors);
            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(listView_corridors);
            Int32 selectedIndex = 0;
            Dictionary<Int32, String> displayValues = new Dictionary<Int32, string>();
            List<KeyValuePair<ObjectId, String>> keyValueList = new List<KeyValuePair<ObjectId, string>>();
            using (Transaction tr = document.Database.TransactionManager.StartTransaction())
            {
                ObjectId objectCurrentStyleId = ObjectId.Null;
                // The style of the first selected corridor decides which entry the dialog
                // preselects; the other corridors may have different styles.
                using (Corridor corridor = tr.GetObject(myObjectIdList[0], OpenMode.ForRead) as Corridor)
                {
                    if (corridor is not null)
                    {
                        objectCurrentStyleId = corridor.StyleId;
                    }
                }

                // Dialog indexes are positions in keyValueList; for example, with styles A, B, C
                // and the first corridor using B, selectedIndex becomes 1, and if the current
                // style is not in the list the index stays 0 so the first entry is preselected.
                keyValueList = NetApi.GetCorridorStylesList(tr, true);
                Int32 index = -1;
                foreach (KeyValuePair<ObjectId,String> item in keyValueList)
                {
                    index++;
                    displayValues.Add(index, item.Value);
                    if (item.Key == objectCurrentStyleId)
                    {
                        selectedIndex = index;
                    }
                }
            }
            String label_EditForm_Caption = Localizer.GetString("EXUI_Set_Corridor_Style");
            string label_Name_Prompt = Localizer.GetString("EXUI_Corridor_Style");

            DialogResult dlgResult = showEditEnumForm(label_EditForm_Caption, label_Name_Prompt,
                ref selectedIndex, displayValues, true);
            if (dlgResult != DialogResult.OK)
            {
                return;
            }

            // The document is locked because the database is changed from a form event rather than
            // from a command, and the write transaction runs inside that lock.
            using (document.LockDocument())
            using (Transaction tr = document.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId corridorId in myObjectIdList)
                {
                    // Ids that are no longer valid, such as erased corridors, are skipped instead
                    // of being opened for write.
                    if (!NetApi.IsValidObjectId(corridorId))
                    {
                        continue;
                    }
                    using (Corridor corridor = tr.GetObject(corridorId, OpenMode.ForWrite) as Corridor)
                    {
                        if (corridor is not null)
                        {
                            // The style is written only when it differs, so corridors that already
                            // use the chosen style are not modified.
                            if (corridor.StyleId != keyValueList[selectedIndex].Key)
                            {
                                // a StyleID of null does not cause and exception.
                                corridor.StyleId = keyValueList[selectedIndex].Key;
                            }
                        }
                    }
                }
                // Without the commit, disposing the transaction would roll back every style change
                // made in the loop.
                tr.Commit();
            };
            fillCorridorsListView(false, listView_corridors, this.tCtrlCorridors, this.ssCorridors,
                namesArray, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }
        /// <summary>
        /// Same flow as the corridor style handler, but it reads and writes CodeSetStyleId and
        /// builds its choices from the code set style list.
        /// </summary>
        private void click_CorridorMenuItem_CodeSetStyle(object sender, EventArgs e)
        {
            ListView listView_corridors = this.lvCorridors;
            Document document = Acad.DocumentManager.MdiActiveDocument;
            if (listView_corridors.SelectedItems.Count == 0)
            {
                return;
            }
            string[] namesArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(listView_corridors);
            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(listView_corridors);
            Int32 selectedIndex = 0;
            Dictionary<Int32, String> displayValues = new Dictionary<Int32, string>();
            List<KeyValuePair<ObjectId, String>> keyValueList = new List<KeyValuePair<ObjectId, string>>();
            using (Transaction tr = document.Database.TransactionManager.StartTransaction())
            {
                ObjectId objectCurrentStyleId = ObjectId.Null;
                // The first selected corridor's code set style decides the preselected entry,
                // using the same index mapping as the corridor style list.
                using (Corridor corridor = tr.GetObject(myObjectIdList[0], OpenMode.ForRead) as Corridor)
                {
                    if (corridor is not null)
                    {
                        objectCurrentStyleId = corridor.CodeSetStyleId;
                    }
                }

                keyValueList = NetApi.GetCodeSetStylesList(tr, true);
                Int32 index = -1;
                foreach (KeyValuePair<ObjectId, String> item in keyValueList)
                {
                    index++;
                    displayValues.Add(index, item.Value);
                    if (item.Key == objectCurrentStyleId)
                    {
                        selectedIndex = index;
                    }
                }
            }
            String label_EditForm_Caption = Localizer.GetString("EXUI_Set_Code_Set_Style");
            string label_Name_Prompt = Localizer.GetString("EXUI_Code_Set_Style");

            DialogResult dlgResult = showEditEnumForm(label_EditForm_Caption, label_Name_Prompt,
                ref selectedIndex, displayValues, true);
            if (dlgResult != DialogResult.OK)
            {
                return;
            }

            using (document.LockDocument())
            using (Transaction tr = document.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId corridorId in myObjectIdList)
                {
                    if (!NetApi.IsValidObjectId(corridorId))
                    {
                        continue;
                    }
                    using (Corridor corridor = tr.GetObject(corridorId, OpenMode.ForWrite) as Corridor)
                    {
                        if (corridor is not null)
                        {
                            // Only corridors whose code set style differs from the chosen one are
                            // written.
                            if (corridor.CodeSetStyleId != keyValueList[selectedIndex].Key)
                            {
                                // a StyleID of null does not cause and exception.
                                corridor.CodeSetStyleId = keyValueList[selectedIndex].Key;
                            }
                        }
                    }
                }
                // Commits all code set style changes at once; an exception in the loop leaves none
                // of them applied.
                tr.Commit();
            };
            fillCorridorsListView(false, listView_corridors, this.tCtrlCorridors, this.ssCorridors,
                namesArray, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Creates the automatic rebuild entry, which the opening handler disables when any
        /// selected corridor is referenced.
        /// </summary>
        private ToolStripMenuItem addCorridorMenuItem_AutomaticRebuild(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            ToolStripMenuItem corridorAutomaticRebuildMenuItem = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Automatic_Rebuild_Modes_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled
            };
            corridorAutomaticRebuildMenuItem.Click += new System.EventHandler(this.click_CorridorMenuItem_AutomaticRebuild);
            return corridorAutomaticRebuildMenuItem;
        }
        /// <summary>
        /// Switches automatic rebuild on or off for the selected corridors through a No/Yes choice.
        /// </summary>
        private void click_CorridorMenuItem_AutomaticRebuild(object sender, EventArgs e)
        {
            ListView listView_corridors = this.lvCorridors;
            Document document = Acad.DocumentManager.MdiActiveDocument;
            if (listView_corridors.SelectedItems.Count == 0)
            {
                return;
            }
            string[] namesArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(listView_corridors);
            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(listView_corridors);
            Int32 selectedIndex = 0;
            Dictionary<Int32, String> displayValues = new Dictionary<Int32, string>();
            using (Transaction tr = document.Database.TransactionManager.StartTransaction())
            {
                // Unlike the style handlers, this one checks the first id's validity before
                // reading the current mode.
                if (NetApi.IsValidObjectId(myObjectIdList[0]))
                {
                    using (Corridor corridor = tr.GetObject(myObjectIdList[0], OpenMode.ForRead) as Corridor)
                    {
                        if (corridor is not null)
                        {
                            // The boolean converts to 0 for false and 1 for true, which matches
                            // the keys of the No and Yes entries added below.
                            selectedIndex = System.Convert.ToInt32(corridor.RebuildAutomatic);
                        }
                    }
                }
                displayValues.Add(0, Localizer.GetString("EUI_No"));
                displayValues.Add(1, Localizer.GetString("EUI_Yes"));
            }
            String label_EditForm_Caption = Localizer.GetString("EXUI_Set_Automatic_Rebuild_Mode");
            string label_Name_Prompt = Localizer.GetString("EXUI_Automatic_Rebuild_Mode");

            DialogResult dlgResult = showEditEnumForm(label_EditForm_Caption, label_Name_Prompt,
                ref selectedIndex, displayValues, true);
            if (dlgResult != DialogResult.OK)
            {
                return;
            }

            using (document.LockDocument())
            using (Transaction tr = document.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId corridorId in myObjectIdList)
                {
                    if (!NetApi.IsValidObjectId(corridorId))
                    {
                        continue;
                    }
                    using (Corridor corridor = tr.GetObject(corridorId, OpenMode.ForWrite) as Corridor)
                    {
                        // Referenced corridors are skipped here as well, even though the menu
                        // entry is already disabled for them.
                        if (corridor is not null && !corridor.IsReferenceObject)
                        {
                            // selectedIndex 1 means Yes; the flag is only written when it actually
                            // changes.
                            if (corridor.RebuildAutomatic != (selectedIndex == 1))
                            {
                                corridor.RebuildAutomatic = selectedIndex == 1;
                                // Turning automatic rebuild on also rebuilds a corridor that is
                                // out of date at once, whereas turning it off triggers no rebuild.
                                if (corridor.RebuildAutomatic)
                                {
                                    if (corridor.IsOutOfDate)
                                    {
                                        corridor.Rebuild();
                                    }
                                }
                            }
                        }
                    }
                }
                tr.Commit();
            };
            // The row names are read again from the current selection here rather than using the
            // namesArray captured at the start.
            fillCorridorsListView(false, listView_corridors, this.tCtrlCorridors, this.ssCorridors,
                CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvCorridors),
                layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Creates the region lock entry, which is disabled for selections that contain referenced
        /// corridors.
        /// </summary>
        private ToolStripMenuItem addCorridorMenuItem_RegionLockMode(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            ToolStripMenuItem corridorRegionLockMenuItem = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Region_Lock_Modes_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled
            };
            corridorRegionLockMenuItem.Click += new System.EventHandler(this.click_CorridorMenuItem_RegionLock);
            return corridorRegionLockMenuItem;
        }

        /// <summary>
        /// Lets the user choose a region lock mode and applies it to the selected corridors that
        /// are not referenced.
        /// </summary>
        private void click_CorridorMenuItem_RegionLock(object sender, EventArgs e)
        {
            ListView listView_corridors = this.lvCorridors;
            Document document = Acad.DocumentManager.MdiActiveDocument;
            if (listView_corridors.SelectedItems.Count == 0)
            {
                return;
            }
            string[] namesArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(listView_corridors);
            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(listView_corridors);
            Int32 selectedIndex = 0;
            Dictionary<Int32, String> displayValues = new Dictionary<Int32, string>();
            using (Transaction tr = document.Database.TransactionManager.StartTransaction())
            {
                if (NetApi.IsValidObjectId(myObjectIdList[0]))
                {
                    using (Corridor corridor = tr.GetObject(myObjectIdList[0], OpenMode.ForRead) as Corridor)
                    {
                        if (corridor is not null)
                        {
                            // The enum's integer value is used directly as the dialog index, so
                            // the dictionary keys must be the enum values.
                            selectedIndex = System.Convert.ToInt32(corridor.RegionLockMode);
                        }
                    }
                }
                // Each key from GetEnumAsDictionary is cast back to CorridorRegionLockType to get
                // its localized text, keeping the dialog index equal to the enum value.
                foreach (KeyValuePair<Int32, String> entry in NetApi.GetEnumAsDictionary(Autodesk.Civil.CorridorRegionLockType.CalculateOverrideBuild))
                {
                    displayValues.Add(entry.Key, CvxLocalize.GetCorridorRegionLockTypeEnumToText((Autodesk.Civil.CorridorRegionLockType)entry.Key));
                }
            }
            String label_EditForm_Caption = Localizer.GetString("EXUI_Set_Region_Lock_Type");
            string label_Name_Prompt = Localizer.GetString("EXUI_Region_Lock_Type");

            DialogResult dlgResult = showEditEnumForm(label_EditForm_Caption, label_Name_Prompt,
                ref selectedIndex, displayValues, true);
            if (dlgResult != DialogResult.OK)
            {
                return;
            }

            using (document.LockDocument())
            using (Transaction tr = document.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId corridorId in myObjectIdList)
                {
                    if (!NetApi.IsValidObjectId(corridorId))
                    {
                        continue;
                    }
                    using (Corridor corridor = tr.GetObject(corridorId, OpenMode.ForWrite) as Corridor)
                    {
                        if (corridor is not null && !corridor.IsReferenceObject)
                        {
                            // The current mode is compared as an integer with the chosen index and
                            // written only when they differ.
                            if ((int)corridor.RegionLockMode != selectedIndex)
                            {
                                corridor.RegionLockMode = (Autodesk.Civil.CorridorRegionLockType)selectedIndex;
                            }
                        }
                    }
                }
                // Commits all region lock changes together.
                tr.Commit();
            };
            fillCorridorsListView(false, listView_corridors, this.tCtrlCorridors, this.ssCorridors,
                CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvCorridors),
                layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }
        /// <summary>
        /// Rebuilds the corridor whose id was stored in the entry's Tag when the menu opened, then
        /// refreshes the list.
        /// </summary>
        private void click_CorridorMenu_RebuildSelected(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            if (item.Tag is null)
            {
                return;
            }
            // The Tag is unboxed to ObjectId here, so it must hold an ObjectId whenever it is not
            // null.
            NetApi.RebuildSelectedCorridor((ObjectId)item.Tag);
            fillCorridorsListView(false, lvCorridors, tCtrlCorridors, ssCorridors, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvCorridors),
                layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Rebuilds every out-of-date corridor through NetApi regardless of the selection, then
        /// refreshes the list and the dynamic object sets.
        /// </summary>
        private void click_CorridorMenu_RebuildOOD(object sender, EventArgs e)
        {
            NetApi.RebuildOutOfDateCorridors();
            fillCorridorsListView(false, lvCorridors, tCtrlCorridors, ssCorridors, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvCorridors),
                layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Rebuilds all corridors regardless of the selection, then refreshes the same way as the
        /// other rebuild entries.
        /// </summary>
        private void click_CorridorMenu_RebuildAll(object sender, EventArgs e)
        {
            NetApi.RebuildAllCorridors();
            fillCorridorsListView(false, lvCorridors, tCtrlCorridors, ssCorridors, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvCorridors),
                layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }
    }
}
