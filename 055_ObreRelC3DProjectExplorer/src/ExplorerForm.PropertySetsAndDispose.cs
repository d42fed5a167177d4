/*
 * Manages which property sets are attached to the objects behind the property-sets list view, and
 * lets the user pick a pipe run's start and end structures in the drawing. removePropertySet and
 * addPropertySet both get host ids from getHostObjectIdsForPropertySetsLv, stop when that list is
 * empty or holds a null id, and call NetApi before rebuilding the list view. addPropertySet offers
 * the definitions that getFilteredPropertySetDefsList keeps, dropping any that
 * CanPropertySetDefinitionBeAssigned rejects for one of the hosts. Each pick button hides the form
 * and runs a prompt loop under a document lock, then stores the structure id in its drop-down's
 * Tag and refreshes the pipe-run filters and list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ObreRel.C3D.ProjectExplorer;

using RXApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using RXDoc = Autodesk.AutoCAD.ApplicationServices.Document;
using Rdb = Autodesk.AutoCAD.DatabaseServices;
using Rrt = Autodesk.AutoCAD.Runtime;
using Reops = Autodesk.AutoCAD.EditorInput;
using Rcd3 = Autodesk.Civil.DatabaseServices;
using Reu = Autodesk.Aec.PropertyData.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        #region Methods (Property Sets)

        private void removePropertySet()
        {
            // check if any PropertySet is actualy selected to be removed:

            Rdb.Database dBase = RXApp.DocumentManager.MdiActiveDocument.Database;
            // Nothing happens unless exactly one row is selected, so an empty selection or a
            // multi-selection removes nothing.
            if (lvPropertySets.SelectedItems.Count != 1) return;

            System.Windows.Forms.ListViewItem lvi = lvPropertySets.SelectedItems[0];
            // Rows whose Tag does not hold a CvxPropertySet are ignored.
            if (!(lvi.Tag is CvxPropertySet)) return;

            CvxPropertySet prpSet = (CvxPropertySet)lvi.Tag;
            List<Rdb.ObjectId> hostObjectIds = getHostObjectIdsForPropertySetsLv();
            // A single null id in the host list cancels the whole operation rather than skipping
            // that host.
            if (hostObjectIds.Count == 0 || hostObjectIds.Contains(Rdb.ObjectId.Null)) return;

            // Removal is by definition id across every host, and the list is then rebuilt so it
            // shows the drawing's current assignments.
            NetApi.RemovePropertySetRefs(prpSet.DefinitionId, hostObjectIds);
            addContentToPropertySetsListView();
            lvPropertySets.Focus();
        }


        private void addPropertySet()
        {
            // This flag goes both to the filtering step and to AddPropertySetRefs, so hidden
            // definitions are neither offered nor added.
            bool allowHiddenDefs = false;

            List<Rdb.ObjectId> hostObjectIds = getHostObjectIdsForPropertySetsLv();
            if (hostObjectIds.Count == 0 || hostObjectIds.Contains(Rdb.ObjectId.Null)) return;

            Dictionary<Rdb.ObjectId, string> flDic = getFilteredPropertySetDefsList(hostObjectIds, layoutStyle_explorerUI, allowHiddenDefs);

            if (flDic.Count > 0)
            {
                // The dictionary's first key is only the initial selection; the dialog can replace
                // it through the ref parameter.
                Rdb.ObjectId id = flDic.Keys.First();
                // Cancelling the dialog or returning an invalid id leaves the drawing untouched.
                if (showEditObjectIdForm(Localizer.GetString("UICaption_AddPropertySet"), Localizer.GetString("C3D_PropertySetDefinition") + ":", ref id, flDic) != System.Windows.Forms.DialogResult.OK
                    || !NetApi.IsValidObjectId(id)) return;

                int totalInsertOperations;
                int totalInsertCatches;
                int totalOverwrittenCount;
                int totalLabelsAddedCount;
                bool hideUnusedPropertyLabelProps;

                NetApi.AddPropertySetRefs(id, hostObjectIds, out totalInsertOperations, out totalInsertCatches, out totalOverwrittenCount, out totalLabelsAddedCount, out hideUnusedPropertyLabelProps, allowHiddenDefs);

                // Of the out counters, only the insert count is used here; when it is zero the
                // list view is not rebuilt.
                if (totalInsertOperations > 0)
                {
                    addContentToPropertySetsListView();
                    lvPropertySets.Focus();
                }
            }
            else
            {
                // Reached when no definition passed the check for every host object.
                showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("WARN_SelectionSetPropertySetAssignmentCondition05"));
                RedrawActiveView();
            }
        }

        /// <summary>
        /// Starts with every definition NetApi returns for the layout style and keeps one only if
        /// no host object fails CanPropertySetDefinitionBeAssigned; returns id to name.
        /// </summary>
        private static Dictionary<Rdb.ObjectId, string> getFilteredPropertySetDefsList(List<Rdb.ObjectId> pSetRefIds, LayoutStyle lStyle, bool allowHiddenDefs)
        {
            Dictionary<Rdb.ObjectId, string> rList = new Dictionary<Rdb.ObjectId, string>();
            Rdb.Database bt = RXApp.DocumentManager.MdiActiveDocument.Database;

            List<CvxPropertySetDefinition> pDefs = NetApi.GetPropertySetDefinitions(lStyle);

            // The transaction is used only for reads and is never committed.
            using (Rdb.Transaction tr = bt.TransactionManager.StartTransaction())
            {
                foreach (CvxPropertySetDefinition pDef in pDefs)
                {
                    bool add = true;

                    // If the id does not open as a PropertySetDefinition, add stays true and the
                    // definition is still listed.
                    using (Reu.PropertySetDefinition propertySetDefinition = tr.GetObject(pDef.Id, Rdb.OpenMode.ForRead) as Reu.PropertySetDefinition)
                    {
                        if (propertySetDefinition != null)
                        {
                            // With three hosts where the second fails, the loop breaks before the
                            // third and the definition is skipped; the fail counters are fresh per
                            // object and discarded.
                            foreach (Rdb.ObjectId pSetRefId in pSetRefIds)
                            {
                                using (Rdb.DBObject dbObj = tr.GetObject(pSetRefId, Rdb.OpenMode.ForRead))
                                {
                                    int totalClassFailCount = 0;
                                    int totalAppliedOnFailCount = 0;
                                    int totalAvailabilityConfigurationFailCount = 0;
                                    bool hiddenDefinitionFail = false;

                                    add = NetApi.CanPropertySetDefinitionBeAssigned(propertySetDefinition, dbObj, ref totalClassFailCount, ref totalAppliedOnFailCount, ref totalAvailabilityConfigurationFailCount, ref hiddenDefinitionFail, allowHiddenDefs);
                                    if (!add) break;
                                }
                            }
                        }
                    }

                    if (add) rList.Add(pDef.Id, pDef.Name);
                }
            }

            return rList;
        }

        #endregion




        private void btnPickStartStructure_Click(object sender, EventArgs e)
        {
            // The end structure is passed as the prohibited id, so start and end cannot be the
            // same structure.
            Rdb.ObjectId startStructureId = GetStructureIdFromDropDown(ddEndStructure);
            Rdb.ObjectId structureId = PickStructureFromViewport(startStructureId);
            if (!NetApi.IsValidObjectId(structureId)) return;
            // Comparing ObjectClass for equality accepts exactly the Structure class.
            if (structureId.ObjectClass != Rrt.RXObject.GetClass(typeof(Rcd3.Structure))) return;
            ddStartStructure.SetText(NetApi.GetCivil3DObjectNameByObjectId(structureId), true);
            ddStartStructure.Tag = structureId;
            // The filters are recomputed first, then the pipe-run tab is flagged and refreshed,
            // keeping the names currently selected in lvNetworkPipeRun.
            UpdatePipeNetwork_PipeRunFilters();
            bl_tabPipeRun_NeedsUpdating = true;
            updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
        }

        private void btnPickEndStructure_Click(object sender, EventArgs e)
        {
            // Mirrors the start button: the start structure is prohibited here.
            Rdb.ObjectId startStructureId = GetStructureIdFromDropDown(ddStartStructure);
            Rdb.ObjectId structureId = PickStructureFromViewport(startStructureId);
            if (!NetApi.IsValidObjectId(structureId)) return;
            if (structureId.ObjectClass != Rrt.RXObject.GetClass(typeof(Rcd3.Structure))) return;
            ddEndStructure.SetText(NetApi.GetCivil3DObjectNameByObjectId(structureId), true);
            ddEndStructure.Tag = structureId;
            UpdatePipeNetwork_PipeRunFilters();
            bl_tabPipeRun_NeedsUpdating = true;
            updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
        }

        /// <summary>
        /// Prompts in the editor until the user picks a Structure that belongs to the network
        /// selected in lvPipeNetworks and differs from prohibitedStructureId, or cancels; returns
        /// ObjectId.Null on cancel.
        /// </summary>
        private Rdb.ObjectId PickStructureFromViewport(Rdb.ObjectId prohibitedStructureId)
        {
            Rdb.ObjectId structureId = Rdb.ObjectId.Null;

            Rdb.ObjectId pNetworkId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPipeNetworks);

            RXDoc doc = RXApp.DocumentManager.MdiActiveDocument;
            Rdb.Database db = doc.Database;

            Reops.PromptStatus status = Reops.PromptStatus.None;
            Reops.PromptEntityOptions entOpts = new Reops.PromptEntityOptions(String.Format("\n{0}", Localizer.GetString("EXUI_Prompt_SelectStructure")));
            entOpts.SetRejectMessage(String.Format("\n{0}", Localizer.GetString("EXUI_Prompt_SelectValidStructure")));
            // The true argument allows exact matches only, so derived classes get the reject
            // message.
            entOpts.AddAllowedClass(typeof(Rcd3.Structure), true);


            // The document stays locked while prompting and while structures are opened for
            // reading.
            using(doc.LockDocument())
            {
                RXApp.MainWindow.Focus();
                // p keeps the original position; the form is moved off by 10000 pixels and hidden
                // during picking, then restored after the loop.
                System.Drawing.Point p = this.Location;
                this.Location = new System.Drawing.Point(p.X + 10000, p.Y + 10000);
                this.Hide();
                Rdb.ObjectId stId = Rdb.ObjectId.Null;
                // stId starts as Null, so the first pass always prompts; a structure from another
                // network or the prohibited one prints a warning and loops again.
                while ((!NetApi.IsValidObjectId(structureId) || structureId == prohibitedStructureId || stId != pNetworkId) && (status != Reops.PromptStatus.Cancel))
                {
                    Reops.PromptEntityResult entResult = doc.Editor.GetEntity(entOpts);
                    structureId = entResult.ObjectId;
                    status = entResult.Status;
                    if (NetApi.IsValidObjectId(structureId))
                    {
                        using (Rdb.Transaction tr = db.TransactionManager.StartTransaction())
                        {
                            using (Rcd3.Structure st = tr.GetObject(structureId, Rdb.OpenMode.ForRead) as Rcd3.Structure)
                            {
                                // If the pick does not open as a Structure, stId keeps its
                                // previous value for the loop test.
                                if (st != null)
                                {
                                    stId = st.NetworkId;
                                    if (stId != pNetworkId)
                                    {
                                        RXApp.DocumentManager.MdiActiveDocument.Editor.WriteMessage(String.Format("\n{0} {1}\n", Localizer.GetString("EXUI_Warning_StructureBelongsToDifferentNetwork"), Localizer.GetString("EXUI_Prompt_SelectDifferentStructure")));
                                    }
                                    else if (structureId == prohibitedStructureId)
                                    {
                                        RXApp.DocumentManager.MdiActiveDocument.Editor.WriteMessage(String.Format("\n{0} {1}\n", Localizer.GetString("EXUI_Warning_AlreadyAssignedToPipeRun"), Localizer.GetString("EXUI_Prompt_SelectDifferentStructure")));
                                    }
                                    else
                                    {
                                        RXApp.DocumentManager.MdiActiveDocument.Editor.WriteMessage(String.Format("\n{0}: {1}\n", Localizer.GetString("ACUI_SelectedStructureWasApplied"), st.Name));
                                    }
                                }
                            }
                        }
                    }
                }

                // Any exception from PostCommandPrompt is swallowed, so the form's position and
                // visibility are still restored.
                try
                {
                    doc.Editor.PostCommandPrompt();
                }
                catch { }

                CvxUtilities.KillStaleDynamicPrompts();
                this.Location = p;
                this.Show();
            }

            // Callers treat the Null result as no change because they test it with
            // IsValidObjectId.
            if (status == Reops.PromptStatus.Cancel) return Rdb.ObjectId.Null;
            return structureId;
        }

        /// <summary>
        /// Disposes the designer components container on explicit disposal, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
