/*
 * Lets the user edit a pipe's properties in place from the pipes list view of the explorer form. A
 * double-click finds the clicked column and turns its tag into a pipe parameter. It then edits the
 * name, description or a numeric value inline, or hands off to one of the helper methods below.
 * Each helper shows a modal editor and reports back through a DialogResult passed by reference.
 * The helpers lock the document and commit their transaction only when that result is OK, so a
 * cancel leaves the pipe unchanged. The handler uses the final result either to rebuild the cached
 * pipe, structure and pipe-run views or just to redraw the network view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using ObreRel.C3D.ProjectExplorer.EditableParams;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm
    {
        /// <summary>
        /// Works on the cell under the cursor in the selected row. It records the pipe's current
        /// end structures, dispatches on the column's parameter, and finishes with a cache and view
        /// refresh when an edit returned OK, or a plain redraw otherwise.
        /// </summary>
        private void lvPipes_DoubleClick(object sender, EventArgs e)
        {
            // A negative index means no single column could be resolved under the cursor, and
            // nothing is edited.
            var idx = CvxListViewTools.GetHitListViewColumnIndex(lvPipes);

            if (idx < 0)
                // Multi-line cell, so we can not determine which column is under the point; or No cell; 
                return;

            // Column tags are signed ints whose absolute value is the PipeParams value; the sign
            // matters only to the data-shortcut check below. Example: tags of -7 and 7 both select
            // parameter 7.
            var columnEpp = (EditableParams.PipeParams)Math.Abs((int)lvPipes.Columns[idx].Tag);
            var pipeObjectId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPipes);
            // Ignore is the starting value so that a column matching no branch, or a branch that
            // never shows a dialog, ends in the redraw at the bottom instead of the refresh.
            DialogResult dialogResult = DialogResult.Ignore;

            if (!NetApi.IsValidObjectId(pipeObjectId)) 
                return;

            // For pipes referenced from a data shortcut, only columns whose tag is zero or below
            // stay editable; a positive tag stops the edit here.
            if (NetApi.IsObjectReferencedFromDataShortcut(pipeObjectId) && (int)lvPipes.Columns[idx].Tag > 0)
                // if the object is referenced, you should not be able to change those things
                return;

            var doc = Application.DocumentManager.MdiActiveDocument;
            bool success = false;
            var myColumnTitle = lvPipes.Columns[idx].Text;

            // To be used later when we need to process only impacted strucutures, not all network
            List<ObjectId> impactedStructureIds = new List<ObjectId>();
            // Records the start and end structure ids before any edit. The refresh at the end then
            // still covers the structures the pipe was attached to, even after a structure edit
            // reconnects it.
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                // The 'as' cast gives null for an object that is not a Pipe, and then the list
                // stays empty.
                using (var pipe = tr.GetObject(pipeObjectId, OpenMode.ForRead) as Pipe)
                {
                    if (pipe != null)
                    {
                        impactedStructureIds.Add(pipe.StartStructureId);
                        impactedStructureIds.Add(pipe.EndStructureId);
                    }
                }
            }

            // The selected row's index is used directly as an index into pipes_forMainUI, so the
            // list view rows and that cache must stay in the same order.
            var selectedIndex = lvPipes.SelectedIndices[0];
            var cpipe = pipes_forMainUI[selectedIndex];

            // Name edits loop until the name is accepted. Each pass shows the string editor and
            // ends the handler on cancel or an unchanged value; otherwise it tries again while
            // SetObjectName reports failure, starting from the text just typed.
            if (columnEpp == EditableParams.PipeParams.Name)
            {
                var currentName = cpipe.PipeName;
                var newString = cpipe.PipeName;

                while (!success)
                {
                    dialogResult = this.showEditStringForm(Localizer.GetString("UICaption_SetValue"), myColumnTitle, ref newString, true);
                    // Returning here skips both the cache refresh and the redraw at the end of the
                    // handler.
                    if (dialogResult != DialogResult.OK ||
                        currentName == newString)
                        return;

                    // The pattern matches only non-empty names that contain none of the
                    // punctuation characters listed inside the brackets.
                    success = NetApi.SetObjectName(pipeObjectId, newString, @"^[^<>/\\+"":;=|,*?']+$");
                }
            }
            else if (columnEpp == EditableParams.PipeParams.Description)
            {
                // The current description is read from the drawing rather than from the cached
                // pipe, in a short read transaction that is disposed without a commit.
                var currentDescription = string.Empty;
                var newDescription = string.Empty;
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var pipe = tr.GetObject(pipeObjectId, OpenMode.ForRead) as Pipe)
                    {
                        if (pipe == null) 
                            return;

                        currentDescription = pipe.Description;
                        newDescription = pipe.Description;
                    }
                }

                // Same retry loop as for names: cancel or an unchanged description ends the
                // handler, and a failed write reopens the editor with the text just entered.
                while (!success)
                {
                    dialogResult = this.showEditDescriptionForm(ref newDescription, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
                    if (dialogResult != DialogResult.OK ||
                        currentDescription == newDescription)
                        return;

                    success = NetApi.SetObjectDescription(pipeObjectId, newDescription);
                }
            }
            else if (columnEpp == EditableParams.PipeParams.ObjectStyle)
            {
                this.EditPipeStyle(pipeObjectId, myColumnTitle, ref dialogResult);
            }
            else if (columnEpp == EditableParams.PipeParams.RuleSetStyle)
            {
                this.EditPipeRuleSetStyle(pipeObjectId, myColumnTitle, ref dialogResult);
            }
            else if (columnEpp == EditableParams.PipeParams.InnerDiameterOrWidth)
            {
                // Diameter or width is edited through a part data context. Run-based sizing is
                // used when the part supports it, and section-based sizing otherwise.
                PartContextType[] supportedContexts;
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var part = tr.GetObject(pipeObjectId, OpenMode.ForRead) as Pipe)
                    {
                        if (part == null)
                            return;

                        // The supported contexts are copied out while the pipe is open, so the
                        // choice below no longer needs the transaction.
                        supportedContexts = part.PartData.GetSupportedContexts();
                    }
                }

                if (supportedContexts.Contains(PartContextType.PressurePipesInnerDiameterOrWidthRun))
                    editPipePartContextType(myColumnTitle: myColumnTitle,
                                            pipeId: pipeObjectId,
                                            myContextType: PartContextType.PressurePipesInnerDiameterOrWidthRun,
                                            myResult: ref dialogResult,
                                            strNumberFormat: this.layoutStyle_explorerUI.StrElevationDisplayFormat);
                else 
                    editPipePartContextType(myColumnTitle: myColumnTitle,
                                            pipeId: pipeObjectId,
                                            myContextType: PartContextType.PressurePipesInnerDiameterOrWidthSection,
                                            myResult: ref dialogResult,
                                            strNumberFormat: this.layoutStyle_explorerUI.StrElevationDisplayFormat);
            }
            else if (columnEpp == EditableParams.PipeParams.InnerHeight)
            {
                editPipePartContextType(myColumnTitle: myColumnTitle,
                                        pipeId: pipeObjectId,
                                        myContextType: PartContextType.PressurePipesInnerHeightSection,
                                        myResult: ref dialogResult,
                                        strNumberFormat: this.layoutStyle_explorerUI.StrElevationDisplayFormat);
            }
            else if (columnEpp == EditableParams.PipeParams.WallThickness)
            {
                editPipePartContextType(myColumnTitle: myColumnTitle,
                                        pipeId: pipeObjectId,
                                        myContextType: PartContextType.PressurePipesWallThicknessSection,
                                        myResult: ref dialogResult,
                                        strNumberFormat: this.layoutStyle_explorerUI.StrElevationDisplayFormat);
            }
            else if (columnEpp == EditableParams.PipeParams.StartEasting ||
                     columnEpp == EditableParams.PipeParams.StartNorthing ||
                     columnEpp == EditableParams.PipeParams.EndNorthing ||
                     columnEpp == EditableParams.PipeParams.EndEasting ||
                     columnEpp == EditableParams.PipeParams.HydraulicGradeLineUp ||
                     columnEpp == EditableParams.PipeParams.HydraulicGradeLineDown ||
                     columnEpp == EditableParams.PipeParams.EnergyGradeLineUp ||
                     columnEpp == EditableParams.PipeParams.EnergyGradeLineDown ||
                     columnEpp == EditableParams.PipeParams.FlowRate ||
                     columnEpp == EditableParams.PipeParams.JunctionLoss)
            {
                // These parameters are plain doubles read and written through NetApi by parameter.
                // The editor shows them with the world-coordinate decimal places, and the value is
                // written only on OK.
                var d = NetApi.GetPipePropertyDoubleByPipeObjectId(pipeObjectId, columnEpp);

                dialogResult = this.showEditDoubleForm(myParamName: myColumnTitle,
                                                       myDecimalPlaces: layoutStyle_explorerUI.WorldDecimalPlaces,
                                                       myIncomingDouble: ref d,
                                                       isEditable: true
                                                       );
                if (dialogResult == DialogResult.OK)
                    NetApi.SetPipePropertyDouble(pipeObjectId, columnEpp, d);
            }
            else if (columnEpp == EditableParams.PipeParams.StartInvertLevel ||
                     columnEpp == EditableParams.PipeParams.EndInvertLevel ||
                     columnEpp == EditableParams.PipeParams.StartCenterlineLevel ||
                     columnEpp == EditableParams.PipeParams.EndCenterlineLevel ||
                     columnEpp == EditableParams.PipeParams.StartCrownLevel ||
                     columnEpp == EditableParams.PipeParams.EndCrownLevel ||
                     columnEpp == EditableParams.PipeParams.Slope)
            {
                // All level columns and slope go through one combined elevation and slope editor,
                // which writes back a start and end pair of levels.
                this.EditPipeElevationOrSlope(pipeObjectId, columnEpp, ref dialogResult);
            }
            else if (columnEpp == EditableParams.PipeParams.ReturnPeriod)
            {
                // The return period is an integer edited in the double editor with zero decimals.
                // Convert.ToInt32 rounds halves to the even neighbour, so 2.5 becomes 2 and 3.5
                // becomes 4.
                var d = Convert.ToDouble(NetApi.GetPipeReturnPeriod(pipeObjectId));

                dialogResult = this.showEditDoubleForm(myParamName: myColumnTitle,
                                                       myDecimalPlaces: 0,
                                                       myIncomingDouble: ref d,
                                                       isEditable: true
                                                       );
                if (dialogResult == DialogResult.OK)
                    NetApi.SetPipeReturnPeriod(pipeObjectId, Convert.ToInt32(d));
            }
            else if (columnEpp == EditableParams.PipeParams.FlowMethod)
            {
                this.EditPipeFlowMethod(pipeObjectId, myColumnTitle, ref dialogResult);
            }
            else if (columnEpp == EditableParams.PipeParams.StartStructure ||
                     columnEpp == EditableParams.PipeParams.EndStructure)
            {
                // The impacted-structure list is passed along so that structures connected by the
                // edit are added to the two recorded above.
                this.EditPipeStartOeEndStructure(pipeObjectId, columnEpp, myColumnTitle, impactedStructureIds, ref dialogResult);
            }
            else if (columnEpp == EditableParams.PipeParams.RefAlignmentId)
            {
                this.EditPipeReferenceAlignment(pipeObjectId, myColumnTitle, ref dialogResult);
            }
            else if (columnEpp == EditableParams.PipeParams.RefSurfaceId)
            {
                this.EditPipeReferenceSurface(pipeObjectId, myColumnTitle, ref dialogResult);
            }

            // After an OK, the cached pipe and its connected structures are rebuilt from the
            // drawing. success is true only when the name or description loop wrote a value, and
            // false for every other branch.
            if (dialogResult == DialogResult.OK)
            {
                // Read-only use: the pipe is fetched through ObjectId.GetObject, which works in
                // the top transaction started here, and the transaction is disposed without a
                // commit.
                using (var tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    using (var pipe = pipeObjectId.GetObject(OpenMode.ForRead) as Pipe)
                        NetApi.UpdatePipeAndConnectedStructuresInCache(tr, pipe, pipes_forMainUI, structures_forMainUI, network_PartFamilies, layoutStyle_explorerUI, success, impactedStructureIds);
                }

                // I should mark the fact we need to update this tab (because of the new tree view with labels attached) so when we go (back) to the 2nd tab we do the update
                this.bl_tabPipeRun_NeedsUpdating = true;
                // Rebuilds the geometry cache and the pipe-run list view, passing the names
                // currently selected in lvNetworkPipeRun so that selection can be restored.
                updateNetworkViewCacheAndPipeRunListView(geometryCacheUpdateIsReqd: true, strSelectedPartNames: CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvNetworkPipeRun));

                this.processStaleDynamicObjectSetActions();

                // Gives focus back to the pipes list so editing can continue; the return skips the
                // plain redraw below.
                this.lvPipes.Select();
                return;
            }

            // Reached on cancel, or when no dialog was shown or a branch left the result
            // unchanged; redraws with the stored drag coordinates and no cache rebuild.
            this.redrawNetworkView(this.networkView_DragCoords, false);
        }

        /// <summary>
        /// Reconnects the pipe's start or end to a structure picked from the cached structures. The
        /// list offered leaves out the structure at the opposite end, so a pick cannot put both
        /// ends on the same structure.
        /// </summary>
        private void EditPipeStartOeEndStructure(ObjectId pipeId, EditableParams.PipeParams paramType, string paramName, List<ObjectId> impactedStructureIds, ref DialogResult dialogResult)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            // Writing the pipe needs the document lock, which is held across the dialog and the
            // commit.
            using (var documentLock = doc.LockDocument())
            {
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var pipe = tr.GetObject(pipeId, OpenMode.ForWrite) as Pipe)
                    {
                        if (pipe == null) return;
                        // Keyed by ObjectId, so a structure that appears twice in
                        // structures_forMainUI would make Add throw.
                        Dictionary<ObjectId, string> strDict = new Dictionary<ObjectId, string>();
                        foreach (var s in structures_forMainUI)
                        {
                            strDict.Add(s.ObjectId, s.StructureName);
                        }

                        // With no structures, no dialog is shown and dialogResult keeps the value
                        // the caller passed in.
                        if (strDict.Count == 0) return;
                        int selectionIndex = 0;
                        Dictionary<int, string> forbiddenDict = new Dictionary<int, string>();
                        // i tracks each structure's position in strDict. Those positions are the
                        // keys offered to the dialog, and the returned selectionIndex is read as
                        // such a position through strDict.Keys.
                        int i = -1;
                        if (paramType == EditableParams.PipeParams.StartStructure)
                        {
                            foreach (var s in strDict)
                            {
                                i++;
                                // When editing the start, every structure except the current end
                                // structure is offered, and the current start structure is
                                // preselected.
                                if (s.Key != pipe.EndStructureId)
                                    forbiddenDict.Add(i, s.Value);
                                if (s.Key == pipe.StartStructureId)
                                    selectionIndex = i;
                            }
                        }
                        else if (paramType == EditableParams.PipeParams.EndStructure)
                        {
                            foreach (var s in strDict)
                            {
                                i++;
                                // Mirror of the start case: every structure except the current
                                // start is offered, and the current end is preselected.
                                if (s.Key != pipe.StartStructureId)
                                    forbiddenDict.Add(i, s.Value);
                                if (s.Key == pipe.EndStructureId)
                                    selectionIndex = i;
                            }
                        }

                        // First, sort the new selection
                        var sortedDict = new Dictionary<int, string>();
                        // Sorting by name changes only the display order; each entry keeps its
                        // strDict position as key. Example: strDict holds A, B, C and the pipe
                        // runs from A to C. Editing the start offers {0: A, 1: B} and preselects
                        // 0. Picking B returns 1, which strDict.Keys.ToList()[1] turns back into
                        // B's id.
                        foreach (var item in forbiddenDict.OrderBy(key => key.Value))
                            sortedDict.Add(item.Key, item.Value);

                        dialogResult = this.showEditEnumForm(Localizer.GetString("UICaption_SetValue"), paramName, ref selectionIndex, sortedDict, true);
                        if (dialogResult == DialogResult.OK)
                        {
                            bool success = false;
                            if (paramType == EditableParams.PipeParams.StartStructure)
                            {
                                // Connects the start connector of the write-opened pipe to the
                                // chosen structure inside this transaction.
                                success = NetApi.SetPipeConnectToStructure(tr, ConnectorPositionType.Start, pipe, strDict.Keys.ToList()[selectionIndex], true);
                            }
                            else if (paramType == EditableParams.PipeParams.EndStructure)
                            {
                                success = NetApi.SetPipeConnectToStructure(tr, ConnectorPositionType.End, pipe, strDict.Keys.ToList()[selectionIndex], true);
                            }

                            // A failed connect only shows a warning; the transaction is still
                            // committed below.
                            if (!success)
                                MessageBox.Show(Localizer.GetString("ERR_CannotConnectPipeToStructure"),
                                                Localizer.GetString("AAA_ProductName"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1);
                            else
                            {
                                // The ids are read after the connect, so the newly connected
                                // structures join the ones the caller recorded, without
                                // duplicates.
                                if (!impactedStructureIds.Contains(pipe.StartStructureId))
                                    impactedStructureIds.Add(pipe.StartStructureId);

                                if (!impactedStructureIds.Contains(pipe.EndStructureId))
                                    impactedStructureIds.Add(pipe.EndStructureId);
                            }

                            // The commit runs whenever the dialog returned OK, whether or not the
                            // connect succeeded.
                            tr.Commit();
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Edits a pipe's start and end levels, or its slope, in one dialog and writes back one
        /// pair of levels. The dialog is shown inside a read transaction without a lock. The write
        /// happens afterwards in a second, locked transaction.
        /// </summary>
        private void EditPipeElevationOrSlope(ObjectId pipeId, EditableParams.PipeParams paramType, ref DialogResult dialogResult)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;

            // Chooses the level family the dialog opens with: crown and centerline columns pick
            // their own family, and invert columns and slope fall through to invert.
            PipeElevationEditType editType;
            if (paramType == EditableParams.PipeParams.StartCrownLevel ||
                paramType == EditableParams.PipeParams.EndCrownLevel)
            {
                editType = PipeElevationEditType.Crown;
            }
            else if (paramType == EditableParams.PipeParams.StartCenterlineLevel ||
                paramType == EditableParams.PipeParams.EndCenterlineLevel)
            {
                editType = PipeElevationEditType.Centerline;
            }
            else
                editType = PipeElevationEditType.Invert;
            
            // Point3d serves only as a triple of levels, not as a location: X holds the invert, Y
            // the centerline and Z the crown, one point for each end.
            Point3d start = new Point3d(), end = new Point3d();

            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                using (var pipe = tr.GetObject(pipeId, OpenMode.ForRead) as Pipe)
                {
                    if (pipe != null)
                    {
                        double sl = 0;
                        bool offsetCoordinatesInvalidated = false;
                        // Slope comes back as a ratio and is shown as a percentage, so 0.015
                        // becomes 1.5.
                        double slopePercentage = 100 * NetApi.GetPipePropertyDoubleByPipe(tr, pipe, EditableParams.PipeParams.Slope);
                        double length2d = NetApi.GetPipePropertyDoubleByPipe(tr, pipe, EditableParams.PipeParams.Length2D);

                        double startCrown = NetApi.GetPipePropertyDoubleByPipe(tr, pipe, EditableParams.PipeParams.StartCrownLevel);
                        double endCrown = NetApi.GetPipePropertyDoubleByPipe(tr, pipe, EditableParams.PipeParams.EndCrownLevel);
                        double startCenterline = NetApi.GetPipePropertyDoubleByPipe(tr, pipe, EditableParams.PipeParams.StartCenterlineLevel);
                        double endCenterline = NetApi.GetPipePropertyDoubleByPipe(tr, pipe, EditableParams.PipeParams.EndCenterlineLevel);
                        double startInvert = NetApi.GetPipePropertyDoubleByPipe(tr, pipe, EditableParams.PipeParams.StartInvertLevel);
                        double endInvert = NetApi.GetPipePropertyDoubleByPipe(tr, pipe, EditableParams.PipeParams.EndInvertLevel);

                        start = new Point3d(startInvert, startCenterline, startCrown);
                        end = new Point3d(endInvert, endCenterline, endCrown);

                        // The names of the end structures are only passed to the dialog for
                        // display.
                        var nameStart = NetApi.GetStructureNameByObjectId(tr, pipe.StartStructureId);
                        var nameEnd = NetApi.GetStructureNameByObjectId(tr, pipe.EndStructureId);

                        // The dialog gets all three level pairs and can change editType and the
                        // points by reference. The family it returns decides which pair is written
                        // below.
                        dialogResult = this.showEditPipeSlopeForm(layoutStyle_explorerUI.ElevationDecimalPlaces,
                                                                  layoutStyle_explorerUI.SlopeDecimalPlaces,
                                                                  length2d,
                                                                  ref slopePercentage,
                                                                  ref start,
                                                                  ref end,
                                                                  ref editType,
                                                                  paramType,
                                                                  false /*doa*/,
                                                                  ref sl,
                                                                  ref offsetCoordinatesInvalidated,
                                                                  nameStart,
                                                                  nameEnd,
                                                                  0 /*start offset*/,
                                                                  0 /*end offset*/
                                                                  );
                    }
                }
            }
            
            if (dialogResult == DialogResult.OK)
            {
                using (var documentLock = doc.LockDocument())
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    // Only the two levels of the returned family are written, start first, then
                    // end, both in the same transaction.
                    if (editType == PipeElevationEditType.Crown)
                    {
                        NetApi.SetPipePropertyDouble(tr, pipeId, EditableParams.PipeParams.StartCrownLevel, start.Z);
                        NetApi.SetPipePropertyDouble(tr, pipeId, EditableParams.PipeParams.EndCrownLevel, end.Z);
                    }
                    else if (editType == PipeElevationEditType.Centerline)
                    {
                        NetApi.SetPipePropertyDouble(tr, pipeId, EditableParams.PipeParams.StartCenterlineLevel, start.Y);
                        NetApi.SetPipePropertyDouble(tr, pipeId, EditableParams.PipeParams.EndCenterlineLevel, end.Y);
                    }
                    else
                    {
                        NetApi.SetPipePropertyDouble(tr, pipeId, EditableParams.PipeParams.StartInvertLevel, start.X);
                        NetApi.SetPipePropertyDouble(tr, pipeId, EditableParams.PipeParams.EndInvertLevel, end.X);
                    }

                    // Both writes land together on commit; on cancel this block is skipped and the
                    // drawing is not touched.
                    tr.Commit();
                }
            }
            return;
        }

        /// <summary>
        /// Lets the user pick the pipe's reference surface from the surfaces listed by
        /// GetTinAndGridSurfaceDictionary, with the current one preselected. The pipe is opened for
        /// write before the dialog. On cancel the transaction is disposed without a commit, leaving
        /// the pipe unchanged.
        /// </summary>
        private void EditPipeReferenceSurface(ObjectId pipeId, string myColumnTitle, ref DialogResult dialogResult)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            ObjectId objId;
            Dictionary<ObjectId, string> availableActiveDocumentTins;
            using (var documentLock = doc.LockDocument())
            {
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var pipe = tr.GetObject(pipeId, OpenMode.ForWrite) as Pipe)
                    {
                        if (pipe != null)
                        {
                            objId = pipe.RefSurfaceId;
                            availableActiveDocumentTins = NetApi.GetTinAndGridSurfaceDictionary(tr, true);
                            // objId carries the current surface into the dialog and the chosen one
                            // back out.
                            dialogResult = this.showEditObjectIdForm(myColumnTitle, Localizer.GetString("EXUI_Set_Reference_Surface"), ref objId, availableActiveDocumentTins);

                            if (dialogResult == DialogResult.OK)
                            {
                                pipe.RefSurfaceId = objId;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the reference surface editor, applied to the pipe's reference alignment
        /// and the alignments listed by GetAlignmentDictionary.
        /// </summary>
        private void EditPipeReferenceAlignment(ObjectId pipeId, string paramName, ref DialogResult dialogResult)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            using (var documentLock = doc.LockDocument())
            {
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var pipe = tr.GetObject(pipeId, OpenMode.ForWrite) as Pipe)
                    {
                        if (pipe != null)
                        {
                            ObjectId objId = pipe.RefAlignmentId;
                            var availableActiveDocumentAlignments = NetApi.GetAlignmentDictionary(tr, true);
                            dialogResult = this.showEditObjectIdForm(paramName, Localizer.GetString("EXUI_Set_Reference_Alignment"), ref objId, availableActiveDocumentAlignments);

                            if (dialogResult == DialogResult.OK)
                            {
                                pipe.RefAlignmentId = objId;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits the flow direction method by picking from the enum's values, each shown with its
        /// localized text.
        /// </summary>
        private void EditPipeFlowMethod(ObjectId pipeId, string paramName, ref DialogResult dialogResult)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            using (var documentLock = doc.LockDocument())
            {
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var pipe = tr.GetObject(pipeId, OpenMode.ForWrite) as Pipe)
                    {
                        if (pipe != null)
                        {
                            // The enum's int value is both the preselection and the dictionary
                            // key, so the chosen key casts straight back to
                            // FlowDirectionMethodType.
                            var fmt = (int)pipe.FlowDirectionMethod;
                            var availableMethods = new Dictionary<int, string>();
                            foreach (var fmtToBeConverted in NetApi.GetEnumAsDictionary(pipe.FlowDirectionMethod))
                                availableMethods.Add(fmtToBeConverted.Key, CvxLocalize.FlowDirectionMethodTypeEnumToText((FlowDirectionMethodType)fmtToBeConverted.Key));

                            dialogResult = this.showEditEnumForm(Localizer.GetString("UICaption_SetValue"), paramName, ref fmt, availableMethods, true);
                            if (dialogResult == DialogResult.OK)
                            {
                                pipe.FlowDirectionMethod = (FlowDirectionMethodType)fmt;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks a rule set style by position. i numbers the styles in list order, the dialog
        /// returns a position, and availableStyles[newValue] turns it back into a style id.
        /// </summary>
        private void EditPipeRuleSetStyle(ObjectId pipeId, string paramName, ref DialogResult dialogResult)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            using (var documentLock = doc.LockDocument())
            {
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var pipe = tr.GetObject(pipeId, OpenMode.ForWrite) as Pipe)
                    {
                        if (pipe != null)
                        {
                            var availableStyles = NetApi.GetPipeRuleSetStylesList(tr, true);
                            var availableToChooseFromStyles = new Dictionary<int, string>();
                            // If the pipe's current rule set style is not in the list, the first
                            // entry is preselected.
                            var newValue = 0;

                            int i = -1;
                            foreach (var existingStyle in availableStyles)
                            {
                                i++;
                                availableToChooseFromStyles.Add(i, existingStyle.Value);
                                if (existingStyle.Key == pipe.RuleSetStyleId)
                                    newValue = i;
                            }

                            dialogResult = this.showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), paramName, ref newValue, availableToChooseFromStyles, isEditable: true);
                            if (dialogResult == DialogResult.OK)
                            {
                                // Example: with styles S0, S1 and S2 and the pipe on S1, the
                                // preselection is 1, and choosing 2 sets S2's id.
                                pipe.RuleSetStyleId = availableStyles[newValue].Key;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same position-based pick as the rule set editor, applied to the pipe's display style.
        /// </summary>
        private void EditPipeStyle(ObjectId pipeId, string paramName, ref DialogResult dialogResult)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            using (var documentLock = doc.LockDocument())
            {
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var pipe = tr.GetObject(pipeId, OpenMode.ForWrite) as Pipe)
                    {
                        if (pipe != null)
                        {
                            var availableStyles = NetApi.GetPipeStylesList(tr, true);
                            var availableToChooseFromStyles = new Dictionary<int, string>();
                            var newValue = 0;

                            int i = -1;
                            foreach (var existingStyle in availableStyles)
                            {
                                i++;
                                availableToChooseFromStyles.Add(i, existingStyle.Value);
                                // The pipe's current style is preselected when found; otherwise
                                // position 0 stays selected.
                                if (existingStyle.Key == pipe.StyleId)
                                    newValue = i;
                            }

                            dialogResult = this.showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), paramName, ref newValue, availableToChooseFromStyles, isEditable: true);
                            if (dialogResult == DialogResult.OK)
                            {
                                // The returned position indexes availableStyles directly, so the
                                // dialog's keys must match the list order built above.
                                pipe.StyleId = availableStyles[newValue].Key;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
        }


    }
}
