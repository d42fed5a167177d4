/*
 * Lets the user edit Civil 3D pipe network, pipe and structure properties by double-clicking cells
 * in two explorer list views. Each handler reads the clicked column's integer Tag, maps its
 * absolute value to a parameter enum and opens the matching edit dialog. Accepted values are
 * written back through NetApi calls or set directly on the object inside a locked document
 * transaction. A shared DialogResult stays Cancel unless a dialog returns OK, and only OK triggers
 * the list view and cache refresh followed by processStaleDynamicObjectSetActions. Objects
 * referenced from a data shortcut can only be edited through columns whose Tag is not positive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using ObreRel.C3D.ProjectExplorer.EditableParams;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region Event Handlers
        
        /// <summary>
        /// Handles double-click on Pipe Networks list view to edit network properties
        /// </summary>
        private void lvPipeNetworks_DoubleClick(object sender, EventArgs e)
        {
            // The Civil document is only needed here for the label style collections read by the
            // two label style branches.
            CivilDocument civilcurrentDoc = CivilApplication.ActiveDocument;
            Document acaddoc = Application.DocumentManager.MdiActiveDocument;
            ListView lv = lvPipeNetworks;

            // Identify which column was clicked
            int iCol = CvxListViewTools.GetHitListViewColumnIndex(lv);
            // A negative index means the double-click did not land on a column, so nothing is
            // edited.
            if (iCol < 0) return;

            // Check if this column is editable
            int iCurrentParamIndex = (int)lv.Columns[iCol].Tag;
            string strPropertyName = lv.Columns[iCol].Text;
            ObjectId propertyAnchorNetworkId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lv);

            // For data-shortcut objects only positive tags are refused; a zero or negative tag
            // passes, and Math.Abs below turns it into the enum member to edit, so -2 and 2 select
            // the same parameter.
            if (NetApi.IsObjectReferencedFromDataShortcut(propertyAnchorNetworkId) && iCurrentParamIndex > 0)
                return;

            // Get the parameter enum for reference
            EditableParams.NetworkParams currentParam = 
                (EditableParams.NetworkParams)Math.Abs(iCurrentParamIndex);

            // Starts as Cancel so that a parameter matched by no branch, or an early return, never
            // reaches the refresh at the end.
            DialogResult dlgResult = DialogResult.Cancel;

            // Let the user edit the cell's data according to the column
            if (currentParam == EditableParams.NetworkParams.Name)
            {
                #region Name Editing
                // Old and edited names start from the same cell text, so a dialog confirmed
                // without changes compares equal and ends the handler.
                string strOldName = lv.SelectedItems[0].SubItems[iCol].Text;
                string strEditedName = lv.SelectedItems[0].SubItems[iCol].Text;

                bool renamed = false;
                // The dialog is shown again until the rename succeeds, keeping the user's last
                // text in the field between attempts.
                while (!renamed)
                {
                    dlgResult = showEditStringForm(
                        Localizer.GetString("UICaption_SetValue"),
                        strPropertyName,
                        ref strEditedName,
                        true);

                    // Cancel or an unchanged name returns before the refresh, so the list view is
                    // not rebuilt.
                    if (dlgResult != DialogResult.OK || strOldName == strEditedName)
                        return;

                    // A false result from SetObjectName, for example a rejected or duplicate name,
                    // loops back to the dialog. The pattern, read as a regular expression, only
                    // matches non-empty names with none of the listed characters.
                    renamed = NetApi.SetObjectName(propertyAnchorNetworkId, strEditedName, "^[^<>/\\\\+\":;=|,*?']+$");
                }
                #endregion
            }
            else if (currentParam == EditableParams.NetworkParams.Description)
            {
                #region Description Editing
                string strOldDesc = string.Empty;
                string strEditedDesc = string.Empty;

                // The current description is only read, so no document lock is taken and the
                // transaction is disposed without a commit.
                using (Transaction acTrans = acaddoc.Database.TransactionManager.StartTransaction())
                using (Network acEnt = acTrans.GetObject(propertyAnchorNetworkId, OpenMode.ForRead) as Network)
                {
                    // If the id does not open as a Network, the handler leaves silently.
                    if (acEnt == null) return;

                    strOldDesc = acEnt.Description;
                    strEditedDesc = acEnt.Description;
                }

                bool done = false;
                while (!done)
                {
                    dlgResult = showEditDescriptionForm(
                        ref strEditedDesc,
                        true,
                        Localizer.GetString("UICaption_SetDescription"),
                        Localizer.GetString("EDUI_Description"));

                    // Like the name branch, cancelling or leaving the text unchanged exits before
                    // any write or refresh.
                    if (dlgResult != DialogResult.OK || strOldDesc == strEditedDesc)
                        return;

                    // Repeats the dialog while SetObjectDescription reports failure; on success
                    // dlgResult is still OK, so the refresh below runs.
                    done = NetApi.SetObjectDescription(propertyAnchorNetworkId, strEditedDesc);
                }
                #endregion
            }
            else if (currentParam == EditableParams.NetworkParams.StructurePlanLabelStyle)
            {
                #region Structure Plan Label Style
                // The document is locked because this branch writes to the network inside the
                // transaction.
                using (DocumentLock acDocuLock = acaddoc.LockDocument())
                using (Transaction acTrans = acaddoc.Database.TransactionManager.StartTransaction())
                using (Network acEnt = acTrans.GetObject(propertyAnchorNetworkId, OpenMode.ForRead) as Network)
                {
                    if (acEnt != null)
                    {
                        // Builds the id and name pairs for every structure label style; list
                        // positions become the keys of the choice dictionary below.
                        List<KeyValuePair<ObjectId, string>> labelStyleKVPs =
                            NetApi.GetLabelStylesListByType(
                                acTrans,
                                civilcurrentDoc.Styles.LabelStyles.StructureLabelStyles.LabelStyles,
                                true);

                        // A "None" entry paired with ObjectId.Null is put at position 0, so
                        // choosing it clears the style and all real styles shift up by one.
                        labelStyleKVPs.Insert(
                            0,
                            new KeyValuePair<ObjectId, string>(
                                ObjectId.Null,
                                CvxStringConversions.strNone));

                        Dictionary<int, string> labelStylesDict = new Dictionary<int, string>();
                        // Defaults to 0, the None entry, when the network's current style id
                        // matches no listed style.
                        int idxIncumbentLayout = 0;
                        int index = -1;

                        foreach (KeyValuePair<ObjectId, string> kvp in labelStyleKVPs)
                        {
                            index++;
                            labelStylesDict.Add(index, kvp.Value);
                            // Records the position of the style the network uses now, so the
                            // dialog opens on it. With [None, A, B] and the network on B, the
                            // index becomes 2.
                            if (kvp.Key == acEnt.StructurePlanLabelStyleId)
                                idxIncumbentLayout = index;
                        }

                        // The dialog returns the chosen position through the same ref variable, so
                        // in the example, picking A changes it from 2 to 1.
                        dlgResult = showEditEnumForm(
                            Localizer.GetString("EXUI_Change_Structure_Plan_Label_Style"),
                            strPropertyName,
                            ref idxIncumbentLayout,
                            labelStylesDict,
                            true);

                        if (dlgResult == DialogResult.OK)
                        {
                            // The network was opened ForRead, so it must be upgraded before its
                            // style id can be assigned.
                            acEnt.UpgradeOpen();
                            acEnt.StructurePlanLabelStyleId = labelStyleKVPs[idxIncumbentLayout].Key;
                            // Commit happens only on OK; any other result disposes the transaction
                            // uncommitted, discarding nothing but the read.
                            acTrans.Commit();
                        }
                    }
                }
                #endregion
            }
            else if (currentParam == EditableParams.NetworkParams.PipePlanLabelStyle)
            {
                #region Pipe Plan Label Style
                // Same lock, list, choose and commit sequence as the structure branch, applied to
                // the pipe plan and profile label styles and the network's pipe plan style id.
                using (DocumentLock acDocuLock = acaddoc.LockDocument())
                using (Transaction acTrans = acaddoc.Database.TransactionManager.StartTransaction())
                using (Network acEnt = acTrans.GetObject(propertyAnchorNetworkId, OpenMode.ForRead) as Network)
                {
                    if (acEnt != null)
                    {
                        List<KeyValuePair<ObjectId, string>> labelStyleKVPs =
                            NetApi.GetLabelStylesListByType(
                                acTrans,
                                civilcurrentDoc.Styles.LabelStyles.PipeLabelStyles.PlanProfileLabelStyles,
                                true);

                        // Position 0 again means no style and maps back to ObjectId.Null when
                        // chosen.
                        labelStyleKVPs.Insert(
                            0,
                            new KeyValuePair<ObjectId, string>(
                                ObjectId.Null,
                                CvxStringConversions.strNone));

                        Dictionary<int, string> labelStylesDict = new Dictionary<int, string>();
                        int idxIncumbentLayout = 0;
                        int index = -1;

                        foreach (KeyValuePair<ObjectId, string> kvp in labelStyleKVPs)
                        {
                            index++;
                            labelStylesDict.Add(index, kvp.Value);
                            // Locates the current pipe plan label style among the listed ids.
                            // Without a match the dialog starts on None.
                            if (kvp.Key == acEnt.PipePlanLabelStyleId)
                                idxIncumbentLayout = index;
                        }

                        dlgResult = showEditEnumForm(
                            Localizer.GetString("EXUI_Change_Pipe_Plan_Label_Style"),
                            strPropertyName,
                            ref idxIncumbentLayout,
                            labelStylesDict,
                            true);

                        if (dlgResult == DialogResult.OK)
                        {
                            acEnt.UpgradeOpen();
                            // Maps the chosen position back to its ObjectId through the same list
                            // that built the dictionary, so both must keep the same order.
                            acEnt.PipePlanLabelStyleId = labelStyleKVPs[idxIncumbentLayout].Key;
                            acTrans.Commit();
                        }
                    }
                }
                #endregion
            }
            else if (currentParam == EditableParams.NetworkParams.PartsList)
            {
                #region Parts List
                // Switches the network to another parts list using the same pattern, but the
                // choices are parts lists rather than label styles.
                using (DocumentLock acDocuLock = acaddoc.LockDocument())
                using (Transaction acTrans = acaddoc.Database.TransactionManager.StartTransaction())
                using (Network acEnt = acTrans.GetObject(propertyAnchorNetworkId, OpenMode.ForRead) as Network)
                {
                    if (acEnt != null)
                    {
                        // No None entry is inserted here, so position 0 is the first parts list,
                        // and it is preselected when the current parts list id is not found.
                        List<KeyValuePair<ObjectId, string>> labelStyleKVPs =
                            NetApi.GetPartsListSetList(acTrans, true);

                        Dictionary<int, string> labelStylesDict = new Dictionary<int, string>();
                        int idxIncumbentLayout = 0;
                        int index = -1;

                        foreach (KeyValuePair<ObjectId, string> kvp in labelStyleKVPs)
                        {
                            index++;
                            labelStylesDict.Add(index, kvp.Value);
                            // Preselects the parts list the network currently uses.
                            if (kvp.Key == acEnt.PartsListId)
                                idxIncumbentLayout = index;
                        }

                        dlgResult = showEditEnumForm(
                            Localizer.GetString("UICaption_SetStyle"),
                            strPropertyName,
                            ref idxIncumbentLayout,
                            labelStylesDict,
                            true);

                        if (dlgResult == DialogResult.OK)
                        {
                            acEnt.UpgradeOpen();
                            // Assigns the parts list id at the chosen position after upgrading the
                            // network for write.
                            acEnt.PartsListId = labelStyleKVPs[idxIncumbentLayout].Key;
                            acTrans.Commit();
                        }
                    }
                }
                #endregion
            }

            // Refresh the UI if changes were made
            if (dlgResult == DialogResult.OK)
            {
                // The names of the selected items are read before the list is refilled and are
                // passed to the refill.
                string[] selectedIds = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPipeNetworks);
                // Rebuilds the pipe network list view so that the edited value and any renamed
                // network appear.
                fillPipeNetworkListView(
                    false, 
                    lvPipeNetworks,
                    ssPipeNetworks,
                    selectedIds, 
                    layoutStyle_explorerUI,
                    preferencesStyle.ShowEditableParametersInMainUI);

                // Runs after the list refresh for every accepted edit in this handler.
                processStaleDynamicObjectSetActions();
            }
        }

        /// <summary>
        /// Handles double-click on Network Pipe Run list view to edit pipe/structure properties
        /// </summary>
        private void lvNetworkPipeRun_DoubleClick(object sender, EventArgs e)
        {
            ListView lv = lvNetworkPipeRun;

            // Editing needs exactly one selected row, because that row's object id and index drive
            // all branches below.
            if (lv.SelectedIndices.Count != 1)
                return;

            // Identify which column was clicked
            int iCol = CvxListViewTools.GetHitListViewColumnIndex(lv);
            if (iCol < 0) return;

            int iParamIndex = (int)lv.Columns[iCol].Tag;
            string strPropertyName = lv.Columns[iCol].Text;
            ObjectId propertyAnchorObjId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lv);

            // Same data-shortcut rule as the network handler: a positive tag is refused for
            // referenced pipes and structures.
            if (NetApi.IsObjectReferencedFromDataShortcut(propertyAnchorObjId) && iParamIndex > 0)
                return;

            Document acaddoc = Application.DocumentManager.MdiActiveDocument;
            EditableParams.PipeRunParams currentParam = 
                (EditableParams.PipeRunParams)Math.Abs(iParamIndex);

            DialogResult dlgResult = DialogResult.Cancel;
            // Stays false unless a rename succeeds; it then both ends the rename loop and is
            // passed to the cache updates below.
            bool updateStaleDynamicObjects = false;
            // Fixed at the start so the name branch reads the row that was selected when the
            // double-click happened.
            int selectedRunIndex = lv.SelectedIndices[0];
            bool isPipe = false;
            bool isStructure = false;

            // Determine if selected item is a pipe or structure
            using (Transaction acTrans = acaddoc.Database.TransactionManager.StartTransaction())
            {
                // The id is tested as a Pipe first and only then as a Structure; if it is neither,
                // both flags stay false and the type-specific branches do nothing.
                using (Pipe pipe = acTrans.GetObject(propertyAnchorObjId, OpenMode.ForRead) as Pipe)
                {
                    if (pipe != null) isPipe = true;
                }
                if (!isPipe)
                {
                    // Tried only when the object is not a pipe, so the two flags are never both
                    // true.
                    using (Structure structure = acTrans.GetObject(propertyAnchorObjId, OpenMode.ForRead) as Structure)
                    {
                        if (structure != null) isStructure = true;
                    }
                }
            }

            // Handle each parameter type
            if (currentParam == EditableParams.PipeRunParams.Name)
            {
                #region Name Editing
                // Old and edited names start from the selected row's cell so that an unchanged
                // confirmation can be detected.
                string strOldName = lv.Items[selectedRunIndex].SubItems[iCol].Text;
                string strEditedName = lv.Items[selectedRunIndex].SubItems[iCol].Text;

                // The loop reuses updateStaleDynamicObjects as its success flag, so a successful
                // rename leaves it true for the cache refresh.
                while (!updateStaleDynamicObjects)
                {
                    dlgResult = showEditStringForm(
                        Localizer.GetString("UICaption_SetValue"),
                        strPropertyName,
                        ref strEditedName,
                        true);

                    // Cancel or an unchanged name returns at once, skipping the refresh and the
                    // network view redraw.
                    if (dlgResult != DialogResult.OK || strOldName == strEditedName)
                        return;

                    // On failure the flag stays false and the dialog reopens with the user's text.
                    updateStaleDynamicObjects = NetApi.SetObjectName(propertyAnchorObjId, strEditedName, "^[^<>/\\\\+\":;=|,*?']+$");

                    // Update dropdowns if needed
                    if (isStructure)
                    {
                        // Runs after every rename attempt: a start or end structure dropdown that
                        // currently points at this structure has its shown text set to the edited
                        // name.
                        if (GetStructureIdFromDropDown(ddStartStructure) == propertyAnchorObjId)
                            ddStartStructure.SetText(strEditedName, true);
                        if (GetStructureIdFromDropDown(ddEndStructure) == propertyAnchorObjId)
                            ddEndStructure.SetText(strEditedName, true);
                    }
                }
                #endregion
            }
            else if (currentParam == EditableParams.PipeRunParams.WallThickness)
            {
                // Wall thickness goes through the part-context helper for a pipe or a structure,
                // which reports the dialog outcome back through dlgResult.
                if (isPipe)
                {
                    editPipePartContextType(
                        strPropertyName,
                        propertyAnchorObjId,
                        PartContextType.LinearWallThickness,
                        ref dlgResult,
                        layoutStyle_explorerUI.StrElevationDisplayFormat);
                }
                if (isStructure)
                {
                    editStructurePartContextType(
                        strPropertyName,
                        propertyAnchorObjId,
                        PartContextType.LinearWallThickness,
                        ref dlgResult,
                        layoutStyle_explorerUI.StrElevationDisplayFormat);
                }
            }
            else if (currentParam == EditableParams.PipeRunParams.PipeSlope && isPipe)
            {
                #region Pipe Slope Editing
                // Defaults to Invert, so the invert levels are written unless the dialog changes
                // this to Crown or Centerline.
                PipeElevationEditType elevEditType = PipeElevationEditType.Invert;

                using (DocumentLock acDocuLock = acaddoc.LockDocument())
                using (Transaction acTrans = acaddoc.Database.TransactionManager.StartTransaction())
                using (Pipe acPipe = acTrans.GetObject(propertyAnchorObjId, OpenMode.ForRead) as Pipe)
                {
                    // If the id does not open as a Pipe, dlgResult stays Cancel and the handler
                    // ends with a redraw.
                    if (acPipe != null)
                    {
                        double editedLengthVal = 0;
                        bool fallbackToCrownEdit = false;

                        // The stored slope is multiplied by 100 before display, so 0.015 is handed
                        // to the dialog as 1.5.
                        double prop_pc_Slope = 100 * 
                            NetApi.GetPipePropertyDoubleByPipe(acTrans, acPipe, EditableParams.PipeParams.Slope);
                        double prop_pc_Length2D = 
                            NetApi.GetPipePropertyDoubleByPipe(acTrans, acPipe, EditableParams.PipeParams.Length2D);
                        double prop_pc_StartCrownLevel = 
                            NetApi.GetPipePropertyDoubleByPipe(acTrans, acPipe, EditableParams.PipeParams.StartCrownLevel);
                        double prop_pc_EndCrownLevel = 
                            NetApi.GetPipePropertyDoubleByPipe(acTrans, acPipe, EditableParams.PipeParams.EndCrownLevel);
                        double prop_pc_StartCenterlineLevel = 
                            NetApi.GetPipePropertyDoubleByPipe(acTrans, acPipe, EditableParams.PipeParams.StartCenterlineLevel);
                        double prop_pc_EndCenterlineLevel = 
                            NetApi.GetPipePropertyDoubleByPipe(acTrans, acPipe, EditableParams.PipeParams.EndCenterlineLevel);
                        double prop_pc_StartInvertLevel = 
                            NetApi.GetPipePropertyDoubleByPipe(acTrans, acPipe, EditableParams.PipeParams.StartInvertLevel);
                        double prop_pc_EndInvertLevel = 
                            NetApi.GetPipePropertyDoubleByPipe(acTrans, acPipe, EditableParams.PipeParams.EndInvertLevel);

                        // Each Point3d packs one pipe end's three levels: X holds the invert, Y
                        // the centerline and Z the crown. The write-back below depends on this
                        // layout.
                        Point3d Prop_p3d_StartLocations = 
                            new Point3d(prop_pc_StartInvertLevel, prop_pc_StartCenterlineLevel, prop_pc_StartCrownLevel);
                        Point3d Prop_p3d_EndLocations = 
                            new Point3d(prop_pc_EndInvertLevel, prop_pc_EndCenterlineLevel, prop_pc_EndCrownLevel);

                        // Names of the start and end structures are looked up only to be shown by
                        // the dialog.
                        string structNameStart = NetApi.GetStructureNameByObjectId(acTrans, acPipe.StartStructureId);
                        string structNameEnd = NetApi.GetStructureNameByObjectId(acTrans, acPipe.EndStructureId);

                        // The dialog returns edited levels and the chosen elevation type through
                        // the ref arguments; nothing is written unless it returns OK.
                        dlgResult = showEditPipeSlopeForm(
                            layoutStyle_explorerUI.ElevationDecimalPlaces,
                            layoutStyle_explorerUI.SlopeDecimalPlaces,
                            prop_pc_Length2D,
                            ref prop_pc_Slope,
                            ref Prop_p3d_StartLocations,
                            ref Prop_p3d_EndLocations,
                            ref elevEditType,
                            EditableParams.PipeParams.Slope,
                            false,
                            ref editedLengthVal,
                            ref fallbackToCrownEdit,
                            structNameStart,
                            structNameEnd,
                            0, 0);

                        if (dlgResult == DialogResult.OK)
                        {
                            // The pipe was opened ForRead for the dialog, so it is upgraded before
                            // the level writes in the same transaction.
                            acPipe.UpgradeOpen();
                            // Only the pair of levels matching the chosen edit type is written. A
                            // Crown edit sets both crown levels from the Z components, for
                            // example.
                            if (elevEditType == PipeElevationEditType.Crown)
                            {
                                NetApi.SetPipePropertyDouble(acTrans, propertyAnchorObjId, 
                                    EditableParams.PipeParams.StartCrownLevel, Prop_p3d_StartLocations.Z);
                                NetApi.SetPipePropertyDouble(acTrans, propertyAnchorObjId, 
                                    EditableParams.PipeParams.EndCrownLevel, Prop_p3d_EndLocations.Z);
                            }
                            else if (elevEditType == PipeElevationEditType.Centerline)
                            {
                                NetApi.SetPipePropertyDouble(acTrans, propertyAnchorObjId, 
                                    EditableParams.PipeParams.StartCenterlineLevel, Prop_p3d_StartLocations.Y);
                                NetApi.SetPipePropertyDouble(acTrans, propertyAnchorObjId, 
                                    EditableParams.PipeParams.EndCenterlineLevel, Prop_p3d_EndLocations.Y);
                            }
                            else
                            {
                                // Any other edit type, including the Invert default, writes the
                                // invert levels from the X components.
                                NetApi.SetPipePropertyDouble(acTrans, propertyAnchorObjId, 
                                    EditableParams.PipeParams.StartInvertLevel, Prop_p3d_StartLocations.X);
                                NetApi.SetPipePropertyDouble(acTrans, propertyAnchorObjId, 
                                    EditableParams.PipeParams.EndInvertLevel, Prop_p3d_EndLocations.X);
                            }
                            // Commits the level changes; cancelling skips the commit, so the
                            // disposed transaction discards the upgrade.
                            acTrans.Commit();
                        }
                    }
                }
                #endregion
            }
            else if (currentParam == EditableParams.PipeRunParams.InnerWidth && isPipe)
            {
                #region Pipe Inner Width
                PartContextType[] requestedWidthParts;
                using (Transaction acTrans = acaddoc.Database.TransactionManager.StartTransaction())
                using (Pipe pipe = acTrans.GetObject(propertyAnchorObjId, OpenMode.ForRead) as Pipe)
                {
                    if (pipe == null) return;
                    // Reads which part contexts the pipe's part data supports, so the right width
                    // parameter can be chosen before the transaction closes.
                    requestedWidthParts = pipe.PartData.GetSupportedContexts();
                }

                // Inner width is edited when supported; otherwise the same column edits the outer
                // width.
                if (requestedWidthParts.Contains(PartContextType.LinearInnerWidth))
                {
                    editPipePartContextType(
                        strPropertyName,
                        propertyAnchorObjId,
                        PartContextType.LinearInnerWidth,
                        ref dlgResult,
                        layoutStyle_explorerUI.StrElevationDisplayFormat);
                }
                else
                {
                    // Fallback for pipe parts that do not list LinearInnerWidth among their
                    // supported contexts.
                    editPipePartContextType(
                        strPropertyName,
                        propertyAnchorObjId,
                        PartContextType.LinearOuterWidth,
                        ref dlgResult,
                        layoutStyle_explorerUI.StrElevationDisplayFormat);
                }
                #endregion
            }
            else if (currentParam == EditableParams.PipeRunParams.InnerWidth && isStructure)
            {
                #region Structure Inner Width
                PartContextType[] requestedWidthParts;
                using (Transaction acTrans = acaddoc.Database.TransactionManager.StartTransaction())
                using (Structure structure = acTrans.GetObject(propertyAnchorObjId, OpenMode.ForRead) as Structure)
                {
                    if (structure == null) return;
                    // Reads the structure's supported contexts, which decide between the
                    // radius-or-width and the sump-or-width parameter.
                    requestedWidthParts = structure.PartData.GetSupportedContexts();
                }

                // Radius or width is preferred; a structure without it has the sump-or-width
                // parameter edited in this column instead.
                if (requestedWidthParts.Contains(PartContextType.StructureRadiusOrWidth))
                {
                    editStructurePartContextType(
                        strPropertyName,
                        propertyAnchorObjId,
                        PartContextType.StructureRadiusOrWidth,
                        ref dlgResult,
                        layoutStyle_explorerUI.StrElevationDisplayFormat);
                }
                else
                {
                    editStructurePartContextType(
                        strPropertyName,
                        propertyAnchorObjId,
                        PartContextType.StructureSumpOrWidth,
                        ref dlgResult,
                        layoutStyle_explorerUI.StrElevationDisplayFormat);
                }
                #endregion
            }
            else if (currentParam == EditableParams.PipeRunParams.InnerLength && isStructure)
            {
                // Inner length applies only to structures; a pipe double-clicked in this column
                // falls through all branches and gets only a redraw.
                editStructurePartContextType(
                    strPropertyName,
                    propertyAnchorObjId,
                    PartContextType.StructureLength,
                    ref dlgResult,
                    layoutStyle_explorerUI.StrElevationDisplayFormat);
            }

            // Update dynamic objects and refresh if changes were made
            if (dlgResult == DialogResult.OK)
            {
                #region Update Stale Dynamic Objects
                // After an accepted edit, the cached entries for the edited part and the parts
                // connected to it are refreshed, passing the rename flag along.
                if (isStructure)
                {
                    // ObjectId.GetObject opens the object through the database's top transaction,
                    // which is the one started here.
                    using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                    using (Structure structure = propertyAnchorObjId.GetObject(OpenMode.ForRead) as Structure)
                    {
                        // Refreshes the structure and its connected pipes in the main UI caches,
                        // with ObjectId.Null as the last argument.
                        NetApi.UpdateStructureAndConnectedPipesInCache(
                            acTrans,
                            structure,
                            structures_forMainUI,
                            pipes_forMainUI,
                            network_PartFamilies,
                            layoutStyle_explorerUI,
                            updateStaleDynamicObjects,
                            ObjectId.Null);
                    }
                }
                if (isPipe)
                {
                    using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                    using (Pipe pipe = propertyAnchorObjId.GetObject(OpenMode.ForRead) as Pipe)
                    {
                        // Refreshes the pipe and its connected structures in the caches, passing
                        // an empty id list as the last argument.
                        NetApi.UpdatePipeAndConnectedStructuresInCache(
                            acTrans,
                            pipe,
                            pipes_forMainUI,
                            structures_forMainUI,
                            network_PartFamilies,
                            layoutStyle_explorerUI,
                            updateStaleDynamicObjects,
                            new List<ObjectId>());
                    }
                }
                #endregion

                // Flags the pipe run tab for an update before the combined cache and list rebuild,
                // which keeps the current selection names.
                bl_tabPipeRun_NeedsUpdating = true;
                // Selected names are collected before the rebuild and passed to it.
                updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
                processStaleDynamicObjectSetActions();
                // Gives focus back to the pipe run list view after the refresh.
                lv.Select();
            }
            else
            {
                // Without an accepted edit, the network view is only redrawn at the stored drag
                // coordinates; the early returns above skip even this.
                redrawNetworkView(networkView_DragCoords, false);
            }
        }

        #endregion
    }
}
