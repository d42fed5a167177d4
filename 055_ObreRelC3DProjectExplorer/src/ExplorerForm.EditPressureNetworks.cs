/*
 * Lets the user edit Civil 3D pressure networks, pipes, fittings and appurtenances from the
 * explorer form's list views and context menus. A list-view double-click maps the clicked column's
 * integer Tag to a parameter enum. It skips positive-tag columns on objects referenced from a data
 * shortcut, then passes one object id to an edit routine. Context-menu items carry their parameter
 * enum in Tag and send every selected row's id instead. Each edit routine shows a dialog and
 * writes the chosen value to the database. Only an OK result leads to the matching refresh: the
 * network list view is rebuilt, and the pipe, fitting and appurtenance caches are updated.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Windows.Forms;
using System.Linq;
using Autodesk.Civil.ApplicationServices;
using ObreRel.C3D.ProjectExplorer.EditableParams;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm
    {
        /// <summary>
        /// Double-click on a network cell edits the parameter behind the clicked column, for one
        /// network at a time.
        /// </summary>
        private void lvPressureNetworks_DoubleClick(object sender, EventArgs e)
        {
            // A negative index means the click was not on a column, so there is nothing to edit.
            int iColumn = CvxListViewTools.GetHitListViewColumnIndex(this.lvPressureNetworks);
            if (iColumn < 0)
                return;

            // The column Tag is a signed int and must be set on every column that can be hit, or
            // the unboxing cast throws.
            int currentTag = (int)this.lvPressureNetworks.Columns[iColumn].Tag;
            // The enum member comes from the absolute value, so tags -3 and 3 both select member
            // 3; the sign only matters for the data-shortcut check below.
            PressureNetworkParams pressureNetworkParamType = (PressureNetworkParams)Math.Abs(currentTag);
            // A single object id is taken from the selection and later wrapped in a one-element
            // list, so a double-click never edits several networks.
            var objectId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvPressureNetworks);

            // For objects referenced from a data shortcut, positive-tag columns are skipped; a
            // negative tag keeps the column editable on such references.
            if ( NetApi.IsObjectReferencedFromDataShortcut(objectId) && currentTag > 0)
                return;

            // The edit routine shows its own dialog and does the database write; only its result
            // is used here.
            var dialogResult = editPressureNetworks(new List<ObjectId> { objectId }, pressureNetworkParamType);

            // A Cancel, or any other non-OK result, leaves the list view untouched.
            if (dialogResult != DialogResult.OK)
                return;
            
            // The selected names are read before the refill, so the rebuilt view receives the
            // selection as it was at the edit.
            var currentSelectedItems = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvPressureNetworks);

            this.fillPressureNetworkListView(false, this.lvPressureNetworks, this.ssPressureNetworks, currentSelectedItems, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
            // Runs after the refill, once the edited network's new values are in the list view.
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Dispatches on the parameter type; every branch returns the dialog's result, and OK means
        /// the value was written.
        /// </summary>
        private DialogResult editPressureNetworks(List<ObjectId> networkIds, PressureNetworkParams myParamType)
        {
            var thisCivilDocument = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            var thisAcadDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // Cancel is returned for an empty list and for any parameter type without a branch
            // below.
            var dlgResult = DialogResult.Cancel;

            if (networkIds.Count == 0)
                return dlgResult;

            // Renaming needs exactly one network; with two or more, no branch matches and the
            // method returns Cancel.
            if (myParamType == PressureNetworkParams.Name && networkIds.Count == 1)
            {
                // The current name seeds the dialog.
                var strName = NetApi.GetCivil3DObjectNameByObjectId(networkIds[0]);
                bool boolNameChangeIsOk = false;

                // Check for valid names. Loop until a valid name is entered or the cancel button is clicked.
                while (!boolNameChangeIsOk)
                {
                    // strName is passed by ref, so after a rejected name the dialog reopens
                    // showing what the user last typed.
                    dlgResult = showEditStringForm(Localizer.GetString("UICaption_SetValue"),Localizer.GetString("LAYS_Pressure_Network_Name"), ref strName, true);

                    if (dlgResult != DialogResult.OK)
                        return dlgResult;

                    // The pattern's character class excludes < > / \ + " : ; = | , * ? and the
                    // single quote, and + demands at least one character; "Main:1" fails it while
                    // "Main 1" passes. A false result keeps the loop going.
                    boolNameChangeIsOk = NetApi.SetObjectName(networkIds[0], strName,"^[^<>/\\\\+\":;=|,*?']+$");
                }

                return dlgResult;
            }
            else if (myParamType == PressureNetworkParams.Description)
            {
                // One string built from the descriptions of all the given networks seeds the
                // dialog.
                var str = NetApi.GetObjectDescriptions(networkIds);
                bool boolValueChangeIsOk = false;

                // Check for invalid Description strings.
                while (!boolValueChangeIsOk)
                {
                    dlgResult = showEditDescriptionForm(ref str, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));

                    if (dlgResult != DialogResult.OK)
                        return dlgResult;

                    // The same text is written to every network; a false result reopens the dialog
                    // with the edited text.
                    boolValueChangeIsOk = NetApi.SetObjectDescriptions(networkIds, str);
                }

                return dlgResult;
            }
            else if (myParamType == PressureNetworkParams.PartsList)
            {
                // The document is locked around the transaction so the networks can be opened for
                // write from this form's event handler.
                using (thisAcadDocument.LockDocument())
                {
                    using (var tr = thisAcadDocument.Database.TransactionManager.StartTransaction())
                    {
                        // The parts-list pairs are copied into a dictionary keyed by ObjectId for
                        // the selection form.
                        var dictPartLists = NetApi.GetPressurePartLists(tr, true).ToDictionary(x => x.Key, x => x.Value);

                        // Get the current parts list Id of the first network in the list. If this network has a valid parts list, pre-seed the form with the current value.
                        var idObjId = ObjectId.Null;
                        // Only the first network is read, so with several networks selected the
                        // dialog is seeded from the first one alone.
                        using (var pipeNetwork = tr.GetObject(networkIds[0], OpenMode.ForRead) as PressurePipeNetwork)
                        {
                            if (NetApi.IsValidObjectId(pipeNetwork.PartsListId))
                                idObjId = pipeNetwork.PartsListId;
                        }

                        // idObjId is passed by ref and holds the user's choice when the result is
                        // OK.
                        dlgResult = showEditObjectIdForm(Localizer.GetString("LAYS_Parts_List"), Localizer.GetString("UICaption_SetStyle"), ref idObjId, dictPartLists);

                        // The transaction is committed only on OK; otherwise it is disposed
                        // uncommitted, which aborts it and leaves every network unchanged.
                        if (dlgResult == DialogResult.OK)
                        {
                            // Every valid id gets the same parts list; invalid ids are skipped
                            // without notice.
                            foreach (var networkId in networkIds)
                            {
                                if (NetApi.IsValidObjectId(networkId))
                                {
                                    using (var dbObjPressureNetwork = tr.GetObject(networkId, OpenMode.ForWrite) as PressurePipeNetwork)
                                    {
                                        dbObjPressureNetwork.PartsListId = idObjId;
                                    }
                                }
                            }

                            // Save the new object to the database.
                            tr.Commit();
                        }
                    }
                }
                // On Cancel nothing has been written, since the transaction was never committed.
                return dlgResult;
            }
            else if (myParamType == PressureNetworkParams.ReferenceSurface)
            {
                using (thisAcadDocument.LockDocument())
                {
                    using (var tr = thisAcadDocument.Database.TransactionManager.StartTransaction())
                    {
                        // Both TIN and grid surfaces are offered; the dictionary is handed
                        // straight to the selection form.
                        var dicSurfaces = NetApi.GetTinAndGridSurfaceDictionary(tr, true);

                        // Get the current ReferenceSurface objectId of the first network in the list.
                        var idObjId = ObjectId.Null;
                        // The first network's current reference surface seeds the dialog, or
                        // ObjectId.Null if it has none.
                        using (var pipeNetwork = tr.GetObject(networkIds[0], OpenMode.ForRead) as PressurePipeNetwork)
                        {
                            if (NetApi.IsValidObjectId(pipeNetwork.ReferenceSurfaceId))
                                idObjId = pipeNetwork.ReferenceSurfaceId;
                        }

                        // idObjId comes back by ref as the chosen surface.
                        dlgResult = showEditObjectIdForm(Localizer.GetString("LAYS_Default_Reference_Surface"), Localizer.GetString("EXUI_Set_Reference_Surface"), ref idObjId, dicSurfaces);

                        if (dlgResult == DialogResult.OK)
                        {
                            foreach (var networkId in networkIds)
                            {
                                if (NetApi.IsValidObjectId(networkId))
                                {
                                    using (var dbObjPressureNetwork = tr.GetObject(networkId, OpenMode.ForWrite) as PressurePipeNetwork)
                                    {
                                        // Every valid selected network gets the one chosen surface
                                        // id.
                                        dbObjPressureNetwork.ReferenceSurfaceId = idObjId;
                                    }
                                }
                            }

                            // Save the new objects to the database.
                            tr.Commit();
                        }
                    }
                }
                return dlgResult;
            }
            else if (myParamType == PressureNetworkParams.ReferenceAlignment)
            {
                using (thisAcadDocument.LockDocument())
                {
                    using (var tr = thisAcadDocument.Database.TransactionManager.StartTransaction())
                    {
                        // Alignments follow the same read, choose, write-all pattern as surfaces.
                        var dicAlignments = NetApi.GetAlignmentDictionary(tr, true);

                        // Get the current reference alignment of the first network in the list.
                        var idObjId = ObjectId.Null;
                        using (var pipeNetwork = tr.GetObject(networkIds[0], OpenMode.ForRead) as PressurePipeNetwork)
                        {
                            if (NetApi.IsValidObjectId(pipeNetwork.ReferenceAlignmentId))
                                idObjId = pipeNetwork.ReferenceAlignmentId;
                        }

                        // idObjId comes back by ref as the chosen alignment.
                        dlgResult = showEditObjectIdForm(Localizer.GetString("LAYS_Default_Reference_Alignment"), Localizer.GetString("EXUI_Set_Reference_Alignment"), ref idObjId, dicAlignments);

                        if (dlgResult == DialogResult.OK)
                        {
                            foreach (var networkId in networkIds)
                            {
                                if (NetApi.IsValidObjectId(networkId))
                                {
                                    using (var dbObjPressureNetwork = tr.GetObject(networkId, OpenMode.ForWrite) as PressurePipeNetwork)
                                    {
                                        // Every valid selected network gets the one chosen
                                        // alignment id.
                                        dbObjPressureNetwork.ReferenceAlignmentId = idObjId;
                                    }
                                }
                            }

                            // Save the new objects to the database.
                            tr.Commit();
                        }
                    }
                }
                return dlgResult;
            }
            else if (myParamType == PressureNetworkParams.PipePlanLabelStyle)
            {
                using (thisAcadDocument.LockDocument())
                {
                    using (var tr = thisAcadDocument.Database.TransactionManager.StartTransaction())
                    {
                        // Pipe plan labels come from the PlanProfileLabelStyles collection of the
                        // pressure pipe label styles.
                        var labelStylesList = NetApi.GetLabelStylesListByType(tr, thisCivilDocument.Styles.LabelStyles.GetPressurePipeLabelStyles().PlanProfileLabelStyles, false);
                        // A None entry keyed by ObjectId.Null goes first, so the user can clear
                        // the style and a network with no valid style still matches an entry.
                        labelStylesList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
                        // ToDictionary throws on a duplicate key, so the style list itself must
                        // not already contain ObjectId.Null.
                        var dictPlanLabelStyles = labelStylesList.ToDictionary(x => x.Key, x => x.Value);

                        // Get the current label style id of the first network in the list.
                        var idLabelStyleId = ObjectId.Null;
                        // The first network's current pipe plan label style seeds the dialog;
                        // without a valid one the seed stays Null and matches the None entry.
                        using (var pipeNetwork = tr.GetObject(networkIds[0], OpenMode.ForRead) as PressurePipeNetwork)
                        {
                            if (NetApi.IsValidObjectId(pipeNetwork.PipePlanLabelStyleId))
                                idLabelStyleId = pipeNetwork.PipePlanLabelStyleId;
                        }

                        dlgResult = showEditObjectIdForm(Localizer.GetString("LAYS_Pipe_Plan_Label_Style"), Localizer.GetString("UICaption_SetStyle"), ref idLabelStyleId, dictPlanLabelStyles);

                        if (dlgResult == DialogResult.OK)
                        {
                            foreach (var networkId in networkIds)
                            {
                                if (NetApi.IsValidObjectId(networkId))
                                {
                                    using (var dbObjPressureNetwork = tr.GetObject(networkId, OpenMode.ForWrite) as PressurePipeNetwork)
                                    {
                                        // Choosing None writes ObjectId.Null to each network.
                                        dbObjPressureNetwork.PipePlanLabelStyleId = idLabelStyleId;
                                    }
                                }
                            }

                            // Save the new objects to the database.
                            tr.Commit();
                        }
                    }
                }
                return dlgResult;
            }
            else if (myParamType == PressureNetworkParams.FittingPlanLabelStyle)
            {
                using (thisAcadDocument.LockDocument())
                {
                    using (var tr = thisAcadDocument.Database.TransactionManager.StartTransaction())
                    {
                        // Fitting labels come from the LabelStyles collection of the pressure
                        // fitting label styles, again with None first.
                        var labelStylesList = NetApi.GetLabelStylesListByType(tr, thisCivilDocument.Styles.LabelStyles.GetPressureFittingLabelStyles().LabelStyles, false);
                        labelStylesList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
                        var dictPlanLabelStyles = labelStylesList.ToDictionary(x => x.Key, x => x.Value);

                        // Get the current label style id of the first network in the list.
                        var idLabelStyleId = ObjectId.Null;
                        // The first network's current fitting plan label style seeds the dialog.
                        using (var pipeNetwork = tr.GetObject(networkIds[0], OpenMode.ForRead) as PressurePipeNetwork)
                        {
                            if (NetApi.IsValidObjectId(pipeNetwork.FittingPlanLabelStyleId))
                                idLabelStyleId = pipeNetwork.FittingPlanLabelStyleId;
                        }

                        dlgResult = showEditObjectIdForm(Localizer.GetString("LAYS_Fitting_Plan_Label_Style"), Localizer.GetString("UICaption_SetStyle"), ref idLabelStyleId, dictPlanLabelStyles);

                        if (dlgResult == DialogResult.OK)
                        {
                            foreach (var networkId in networkIds)
                            {
                                if (NetApi.IsValidObjectId(networkId))
                                {
                                    using (var dbObjPressureNetwork = tr.GetObject(networkId, OpenMode.ForWrite) as PressurePipeNetwork)
                                    {
                                        // The chosen fitting label style, or Null for None, is
                                        // written to every valid network.
                                        dbObjPressureNetwork.FittingPlanLabelStyleId = idLabelStyleId;
                                    }
                                }
                            }

                            // Save the new objects to the database.
                            tr.Commit();
                        }
                    }
                }
                return dlgResult;
            }
            else if (myParamType == PressureNetworkParams.AppurtenancePlanLabelStyle)
            {
                using (thisAcadDocument.LockDocument())
                {
                    using (var tr = thisAcadDocument.Database.TransactionManager.StartTransaction())
                    {
                        // Appurtenance labels come from the LabelStyles collection of the pressure
                        // appurtenance label styles, with the same None entry first.
                        var labelStylesList = NetApi.GetLabelStylesListByType(tr, thisCivilDocument.Styles.LabelStyles.GetPressureAppurtenanceLabelStyles().LabelStyles, false);
                        labelStylesList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
                        var dictPlanLabelStyles = labelStylesList.ToDictionary(x => x.Key, x => x.Value);

                        // Get the current label style id of the first network in the list.
                        var idLabelStyleId = ObjectId.Null;
                        using (var pipeNetwork = tr.GetObject(networkIds[0], OpenMode.ForRead) as PressurePipeNetwork)
                        {
                            // An invalid current style leaves the seed at Null, so the None entry
                            // is preselected.
                            if (NetApi.IsValidObjectId(pipeNetwork.AppurtenancePlanLabelStyleId))
                                idLabelStyleId = pipeNetwork.AppurtenancePlanLabelStyleId;
                        }

                        dlgResult = showEditObjectIdForm(Localizer.GetString("LAYS_Appurtenance_Plan_Label_Style"), Localizer.GetString("UICaption_SetStyle"), ref idLabelStyleId, dictPlanLabelStyles);

                        if (dlgResult == DialogResult.OK)
                        {
                            foreach (var networkId in networkIds)
                            {
                                if (NetApi.IsValidObjectId(networkId))
                                {
                                    using (var dbObjPressureNetwork = tr.GetObject(networkId, OpenMode.ForWrite) as PressurePipeNetwork)
                                    {
                                        // The chosen appurtenance label style, or Null for None,
                                        // is written to every valid network.
                                        dbObjPressureNetwork.AppurtenancePlanLabelStyleId = idLabelStyleId;
                                    }
                                }
                            }

                            // Save the new objects to the database.
                            tr.Commit();
                        }
                    }
                }
                return dlgResult;
            }

            // Reached by unhandled parameter types and by Name with more than one id, returning
            // the initial Cancel.
            return dlgResult;
        }

        // LISTVIEW PRESSURE PIPES
        private void lvPressurePipes_DoubleClick(object sender, EventArgs e)
        {
            // Same column-hit mapping as for networks, but against the pressure pipe list view and
            // its PressurePipeParams values.
            int iColumn = CvxListViewTools.GetHitListViewColumnIndex(this.lvPressurePipes);
            if (iColumn < 0)
                return;

            int currentTag = (int)this.lvPressurePipes.Columns[iColumn].Tag;
            PressurePipeParams pressurePipeParamType = (PressurePipeParams)Math.Abs(currentTag);
            var objectId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvPressurePipes);
            
            // As with networks, positive-tag columns on data-shortcut references are not editable.
            if (NetApi.IsObjectReferencedFromDataShortcut(objectId) && currentTag > 0)
                return;

            // Only the one double-clicked pipe is passed on.
            var dialogResult = editPressurePipes(new List<ObjectId> { objectId }, pressurePipeParamType);

            if (dialogResult != DialogResult.OK)
                return;

            // After an OK edit the pipe cache is updated rather than the network list view
            // rebuilt.
            updatePressurePipesListCache();
        }

        /// <summary>
        /// The click handler casts Tag back to PressurePipeParams, so Tag must keep holding that
        /// enum type.
        /// </summary>
        private ToolStripMenuItem addPressurePipeMenuItem_Edit(PressurePipeParams paramType, string menuText, bool isEnabled)
        {
            var tsmi = new ToolStripMenuItem() { Text = menuText, Tag = paramType, Enabled = isEnabled };
            tsmi.Click += new EventHandler(click_PressurePipeMenuItem_Edit);

            return tsmi;
        }

        /// <summary>
        /// Same as the pipe item, but Tag must hold a PressureFittingParams for the fitting click
        /// handler.
        /// </summary>
        private ToolStripMenuItem addPressureFittingMenuItem_Edit(PressureFittingParams paramType, string menuText, bool isEnabled)
        {
            var tsmi = new ToolStripMenuItem() { Text = menuText, Tag = paramType, Enabled = isEnabled };
            tsmi.Click += new EventHandler(click_PressureFittingMenuItem_Edit);

            return tsmi;
        }

        /// <summary>
        /// Same again, with a PressureAppurtenanceParams in Tag for the appurtenance click handler.
        /// </summary>
        private ToolStripMenuItem addPressureAppurtenanceMenuItem_Edit(PressureAppurtenanceParams paramType, string menuText, bool isEnabled)
        {
            var tsmi = new ToolStripMenuItem() { Text = menuText, Tag = paramType, Enabled = isEnabled };
            tsmi.Click += new EventHandler(click_PressureAppurtenanceMenuItem_Edit);

            return tsmi;
        }

        private void click_PressurePipeMenuItem_Edit(object sender, EventArgs e)
        {
            // The sender is the item built by addPressurePipeMenuItem_Edit, so its Tag holds the
            // parameter type.
            var toolStripMenuItem = sender as ToolStripMenuItem;

            // With nothing selected there is nothing to edit.
            if (this.lvPressurePipes.SelectedIndices.Count == 0)
                return;
            else
            {
                PressurePipeParams paramtype = (PressurePipeParams)toolStripMenuItem.Tag;
                // Unlike a double-click, every selected row is resolved to an id through the
                // pressurePipes_forMainUI backing list, so one menu edit applies to all of them.
                var selectedPipes = getObjectIdListFromSelectedPressurePipes(this.lvPressurePipes, this.pressurePipes_forMainUI);
                var dialogResult = editPressurePipes(selectedPipes, paramtype);

                if (dialogResult != DialogResult.OK)
                    return;

                // The cache is refreshed only after an OK edit.
                updatePressurePipesListCache();
            }
        }

        // PRESSURE FITTINGS
        private void click_PressureFittingMenuItem_Edit(object sender, EventArgs e)
        {
            var toolStripMenuItem = sender as ToolStripMenuItem;

            if (this.lvPressureFittings.SelectedIndices.Count == 0)
                return;
            else
            {
                PressureFittingParams paramtype = (PressureFittingParams)toolStripMenuItem.Tag;
                // Every selected fitting row is resolved to an id through the
                // pressureFittings_forMainUI backing list.
                var selectedFittings = getObjectIdListFromSelectedPressureFittings(this.lvPressureFittings, this.pressureFittings_forMainUI);
                var dialogResult = editPressureFittings(selectedFittings, paramtype);

                if (dialogResult != DialogResult.OK)
                    return;

                // The fitting cache is refreshed only after an OK edit.
                updatePressureFittingsListCache();
            }
        }

        // PRESSURE APPURTENANCES
        private void click_PressureAppurtenanceMenuItem_Edit(object sender, EventArgs e)
        {
            var toolStripMenuItem = sender as ToolStripMenuItem;

            if (this.lvPressureAppurtenances.SelectedIndices.Count == 0)
                return;
            else
            {
                PressureAppurtenanceParams paramtype = (PressureAppurtenanceParams)toolStripMenuItem.Tag;
                // Every selected appurtenance row is resolved to an id through the
                // pressureAppurtenances_forMainUI backing list.
                var selectedAppurtenances = getObjectIdListFromSelectedPressureAppurtenances(this.lvPressureAppurtenances, this.pressureAppurtenances_forMainUI);
                var dialogResult = editPressureAppurtenances(selectedAppurtenances, paramtype);

                if (dialogResult != DialogResult.OK)
                    return;

                // The appurtenance cache is refreshed only after an OK edit.
                updatePressureAppurtenancesListCache();
            }
        }
    }
}
