/*
 * Keeps the editable list of a subassembly's input parameters in step with the properties of its
 * workflow activity. LoadData fills ParameterDatas on a full load. It leaves out target-typed
 * properties and a few named ones, and it makes sure a Side parameter exists or converts an
 * integer Side. On a reload it patches matching entries in place and reports each change through
 * the updateParameterUI callback. A grid edit runs BeginningEdit, which snapshots the parameter
 * into _oldData, and then CellEditEnding, which validates the edit, may swap in a retyped
 * parameter and writes the change to WorkflowInDesign.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    internal class InputParamViewModel : ParamViewModelBase
    {
        /// <summary>
        /// Callback that receives a live parameter and the name of the property just changed on it,
        /// so the view can refresh that one field after a reload.
        /// </summary>
        private Action<IParameter, string> updateParameterUI;
        public InputParamViewModel(SubassemblyDocument doc, Action<IParameter, string> updateParameterUI) : base(doc)
        {
            this.updateParameterUI = updateParameterUI;
        }

        /// <summary>
        /// New input parameters are DoubleParameter objects with a generated name that no existing
        /// parameter uses; index is passed on unchanged to the base AddParameter overload.
        /// </summary>
        public override IParameter AddParameter(int index = -1)
        {
            IParameter parameter = new DoubleParameter { Name = GetDefaultName() };
            AddParameter(parameter, index);
            return parameter;
        }

        protected override void LoadData(WorkflowInDesign workflow, bool reloadData = false)
        {
            if (workflow is null)
                return;

            // A full load rebuilds the list from the workflow; a reload (reloadData true) only
            // patches entries that already exist.
            if (!reloadData)
            {
                ParameterDatas.Clear();
                IParameter sideParameter = null;
                foreach (DynamicActivityProperty item in workflow.ActivityBuilder.Properties)
                {
                    // Any property whose type name contains "Target" is left out, as are the four
                    // properties matched here by exact, case-sensitive name.
                    if (item.Type.FullName.Contains("Target") ||
                        string.Compare(item.Name, "Geometry") == 0 ||
                        string.Compare(item.Name, "SubassemblyErrorCenter") == 0 ||
                        string.Compare(item.Name, "SubassemblyRunMode") == 0 ||
                        string.Compare(item.Name, "DummyParameterSL") == 0
                        )
                        continue;
                    // CreateParameter may return null for a property it does not map; such
                    // properties get no entry.
                    var param = ParameterTypeRegister.CreateParameter(item);
                    if (param != null)
                    {
                        // Keeps the parameter named exactly "Side" for the check after the loop;
                        // if more than one matched, the last one wins.
                        if ((param as IParameterForC3D).Name == "Side")
                        {
                            sideParameter = param;
                        }
                        AddParameter(param);
                    }
                }

                // When the workflow has no Side property, a default Side input with a null value
                // is put at position 0 of both lists directly, without going through AddParameter
                // or the workflow.
                if (sideParameter == null)
                {
                    sideParameter = ParameterTypeRegister.CreateDefaultParameter("Side", "Side", ParameterDirection.Input, null);
                    ParameterDatas.Insert(0, sideParameter);
                    ParamViewModelBase._paramList.Insert(0, sideParameter);
                }
                else
                {
                    // An integer Side is converted to a "Side" typed parameter: value 0 becomes
                    // "Right", 1 becomes "Left" and any other value "None". For example, a stored
                    // 1 yields a Side parameter whose value is "Left". A Side of any other type is
                    // kept as loaded.
                    if (sideParameter is Int32Parameter)
                    {
                        string isLeft = "None";
                        var index = (int)(sideParameter as IParameterForC3D).Value;
                        if (index == 0)
                        {
                            isLeft = "Right";
                        }
                        else if (index == 1)
                        {
                            isLeft = "Left";
                        }
                        var side = ParameterTypeRegister.CreateDefaultParameter("Side", "Side", (sideParameter as IParameterForC3D).Direction, isLeft);
                        // Rewrites the type and value of the Side property in the workflow, so the
                        // workflow picks up the converted parameter.
                        this.WorkflowInDesign.ModifyParameter(side, "DisplayTypeName", (sideParameter as IParameterForC3D).Name);
                        // The converted parameter takes the old one's position in both lists,
                        // found by name, so the display order does not change.
                        int idx = GetIndexByName(ParameterDatas, sideParameter);
                        ParameterDatas.RemoveAt(idx);
                        ParameterDatas.Insert(idx, side);

                        idx = GetIndexByName(ParamViewModelBase._paramList, sideParameter);
                        ParamViewModelBase._paramList.RemoveAt(idx);
                        ParamViewModelBase._paramList.Insert(idx, side);
                    }
                }
            }
            else
            {
                // Each workflow property is mapped again and matched by name against the current
                // entries; a property with no matching entry gets no new entry here.
                int i = -1;
                foreach (DynamicActivityProperty item in workflow.ActivityBuilder.Properties)
                {
                    ++i;
                    if (item.Type.FullName.Contains("Target") ||
                        string.Compare(item.Name, "Geometry") == 0 ||
                        string.Compare(item.Name, "SubassemblyErrorCenter") == 0 ||
                        string.Compare(item.Name, "SubassemblyRunMode") == 0 ||
                        string.Compare(item.Name, "DummyParameterSL") == 0
                        )
                        continue;
                    IParameter parameter = ParameterTypeRegister.CreateParameter(item);
                    if (parameter != null)
                    {
                        int index = GetIndexByName(ParameterDatas, parameter);
                        if (index != -1)
                        {
                            // Only the first difference found is applied, checked in the order
                            // type, value, name, display name, description. A type change swaps in
                            // the new object, and each of the other cases copies one field onto
                            // the existing object and reports it.
                            if (ParameterDatas[index].DisplayTypeName != parameter.DisplayTypeName)
                            {
                                ParameterDatas.RemoveAt(index);
                                ParameterDatas.Insert(index, parameter);

                                // _paramList is updated only when the parameter is found there, so
                                // a missing entry causes no error.
                                index = GetIndexByName(ParamViewModelBase._paramList, parameter);
                                if (index >= 0)
                                {
                                    ParamViewModelBase._paramList[index] = parameter;
                                }
                            }
                            else if (ParameterDatas[index].ParamValue != parameter.ParamValue)
                            {
                                ParameterDatas[index].ParamValue = parameter.ParamValue;
                                updateParameterUI(ParameterDatas[index], "ParamValue");

                            }
                            else if ((ParameterDatas[index] as IParameterForC3D).Name != (parameter as IParameterForC3D).Name)
                            {
                                (ParameterDatas[index] as IParameterForC3D).Name = (parameter as IParameterForC3D).Name;

                                updateParameterUI(ParameterDatas[index], "Name");

                            }
                            else if ((ParameterDatas[index] as IParameterForC3D).DisplayName != (parameter as IParameterForC3D).DisplayName)
                            {
                                (ParameterDatas[index] as IParameterForC3D).DisplayName = (parameter as IParameterForC3D).DisplayName;

                                updateParameterUI(ParameterDatas[index], "DisplayName");

                            }
                            else if ((ParameterDatas[index] as IParameterForC3D).Description != (parameter as IParameterForC3D).Description)
                            {
                                (ParameterDatas[index] as IParameterForC3D).Description = (parameter as IParameterForC3D).Description;

                                updateParameterUI(ParameterDatas[index], "Description");

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must run before CellEditEnding for the same item. The clone is the baseline for
        /// detecting a change and supplies the old name used as the key in the workflow. A
        /// non-parameter item leaves the previous snapshot in place.
        /// </summary>
        public void BeginningEdit(object item)
        {
            var param = item as IParameter;
            if (param is null)
                return;

            _oldData = param.Clone();
        }

        /// <summary>
        /// Returns false without touching the workflow when there is no workflow, the item is not a
        /// parameter, nothing differs from the snapshot, or validation fails; otherwise it returns
        /// the result of ModifyParameter. ValidateInputs receives param by ref and may replace it.
        /// </summary>
        public bool CellEditEnding(string propertyName, object item)
        {
            if (WorkflowInDesign == null)
                return false;
            var param = item as IParameter;
            if (param is null || param.AreEquals(_oldData))
                return false;

            if (!ValidateInputs(propertyName, ref param))
                return false;
            if (string.Compare(propertyName, "DisplayTypeName") == 0)
            {
                if (param.DisplayTypeName != _oldData.DisplayTypeName)
                {
                    // The retyped parameter keeps the edited parameter's name, direction and
                    // value; only its type changes.
                    var p = ParameterTypeRegister.CreateDefaultParameter((param as IParameterForC3D).Name, param.DisplayTypeName, (param as IParameterForC3D).Direction, param.ParamValue);
                    // For these four enum group types, the name and display name come from the
                    // type itself. Each is validated and written to the workflow before the type
                    // is, and a failed check ends the edit with false.
                    if (p.DisplayTypeName == Resource.EnumGroup_Superelevation_Axis_of_Rotation ||
                        p.DisplayTypeName == Resource.EnumGroup_Superelevation ||
                        p.DisplayTypeName == Resource.EnumGroup_Slope_Direction ||
                        p.DisplayTypeName == Resource.EnumGroup_Potential_Pivot)
                    {
                        string name = "", displayName = "";
                        GetParamNameFromType(p.DisplayTypeName, ref name, ref displayName);
                        (p as IParameterForC3D).Name = name;
                        (p as IParameterForC3D).DisplayName = displayName;
                        if (!ValidateInputs("DisplayName", ref p))
                        {
                            return false;
                        }
                        // The display name is written first, while the workflow still knows the
                        // property by its old name; the next call then renames it, again under the
                        // old name.
                        this.WorkflowInDesign.ModifyParameter(p, "DisplayName", (_oldData as IParameterForC3D).Name);
                        if (!ValidateInputs("Name", ref p))
                        {
                            return false;
                        }
                        this.WorkflowInDesign.ModifyParameter(p, "Name", (_oldData as IParameterForC3D).Name);
                    }
                    // The lookup uses param, which still carries the old name, so it finds the
                    // entry even when p was renamed above.
                    int index = GetIndexByName(ParameterDatas, param);
                    ParameterDatas.RemoveAt(index);
                    ParameterDatas.Insert(index, p);

                    index = GetIndexByName(ParamViewModelBase._paramList, param);
                    ParamViewModelBase._paramList[index] = p;

                    param = p;
                }
            }
            // Writes the edited property to the workflow, keyed by the name held in the snapshot.
            return this.WorkflowInDesign.ModifyParameter(param, propertyName, (_oldData as IParameterForC3D).Name);
        }

        /// <summary>
        /// Mirrors properties added to or deleted from the workflow. Added target-typed and
        /// undo-ignored properties are skipped. Deleted properties skip only the target-typed
        /// check, and each is removed through a parameter rebuilt from the deleted property.
        /// </summary>
        public void ParameterChanged(ParameterEventArgs args)
        {
            foreach (var item in args.ItemAdded)
            {
                if (!item.Type.FullName.Contains("Target") && !IsUndoIgnoredProperty(item))
                {
                    var param = ParameterTypeRegister.CreateParameter(item);
                    if (param != null)
                    {
                        AddParameter(param);
                    }
                }
            }
            foreach (var item in args.ItemDeleted)
            {
                if (!item.Type.FullName.Contains("Target"))
                {
                    var param = ParameterTypeRegister.CreateParameter(item);
                    if (param != null)
                    {
                        RemoveParameter(param);
                    }
                }
            }
        }

        protected override string GetDefaultName()
        {
            return GetDefaultName(-1);
        }

        /// <summary>
        /// Builds the resource prefix plus a number; a negative num starts at ParameterDatas.Count
        /// + 1. If any parameter already has that name (ignoring case), it retries with num + 1.
        /// For example, with 3 parameters it first tries the prefix with 4. If that name is taken,
        /// the next call gets num 0, then tries 1, 2 and so on until a free name is found.
        /// </summary>
        private string GetDefaultName(int num)
        {

            string name = string.Format("{0}{1}", Resource.InputParameterName_WithOutEmpty, num < 0 ? ParameterDatas.Count + 1 : num);
            bool isContains = false;
            foreach (var item in ParameterDatas)
            {
                if (string.Compare(name, (item as IParameterForC3D).Name, true) == 0)
                {
                    isContains = true;
                    break;
                }
            }
            if (isContains)
            {
                name = GetDefaultName(num + 1);
            }
            return name;
        }
    }
}
