/*
 * Lets the user edit, in place, the cell they double-click in the explorer form's point-group and
 * surface list views. Each handler finds the hit column, reads that column's Tag as a parameter
 * code, takes the ObjectId of the selected row, and branches on the code to show a string,
 * description, choice or number editor. Names and descriptions are applied through NetApi setters
 * inside a retry loop. Style, lock, override and factor edits open the object in a transaction
 * under a document lock and commit only when the dialog returns OK. After an OK result, the list
 * view is refilled from the current selection and processStaleDynamicObjectSetActions runs.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices;
using Windows = System.Windows;
using Forms = Telerik.WinControls.UI;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using PointGroup = Autodesk.Civil.DatabaseServices.PointGroup;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using TinVolumeSurface = Autodesk.Civil.DatabaseServices.TinVolumeSurface;
using GridVolumeSurface = Autodesk.Civil.DatabaseServices.GridVolumeSurface;

namespace ObreRel.C3D.ProjectExplorer
{
    #region ExplorerForm.cs

    /// <summary>
    /// Project Explorer form
    /// </summary>
    partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Edits one point-group property, chosen by the column under the double-click; the result
        /// variable decides at the end whether the list is rebuilt.
        /// </summary>
        private void lvPointGroups_DoubleClick(
            object sender,
            EventArgs e)
        {
            // The Civil document is used only by the label-style branch, to reach the point label
            // style collection.
            CivilDocument civDoc = CivilApplication.ActiveDocument;
            // Despite its name, db holds the active Document; its Database property supplies the
            // transaction manager, and LockDocument is called on the Document itself.
            Document db = AcApp.DocumentManager.MdiActiveDocument;
            System.Windows.Forms.ListView lv = lvPointGroups;
            // A negative index means no usable column was hit, for example a click outside any
            // subitem, so nothing is edited.
            int modifiableListIndex = CvxListViewTools.GetHitListViewColumnIndex(lv);
            if (modifiableListIndex < 0)
                return;
            // The column Tag is unboxed straight to int, so every column that can be hit must
            // carry a boxed int parameter code.
            int paramCode = (int)lv.Columns[modifiableListIndex].Tag;
            string nameOfParam = lv.Columns[modifiableListIndex].Text;
            ObjectId pointGroupObjId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lv);
            // The int code is cast to the enum without a range check; a code matching no branch
            // below falls through with result still Ignore, so no refresh happens.
            EditableParams.PointGroupParams paramCodeToSelect = (EditableParams.PointGroupParams)paramCode;

            // Ignore serves as the "nothing applied" sentinel; only OK triggers the refresh at the
            // end of the method.
            DialogResult nullDialogResult = DialogResult.Ignore;
            DialogResult result = nullDialogResult;            

            if (paramCodeToSelect == EditableParams.PointGroupParams.Name)
            {
                // Renaming is refused up front for groups NetApi reports as not editable; the else
                // branch explains this to the user.
                if (NetApi.IsPointGroupEditable(pointGroupObjId) == true)
                {
                    bool isLocked = false;
                    // This transaction only reads the lock flag and is never committed; no
                    // document lock is taken because nothing is written.
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        if (tr.GetObject(pointGroupObjId, OpenMode.ForRead) is PointGroup pointGroup)
                        {
                            isLocked = pointGroup.IsLocked;
                        }
                    }
                    // Both old and new name start from the cell text, and newName is passed by
                    // ref, so each retry reopens the editor with what the user last typed.
                    string oldName = lv.SelectedItems[0].SubItems[modifiableListIndex].Text;
                    string newName = lv.SelectedItems[0].SubItems[modifiableListIndex].Text;
                    bool nameApplied = false;
                    // The loop repeats only while SetObjectName returns false; leaving it any
                    // other way needs a cancel or an unchanged name, both of which return before
                    // the refresh.
                    while (nameApplied == false)
                    {
                        // The lock state is passed negated as the editor's last argument.
                        result = showEditStringForm(Localizer.GetString("UICaption_SetValue"), nameOfParam, ref newName, !isLocked);
                        if (result != DialogResult.OK || oldName == newName)
                            return;
                        // The pattern matches one or more characters, none from the set < > / \ +
                        // " : ; = | , * ? and the single quote (the doubled quote in the verbatim
                        // string is one quote character). For example, "Ground 1" matches, while
                        // "a/b" does not.
                        nameApplied = NetApi.SetObjectName(pointGroupObjId, newName, @"^[^<>/\\+"":;=|,*?']+$");
                    }
                }
                else
                {
                    // Only the group's name is fetched here, to fill the localized warning text.
                    string pntGrouoName = NetApi.GetPointGroupNameByObjectId(pointGroupObjId);
                    string errorMessage = string.Format(Localizer.GetString("EXUI_The_0_point_group_cannot_be_renamed"), pntGrouoName);
                    showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning, errorMessage);
                    return;
                }
            }
            else if (paramCodeToSelect == EditableParams.PointGroupParams.Description)
            {
                // Description edits use the same editability gate as names, with their own warning
                // message.
                if (NetApi.IsPointGroupEditable(pointGroupObjId) == true)
                {
                    bool isLocked = false;
                    string oldDescription = string.Empty;
                    string newDescription = string.Empty;
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        // If the id does not resolve to a PointGroup, the handler returns with no
                        // dialog shown.
                        if (tr.GetObject(pointGroupObjId, OpenMode.ForRead) is PointGroup pointGroup)
                        {
                            oldDescription = pointGroup.Description;
                            newDescription = pointGroup.Description;
                            isLocked = pointGroup.IsLocked;
                        }
                        else
                            return;
                    }
                    // This is the same retry pattern as the name loop, but the description setter
                    // takes no validation pattern.
                    bool nameevised = false;
                    while (nameevised == false)
                    {
                        // newDescription is passed by ref, so the text the user typed survives
                        // into the next retry.
                        result = showEditDescriptionForm(ref newDescription, !isLocked, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
                        if (result != DialogResult.OK || oldDescription == newDescription)
                            return;
                        nameevised = NetApi.SetPointGroupDescription(pointGroupObjId, newDescription);
                    }
                }
                else
                {
                    string pntGrouoName = NetApi.GetPointGroupNameByObjectId(pointGroupObjId);
                    string errorMessage = string.Format(Localizer.GetString("EXUI_The_0_point_group_description_cannot_be_changed"), pntGrouoName);
                    showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning, errorMessage);
                    return;
                }
            }
            else if (paramCodeToSelect == EditableParams.PointGroupParams.PointStyle)
            {
                // Every branch that writes takes a document lock, because the write starts from a
                // form event; the lock spans the whole transaction, including the time the dialog
                // is open.
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        // The group is opened for write before the dialog is shown, so it stays
                        // open for write while the user chooses.
                        if (tr.GetObject(pointGroupObjId, OpenMode.ForWrite) is PointGroup pointGroup)
                        {
                            List<KeyValuePair<ObjectId, string>> pointStylesList = NetApi.GetPointStylesList(tr, true);
                            // A "None" entry with ObjectId.Null is put at index 0. Every real
                            // style shifts up by one, and choosing None assigns ObjectId.Null as
                            // the style.
                            pointStylesList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
                            // The dictionary keys are list positions, so the index the dialog
                            // returns maps straight back into pointStylesList. For example, with
                            // [None, A, B] and the group on B, firmId starts at 2; choosing 1
                            // assigns A's id.
                            Dictionary<int, string> pointStylesListInd = new Dictionary<int, string>();
                            int firmId = 0;
                            int arrayInd = -1;
                            foreach (KeyValuePair<ObjectId, string> item in pointStylesList)
                            {
                                arrayInd++;
                                pointStylesListInd.Add(arrayInd, item.Value);
                                // If no entry matches, firmId stays 0 and the dialog opens on
                                // None; a group with a null style id also matches index 0. If ids
                                // repeat, the last match wins.
                                if (item.Key == pointGroup.PointStyleId)
                                    firmId = arrayInd;
                            }
                            result = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), nameOfParam, ref firmId, pointStylesListInd, true);
                            if (result == DialogResult.OK)
                            {
                                // The chosen index is used as a list index, so it must be one of
                                // the dictionary keys built above.
                                pointGroup.PointStyleId = pointStylesList[firmId].Key;
                                // Without Commit, disposing the transaction discards the change.
                                tr.Commit();
                            }
                        }
                    }
                }
            }
            else if (paramCodeToSelect == EditableParams.PointGroupParams.PointLabelStyle)
            {
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        // Unlike the point-style branch, the group is opened for read and upgraded
                        // to write only after the user confirms.
                        if (tr.GetObject(pointGroupObjId, OpenMode.ForRead) is PointGroup pointGroup)
                        {
                            // Label styles come from the Civil document's point label style
                            // collection and get the same leading None entry and index mapping as
                            // point styles.
                            List<KeyValuePair<ObjectId, string>> labelStylesList = NetApi.GetLabelStylesListByType(tr, civDoc.Styles.LabelStyles.PointLabelStyles.LabelStyles, true);
                            labelStylesList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
                            Dictionary<int, string> labelStylesListInd = new Dictionary<int, string>();
                            int firmId = 0;
                            int arrayInd = -1;
                            foreach (KeyValuePair<ObjectId, string> item in labelStylesList)
                            {
                                arrayInd++;
                                labelStylesListInd.Add(arrayInd, item.Value);
                                if (item.Key == pointGroup.PointLabelStyleId)
                                    firmId = arrayInd;
                            }
                            result = showEditEnumForm(Localizer.GetString("EXUI_Change_Point_Label_Style"), nameOfParam, ref firmId, labelStylesListInd, true);
                            if (result == DialogResult.OK)
                            {
                                // The upgrade must come before the property is set, because the
                                // object was opened for read.
                                pointGroup.UpgradeOpen();
                                pointGroup.PointLabelStyleId = labelStylesList[firmId].Key;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
            else if (paramCodeToSelect == EditableParams.PointGroupParams.IsLocked)
            {
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        if (tr.GetObject(pointGroupObjId, OpenMode.ForWrite) is PointGroup pointGroup)
                        {
                            // The flag is turned into 0 or 1 so the two-item No/Yes dictionary can
                            // be used as a choice list: 0 is No and 1 is Yes.
                            int bolVal = Convert.ToInt32(pointGroup.IsLocked);
                            Dictionary<int, string> boolList = new Dictionary<int, string>() { { 0, Localizer.GetString("EUI_No") }, { 1, Localizer.GetString("EUI_Yes") } };
                            result = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), nameOfParam, ref bolVal, boolList, true);
                            if (result == DialogResult.OK)
                            {
                                // Only a returned value of 1 sets the flag; any other index clears
                                // it.
                                pointGroup.IsLocked = bolVal == 1;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
            else if (paramCodeToSelect == EditableParams.PointGroupParams.IsPointStyleOverridden)
            {
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        if (tr.GetObject(pointGroupObjId, OpenMode.ForWrite) is PointGroup pointGroup)
                        {
                            // This is the same No/Yes mapping as the lock branch, applied to the
                            // point-style override flag.
                            int bolVal = Convert.ToInt32(pointGroup.IsPointStyleOverridden);
                            Dictionary<int, string> boolList = new Dictionary<int, string>() { { 0, Localizer.GetString("EUI_No") }, { 1, Localizer.GetString("EUI_Yes") } };
                            result = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), nameOfParam, ref bolVal, boolList, true);
                            if (result == DialogResult.OK)
                            {
                                // The write happens inside the already write-opened group, and is
                                // committed only on OK.
                                pointGroup.IsPointStyleOverridden = bolVal == 1;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
            else if (paramCodeToSelect == EditableParams.PointGroupParams.IsPointLabelStyleOverridden)
            {
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        if (tr.GetObject(pointGroupObjId, OpenMode.ForWrite) is PointGroup pointGroup)
                        {
                            // This repeats the boolean-choice pattern for the label-style override
                            // flag.
                            int bolVal = Convert.ToInt32(pointGroup.IsPointLabelStyleOverridden);
                            Dictionary<int, string> boolList = new Dictionary<int, string>() { { 0, Localizer.GetString("EUI_No") }, { 1, Localizer.GetString("EUI_Yes") } };
                            result = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), nameOfParam, ref bolVal, boolList, true);
                            if (result == DialogResult.OK)
                            {
                                pointGroup.IsPointLabelStyleOverridden = bolVal == 1;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
            else if (paramCodeToSelect == EditableParams.PointGroupParams.IsRawDescriptionOverridden)
            {
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        if (tr.GetObject(pointGroupObjId, OpenMode.ForWrite) is PointGroup pointGroup)
                        {
                            // This repeats the boolean-choice pattern for the raw-description
                            // override flag.
                            int bolVal = Convert.ToInt32(pointGroup.IsRawDescriptionOverridden);
                            Dictionary<int, string> boolList = new Dictionary<int, string>() { { 0, Localizer.GetString("EUI_No") }, { 1, Localizer.GetString("EUI_Yes") } };
                            result = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), nameOfParam, ref bolVal, boolList, true);
                            if (result == DialogResult.OK)
                            {
                                pointGroup.IsRawDescriptionOverridden = bolVal == 1;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
            else if (paramCodeToSelect == EditableParams.PointGroupParams.IsElevationOverridden)
            {
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        if (tr.GetObject(pointGroupObjId, OpenMode.ForWrite) is PointGroup pointGroup)
                        {
                            // This repeats the boolean-choice pattern for the elevation override
                            // flag; the object is opened for write before the dialog, as in the
                            // other flag branches.
                            int bolVal = Convert.ToInt32(pointGroup.IsElevationOverridden);
                            Dictionary<int, string> boolList = new Dictionary<int, string>() { { 0, Localizer.GetString("EUI_No") }, { 1, Localizer.GetString("EUI_Yes") } };
                            result = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), nameOfParam, ref bolVal, boolList, true);
                            if (result == DialogResult.OK)
                            {
                                pointGroup.IsElevationOverridden = bolVal == 1;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
            // result is OK only if a branch applied a change: a successful rename or description
            // loop, or a committed transaction.
            if (result == DialogResult.OK)
            {
                // The list is rebuilt from the names of the currently selected items, which are
                // read before the rebuild replaces the items.
                fillPointGroupListView(
                    false,
                    lvPointGroups,
                    tCtrlPointGroups,
                    ssPointGroups,
                    CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPointGroups),
                    this.layoutStyle_explorerUI,
                    this.preferencesStyle.ShowEditableParametersInMainUI);
                // Runs after the list has been refreshed, once per applied edit.
                processStaleDynamicObjectSetActions();
            }
        }

        /// <summary>
        /// Surfaces list view double click
        /// </summary>
        private void lvSurfaces_DoubleClick(
            object sender,
            EventArgs e)
        {            
            // As in the point-group handler, db holds the active Document, not a Database.
            Document db = AcApp.DocumentManager.MdiActiveDocument;
            System.Windows.Forms.ListView lv = lvSurfaces;
            // A negative index means no editable column was hit, so the handler does nothing.
            int modifiableListIndex = CvxListViewTools.GetHitListViewColumnIndex(lv);
            if (modifiableListIndex < 0)
                return;
            int paramCode = (int)lv.Columns[modifiableListIndex].Tag;
            string nameOfParam = lv.Columns[modifiableListIndex].Text;
            ObjectId surfaceObjId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lv);
            // The sign of a column's code controls editing of surfaces referenced from a data
            // shortcut. Positive codes are blocked for them, while zero or negative codes pass.
            // For example, Tag -3 on a referenced surface is edited as code 3, but Tag 3 returns
            // here.
            if (NetApi.IsObjectReferencedFromDataShortcut(surfaceObjId) && paramCode > 0)
                return;
            // Math.Abs removes the sign, so a positive and a negative code select the same
            // parameter.
            EditableParams.SurfaceParams paramCodeToSelect = (EditableParams.SurfaceParams)Math.Abs(paramCode);
            
            DialogResult nullDialogResult = DialogResult.Ignore;
            DialogResult result = nullDialogResult;            

            if (paramCodeToSelect == EditableParams.SurfaceParams.Name)
            {
                // Unlike point groups, surfaces have no editability check before renaming; only
                // the Lock flag is read, in an uncommitted read-only transaction.
                bool isLocked = false;
                using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                {
                    if (tr.GetObject(surfaceObjId, OpenMode.ForRead) is Surface surface)
                    {
                        isLocked = surface.Lock;
                    }
                }
                string oldName = lv.SelectedItems[0].SubItems[modifiableListIndex].Text;
                string newName = lv.SelectedItems[0].SubItems[modifiableListIndex].Text;
                bool nameApplied = false;
                // Same retry loop as for point groups: it repeats while SetObjectName returns
                // false, and returns on cancel or an unchanged name.
                while (nameApplied == false)
                {
                    result = showEditStringForm(Localizer.GetString("UICaption_SetValue"), nameOfParam, ref newName, !isLocked);
                    if (result != DialogResult.OK || oldName == newName)
                        return;
                    // This is the same name pattern as the point-group rename.
                    nameApplied = NetApi.SetObjectName(surfaceObjId, newName, @"^[^<>/\\+"":;=|,*?']+$");
                }
            }
            else if (paramCodeToSelect == EditableParams.SurfaceParams.Description)
            {
                bool isLocked = false;
                string oldDescription = string.Empty;
                string newDescription = string.Empty;
                using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                {
                    // If the id does not resolve to a Surface, the handler returns before any
                    // dialog is shown.
                    if (tr.GetObject(surfaceObjId, OpenMode.ForRead) is Surface surface)
                    {
                        oldDescription = surface.Description;
                        newDescription = surface.Description;
                        isLocked = surface.Lock;
                    }
                    else
                        return;
                }
                bool nameevised = false;
                while (nameevised == false)
                {
                    result = showEditDescriptionForm(ref newDescription, !isLocked, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
                    if (result != DialogResult.OK || oldDescription == newDescription)
                        return;
                    // Surfaces use the general SetObjectDescription, not the point-group-specific
                    // setter.
                    nameevised = NetApi.SetObjectDescription(surfaceObjId, newDescription);
                }
            }
            else if (paramCodeToSelect == EditableParams.SurfaceParams.ObjectStyle)
            {
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        if (tr.GetObject(surfaceObjId, OpenMode.ForWrite) is Surface surface)
                        {
                            // No "None" entry is added here, so list indexes match the dialog
                            // indexes directly. If the current style is not found, the dialog
                            // opens on the first style.
                            List<KeyValuePair<ObjectId, string>> stylesList = NetApi.GetSurfaceStylesList(tr, true);
                            Dictionary<int, string> stylesListInd = new Dictionary<int, string>();
                            int firmId = 0;
                            int arrayInd = -1;
                            foreach (KeyValuePair<ObjectId, string> item in stylesList)
                            {
                                arrayInd++;
                                stylesListInd.Add(arrayInd, item.Value);
                                if (item.Key == surface.StyleId)
                                    firmId = arrayInd;
                            }
                            // Here the editor's last argument depends on the surface's Lock flag,
                            // unlike the lock branch below, which passes true.
                            result = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), nameOfParam, ref firmId, stylesListInd, !surface.Lock);
                            if (result == DialogResult.OK)
                            {
                                surface.StyleId = stylesList[firmId].Key;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
            else if (paramCodeToSelect == EditableParams.SurfaceParams.IsLocked)
            {
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        if (tr.GetObject(surfaceObjId, OpenMode.ForWrite) is Surface surface)
                        {
                            // Lock is mapped to 0 (No) or 1 (Yes) for the choice dialog; the
                            // surface was already opened for write.
                            int bolVal = Convert.ToInt32(surface.Lock);
                            Dictionary<int, string> boolList = new Dictionary<int, string>() { { 0, Localizer.GetString("EUI_No") }, { 1, Localizer.GetString("EUI_Yes") } };
                            result = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), nameOfParam, ref bolVal, boolList, true);
                            if (result == DialogResult.OK)
                            {
                                // Only a returned value of 1 locks the surface.
                                surface.Lock = bolVal == 1;
                                tr.Commit();
                            }
                        }
                    }
                }
            }
            else if (paramCodeToSelect == EditableParams.SurfaceParams.CutFactor)
            {
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        // CutFactor is found only on TIN-volume and grid-volume surfaces, so each
                        // type is tested in turn. For any other surface type, both tests fail,
                        // result stays Ignore, and nothing is committed or refreshed.
                        if (tr.GetObject(surfaceObjId, OpenMode.ForRead) is TinVolumeSurface surface1)
                        {
                            // The surface is upgraded to write before the dialog opens, so it is
                            // held for write while the user edits.
                            surface1.UpgradeOpen();
                            double nvVal = surface1.CutFactor;
                            // The number of decimal places shown comes from the layout style's
                            // world setting.
                            result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), this.layoutStyle_explorerUI.WorldDecimalPlaces, ref nvVal, true);
                            if (result == DialogResult.OK)
                            {
                                surface1.CutFactor = nvVal;
                            }
                        }
                        // This second test runs even after the first matched; it can add a second
                        // dialog only if the object is both types.
                        if (tr.GetObject(surfaceObjId, OpenMode.ForRead) is GridVolumeSurface surface2)
                        {
                            surface2.UpgradeOpen();
                            double nvVal = surface2.CutFactor;
                            result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), this.layoutStyle_explorerUI.WorldDecimalPlaces, ref nvVal, true);
                            if (result == DialogResult.OK)
                            {
                                surface2.CutFactor = nvVal;
                            }
                        }
                        // A single commit covers whichever type matched; without OK, disposing the
                        // transaction discards the upgrade.
                        if (result == DialogResult.OK)
                            tr.Commit();
                    }
                }
            }
            else if (paramCodeToSelect == EditableParams.SurfaceParams.FillFactor)
            {
                using (DocumentLock docLock = db.LockDocument())
                {
                    using (Transaction tr = db.Database.TransactionManager.StartTransaction())
                    {
                        // FillFactor follows the CutFactor branch exactly: TIN-volume first, then
                        // grid-volume, each upgraded before its dialog.
                        if (tr.GetObject(surfaceObjId, OpenMode.ForRead) is TinVolumeSurface surface1)
                        {
                            surface1.UpgradeOpen();
                            double nvVal = surface1.FillFactor;
                            result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), this.layoutStyle_explorerUI.WorldDecimalPlaces, ref nvVal, true);
                            if (result == DialogResult.OK)
                            {
                                surface1.FillFactor = nvVal;
                            }
                        }
                        if (tr.GetObject(surfaceObjId, OpenMode.ForRead) is GridVolumeSurface surface2)
                        {
                            surface2.UpgradeOpen();
                            double nvVal = surface2.FillFactor;
                            result = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), this.layoutStyle_explorerUI.WorldDecimalPlaces, ref nvVal, true);
                            if (result == DialogResult.OK)
                            {
                                surface2.FillFactor = nvVal;
                            }
                        }
                        // The commit depends on the last dialog result; a cancel leaves the factor
                        // unchanged.
                        if (result == DialogResult.OK)
                            tr.Commit();
                    }
                }
            }
            // The refresh runs only after an applied edit, as in the point-group handler.
            if (result == DialogResult.OK)
            {
                // The surface list is rebuilt from the current selection names, with the four
                // preference flags choosing which surface types are listed.
                fillSurfaceListView(false,
                    lvSurfaces,
                    tCtrlSurfaces,
                    ssSurfaces,
                    CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvSurfaces),
                    lvSurfacesMenu,
                    this.preferencesStyle.ShowTinSurfaces,
                    this.preferencesStyle.ShowGridSurfaces,
                    this.preferencesStyle.ShowTinVolumeSurfaces,
                    this.preferencesStyle.ShowGridVolumeSurfaces,
                    true,
                    this.layoutStyle_explorerUI,
                    this.preferencesStyle.ShowEditableParametersInMainUI);
                // Stale dynamic object set actions are processed after the surface list has been
                // rebuilt.
                processStaleDynamicObjectSetActions();
            }
        }
    }

    #endregion
}
