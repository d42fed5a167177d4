/*
 * Handles double-clicks on the cogo points list so the user can edit one property of one point in
 * place. The clicked column's Tag selects which CogoPointParams value is edited. The selected row
 * index picks the matching cached entry in cogoPoints_forMainUI, and that entry's point number is
 * resolved to an ObjectId in the active Civil document. Each property branch opens a dialog seeded
 * with the current value and writes the result back inside a document lock and a write
 * transaction, committing only when the dialog returns OK. After a confirmed edit, the row's
 * cached details are rebuilt from the drawing and compared again against the chosen point group.
 * The list is then repainted and stale dynamic object set actions are processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.Geometry;
using g = Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;
using ObreRel.C3D.ProjectExplorer;
using ObreRel.C3D.ProjectExplorer.EditableParams;                      

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// This file is part of ExplorerForm and it covers editable properties in the main UI's cogo points ListView control.
    /// </summary>

    internal partial class ExplorerForm : System.Windows.Forms.Form
    {

        #region CogoPointsListViewManagement

        /// <summary>
        /// Runs only for exactly one selected row; otherwise it returns without changes. The row
        /// index is used both for the ListView items and for cogoPoints_forMainUI, so the two must
        /// stay in the same order.
        /// </summary>
        private void lvCogoPoints_DoubleClick(object sender, EventArgs e)
        {
            ListView lvCogoPoints = this.lvCogoPoints;
            if (lvCogoPoints.SelectedIndices.Count != 1)
            {
                return;
            }

            int selIndex = lvCogoPoints.SelectedIndices[0];
            // A negative index means the click position did not map to any column, so there is
            // nothing to edit.
            int columnListId = CvxListViewTools.GetHitListViewColumnIndex(lvCogoPoints);
            if (columnListId < 0)
            {
                return;
            }

            // The column's Tag carries the integer value of a CogoPointParams member, which the
            // cast below turns into the branch selector. The column header text becomes the title
            // passed to the edit dialogs.
            int paramForColumn = (int)lvCogoPoints.Columns[columnListId].Tag;
            string title = lvCogoPoints.Columns[columnListId].Text;

            // The point number and Movable flag come from the cached row data, not from the
            // drawing; the number is what locates the point below.
            uint CPNumber = cogoPoints_forMainUI[selIndex].PointNumber;
            bool cpMovable = cogoPoints_forMainUI[selIndex].Movable;
            CogoPointParams cogoPointParameter = (ObreRel.C3D.ProjectExplorer.EditableParams.CogoPointParams)paramForColumn;
            ObjectId cpId = ObjectId.Null;
            // Both handles refer to the active drawing: dwg is used for the database, transactions
            // and locking, and doc for the Civil point collection and style lists.
            Document dwg = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            CivilDocument doc = CivilApplication.ActiveDocument;
            // This short transaction only resolves the point number to an ObjectId and is disposed
            // without commit, since nothing is written. If the number no longer exists or the id
            // is invalid, the handler returns before any dialog opens.
            using (dwg.Database.TransactionManager.StartTransaction())
            {
                if (!doc.CogoPoints.Contains(CPNumber))
                {
                    return;
                }
                cpId = doc.CogoPoints.GetPointByPointNumber(CPNumber);
                if (!NetApi.IsValidObjectId(cpId))
                {
                    return;
                }
            }

            // Stays 'Ignore' unless an edit below is confirmed; only a confirmed edit refreshes the list row.

            DialogResult dlgResult = DialogResult.Ignore;

            // The name edit reopens the dialog until NetApi.SetObjectName reports success, and
            // input keeps the last typed text so the user can correct it. Cancel, or a value equal
            // to the text before editing, ends the handler with no refresh. The pattern handed
            // over matches only non-empty strings without any of < > / \ + " : ; = | , * ? or a
            // single quote.
            if (cogoPointParameter == CogoPointParams.Name)
            {
                string valueBeforeEdit = lvCogoPoints.Items[selIndex].SubItems[columnListId].Text;
                string input = lvCogoPoints.Items[selIndex].SubItems[columnListId].Text;
                bool editWasDone = false;
                while (!editWasDone)
                {
                    dlgResult = showEditStringForm(Localizer.GetString("UICaption_SetValue"), title, ref input, true);
                    if (dlgResult != DialogResult.OK || valueBeforeEdit == input)
                    {
                        return;
                    }
                    // A false result loops back to the dialog. dlgResult is already OK at this
                    // point, so a successful rename falls through to the row refresh at the end.
                    editWasDone = NetApi.SetObjectName(cpId, input, "^[^<>/\\\\+\":;=|,*?']+$");
                }
            }
            else if (cogoPointParameter == CogoPointParams.DescriptionFormat)
            {
                // The remaining branches follow this pattern: lock the document, open the point
                // for write in a transaction, seed the dialog with the stored value, and commit
                // only on OK. Leaving the using blocks without Commit aborts the transaction, so a
                // cancelled dialog leaves the point unchanged. If the id does not resolve to a
                // CogoPoint, cp is null, the dialog is skipped and dlgResult stays Ignore.
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        string input = cp.DescriptionFormat;
                        dlgResult = showEditStringForm(Localizer.GetString("UICaption_SetValue"), title, ref input, true);
                        if (dlgResult == DialogResult.OK)
                        {
                            cp.DescriptionFormat = input;
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.RawDescription)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        string input = cp.RawDescription;
                        dlgResult = showEditStringForm(Localizer.GetString("UICaption_SetValue"), title, ref input, true);
                        if (dlgResult == DialogResult.OK)
                        {
                            cp.RawDescription = input;
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.Easting)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        double input = cp.Easting;
                        // Coordinates use the layout style's world decimal places. The point's
                        // cached Movable flag is handed to the editor together with the value.
                        dlgResult = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.WorldDecimalPlaces,
                            ref input, cpMovable);
                        if (dlgResult == DialogResult.OK)
                        {
                            cp.Easting = input;
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.Northing)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        double input = cp.Northing;
                        dlgResult = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.WorldDecimalPlaces,
                            ref input, cpMovable);
                        if (dlgResult == DialogResult.OK)
                        {
                            cp.Northing = input;
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.Level)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        double input = cp.Elevation;
                        // Elevation uses the elevation decimal places, and the scale and rotation
                        // branches below reuse that same setting.
                        dlgResult = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.ElevationDecimalPlaces,
                            ref input, cpMovable);
                        if (dlgResult == DialogResult.OK)
                        {
                            cp.Elevation = input;
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.ScaleFactorXY)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        double input = cp.ScaleXY;
                        dlgResult = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.ElevationDecimalPlaces,
                            ref input, cpMovable);
                        if (dlgResult == DialogResult.OK)
                        {
                            // Any exception from setting the scale is swallowed, and the
                            // transaction is still committed. dlgResult stays OK, so the refresh
                            // then shows whatever scale the point actually holds.
                            try
                            {
                                cp.ScaleXY = input;
                            }
                            catch
                            {
                            }
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.ScaleFactorZ)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        double input = cp.ScaleZ;
                        dlgResult = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.ElevationDecimalPlaces,
                            ref input, cpMovable);
                        if (dlgResult == DialogResult.OK)
                        {
                            try
                            {
                                // As with ScaleXY, a value the setter rejects is ignored, and the
                                // refreshed row reports the stored scale.
                                cp.ScaleZ = input;
                            }
                            catch
                            {
                            }
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.MarkerRotation)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        // MarkerRotation is stored in radians. It is converted to the layout
                        // style's bearing display units for editing and converted back before
                        // writing, so the dialog never shows radians directly.
                        double input = CvxUtilities.ConvertBearingInRadiansToDisplayedValue(cp.MarkerRotation, layoutStyle_explorerUI, false);
                        dlgResult = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.ElevationDecimalPlaces,
                            ref input, cpMovable);
                        if (dlgResult == DialogResult.OK)
                        {
                            cp.MarkerRotation = CvxUtilities.ConvertBearingInDisplayUnitsToRadians(input, layoutStyle_explorerUI, false);
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.LabelRotation)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        // This uses the same round trip as the marker rotation: radians to display
                        // units for the dialog, then back to radians on OK.
                        double input = CvxUtilities.ConvertBearingInRadiansToDisplayedValue(cp.LabelRotation, layoutStyle_explorerUI, false);
                        dlgResult = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.ElevationDecimalPlaces,
                            ref input, cpMovable);
                        if (dlgResult == DialogResult.OK)
                        {
                            cp.LabelRotation = CvxUtilities.ConvertBearingInDisplayUnitsToRadians(input, layoutStyle_explorerUI, false);
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.PointStyle)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        // The choice list gets a None entry at position 0 holding ObjectId.Null.
                        // Dictionary keys are list positions, so the selected key indexes straight
                        // back into styles. For example, entries [None, A, B] with the point using
                        // B give selected 2, while choosing 0 writes ObjectId.Null. If the current
                        // style is not in the list, selected stays 0 and None is preselected.
                        List<KeyValuePair<ObjectId, string>> styles = NetApi.GetPointStylesList(tr, true);
                        styles.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
                        Dictionary<int, string> stylesDict = new Dictionary<int, string>();
                        int selected = 0;
                        int i = -1;
                        foreach (KeyValuePair<ObjectId, string> kvPair in styles)
                        {
                            i++;
                            stylesDict.Add(i, kvPair.Value);
                            if (kvPair.Key == cp.StyleId)
                                selected = i;
                        }
                        dlgResult = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), title, ref selected, stylesDict, true);
                        if (dlgResult == DialogResult.OK)
                        {
                            cp.StyleId = styles[selected].Key;
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.PointLabelStyle)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        // This uses the same position-keyed scheme as the point style branch,
                        // built from the Civil document's point label style collection; None again
                        // maps to ObjectId.Null.
                        List<KeyValuePair<ObjectId, string>> labelStyles = NetApi.GetLabelStylesListByType(tr,
                            doc.Styles.LabelStyles.PointLabelStyles.LabelStyles, true);
                        labelStyles.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
                        Dictionary<int, string> labelStylesDict = new Dictionary<int, string>();
                        int selected = 0;
                        int i = -1;
                        foreach (KeyValuePair<ObjectId, string> kvPair in labelStyles)
                        {
                            i++;
                            labelStylesDict.Add(i, kvPair.Value);
                            if (kvPair.Key == cp.LabelStyleId)
                                selected = i;
                        }
                        dlgResult = showEditEnumForm(Localizer.GetString("EXUI_Change_Point_Label_Style"), title, ref selected, labelStylesDict, true);
                        if (dlgResult == DialogResult.OK)
                        {
                            cp.LabelStyleId = labelStyles[selected].Key;
                            tr.Commit();
                        }
                    }
                }
            }
            else if (cogoPointParameter == CogoPointParams.IsLocked)
            {
                using (DocumentLock docLock = dwg.LockDocument())
                using (Transaction tr = dwg.Database.TransactionManager.StartTransaction())
                using (CogoPoint cp = cpId.GetObject(OpenMode.ForWrite) as CogoPoint)
                {
                    if (cp != null)
                    {
                        // IsLocked is mapped to 0 for false and 1 for true so the enum dialog can
                        // offer No and Yes. The chosen key is mapped back by comparing it with 1.
                        int lock_ = Convert.ToInt32(cp.IsLocked);
                        Dictionary<int, string> stylesDict = new Dictionary<int, string>
                        {
                            { 0, Localizer.GetString("EUI_No") },
                            { 1, Localizer.GetString("EUI_Yes") }
                        };
                        dlgResult = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), title, ref lock_, stylesDict, true);
                        if (dlgResult == DialogResult.OK)
                        {
                            cp.IsLocked = lock_ == 1;
                            tr.Commit();
                        }
                    }
                }
            }

            // This runs after any confirmed edit, including a successful rename. A fresh
            // transaction rebuilds the cached row from the drawing, so the list shows the values
            // the point stores after the write rather than the typed input, for example a
            // swallowed scale change.
            if (dlgResult == DialogResult.OK)
            {
                using (Transaction tr = AcAp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    using (CogoPoint cp = cpId.GetObject(OpenMode.ForRead) as CogoPoint)
                    {
                        // These are id-to-name lookups for GetCogoPointDetails; the lists are
                        // requested with false here, where the editing branches pass true.
                        Dictionary<ObjectId, string> pointStyles = NetApi.GetPointStylesList(tr, false)
                                .ToDictionary(x => x.Key, x => x.Value);
                        Dictionary<ObjectId, string> labelStyles = NetApi.GetLabelStylesListByType(tr, doc.Styles.LabelStyles.PointLabelStyles.LabelStyles, false)
                                .ToDictionary(x => x.Key, x => x.Value);
                        // The cached entry is replaced at the same index, which keeps
                        // cogoPoints_forMainUI aligned with the list rows.
                        cogoPoints_forMainUI[selIndex] = NetApi.GetCogoPointDetails(tr, cp, pointStyles, labelStyles,
                                NetApi.AreTransformSettingsEnabled(), layoutStyle_explorerUI);

                        // The point group chosen in the comparison dropdown is kept as an ObjectId
                        // in its Tag. The refreshed point is compared against that scope so its
                        // comparison data matches the new values.
                        ObjectId oUIDScope = (ObjectId)ddPointGroupCompareTo.Tag;
                        NetApi.AddComparedObjectToCogoPointsList(tr, oUIDScope, new List<CvxCogoPoint> { cogoPoints_forMainUI[selIndex] },
                            layoutStyle_explorerUI);
                    }
                    // The repaint makes the list redraw the row from the updated cache.
                    lvCogoPoints.Invalidate();
                }
                // This is reached only after a confirmed edit and after the refresh transaction
                // has been disposed.
                processStaleDynamicObjectSetActions();
            }
        }
        #endregion
    }
}
