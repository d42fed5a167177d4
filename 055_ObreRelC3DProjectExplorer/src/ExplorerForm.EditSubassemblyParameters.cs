/*
 * Handles in-place edits made from the explorer form's list views. A subassembly parameter edit
 * picks a dialog by parameter type and seeds it from the first selected subassembly. It then
 * writes the value to every selected subassembly, refreshes their cached parameters and geometry,
 * rebuilds the corridors they feed, and refills the list and view. A double-click on a corridor
 * cell maps that column's integer tag to a corridor property and shows a matching dialog. It then
 * writes the change, for style and flag properties inside a document lock and write transaction.
 * Lists are refilled only when a dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Reflection;
using ObreRel.C3D.ProjectExplorer.EditableParams;
using System.Diagnostics.CodeAnalysis;
using Telerik.WinControls.UI;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Aec;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Civil.Runtime;
using Autodesk.Civil.Settings;
using Autodesk.Aec.PropertyData;
using Autodesk.AutoCAD.Runtime;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        //List view item editor
        private void editSubassemblyParameterValue(CvxBaseObjectType baseObjectType)
        {
            ListView lvSubassemblies;
            ListView lv_SubassemblyParams;
            // Assembly selects the assembly tab's pair of list views; any other base type uses the
            // base subassembly pair. All later steps read only these two locals.
            if (baseObjectType == CvxBaseObjectType.Assembly)
            {
                lvSubassemblies = lvSubAssemblies;
                lv_SubassemblyParams = lvSubAssemblyParams;
            }
            else
            {
                lvSubassemblies = lvBaseSubassemblies;
                lv_SubassemblyParams = lvBaseSubassemblyParams;
            }

            //Validate selected params lv item
            if (lv_SubassemblyParams.SelectedItems.Count != 1)
            {
                // Editing needs exactly one selected parameter row; none or several selected rows
                // end the edit silently.
                return;
            }
            ListViewItem lvItem = lv_SubassemblyParams.SelectedItems[0];
            if (lvItem.Tag == null)
            {
                // A row without a Tag carries no parameter and cannot be edited.
                return;
            }
            CvxSubassemblyParameter parameter = (CvxSubassemblyParameter)lvItem.Tag;
            if (!parameter.IsEditable)
            {
                // Read-only parameters are shown but never open an editor.
                return;
            }

            //Validate selected subassemblies lv item
            var selectedIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSubassemblies);
            // Selected rows are matched by ObjectId against the baseSubassemblies_forMainUI cache,
            // so a selected id missing from the cache is dropped. If nothing matches, the edit
            // ends.
            List<CvxSubassembly> selectedSubassemblies = baseSubassemblies_forMainUI.Where(x => selectedIds.Contains(x.Id)).ToList();
            if (selectedSubassemblies.Count == 0)
            {
                return;
            }

            //Prevent for subassemblies from old LTS version
            foreach (CvxSubassembly cvxSubassembly in selectedSubassemblies)
            {
                // One OlderVersion subassembly in the selection cancels the edit for the whole
                // selection, not just for that item.
                if (cvxSubassembly.Status == SubassemblyStatus.OlderVersion)
                {
                    return;
                }
            }

            //Get the parameter value
            DialogResult result = DialogResult.Cancel;
            // All three value holders are passed to the setter. Only the one matching
            // ParameterType is filled by a dialog; the others keep these defaults.
            string valueString = string.Empty;
            int valueInt = 0;
            double valueDouble = 0;
            if (parameter.ParameterType == CvxSubAssemblyParameterType.String)
            {
                // The dialog is seeded from the first selected subassembly only. After OK the same
                // value is written to every selected subassembly, even if their current values
                // differed.
                valueString = NetApi.GetSubassemblyStringParamValueByKey(selectedSubassemblies[0].Id, parameter.Key);
                result = showEditStringForm(Localizer.GetString("UICaption_SetValue"), parameter.DisplayName, ref valueString, true);
            }
            else if (parameter.ParameterType == CvxSubAssemblyParameterType.Long)
            {
                valueInt = NetApi.GetSubassemblyLongParamValueByKey(selectedSubassemblies[0].Id, parameter.Key);
                // A positive EnumCount means the long stores a choice from a list, so an enum
                // picker keyed by that integer replaces the plain integer editor.
                if (parameter.EnumCount > 0)
                {
                    Dictionary<int, string> enumList = NetApi.GetSubassemblyLongParamEnumListByKey(selectedSubassemblies[0].Id, parameter.Key);
                    result = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), parameter.DisplayName, ref valueInt, enumList, true);
                }
                else
                {
                    result = showEditIntForm(parameter.DisplayName, ref valueInt, true);
                }
            }
            else if (parameter.ParameterType == CvxSubAssemblyParameterType.Double)
            {
                // The double's TypeInfo is needed both to read the value through the layout style
                // and to choose the editor below.
                TypeInfoDouble typeInfoType = (TypeInfoDouble)parameter.TypeInfo;
                valueDouble = NetApi.GetSubassemblyDoubleParamValueByKey(selectedSubassemblies[0].Id, parameter.Key, typeInfoType, layoutStyle_explorerUI);
                //Determine slope or grade type
                if (typeInfoType == TypeInfoDouble.InSlope || typeInfoType == TypeInfoDouble.OutSlope || typeInfoType == TypeInfoDouble.SLGiven || typeInfoType == TypeInfoDouble.SlopeGiven)
                {
                    // The four slope kinds use the slope/grade editor and every other double uses
                    // the plain double editor; both receive SlopeDecimalPlaces.
                    result = showEditSlopeGradeForm(parameter.DisplayName, layoutStyle_explorerUI.SlopeDecimalPlaces, ref valueDouble, true);
                }
                else
                {
                    result = showEditDoubleForm(parameter.DisplayName, layoutStyle_explorerUI.SlopeDecimalPlaces, ref valueDouble, true);
                }
            }
            // For a parameter type outside these three branches, result stays Cancel and nothing
            // is written.
            if (result == DialogResult.OK)
            {
                //Set the parameter for all selected sub-assemblies
                foreach (CvxSubassembly cvxSubassembly in selectedSubassemblies)
                {
                    // The order matters per subassembly: set the value, re-read its Parameters so
                    // the cache shows the new value, rebuild its geometry cache, then update
                    // associated subassemblies' caches.
                    NetApi.SetSubassemblyParameterByKey(cvxSubassembly.Id, parameter.ParameterType, parameter.Key, valueString, valueInt, valueDouble, false, layoutStyle_explorerUI);
                    cvxSubassembly.Parameters = NetApi.GetSubassemblyParameters(cvxSubassembly.Id, layoutStyle_explorerUI);
                    cvxSubassembly.GetGeometryCache();
                    cvxSubassembly.GetAssociatedSubassembliesAndUpdateGeometryCaches(baseSubassemblies_forMainUI, true);
                }

                //Rebuild all corridors used at least once by one or more selected subassemblies
                var corridorRegions = NetApi.GetCorridorRegionsFromCorridorIdsByAssemblyId(selectedSubassemblies, true, layoutStyle_explorerUI).Select(x => x.CorridorId).Distinct().ToList();
                foreach (ObjectId corridorId in corridorRegions)
                {
                    NetApi.RebuildSelectedCorridor(corridorId);
                }

                //Now, refresh the main ui
                string subassemblyName = lv_SubassemblyParams.SelectedItems[0].Name;
                if (baseObjectType == CvxBaseObjectType.Assembly)
                {
                    fillSubAssemblyParamsListView(false, lvSubassemblies, lv_SubassemblyParams, new string[] { subassemblyName }, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
                    redrawAssemblyView(assemblyView_DragCoords, false);
                }
                else
                {
                    // The editable-parameters preference is used only when no selected subassembly
                    // is OlderVersion; otherwise false is passed.
                    bool showEditable = selectedSubassemblies.Select(x => x.Status).ToList().Contains(SubassemblyStatus.OlderVersion) ? false : preferencesStyle.ShowEditableParametersInMainUI;
                    fillBaseSubassemblyParamsListView(false, selectedSubassemblies, lv_SubassemblyParams, new string[] { subassemblyName }, layoutStyle_explorerUI, showEditable);
                    redrawSubassemblyView(subassemblyView_DragCoords, false);
                }
            }
        }
        /// <summary>
        /// Double-click editor for the corridor list: the clicked column decides which corridor
        /// property is edited, and the selected row decides which corridor.
        /// </summary>
        private void lvCorridors_DoubleClick(object sender, EventArgs e)
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            ListView lv = lvCorridors;
            int columnIndex = CvxListViewTools.GetHitListViewColumnIndex(lv);
            // A negative index means the click hit no column.
            if (columnIndex < 0) { return; }
            // The column Tag's absolute value is the CorridorParams member. A positive tag also
            // marks the column as blocked for corridors referenced from a data shortcut, while
            // zero or negative tags stay editable there.
            int editParameterTag = (int)lv.Columns[columnIndex].Tag;
            string parameterName = lv.Columns[columnIndex].Text;
            ObjectId cId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lv);

            //Prevent alteration of certain data from derived data shortcuts
            if (NetApi.IsObjectReferencedFromDataShortcut(cId) && editParameterTag > 0) { return; }

            // Ignore is the starting value so that only a branch reaching OK triggers the refresh
            // at the end. A column matching no branch leaves it Ignore.
            DialogResult result = DialogResult.Ignore;

            CorridorParams corridorParam = (CorridorParams)Math.Abs(editParameterTag);

            //Manage corridor name
            if (corridorParam == CorridorParams.Name)
            {
                // Both strings start as the cell text; the dialog changes only value, by ref, so
                // an unchanged name can be detected.
                string originalValue = lv.SelectedItems[0].SubItems[columnIndex].Text;
                string value = lv.SelectedItems[0].SubItems[columnIndex].Text;
                bool success = false;
                // The dialog reopens with the last typed text until SetObjectName returns true.
                // Cancel or an unchanged name returns early with no refresh. The pattern passed
                // rejects names containing any of the listed characters.
                while (!success)
                {
                    result = showEditStringForm(Localizer.GetString("UICaption_SetValue"), parameterName, ref value, true);
                    if (result != DialogResult.OK || originalValue == value) { return; }
                    success = NetApi.SetObjectName(cId, value, "^[^<>/\\\\+\":;=|,*?']+$");
                }
            }
                

            //Description
            else if (corridorParam == CorridorParams.Description)
            {
                string originalValue = string.Empty;
                string value = string.Empty;
                // The description is read in a short read-only transaction that is disposed before
                // the dialog opens, so no transaction stays open while the user types.
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    using (Corridor corridor = tr.GetObject(cId, OpenMode.ForRead) as Corridor)
                    {
                        // An id that does not open as a Corridor ends the handler.
                        if (corridor == null) { return; }
                        originalValue = corridor.Description;
                        value = corridor.Description;
                    }
                }

                bool success = false;
                // Same retry loop as the name branch: repeat until SetObjectDescription succeeds,
                // the user cancels, or the text is unchanged.
                while (!success)
                {
                    result = showEditDescriptionForm(ref value, true, strCaption: Localizer.GetString("UICaption_SetDescription"), strLabel: Localizer.GetString("EDUI_Description"));
                    if (result != DialogResult.OK || originalValue == value)
                    {
                        return;
                    }
                    success = NetApi.SetObjectDescription(cId, value);
                }
                
            }

            //ObjectStyle
            else if (corridorParam == CorridorParams.ObjectStyle)
            {
                // This branch and the next three lock the document and open the corridor for write
                // before showing the dialog. Returning or disposing without Commit abandons the
                // transaction, so cancelling changes nothing.
                using (DocumentLock docLock = doc.LockDocument())
                {
                    using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                    {
                        Corridor corridor = tr.GetObject(cId, OpenMode.ForWrite) as Corridor;
                        if (corridor == null) { return; }
                        // Styles are numbered by list position to build the picker map. The
                        // current StyleId's position is preselected, and index 0 is preselected if
                        // none matches. Example: styles A, B, C with the corridor on B give the
                        // map {0:A, 1:B, 2:C} and selectedIndex 1.
                        List<KeyValuePair<ObjectId, string>> styles = NetApi.GetCorridorStylesList(tr, true);
                        Dictionary<int, string> stringMap = new Dictionary<int, string>();
                        int selectedIndex = 0;
                        int counter = -1;
                        foreach (KeyValuePair<ObjectId, string> item in styles)
                        {
                            counter++;
                            stringMap.Add(counter, item.Value);
                            if (item.Key == corridor.StyleId)
                            {
                                selectedIndex = counter;
                            }
                        }
                        result = showEditEnumForm(Localizer.GetString("EXUI_Set_Corridor_Style"), parameterName, ref selectedIndex, stringMap, true);
                        if (result != DialogResult.OK) { return; }
                        // The chosen index maps back to its ObjectId through the same list
                        // position used to build the map.
                        corridor.StyleId = styles[selectedIndex].Key;
                        tr.Commit();
                    }
                }
            }

            //Code Set Style
            else if (corridorParam == CorridorParams.CodeSetStyle)
            {
                using (DocumentLock docLock = doc.LockDocument())
                {
                    using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                    {
                        Corridor corridor = tr.GetObject(cId, OpenMode.ForWrite) as Corridor;
                        if (corridor == null) { return; }
                        // Code set styles are numbered the same way, preselecting the corridor's
                        // current CodeSetStyleId.
                        List<KeyValuePair<ObjectId, string>> styles = NetApi.GetCodeSetStylesList(tr, true);
                        Dictionary<int, string> stringMap = new Dictionary<int, string>();
                        int selectedIndex = 0;
                        int counter = -1;
                        foreach (KeyValuePair<ObjectId, string> item in styles)
                        {
                            counter++;
                            stringMap.Add(counter, item.Value);
                            if (item.Key == corridor.CodeSetStyleId)
                            {
                                selectedIndex = counter;
                            }
                        }
                        //Use enum for the display text of the Code Set Style
                        result = showEditEnumForm(Localizer.GetString("EXUI_Set_Code_Set_Style"), parameterName, ref selectedIndex, stringMap, true);
                        if (result == DialogResult.OK)
                        {
                            corridor.CodeSetStyleId = styles[selectedIndex].Key;
                            tr.Commit();
                        }
                    }
                }
            }

            //AutoRebuild
            else if (corridorParam == CorridorParams.AutoRebuild)
            {
                using (DocumentLock docLock = doc.LockDocument())
                {
                    using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                    {
                        Corridor corridor = tr.GetObject(cId, OpenMode.ForWrite) as Corridor;
                        if (corridor == null) { return; }
                        // The boolean becomes 0 or 1 so it lines up with the No/Yes keys of the
                        // map below.
                        int value = Convert.ToInt32(corridor.RebuildAutomatic);
                        Dictionary<int, string> enumList = new Dictionary<int, string> { { 0, Localizer.GetString("EUI_No") }, { 1, Localizer.GetString("EUI_Yes") } };
                        result = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), parameterName, ref value, enumList, true);
                        if (result == DialogResult.OK)
                        {
                            corridor.RebuildAutomatic = (value == 1);
                            // Turning automatic rebuild on for a corridor that is already out of
                            // date rebuilds it at once, before the commit.
                            if (corridor.RebuildAutomatic && corridor.IsOutOfDate)
                            {
                                NetApi.RebuildSelectedCorridor(corridor.ObjectId);
                            }
                            tr.Commit();
                        }
                    }
                }
            }

            //Region Lock Mode
            else if (corridorParam == CorridorParams.RegionLockMode)
            {
                using (DocumentLock docLock = doc.LockDocument())
                {
                    using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                    {
                        Corridor corridor = tr.GetObject(cId, OpenMode.ForWrite) as Corridor;
                        if (corridor == null) { return; }
                        // The picker keys are the enum's integer values, and each label is
                        // replaced by its localized text; the chosen key is cast back to
                        // CorridorRegionLockType.
                        int value = (int)corridor.RegionLockMode;
                        Dictionary<int, string> enumList = new Dictionary<int, string>();
                        foreach (KeyValuePair<int, string> item in NetApi.GetEnumAsDictionary(corridor.RegionLockMode))
                        {
                            enumList.Add(item.Key, CvxLocalize.GetCorridorRegionLockTypeEnumToText((CorridorRegionLockType)item.Key));
                        }
                        result = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), parameterName, ref value, enumList, true);
                        if (result == DialogResult.OK)
                        {
                            corridor.RegionLockMode = (CorridorRegionLockType)value;
                            tr.Commit();
                        }
                    }
                }
            }

            // Name and description edits reach this point with OK only after a successful write,
            // because their loops return otherwise. The list is refilled with the same rows
            // selected, then stale dynamic object set actions are processed.
            if (result == DialogResult.OK)
            {
                fillCorridorsListView(false, lv, tCtrlCorridors, ssCorridors, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lv), layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
                processStaleDynamicObjectSetActions();
            }
        }
    }
}
