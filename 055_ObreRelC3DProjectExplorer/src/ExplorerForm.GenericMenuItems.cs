/*
 * Context-menu support for the explorer form. Builder methods create ToolStripMenuItems and store
 * their data in the item's Tag and Name: a KeyValuePair of list view and ObjectId (or ObjectId
 * list), a bare ObjectId, or an ObjectId list. Matching click handlers unpack that Tag, usually
 * ask the user through a dialog, apply the change through NetApi helpers, and then refresh shared
 * form state. After a drawing edit, handlers set a needs-updating flag, then rebuild the affected
 * list view, then run the object-set refresh. Object-set handlers edit objectSetItemsCollection
 * directly and reselect rows by index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;

using static ObreRel.C3D.ProjectExplorer.NetApi;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm:Form
    {

        #region Private Methods #7

        /// <summary>
        /// The Tag must be a KeyValuePair of ListView and List&lt;ObjectId&gt;, or the unboxing
        /// cast throws. The dialog's starting value comes from the first id only. If the list is
        /// empty or that object is not a Pipe, the dialog opens with ObjectId.Null.
        /// </summary>
        private void click_GenericMenuItem_SetPipeReferenceAlignment(object sender, EventArgs e)
        {
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            KeyValuePair<System.Windows.Forms.ListView, List<ObjectId>> keyValuePair = (KeyValuePair<System.Windows.Forms.ListView, List<ObjectId>>)((ToolStripItem)sender as ToolStripMenuItem).Tag;
            List<ObjectId> objectIdList = keyValuePair.Value;
            ObjectId objectId = ObjectId.Null;
            Dictionary<ObjectId, string> alignments = new Dictionary<ObjectId, string>();
            // The transaction is used only to read the current alignment and build the choice
            // list. It ends without Commit, so nothing here is written to the drawing.
            using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (objectIdList.Count > 0)
                {
                    using (Pipe entity = transaction.GetObject(objectIdList[0], OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Pipe)
                    {
                        // The 'as' cast yields null for a non-Pipe object, and this check then
                        // leaves objectId at Null.
                        if ((DisposableWrapper)entity != (DisposableWrapper)null)
                            objectId = entity.RefAlignmentId;
                    }
                }
                alignments = GetAlignmentDictionary(transaction, true);
            }
            // The change is applied only on OK, and only when the returned id is valid or Null. A
            // Null choice is also passed on to the setter.
            if (showEditObjectIdForm(Localizer.GetString("EXUI_Set_Reference_Alignment"), Localizer.GetString("EXUI_Reference_Alignment"), ref objectId, alignments) == System.Windows.Forms.DialogResult.OK && (NetApi.IsValidObjectId(objectId) || objectId.IsNull))
            {
                // The change goes to every id in the list, not just the first one used for the
                // dialog. Afterwards the pipe run list is rebuilt with its current row names
                // reselected, and then the stale object-set actions run.
                SetPipesReferenceAlignment(objectIdList, objectId, this.network_PartFamilies, this.pipes_forMainUI, this.structures_forMainUI, this.layoutStyle_explorerUI);
                this.bl_tabPipeRun_NeedsUpdating = true;
                this.updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvNetworkPipeRun));
                this.processStaleDynamicObjectSetActions();
            }
        }

        /// <summary>
        /// Same flow as the pipe version, but it reads the starting alignment from a Structure and
        /// applies it with the structure setter.
        /// </summary>
        private void click_GenericMenuItem_SetStructureReferenceAlignment(object sender, EventArgs e)
        {
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            KeyValuePair<System.Windows.Forms.ListView, List<ObjectId>> keyValuePair = (KeyValuePair<System.Windows.Forms.ListView, List<ObjectId>>)((ToolStripItem)sender as ToolStripMenuItem).Tag;
            List<ObjectId> objectIdList = keyValuePair.Value;
            ObjectId objectId = ObjectId.Null;
            Dictionary<ObjectId, string> alignments = new Dictionary<ObjectId, string>();
            using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (objectIdList.Count > 0)
                {
                    using (Autodesk.Civil.DatabaseServices.Structure entity = transaction.GetObject(objectIdList[0], OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Structure)
                    {
                        if ((DisposableWrapper)entity != (DisposableWrapper)null)
                            objectId = entity.RefAlignmentId;
                    }
                }
                alignments = GetAlignmentDictionary(transaction, true);
            }
            if (showEditObjectIdForm(Localizer.GetString("EXUI_Set_Reference_Alignment"), Localizer.GetString("EXUI_Reference_Alignment"), ref objectId, alignments) == System.Windows.Forms.DialogResult.OK && (NetApi.IsValidObjectId(objectId) || objectId.IsNull))
            {
                SetStructuresReferenceAlignment(objectIdList, objectId, this.network_PartFamilies, this.pipes_forMainUI, this.structures_forMainUI, this.layoutStyle_explorerUI);
                this.bl_tabPipeRun_NeedsUpdating = true;
                this.updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvNetworkPipeRun));
                this.processStaleDynamicObjectSetActions();
            }
        }

        /// <summary>
        /// The family and size picker is scoped to the network selected in lvPipeNetworks, for the
        /// pipe domain.
        /// </summary>
        private void click_GenericMenuItem_SwapPipeParts(object sender, System.EventArgs e)
        {
            KeyValuePair<System.Windows.Forms.ListView, List<ObjectId>> keyValuePair = (KeyValuePair<System.Windows.Forms.ListView, List<ObjectId>>)((ToolStripItem)sender as ToolStripMenuItem).Tag;
            List<ObjectId> objectIdList = keyValuePair.Value;
            ObjectId targetPartFamilyId = ObjectId.Null;
            ObjectId targetPartSizeId = ObjectId.Null;
            // Both target ids start as Null and are filled by the dialog through ref.
            if (showPartFamilyAndSizeForm(CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvPipeNetworks), DomainType.DomainPipe, ref targetPartFamilyId, ref targetPartSizeId) == System.Windows.Forms.DialogResult.OK)
            {
                bool includesNorthLabel = false, includesEastLabel = false;
                // network_PartFamilies is reloaded for the selected network before the parts are
                // swapped. This lets the setter see that network's families. The north and east
                // label flags are not used afterwards.
                this.network_PartFamilies = GetPipeNetworkPartFamiliesDictionary(CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvPipeNetworks), ref includesNorthLabel, ref includesEastLabel);
                SetPipesToCommonPartSize(objectIdList, targetPartFamilyId, targetPartSizeId, this.network_PartFamilies, this.pipes_forMainUI, this.structures_forMainUI, this.layoutStyle_explorerUI);
                this.bl_tabPipeRun_NeedsUpdating = true;
                this.updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvNetworkPipeRun));
                this.processStaleDynamicObjectSetActions();
            }
        }

        /// <summary>
        /// Structure counterpart of the pipe swap. It uses DomainStructure and
        /// SetStructuresToCommonPartSize, and follows the same reload-then-apply-then-refresh
        /// order.
        /// </summary>
        private void click_GenericMenuItem_SwapStructureParts(object sender, System.EventArgs e)
        {
            KeyValuePair<System.Windows.Forms.ListView, List<ObjectId>> keyValuePair = (KeyValuePair<System.Windows.Forms.ListView, List<ObjectId>>)((ToolStripItem)sender as ToolStripMenuItem).Tag;
            List<ObjectId> objectIdList = keyValuePair.Value;
            ObjectId targetPartFamilyId = ObjectId.Null;
            ObjectId targetPartSizeId = ObjectId.Null;
            if (showPartFamilyAndSizeForm(CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvPipeNetworks), DomainType.DomainStructure, ref targetPartFamilyId, ref targetPartSizeId) == System.Windows.Forms.DialogResult.OK)
            {
                bool includesNorthLabel = false, includesEastLabel = false;
                this.network_PartFamilies = GetPipeNetworkPartFamiliesDictionary(CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvPipeNetworks), ref includesNorthLabel, ref includesEastLabel);
                SetStructuresToCommonPartSize(objectIdList, targetPartFamilyId, targetPartSizeId, this.network_PartFamilies, this.pipes_forMainUI, this.structures_forMainUI, this.layoutStyle_explorerUI);
                this.bl_tabPipeRun_NeedsUpdating = true;
                this.updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvNetworkPipeRun));
                this.processStaleDynamicObjectSetActions();
            }
        }

        #endregion
        #region Private Methods #10

        /// <summary>
        /// The menu item's Name carries the list view item name that the click handler later looks
        /// up in the corridors list. The Tag carries the list view and id pair.
        /// </summary>
        private ToolStripMenuItem addAssemblyRelatedCorridorMenuItem_Find(System.Windows.Forms.ListView listView, ObjectId myObjectId, string myListViewItemName, bool isEnabled)
        {
            ToolStripMenuItem stripMenuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Find_Corridor_in_ProjectExplorer"),
                Enabled = isEnabled,
                Tag = new KeyValuePair<System.Windows.Forms.ListView, ObjectId>(listView, myObjectId),
                Name = myListViewItemName,
            };
            stripMenuItem.Click += new EventHandler(click_AssemblyRelatedCorridorMenuItem_Find);
            return stripMenuItem;
        }

        private void click_AssemblyRelatedCorridorMenuItem_Find(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            KeyValuePair<System.Windows.Forms.ListView, ObjectId> keyValuePair = (KeyValuePair<System.Windows.Forms.ListView, ObjectId>)toolStripMenuItem.Tag;
            ObjectId objectId = keyValuePair.Value;
            string name = toolStripMenuItem.Name;
            // The id is only checked for validity. Selection is done by name, and only after
            // openTabControlPage reports that the corridors page opened.
            if (NetApi.IsValidObjectId(objectId) && this.openTabControlPage(this.tCtrlExplorerForm, this.tPageCorridors, true))
                CvxListViewTools.SelectListViewItemByName(this.lvCorridors, name);
        }

        /// <summary>
        /// Builds the delete item. Its Tag pair supplies both the object to erase and the list view
        /// to rebuild afterwards.
        /// </summary>
        private ToolStripMenuItem addGenericMenuItem_Erase(System.Windows.Forms.ListView listView, ObjectId myObjectId, string myListViewItemName, bool isEnabled)
        {
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Delete"),
                Enabled = isEnabled,
                Tag = new KeyValuePair<System.Windows.Forms.ListView, ObjectId>(listView, myObjectId),
                Name = myListViewItemName
            };
            toolStripMenuItem.Click += new EventHandler(click_GenericMenuItem_Erase);
            return toolStripMenuItem;
        }

        private void click_GenericMenuItem_Erase(object sender, EventArgs e)
        {
            KeyValuePair<System.Windows.Forms.ListView, ObjectId> keyValuePair = (KeyValuePair<System.Windows.Forms.ListView, ObjectId>)(sender as ToolStripMenuItem).Tag;
            System.Windows.Forms.ListView key = keyValuePair.Key;
            ObjectId objectId = keyValuePair.Value;
            // Only Yes erases. No and Cancel both just redraw the active view.
            if (this.showMessageBoxFromExplorerWindow(MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, Localizer.GetString("EXUI_Are_you_sure_that_you_wish_to_permanently_delete")) == System.Windows.Forms.DialogResult.Yes)
            {
                // EraseEntitiesByObjectIds takes a collection, so the single id is wrapped in one.
                ObjectIdCollection objectIds = new ObjectIdCollection();
                objectIds.Add(objectId);
                EraseEntitiesByObjectIds(objectIds);
                // The list view named in the Tag is rebuilt from the drawing with an empty item
                // name. Then the stale object-set actions run, because the erased object may have
                // been in a set.
                this.gatherObjectsFromDWGtoForm(key, "", this.layoutStyle_explorerUI);
                this.processStaleDynamicObjectSetActions();
            }
            else
                this.RedrawActiveView();
        }

        /// <summary>
        /// Picks the menu caption from the id's runtime class. The checks run in order and the
        /// first match wins. For example, a Pipe id fails the Alignment, Profile, Network and
        /// Structure checks and gets the pipe caption. Most tests compare RX classes for equality,
        /// not IsDerivedFrom. Feature lines and surfaces are recognized through IsSiteFeatureLineId
        /// and IsSurfaceId instead. A class matching no test, and a BlockReference, keeps the
        /// generic caption.
        /// </summary>
        private ToolStripMenuItem addGenericMenuItem_Properties(System.Windows.Forms.ListView listView, ObjectId entityId, string myListViewItemName, bool isEnabled)
        {
            ToolStripMenuItem stripMenuItem = new ToolStripMenuItem();
            string str = Localizer.GetString("EXUI_Menu_Properties_Open");
            if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Alignment)))
                str = Localizer.GetString("EXUI_Menu_Alignment_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Profile)))
                str = Localizer.GetString("EXUI_Menu_Profile_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Network)))
                str = Localizer.GetString("EXUI_Menu_Pipe_Network_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Structure)))
                str = Localizer.GetString("EXUI_Menu_Structure_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Pipe)))
                str = Localizer.GetString("EXUI_Menu_Pipe_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PressurePipe)))
                str = Localizer.GetString("EXUI_Menu_PressurePipe_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PressureFitting)))
                str = Localizer.GetString("EXUI_Menu_PressureFitting_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PressureAppurtenance)))
                str = Localizer.GetString("EXUI_Menu_PressureAppurtenance_Properties_Open");
            else if (IsSiteFeatureLineId(entityId))
                str = Localizer.GetString("EXUI_Menu_Feature_Line_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Parcel)))
                str = Localizer.GetString("EXUI_Menu_Parcel_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Catchment)))
                str = Localizer.GetString("EXUI_Menu_Catchment_Properties_Open");
            else if (IsSurfaceId(entityId))
                str = Localizer.GetString("EXUI_Menu_Surface_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Assembly)))
                str = Localizer.GetString("EXUI_Menu_Assembly_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Subassembly)))
                str = Localizer.GetString("EXUI_Menu_Subassembly_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Corridor)))
                str = Localizer.GetString("EXUI_Menu_Corridor_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.SampleLineGroup)))
                str = Localizer.GetString("EXUI_Menu_Sample_Line_Group_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.SampleLine)))
                str = Localizer.GetString("EXUI_Menu_Sample_Line_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(BlockReference)))
                str = Localizer.GetString("EXUI_Menu_Properties_Open");
            else if ((DisposableWrapper)entityId.ObjectClass == (DisposableWrapper)RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PointGroup)))
                str = Localizer.GetString("EXUI_Menu_Point_Group_Properties_Open");
            // The same click handler serves every caption. Only the text differs by class.
            stripMenuItem.Text = str;
            stripMenuItem.Enabled = isEnabled;
            stripMenuItem.Tag = new KeyValuePair<System.Windows.Forms.ListView, ObjectId>(listView, entityId);
            stripMenuItem.Name = myListViewItemName;
            stripMenuItem.Click += new EventHandler(click_GenericMenuItem_Properties);
            return stripMenuItem;
        }

        /// <summary>
        /// Expects a KeyValuePair of ListView and ObjectId in the Tag. An item built with a bare
        /// ObjectId Tag would fail this cast.
        /// </summary>
        private void click_GenericMenuItem_Properties(object sender, EventArgs e)
        {
            ToolStripItem toolStripItem = (ToolStripItem)(sender as ToolStripMenuItem);
            KeyValuePair<System.Windows.Forms.ListView, ObjectId> keyValuePair = (KeyValuePair<System.Windows.Forms.ListView, ObjectId>)toolStripItem.Tag;
            System.Windows.Forms.ListView key = keyValuePair.Key;
            ObjectId objectId = keyValuePair.Value;
            string name = toolStripItem.Name;
            // The clicked list view and item name are stored on the form before the properties
            // call is made.
            this.lastClickedListView = key;
            this.lastClickedListViewItemName = name;
            NetApi.ShowCivil3dObjectPropertiesByObjectId(objectId);
        }

        /// <summary>
        /// The Tag holds the id list given by the caller, and the item has no Name.
        /// </summary>
        private ToolStripMenuItem addPropertySetRefsMenuItem_Remove(List<ObjectId> oIds, bool isEnabled)
        {
            ToolStripMenuItem stripMenuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("MENU_RemovePropertySetReferences"),
                Tag = oIds,
                Enabled = isEnabled
            };
            stripMenuItem.Click += new EventHandler(click_PropertySetRefsMenuItem_Remove);
            return stripMenuItem;
        }

        private void click_PropertySetRefsMenuItem_Remove(object sender, EventArgs e)
        {
            removePropertySetReferences();
        }

        /// <summary>
        /// Unlike the generic properties item, the Tag here is a bare ObjectId. For that reason it
        /// is wired to its own handler, which casts Tag directly to ObjectId.
        /// </summary>
        private ToolStripMenuItem addPointGroupMenuItem_PointGroupProperties(ObjectId myObjectId, string myListViewItemName, bool isEnabled)
        {
            ToolStripMenuItem stripMenuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Point_Group_Properties_Open"),
                Enabled = isEnabled,
                Tag = myObjectId,
                Name = myListViewItemName
            };
            stripMenuItem.Click += new EventHandler(click_GenericMenuItem_PointGroupProperties);
            return stripMenuItem;
        }

        private void click_GenericMenuItem_PointGroupProperties(object sender, EventArgs e)
        {
            ObjectId objectId = (ObjectId)(sender as ToolStripMenuItem).Tag;
            NetApi.ShowCivil3dObjectPropertiesByObjectId(objectId);
        }



        #endregion
        #region Private Methods #2

        /// <summary>
        /// The Tag must be the pipe's ObjectId itself.
        /// </summary>
        private void click_GenericMenuItem_IsolatePipeOnNetworkView(object sender, EventArgs e)
        {
            ObjectId objectId = (ObjectId)(sender as ToolStripMenuItem).Tag;
            this.isolatePipeOnNetworkView(objectId);
        }

        /// <summary>
        /// The placeholder texts are passed by ref and may be replaced with the structure names by
        /// GetStartAndEndStructureFromPipeObjectId. The returned collection is read at index 0 for
        /// the start structure and index 1 for the end structure. So it must hold at least two ids,
        /// or indexing throws.
        /// </summary>
        private void isolatePipeOnNetworkView(ObjectId myPipeObjectId)
        {
            string startStructure = Localizer.GetString("EUI_StartStructure"), endStructure = Localizer.GetString("EUI_EndStructure");
            ObjectIdCollection structureIds = GetStartAndEndStructureFromPipeObjectId(myPipeObjectId, ref startStructure, ref endStructure);
            this.ddStartStructure.SetText(startStructure, true);
            this.ddEndStructure.SetText(endStructure, true);
            // The dropdown Tags keep the structure ids, while their text only shows names.
            this.ddStartStructure.Tag = structureIds[0];
            this.ddEndStructure.Tag = structureIds[1];
            // Setting the flag before the refresh makes the pipe run list rebuild for the new
            // start and end pair.
            this.bl_tabPipeRun_NeedsUpdating = true;
            updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvNetworkPipeRun));
        }

        /// <summary>
        /// Reads the menu item's Tag as the style id and its Name as the integer value of
        /// CodeSetStyleFormMode. It returns early if any of these fail: the selected subassembly is
        /// invalid or does not appear exactly once in baseSubassemblies_forMainUI, its status is
        /// Error, or the selected parameter row has no Tag or is not editable.
        /// </summary>
        private void click_GenericMenuItem_ShowCodeSetStyleForm(object sender, EventArgs e)
        {
            ObjectId subassemblyId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvSubAssemblies);
            if (!NetApi.IsValidObjectId(subassemblyId) || this.baseSubassemblies_forMainUI.Where<CvxSubassembly>((Func<CvxSubassembly, bool>)(x => x.Id == subassemblyId)).ToList<CvxSubassembly>().Count != 1)
                return;
            CvxSubassembly subassembly = this.baseSubassemblies_forMainUI.First<CvxSubassembly>((Func<CvxSubassembly, bool>)(x => x.Id == subassemblyId));
            if (subassembly.Status == SubassemblyStatus.Error)
                return;
            // Assumes at least one parameter row is selected. With none, SelectedItems[0] throws.
            System.Windows.Forms.ListViewItem selectedItem = this.lvSubAssemblyParams.SelectedItems[0];
            if (selectedItem.Tag == null)
                return;
            CvxSubassemblyParameter parameter = (CvxSubassemblyParameter)selectedItem.Tag;
            if (!parameter.IsEditable)
                return;
            ToolStripItem toolStripItem = (ToolStripItem)(sender as ToolStripMenuItem);
            ObjectId styleId = (ObjectId)toolStripItem.Tag;
            // int.Parse throws if the item's Name is not an integer.
            CodeSetStyleFormMode mode = (CodeSetStyleFormMode)int.Parse(toolStripItem.Name);
            // The parameter's current string value seeds the dialog and receives the user's choice
            // through ref.
            string subassemblyParamId = GetSubassemblyStringParamValueByKey(subassemblyId, parameter.Key);
            if (this.showCodeSetStyleForm(styleId, ref subassemblyParamId, mode) != DialogResult.OK)
                return;
            // Only the string value matters here. The long, double and bool arguments are passed
            // as zero and false placeholders.
            SetSubassemblyParameterByKey(subassemblyId, parameter.ParameterType, parameter.Key, subassemblyParamId, (long)0, 0.0, false, this.layoutStyle_explorerUI);
            // The cached parameters and geometry are refreshed before the parameter list is
            // refilled and the assembly view redrawn. Otherwise they would still show the old
            // value.
            subassembly.Parameters = NetApi.GetSubassemblyParameters(subassemblyId, this.layoutStyle_explorerUI);
            subassembly.GetGeometryCache();
            // The parameter list is refilled with the edited row's name passed, so that row is
            // selected again.
            this.fillSubAssemblyParamsListView(false, this.lvSubAssemblies, this.lvSubAssemblyParams, new string[1]{ selectedItem.Name }, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
            this.redrawAssemblyView(this.assemblyView_DragCoords, false);
        }

        #endregion Private Methods
        #region Private Methods #3

        /// <summary>
        /// Needs exactly one selected object set and at least one selected item in it. Each
        /// original is copied in place and the originals are reselected afterwards.
        /// </summary>
        private void click_ObjectSetContentMenuItem_DuplicateSelectedItems(object sender, EventArgs e)
        {
            if (this.lvObjectSets.SelectedItems.Count != 1 || this.lvObjectSetItems.SelectedItems.Count == 0)
                return;
            int objectSetIndex = getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);
            List<CvxObjectSetItem> objectSetItems = getSelectedObjectSetItems(objectSetIndex);
            List<int> intList = new List<int>();
            foreach (CvxObjectSetItem myObjectSetItem in objectSetItems)
            {
                // IndexOf is looked up again on every pass, so earlier insertions are already
                // counted. For example, with items at 2 and 5 selected: the copy of 2 goes to 2
                // and its original moves to 3, which is recorded. The item from 5 is then found at
                // 6, its copy goes there, and 7 is recorded.
                int itemIndex = this.objectSetItemsCollection[objectSetIndex].IndexOf(myObjectSetItem);
                if (itemIndex != -1)
                {
                    // Inserting the copy at the original's index puts the copy first and pushes
                    // the original one place down. The original therefore ends up at itemIndex + 1,
                    // which is the index recorded for reselection.
                    if (itemIndex < this.objectSetItemsCollection[objectSetIndex].Count)
                        this.objectSetItemsCollection[objectSetIndex].Insert(itemIndex, myObjectSetItem.Copy());
                    else
                        this.objectSetItemsCollection[objectSetIndex].Add(myObjectSetItem.Copy());
                    intList.Add(itemIndex + 1);
                }
            }
            this.bl_tabObjectSets_NeedsUpdating = true;
            // The object-set list view is rebuilt from the collection and the set's dynamic
            // actions are processed before any rows are reselected. Reselection by index relies on
            // the rows following the collection's order.
            this.gatherObjectsFromDWGtoForm(this.lvObjectSets, CvxListViewTools.GetSelectedItemNameFromLv(this.lvObjectSets), this.layoutStyle_explorerUI);
            this.processDynamicObjectSetActions(objectSetIndex);
            // The selection handler is detached so that clearing and setting many rows does not
            // fire it for each change. It is reattached afterwards, and the details list is then
            // filled once.
            this.lvObjectSetItems.SelectedIndexChanged -= new EventHandler(this.lvObjectSetItems_SelectedIndexChanged);
            this.lvObjectSetItems.SelectedItems.Clear();
            foreach (int index in intList)
                this.lvObjectSetItems.Items[index].Selected = true;
            if (this.lvObjectSetItems.SelectedItems.Count > 0)
                this.lvObjectSetItems.SelectedItems[0].EnsureVisible();
            this.lvObjectSetItems.SelectedIndexChanged += new EventHandler(this.lvObjectSetItems_SelectedIndexChanged);
            this.fillObjectSetItemDetailsLv(true, this.layoutStyle_objectSets);
        }

        /// <summary>
        /// Needs exactly one selected object set, at least one selected item, and a Yes answer to
        /// the confirmation.
        /// </summary>
        private void click_ObjectSetContentMenuItem_RemoveSelectedItems(object sender, EventArgs e)
        {
            if (this.lvObjectSets.SelectedItems.Count != 1 || this.lvObjectSetItems.SelectedItems.Count == 0 || this.showMessageBoxFromExplorerWindow(MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, Localizer.GetString("EXUI_Question_remove_object_from_ObjectSet")) != DialogResult.Yes)
                return;
            int objectSetIndex = this.getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);
            List<CvxObjectSetItem> objectSetItems = this.getSelectedObjectSetItems(objectSetIndex);
            // The position of the first selected item is taken before removal and used to reselect
            // a row afterwards.
            int index = this.objectSetItemsCollection[objectSetIndex].IndexOf(objectSetItems[0]);
            foreach (CvxObjectSetItem cvxObjectSetItem in objectSetItems)
                this.objectSetItemsCollection[objectSetIndex].Remove(cvxObjectSetItem);
            this.bl_tabObjectSets_NeedsUpdating = true;
            this.gatherObjectsFromDWGtoForm(this.lvObjectSets, CvxListViewTools.GetSelectedItemNameFromLv(this.lvObjectSets), this.layoutStyle_explorerUI);
            this.processDynamicObjectSetActions(objectSetIndex);
            // If the set is now empty, the method returns before touching the selection or
            // refilling the details list.
            if (this.lvObjectSetItems.Items.Count == 0)
                return;
            this.lvObjectSetItems.SelectedIndexChanged -= new EventHandler(this.lvObjectSetItems_SelectedIndexChanged);
            this.lvObjectSetItems.SelectedItems.Clear();
            // The row that slid into the old position is selected, or the last row if the position
            // is now past the end. For example, removing rows 3 and 4 out of 5 leaves 3 rows, so
            // index 3 is out of range and row 2 is selected.
            if (index < this.lvObjectSetItems.Items.Count)
                this.lvObjectSetItems.Items[index].Selected = true;
            else
                this.lvObjectSetItems.Items[this.lvObjectSetItems.Items.Count - 1].Selected = true;
            if (this.lvObjectSetItems.SelectedItems.Count > 0)
                this.lvObjectSetItems.SelectedItems[0].EnsureVisible();
            this.lvObjectSetItems.SelectedIndexChanged += new EventHandler(this.lvObjectSetItems_SelectedIndexChanged);
            this.fillObjectSetItemDetailsLv(true, this.layoutStyle_objectSets);
        }

        #endregion Private Methods
    }
}
