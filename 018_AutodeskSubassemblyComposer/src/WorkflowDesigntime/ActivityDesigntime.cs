/*
 * Keeps design-time state for the workflow editor behind one static instance. CreateInstance
 * replaces that instance, ClearInstance nulls it and RestoreInstance swaps in an older one. The
 * class answers queries on the root ActivityBuilder's parameters and the root flowchart's
 * variables. It caches the geometry activity list and the code path tree, rebuilt lazily on the
 * next read after ActivityAdded, ActivityRemoved or PropertyChanged mark them stale. The target
 * and output parameter name lists it hands out are kept and edited in place on a rename, so
 * controls bound to them see the change. InPasting suppresses auto-number resets and property
 * dependence triggers.
 */
using System;
using System.Activities;
using System.ComponentModel;
using System.Activities.Presentation;
using System.Activities.Presentation.Services;
using System.Activities.Presentation.Model;
using System.Activities.Statements;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// This Singleton Instance saves meta data of REX
    /// It should be created when REX loaded, free memory when REX Exit
    /// </summary>
    internal class ActivityDesigntime
    {
        /// <summary>
        /// Null until CreateInstance runs and again after ClearInstance, so Instance can return
        /// null.
        /// </summary>
        private static ActivityDesigntime _currentInstance;        

        public bool IsRefreshing = false;
        public static ActivityDesigntime Instance
        {
            get
            {
                return _currentInstance;
            }
        }

        /// <summary>
        /// Each call builds a fresh instance with empty caches and replaces the current one. A null
        /// context throws before anything changes.
        /// </summary>
        public static ActivityDesigntime CreateInstance(EditingContext _context)
        {
            if (_context == null)
            {
                // this can only happen in test frame work, but never in REX
                throw new ApplicationException(Resource.Meaasge_SystemException);
            }

            _currentInstance = new ActivityDesigntime(_context);
            return _currentInstance;
        }

        public static void ClearInstance()
        {
            _currentInstance = null;
        }

        /// <summary>
        /// Puts back a previously obtained instance, with its caches, as the current one. Passing
        /// null acts like ClearInstance.
        /// </summary>
        public static void RestoreInstance(ActivityDesigntime _oldInstance)
        {
            _currentInstance = _oldInstance;
        }

        #region public properties
        public EditingContext Context { get; private set; }
        #endregion

        #region public interface

        public event EventHandler<EventArgs> RefreshPropertyGridEvent;
        public void RefreshPropertyGrid()
        {
            RefreshPropertyGridEvent(this, new EventArgs());
        }

        private bool _inPasting;
        public bool InPasting
        {
            set
            {
                _inPasting = value;
            }

            get
            {
                return _inPasting;
            }
        }
        private ActivitySelection _selection;
        /// <summary>
        /// Created on first read and then reused for the life of this instance.
        /// </summary>
        public ActivitySelection Selection
        {
            get
            {
                if (_selection == null)
                {
                    _selection = new ActivitySelection(this);
                }
                return _selection;
            }
        }
        /// <summary>
        /// Starts true so the first read of GeometryActivities traverses the workflow.
        /// </summary>
        private bool _refreshGeometryActivities = true;
        private List<ModelItem> _activities;
        public List<ModelItem> GeometryActivities
        {
            get
            {
                if (_refreshGeometryActivities)
                {
                    // The traversal result is reversed before caching. Callers get the cached list
                    // itself until a notifier sets the flag again.
                    _activities = TraverseWorkflow.Execute();
                    _activities.Reverse();
                    _refreshGeometryActivities = false;
                }

                return _activities;
            }
        }

        private CodePathTreeNode _codePathTree;
        public CodePathTreeNode CodePathTree
        {
            get
            {
                // Rebuilds when marked dirty, or when no tree exists and no loop activities are
                // recorded. The constructor sets the dirty flag, so the first read always
                // rebuilds.
                if (CodePathTreeDirty ||
                    (_codePathTree == null && ActivitiesInLoop.Count == 0))
                {
                    CodePathParser parser = new CodePathParser();
                    _codePathTree = parser.Traverse();
                    // ActivitiesInLoop keeps the same list object and is refilled from the parser,
                    // so it always matches the last parse.
                    ActivitiesInLoop.Clear();
                    ActivitiesInLoop.AddRange(parser.ActivitiesInLoop);

                    CodePathTreeDirty = false;
                }

                return _codePathTree;
            }
        }

        public List<int> ActivitiesInLoop { get; private set; }
        /// <summary>
        /// Anyone can mark the tree dirty, but only this assembly can read the flag.
        /// </summary>
        public bool CodePathTreeDirty { internal get; set; }

        /// <summary>
        /// These lists are set only by GetTargetParamterNames and GetOutputParamterNames and stay
        /// null until then. UpdateObservableCollection skips null lists.
        /// </summary>
        private ObservableCollection<string> _surfaceTargetNames;
        private ObservableCollection<string> _offsetTargetNames;
        private ObservableCollection<string> _elevationTargetNames;
        private ObservableCollection<string> _outputParameternames;
        public Collection<ModelProperty> CachedAutoLinkModelProperty = new Collection<ModelProperty>();

        /// <summary>
        /// Dispatch checks the parameter type first. A target parameter updates only its own target
        /// list, even when its direction is Output or InAndOut. Direction matters only for other
        /// types.
        /// </summary>
        public void ParameterNameChanged(ParameterDirection direction, Type paramType, string oldValue, string newValue)
        {
            RefreshPropertyGrid();
            if (paramType == typeof(OffsetTargetParameter))
            {
                UpdateObservableCollection(_offsetTargetNames, oldValue, newValue);
            }
            else if (paramType == typeof(ElevationTargetParameter))
            {
                UpdateObservableCollection(_elevationTargetNames, oldValue, newValue);
            }
            else if (paramType == typeof(SurfaceTargetParameter))
            {
                UpdateObservableCollection(_surfaceTargetNames, oldValue, newValue);
            }
            else if(direction == ParameterDirection.Output || direction == ParameterDirection.InAndOut)
            {
                UpdateObservableCollection(_outputParameternames, oldValue, newValue);
            }
        }

        /// <summary>
        /// Empty old plus non-empty new inserts. Non-empty old plus empty new removes. Both empty
        /// does nothing. Both non-empty is a rename: for example, B to D turns [None, A, B, C] into
        /// [None, A, C, D].
        /// </summary>
        private void UpdateObservableCollection(ObservableCollection<String> collection, string oldValue, string newValue)
        {
            if (collection != null)
            {
                if (String.IsNullOrEmpty(oldValue))
                {
                    if (!String.IsNullOrEmpty(newValue))
                        InsertAndSort(collection, newValue);
                    return;
                }
                else
                {
                    if (String.IsNullOrEmpty(newValue))
                    {
                        if (!String.IsNullOrEmpty(oldValue))
                            collection.Remove(oldValue);
                        return;
                    }
                }

                collection.Remove(oldValue);
                InsertAndSort(collection, newValue);
            }
        }

        /// <summary>
        /// String_None always goes to index 0. Any other item goes before the first non-None entry
        /// that the default comparer ranks above it, or at the end. For example, B in [None, A, C]
        /// skips None, passes A, stops at C and lands at index 2. An equal item goes after the
        /// existing one.
        /// </summary>
        private void InsertAndSort(ObservableCollection<String> collection, string item)
        {
            int indx = 0;
            if (!item.Equals(GlobleString.String_None))
            {
                for (; indx < collection.Count; indx++)
                {
                    if (!collection[indx].Equals(GlobleString.String_None)
                        && Comparer<string>.Default.Compare(item, collection[indx]) < 0)
                        break;
                }
            }

            collection.Insert(indx, item);
        }

        /// <summary>
        /// The list starts with String_None, then adds the sorted names of parameters typed exactly
        /// InArgument&lt;T&gt;; InOutArgument&lt;T&gt; is not matched. Each call replaces the
        /// stored list for the three target types, so only the latest list receives rename updates.
        /// Other types are not stored.
        /// </summary>
        public ObservableCollection<string> GetTargetParamterNames<T>()
        {
            ObservableCollection<string> paramNames = new ObservableCollection<string>();
            paramNames.Add(GlobleString.String_None);
            ActivityBuilder root = GetCurrentActivityBuilder();
            if (root != null)
            {
                foreach (var p in root.Properties)
                {
                    if (p.Type == typeof(InArgument<T>))
                    {
                        InsertAndSort(paramNames, p.Name);
                    }
                }
            }

            if (typeof(T) == typeof(SurfaceTarget))
            {
                _surfaceTargetNames = paramNames;
            }
            else if (typeof(T) == typeof(OffsetTarget))
            {
                _offsetTargetNames = paramNames;                
            }
            else if (typeof(T) == typeof(ElevationTarget))
            {
                _elevationTargetNames = paramNames;
            }

            return paramNames;
        }

        /// <summary>
        /// Includes both InArgument&lt;T&gt; and InOutArgument&lt;T&gt;, in declaration order, with
        /// no None entry. The result is not stored, so later renames do not update it.
        /// </summary>
        public Collection<string> GetInputParameterNames<T>()
        {
            Collection<string> result = new Collection<string>();
            ActivityBuilder root = GetCurrentActivityBuilder();
            if (root != null)
            {
                foreach (var p in root.Properties)
                {
                    if (p.Type == typeof(InArgument<T>) || p.Type == typeof(InOutArgument<T>))
                    {
                        result.Add(p.Name);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Takes any Out or InOut argument parameter except the three built-in ones named here,
        /// sorted, with no None entry. It keeps this list for rename updates.
        /// </summary>
        public ObservableCollection<string> GetOutputParamterNames()
        {
            ObservableCollection<string> paramNames = new ObservableCollection<string>();
            ActivityBuilder root = GetCurrentActivityBuilder();
            if (root != null)
            {
                foreach (var p in root.Properties)
                {
                    if ((p.Type.IsSubclassOf(typeof(OutArgument)) || p.Type.IsSubclassOf(typeof(InOutArgument)))
                        && !p.Name.Equals("Geometry")
                        && !p.Name.Equals("SubassemblyErrorCenter")
                        && !p.Name.Equals("SubassemblyRunMode"))
                    {
                        InsertAndSort(paramNames, p.Name);
                    }
                }
            }

            _outputParameternames = paramNames;

            return paramNames;
        }

        /// <summary>
        /// Matching ignores case under the current culture and returns the first hit. Returns null
        /// when nothing matches or there is no ActivityBuilder root.
        /// </summary>
        public Type GetParameterType(string parameterName)
        {
            ActivityBuilder root = GetCurrentActivityBuilder();
            if (root != null)
            {
                foreach (var p in root.Properties)
                {
                    if (p.Name.Equals(parameterName, StringComparison.CurrentCultureIgnoreCase))
                        return p.Type;
                }
            }

            return null;
        }

        /// <summary>
        /// Variables of EnumType are left out; the rest keep their flowchart order.
        /// </summary>
        public ObservableCollection<string> GetAllUserDefinedVariableNames()
        {
            ObservableCollection<string> validVariables = new ObservableCollection<string>();
            ModelItem model = GetRootFlowchartModelItem();
            if (model != null)
            {
                var flowchart = model.GetCurrentValue() as Flowchart;
                if (flowchart != null)
                {
                    foreach (Variable var in flowchart.Variables)
                    {
                        if (var.Type != typeof(WorkflowEngine.EnumType))
                        {
                            validVariables.Add(var.Name);
                        }
                    }
                }
            }

            return validVariables;
        }

        /// <summary>
        /// Matches the exact variable type only; derived types are not included.
        /// </summary>
        public ObservableCollection<string> GetAllUserDefinedVariableNames(Type type)
        {
            ObservableCollection<string> validVariables = new ObservableCollection<string>();
            ModelItem model = GetRootFlowchartModelItem();
            if (model != null)
            {
                var flowchart = model.GetCurrentValue() as Flowchart;
                if (flowchart != null)
                {
                    foreach (Variable var in flowchart.Variables)
                    {
                        if (var.Type == type)
                        {
                            validVariables.Add(var.Name);
                        }
                    }
                }
            }

            return validVariables;
        }

        public bool IsVaribiableExisting(string name)
        {
            return FindVariableModelItem(name) != null;
        }

        /// <summary>
        /// Same case-insensitive match as GetParameterType, so Width and WIDTH count as duplicates.
        /// </summary>
        public bool IsDuplicatedWithParameter(string name)
        {
            ActivityBuilder root = GetCurrentActivityBuilder();
            if (root != null)
            {
                foreach (var p in root.Properties)
                {
                    if (p.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                        return true;
                }
            }

            return false;
        }

        public Type GetVariableType(string variableName)
        {
            ModelItem model = GetRootFlowchartModelItem();
            if (model != null)
            {
                var flowchart = model.GetCurrentValue() as Flowchart;
                if (flowchart != null)
                {
                    foreach (Variable var in flowchart.Variables)
                    {
                        if (var.Name.Equals(variableName, StringComparison.CurrentCultureIgnoreCase))
                            return var.Type;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// A redefinition deletes any variable of the same name, matched without case, and adds a
        /// new one. The variable may change type and moves to the end of the Variables collection.
        /// The name is also registered in DefinedVariables.
        /// </summary>
        public void DefineOrModifyVariable(string name, string dataType)
        {
            DeleteVariable(name);

            if (!EnumContainer.Instance.EnumTypeData.DefinedVariables.Contains(name))
            {
                EnumContainer.Instance.EnumTypeData.DefinedVariables.Add(name);
            }

            Type type = ParameterTypeRegister.GetDataTypeByDisplayName(dataType);
            var newVariable = Variable.Create(name, type, VariableModifiers.None);
            // SC only supports variable has no default
            newVariable.Default = null;
            GetRootFlowchartModelItem().Properties["Variables"].Collection.Add(newVariable);
        }
        /// <summary>
        /// DefinedVariables uses its own Contains and Remove, while the model variable is found by
        /// a case-insensitive search.
        /// </summary>
        public void DeleteVariable(string name)
        {
            if (EnumContainer.Instance.EnumTypeData.DefinedVariables.Contains(name))
            {
                EnumContainer.Instance.EnumTypeData.DefinedVariables.Remove(name);
            }

            var modelItem = FindVariableModelItem(name);
            if (modelItem != null)
            {
                GetRootFlowchartModelItem().Properties["Variables"].Collection.Remove(modelItem);
            }
        }

        /// <summary>
        /// Returns null if the variable with the name is invalid
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private ModelItem FindVariableModelItem(string name)
        {
            // Returns the first variable whose name matches without case. Items whose value is not
            // a Variable are skipped.
            ModelItem model = GetRootFlowchartModelItem();
            ModelItem foundVar = null;
            if (model != null)
            {
                foreach (ModelItem item in model.Properties["Variables"].Collection)
                {
                    var variableItem = item.GetCurrentValue() as Variable;
                    if (variableItem != null && variableItem.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        foundVar = item;
                        break;
                    }
                }
            }

            return foundVar;
        }
        #endregion

        #region Notifiers for SubassemblyActiivty
        // Note:
        // * when paste a composite (Group, Switch, IfElse, ForEach) activity
        //   it will NOT get notify
        // * redo/undo does get notifier
        // * When ForEach Paste, it will be notified, but ModelItem.Ref is changed.
        //   It should be found in this.Context.Services.GetService<ModelService>().Find(this.Context.Services.GetService<ModelService>().Root, parent.GetCurrentValue());

        public void ActivityAdded(ModelItem modelItem)
        {
            // Both caches are marked stale before the helpers run, so any helper that reads them
            // sees the rebuilt data.
            _refreshGeometryActivities = true;
            CodePathTreeDirty = true;

            ResetAutoNumberEngine();

            // ActivityAddedHelper runs only when FlowSwitchLinkHelper reports that it did not
            // handle the item.
            if (!FlowSwitchLinkHelper.Execute(modelItem))
            {
                ActivityAddedHelper.Execute(modelItem, InPasting);
            }
        }

        public void ActivityRemoved(ModelItem modelItem)
        {
            _refreshGeometryActivities = true;
            CodePathTreeDirty = true;

            ResetAutoNumberEngine();

            ActivityRemovedHelper.Execute(this, modelItem);
        }


        public void PropertyChanged(ModelProperty modelProperty)
        {
            // Caches are invalidated even while pasting. Only the auto-number reset and the
            // dependence trigger are skipped during a paste.
            _refreshGeometryActivities = true;
            CodePathTreeDirty = true;

            ResetAutoNumberEngine();

            if (this.InPasting)
            {
                return;
            }

            // Finds the changed property's descriptor on the parent's current object. If that
            // property carries ArgumentDependenceAttribute, the attribute's own Execute reacts to
            // the change.
            PropertyDescriptor pd = TypeDescriptor.GetProperties(modelProperty.Parent.GetCurrentValue())[modelProperty.Name];
            if (pd != null)
            {
                var argumentDependTrigger = pd.Attributes[typeof(ArgumentDependenceAttribute)] as ArgumentDependenceAttribute;
                if (argumentDependTrigger != null)
                {
                    argumentDependTrigger.Execute(this, modelProperty);
                }
            }
        }

        public void OnCaseLabelChanged(int activityId, string propertyName, string newValue, string oldValue)
        {
            ModelItem item = FindActivityOnIdHelper.Execute(activityId);
            if (item != null &&
                item.Parent != null)
            {
                ModelProperty next = item.Parent.Properties["Next"];
                if (next != null && next.Value != null)
                {
                    var caseDictionary = next.Value.Properties["Cases"].Value;
                }
            }
        }

        #endregion


        #region private helpers

        /// <summary>
        /// Setting CodePathTreeDirty here makes the first CodePathTree read always build a tree.
        /// </summary>
        private ActivityDesigntime(EditingContext context)
        {
            Context = context;

            ActivitiesInLoop = new List<int>();
            CodePathTreeDirty = true;
        }

        /// <summary>
        /// Yields null when the model root is missing or is not an ActivityBuilder. The parameter
        /// queries then return empty lists, null or false.
        /// </summary>
        private ActivityBuilder GetCurrentActivityBuilder()
        {
            ModelItem modelItem = Context.Services.GetService<ModelService>().Root;
            return modelItem != null ? modelItem.GetCurrentValue() as ActivityBuilder
                : null;
        }

        /// <summary>
        /// The root's Implementation value is treated by callers as the root flowchart. They cast
        /// it and skip it when it is not a Flowchart.
        /// </summary>
        private ModelItem GetRootFlowchartModelItem()
        {
            // first found the root workflow flowchart modelitem
            ModelService model = Context.Services.GetService<ModelService>();
            ModelProperty rootImplementation = model.Root.Properties["Implementation"];
            if (rootImplementation != null)
            {
                return rootImplementation.Value;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Clear the Auto Number Engine
        /// </summary>
        private void ResetAutoNumberEngine()
        {
            // Skipped while pasting, so numbering is not reset for each pasted item.
            if (!this.InPasting)
            {
                AutoNumberEngine.Reset();
            }
        }
    }
}
