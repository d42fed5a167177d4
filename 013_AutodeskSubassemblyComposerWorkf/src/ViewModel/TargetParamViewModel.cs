/*
 * Keeps the list of target parameters in step with the workflow's target input properties, which
 * are those whose type name contains both "InArgument" and "Target". Every target created, loaded,
 * retyped or added from the workflow is subscribed to OnPropertyChanged. That handler re-parses
 * the target's value and writes IsEnabled changes straight back to the workflow. Edits follow the
 * same pattern as the input parameters: BeginningEdit snapshots into _oldData, CellEditEnding
 * validates, may swap in a retyped parameter at the same position in ParameterDatas and the static
 * _paramList, and then calls ModifyParameter under the old name.
 */
using Microsoft.VisualBasic.Activities;
using System;
using System.Activities;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.ComponentModel;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    internal class TargetParamViewModel : ParamViewModelBase
    {
        /// <summary>
        /// Callback given a live target and the name of the property just changed on it, used after
        /// a reload so the view refreshes that field.
        /// </summary>
        private Action<IParameter, string> updateParameterUI;
        public TargetParamViewModel(SubassemblyDocument doc, Action<IParameter, string> updateParameterUI) : base(doc)
        {
            this.updateParameterUI = updateParameterUI;
        }

        /// <summary>
        /// New targets are SurfaceTargetParameter objects with a name no existing entry uses. The
        /// subscription is added after the base AddParameter call, so its later property changes
        /// reach OnPropertyChanged.
        /// </summary>
        public override IParameter AddParameter(int index = -1)
        {
            IParameter parameter = new SurfaceTargetParameter { Name = GetDefaultName() };
            AddParameter(parameter, index);

            (parameter as INotifyPropertyChanged).PropertyChanged += OnPropertyChanged;

            return parameter;
        }

        /// <summary>
        /// A full load subscribes every loaded target. A reload subscribes only a retyped target; it
        /// applies only the first difference found, in the order type, value, name, display name.
        /// </summary>
        protected override void LoadData(WorkflowInDesign workflow, bool reloadData = false)
        {
            if (workflow is null)
                return;
            if (!reloadData)
            {
                ParameterDatas.Clear();
                foreach (DynamicActivityProperty item in workflow.ActivityBuilder.Properties)
                {
                    // Both words must appear in the type name; the input view model skips every
                    // property whose type name contains "Target".
                    if (item.Type.FullName.Contains("InArgument") && item.Type.FullName.Contains("Target"))
                    {
                        var param = ParameterTypeRegister.CreateParameter(item);
                        if (param != null)
                        {
                            AddParameter(param);

                            (param as INotifyPropertyChanged).PropertyChanged += OnPropertyChanged;
                        }
                    }
                }
            }
            else
            {
                int i = -1;
                foreach (DynamicActivityProperty item in workflow.ActivityBuilder.Properties)
                {
                    ++i;
                    if (item.Type.FullName.Contains("InArgument") && item.Type.FullName.Contains("Target"))
                    {
                        IParameter parameter = ParameterTypeRegister.CreateParameter(item);
                        if (parameter != null)
                        {
                            // Matched by name; a property with no matching entry gets no new entry
                            // on a reload.
                            int index = GetIndexByName(ParameterDatas, parameter);
                            if (index != -1)
                            {
                                if (ParameterDatas[index].DisplayTypeName != parameter.DisplayTypeName)
                                {
                                    ParameterDatas.RemoveAt(index);
                                    ParameterDatas.Insert(index, parameter);
                                    (parameter as INotifyPropertyChanged).PropertyChanged += OnPropertyChanged;

                                    // _paramList is updated only when the target is found there.
                                    index = GetIndexByName(ParamViewModelBase._paramList, parameter);
                                    if (index >= 0)
                                    {
                                        ParamViewModelBase._paramList[index] = parameter;
                                    }
                                }
                                else if (ParameterDatas[index].ParamValue != parameter.ParamValue)
                                {
                                    ParameterDatas[index].ParamValue = parameter.ParamValue;

                                    updateParameterUI(ParameterDatas[index], nameof(TargetParameter.ParamValue));
                                }
                                else if ((ParameterDatas[index] as IParameterForC3D).Name != (parameter as IParameterForC3D).Name)
                                {
                                    (ParameterDatas[index] as IParameterForC3D).Name = (parameter as IParameterForC3D).Name;

                                    updateParameterUI(ParameterDatas[index], nameof(TargetParameter.Name));
                                }
                                else if ((ParameterDatas[index] as IParameterForC3D).DisplayName != (parameter as IParameterForC3D).DisplayName)
                                {
                                    (ParameterDatas[index] as IParameterForC3D).DisplayName = (parameter as IParameterForC3D).DisplayName;

                                    updateParameterUI(ParameterDatas[index], nameof(TargetParameter.DisplayName));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must run before CellEditEnding for the same item; a non-parameter item leaves the
        /// previous snapshot in place.
        /// </summary>
        public void BeginningEdit(object item)
        {
            var param = item as IParameter;
            if (param is null)
                return;
            _oldData = param.Clone();
        }

        /// <summary>
        /// Returns false without writing anything when there is no workflow, the item is not a
        /// parameter, it equals the snapshot, or validation fails; otherwise it returns the result
        /// of ModifyParameter.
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
                    // The retyped target keeps name, direction and value and takes the old one's
                    // position in both lists. Unlike the input parameters, it gets no name derived
                    // from its type.
                    var p = ParameterTypeRegister.CreateDefaultParameter((param as IParameterForC3D).Name, param.DisplayTypeName, (param as IParameterForC3D).Direction, param.ParamValue);
                    int index = GetIndexByName(ParameterDatas, param);
                    ParameterDatas.RemoveAt(index);
                    ParameterDatas.Insert(index, p);

                    index = GetIndexByName(ParamViewModelBase._paramList, param);
                    ParamViewModelBase._paramList[index] = p;

                    param = p;
                    (param as INotifyPropertyChanged).PropertyChanged += OnPropertyChanged;
                }
            }
            // Writes the edited property to the workflow, keyed by the name held in the snapshot.
            return this.WorkflowInDesign.ModifyParameter(param, propertyName, (_oldData as IParameterForC3D).Name);
        }

        /// <summary>
        /// Additions skip undo-ignored properties, but deletions do not; a deleted target is
        /// removed through a parameter rebuilt from the deleted property.
        /// </summary>
        public void ParameterChanged(ParameterEventArgs args)
        {
            foreach (var item in args.ItemAdded)
            {
                // Parameters added here through undo or redo are subscribed to property
                // changes.
                if (item.Type.FullName.Contains("InArgument") && item.Type.FullName.Contains("Target") && !IsUndoIgnoredProperty(item))
                {
                    var param = ParameterTypeRegister.CreateParameter(item);
                    if (param != null)
                    {
                        AddParameter(param);
                        (param as INotifyPropertyChanged).PropertyChanged += OnPropertyChanged;
                    }
                }
            }
            foreach (var item in args.ItemDeleted)
            {
                if (item.Type.FullName.Contains("InArgument") && item.Type.FullName.Contains("Target"))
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
        /// Same scheme as the input names but with the target prefix. For example, with 2 targets
        /// it first tries the prefix with 3; if that name is taken (ignoring case), it tries 0,
        /// then 1, and so on.
        /// </summary>
        private string GetDefaultName(int num)
        {

            string name = string.Format("{0}{1}", Resource.TargetParameterName_WithOutEmpty, num < 0 ? ParameterDatas.Count + 1 : num);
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

        private double GetValueFromArgument<T>(DynamicActivityProperty item)
        {
            double res = 0d;
            string txt = string.Empty;
            if (item.Value != null)
            {
                var expr = (item.Value as Argument).Expression as VisualBasicValue<T>;
                if (expr != null)
                {
                    txt = expr.ExpressionText;
                }
            }
            if (txt.Length > 0)
            {
                int start = txt.LastIndexOf(',');
                int end = txt.LastIndexOf(')');
                if (start != -1 && end != -1 && start < end)
                {
                    txt = txt.Substring(start + 1, end - start - 1);
                    double.TryParse(txt, out res);
                }
            }
            return res;


        }

        /// <summary>
        /// Occurs when the parameter object's value changed.
        /// </summary>
        /// <param name="sender">The parameter object whose value change triggered the event.</param>
        /// <param name="eventArgs">Arguments of the related parameter changed event.</param>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // Every property change re-parses the target's ParamValue. Only an IsEnabled change is
            // sent to the workflow, keyed by the target's current Name.
            var item = sender as TargetParameter;
            item.ParseValue(item.ParamValue);
            if (string.Compare(eventArgs.PropertyName, "IsEnabled") == 0)
            {
                WorkflowInDesign.ModifyParameter(item as IParameter, eventArgs.PropertyName, item.Name);
            }
        }
    }
}
