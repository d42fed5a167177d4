/*
 * Base view model for one editable table of subassembly parameters. Each instance keeps its own
 * ParameterDatas list, while the static _paramList points at the document's full parameter list,
 * shared by all instances. Add, remove and reorder operations update both lists so that the order
 * in _paramList follows ParameterDatas. ValidateInputs checks an edited cell by property name; on
 * failure it shows a warning and restores the row from the _oldData snapshot. New parameter names
 * are derived from the root activity properties of the running workflow host.
 */
using System;
using System.Activities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    abstract class ParamViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Static, so the most recently constructed instance decides which document's list every
        /// instance uses.
        /// </summary>
        internal static ObservableCollection<IParameter> _paramList;
        ObservableCollection<IParameter> _parameterDatas;
        protected IParameter _oldData;
        WorkflowInDesign _targetWorkflow;
        protected WorkflowInDesign WorkflowInDesign => _targetWorkflow;
        public ObservableCollection<IParameter> ParameterDatas => _parameterDatas;

        abstract protected void LoadData(WorkflowInDesign workflow, bool reloadData = false);

        /// <summary>
        /// LoadData runs inside this constructor, after the list and workflow are set, so overrides
        /// can use them.
        /// </summary>
        public ParamViewModelBase(SubassemblyDocument doc)
        {
            _paramList = doc.ParameterList;
            _targetWorkflow = doc.Workflow;
            LoadData(doc.Workflow);
        }

        public void ReloadData()
        {
            LoadData(this.WorkflowInDesign, true);
        }

        public override void Initialize()
        {
            // ParameterDatas is null until this runs.
            _parameterDatas = new ObservableCollection<IParameter>();
        }

        public static bool IsTypeInUse(string displayName)
        {
            foreach(IParameter d in _paramList)
            {
                // Case-insensitive match on the display type name across every parameter of the
                // document.
                if(string.Compare(d.DisplayTypeName, displayName, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }
        abstract protected string GetDefaultName();

        abstract public IParameter AddParameter(int index = -1);

        public void CancelCellEdit(System.Object item)
        {
            IParameter pd = item as IParameter;
            if (null == pd)
                return;
            // Restores the edited row from the _oldData snapshot.
            pd.CopyFrom(_oldData);
        }

        protected void AddParameter(IParameter item, int index = -1)
        {
            // An index of -1 or one past the end appends the item to both lists; otherwise it goes
            // right after position index. Example: ParameterDatas [A,B,C] with index 1 becomes
            // [A,B,X,C], and X is placed after B in _paramList, or appended if B isn't there.
            if (index == -1 || ParameterDatas.Count <= index)
            {
                ParameterDatas.Add(item);
                _paramList.Add(item);
            }
            else
            {
                ParameterDatas.Insert(index + 1, item);
                int paramListIndex = _paramList.IndexOf(ParameterDatas[index]);
                if (paramListIndex == -1)
                    _paramList.Add(item);
                else
                    _paramList.Insert(paramListIndex + 1, item);
            }
        }

        public bool RemoveParameter(System.Object item)
        {
            IParameter pd = item as IParameter;
            // The parameter named Side can't be removed. Matching is by Name, not by reference,
            // and true is returned even when neither list held the parameter.
            if (null == pd || ((IParameterForC3D)pd).Name == "Side")
                return false;

            int index = GetIndexByName(ParameterDatas, pd);
            if (index >= 0)
                ParameterDatas.RemoveAt(index);

            index = GetIndexByName(_paramList, pd);
            if (index >= 0)
                _paramList.RemoveAt(index);

            return true;
        }
        public void ReorderParameter(int oldIndex, int newIndex)
        {
            // Both items are taken by reference before the move so their positions in _paramList
            // can be found; the selected item then moves to the target's slot there too.
            IParameter newSelectedPd = ParameterDatas[oldIndex];
            IParameter targetPd = ParameterDatas[newIndex];
            ParameterDatas.Move(oldIndex, newIndex);
            int index1 = _paramList.IndexOf(newSelectedPd);
            int index2 = _paramList.IndexOf(targetPd);
            _paramList.Move(index1, index2);
        }


        // 在 parameterList 末尾增加一个dummy parameter， 通过移动dummy parameter 来实现物理移动参数， 然后再把dummy parameter 从 parameterList 中移除， 
        // 使得 parameterList 中的 parameter 的顺序和 parameterdatas 中的顺序一致
        // （具化的话，线移动了1到5的位置） 依次循环，物理移动每一个 parameter
        // 在修改前， 5-1-2-3-4   (先把1到5)
        //修改后，    1-2-3-4-5
        public void ReorderParameters(ObservableCollection<IParameter> sortedParameters)
        {
            this.ParameterDatas.Clear();
            for (int i = 0;  i <sortedParameters.Count;  i++)
            {
                var item = sortedParameters[i];
                this.ParameterDatas.Add(item);

                // Each pass appends the dummy, moves the item into the last slot and then removes
                // the dummy, so the item ends at the tail of _paramList. Parameters not in
                // sortedParameters stay in front: [P,5,1,2,3,4] sorted as 1..5 ends as
                // [P,1,2,3,4,5].
                var dummyParameter = new StringParameter() { Name = "DummyParameterSL", DisplayName = "Dummy parameter for re-ordering the parameter list" };

                _paramList.Add(dummyParameter);
                var index1 = _paramList.IndexOf(item);
                var index2 = _paramList.Count - 1;
                _paramList.Move(index1, index2);
                _paramList.Remove(dummyParameter);
            }
        }


        protected bool IsUndoIgnoredProperty(DynamicActivityProperty property)
        {
            // Properties named like the reorder dummy, or like any parameter in this view, are
            // reported as ignored for undo.
            if (property.Name.Equals("DummyParameterSL"))
            {
                return true;
            }
            if (this.ParameterDatas.Any(parameter => ((IParameterForC3D)parameter).Name.Equals(property.Name)))
            {
                return true;
            }
            return false;
        }

        public void GetParamNameFromType(string displayTypeName, ref string name, ref string displayName)
        {
            // The four superelevation types have fixed reserved names and use the type name as
            // their display name.
            if (displayTypeName == Resource.EnumGroup_Superelevation_Axis_of_Rotation)
            {
                name = Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Superelevation_SupportAOR;
                displayName = displayTypeName;
                return;
            }
            else if (displayTypeName == Resource.EnumGroup_Superelevation)
            {
                name = Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Superelevation_UseSuperelevation;
                displayName = displayTypeName;
                return;
            }
            else if (displayTypeName == Resource.EnumGroup_Slope_Direction)
            {
                name = Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Superelevation_SlopeDirection;
                displayName = displayTypeName;
                return;
            }
            else if (displayTypeName == Resource.EnumGroup_Potential_Pivot)
            {
                name = Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Superelevation_PotentialPivot;
                displayName = displayTypeName;
                return;
            }

            // Collect the numbers of root properties named Parameter followed by an integer; a
            // name like plain Parameter fails TryParse and is skipped.
            List<int> builder = new List<int>();
            foreach(var item in WorkflowHost.RunningWorkflowHost.RootActivity.Properties)
            {
                if (item.Name.StartsWith("Parameter"))
                {
                    if(int.TryParse(item.Name.Substring(9), out int result))
                    {
                        builder.Add(result);
                    }
                }
            }

            int maxItemValue = 0;
            foreach(var item in builder)
            {
                if (item > maxItemValue)
                    maxItemValue = item;
            }

            // Example: Parameter1 and Parameter4 give Parameter5; with none, the maximum stays 0
            // and the name is Parameter1. The display name is left empty.
            int itemValue = maxItemValue + 1;
            name = "Parameter" + itemValue;
            displayName = "";

        }


        protected bool ValidateInputs(string propertyName, ref IParameter pd)
        {
            bool retVal = true;
            if (string.Compare(propertyName, "Name") == 0)
            {

                // The four superelevation types must keep their reserved names, so any other name
                // is rejected.
                if ((pd.DisplayTypeName == Resource.EnumGroup_Superelevation_Axis_of_Rotation && ((IParameterForC3D)pd).Name != Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Superelevation_SupportAOR) ||
                    (pd.DisplayTypeName == Resource.EnumGroup_Superelevation && ((IParameterForC3D)pd).Name != Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Superelevation_UseSuperelevation) ||
                    (pd.DisplayTypeName == Resource.EnumGroup_Slope_Direction && ((IParameterForC3D)pd).Name != Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Superelevation_SlopeDirection) ||
                    (pd.DisplayTypeName == Resource.EnumGroup_Potential_Pivot && ((IParameterForC3D)pd).Name != Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Superelevation_PotentialPivot)
                   )
                {
                    MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_AORParam_Name_Not_Editable, Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    pd.CopyFrom(_oldData);
                    retVal = false;
                }

                //use the snapshot to check the parameter/enum name
                if (!ViewModel_Tools.VerifyParamterAndEnumName(pd, _paramList.ToArray()))
                {
                    // This check runs even after the reserved-name check has failed, so one edit
                    // can raise two warnings.
                    MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_ParamUsedName,
                        Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption, 
                        MessageBoxButton.OK, 
                        MessageBoxImage.Exclamation);

                    pd.CopyFrom(_oldData);
                    retVal = false;
                }
            }
            else if (string.Compare(propertyName, "DisplayTypeName") == 0)
            {
                string name = "", displayName = "";
                // Work out the name the new type would take; if a root property already has it,
                // the type change is rejected.
                GetParamNameFromType(pd.DisplayTypeName, ref name, ref displayName);

                KeyedCollection<string, DynamicActivityProperty> props = WorkflowHost.RunningWorkflowHost.RootActivity.Properties;
                for (int i = 0; i < props.Count; i++)
                {
                    if (props[i].Name == name)
                    {
                        MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_AORParam_Duplicated, Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        pd.CopyFrom(_oldData);
                        retVal = false;
                        break;
                    }
                }

                // On success the ref parameter is replaced by a fresh parameter of the new type
                // that keeps the name, direction and value, so callers must use the returned pd.
                if (retVal == true)
                {
                    //Reset the pd to data type
                    pd = ParameterTypeRegister.CreateDefaultParameter(((IParameterForC3D)pd).Name, pd.DisplayTypeName, ((IParameterForC3D)pd).Direction, pd.ParamValue);
                }
            }
            else if (string.Compare(propertyName, "ParamValue") == 0)
            {
                // An empty value takes the type's default, and an invalid one warns and restores
                // from _oldData. Either way the value is then parsed and reformatted for display.
                if (string.IsNullOrEmpty(pd.ParamValue))
                {
                    pd.SetDefaultValue();
                }
                else if (!pd.IsValid(pd.ParamValue))
                {
                    MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_ValidationError, Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    pd.CopyFrom(_oldData);
                    retVal = false;
                }
                pd.ParseValue(pd.ParamValue);
                pd.ParamValue = pd.FormatDisplayValue();
            }
            else if (string.Compare(propertyName, "DisplayName") == 0)
            {
                // A blank display name is allowed; any other must pass
                // NamingRules.VerifyDisplayName.
                if (!string.IsNullOrWhiteSpace(((IParameterForC3D)pd).DisplayName) && !NamingRules.VerifyDisplayName(((IParameterForC3D)pd).DisplayName))
                {
                    MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_InvalidDisplayName, Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    pd.CopyFrom(_oldData);
                    retVal = false;
                }
            }

            return retVal;
        }

        public static int GetIndexByName(ObservableCollection<IParameter> parameters, IParameter paramName)
        {
            // Linear search by Name, returning -1 when no parameter matches.
            for (int index = 0, count = parameters.Count; index < count; index++)
            {
                var item = parameters[index];

                if (((IParameterForC3D)item).Name == ((IParameterForC3D)paramName).Name)
                    return index;
            }

            return -1;
        }

    }
}
