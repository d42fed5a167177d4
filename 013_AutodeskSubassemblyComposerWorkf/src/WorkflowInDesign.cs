/*
 * Wraps a Windows Workflow Foundation WorkflowDesigner that edits a flowchart-based
 * ActivityBuilder: it loads the builder from XAML or creates an empty one, adds required arguments
 * and Visual Basic imports, and saves it back. Model changes arrive in OnModelChanged, which marks
 * the document dirty, gates undo, passes adds, removes and property edits to ActivityDesigntime,
 * wires condition activities into the next decision or switch, and queues automatic links for new
 * nodes to run at application-idle priority. Copy, cut and paste are rerouted through proxy
 * bindings that run extra steps before the designer's own handlers. Parameter edits go through
 * ParameterFactory and DynamicLinkHelper. They then refresh the preview of an empty workflow and
 * raise UnsavedDocument.
 */
using System.Windows.Input;
using System.Windows;
using System.Activities.Presentation;
using System.Activities;
using System.Activities.Statements;
using System.Activities.Presentation.Metadata;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.Services;
using System.Activities.Presentation.View;
using System.Activities.Presentation.Validation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Threading;
using System.Reflection;
using System.Collections.ObjectModel;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Microsoft.VisualBasic.Activities;

using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.API;

namespace Autodesk.SubassemblyComposer.WorkflowEditor
{

    public class WorkflowInDesign
    {
        /// <summary>
        /// Path of the last loaded or saved XAML file; the parameterless Save writes back to it.
        /// </summary>
        string _xamlFile;
        /// <summary>
        /// Set by every model change and cleared once a preview refresh has been raised, so
        /// OnRefreshPreview only forwards refreshes that follow an edit.
        /// </summary>
        private bool _modelChanged;
        /// <summary>
        /// The designer's original copy, cut and paste bindings, after they have been moved to
        /// private routed commands so the proxy handlers can still invoke them.
        /// </summary>
        private CommandBinding _copyCommandBinding;
        private CommandBinding _cutCommandBinding;
        private CommandBinding _pasteCommandBinding;
        /// <summary>
        /// True from Open until the first forwarded preview refresh, so the first validation-driven
        /// refresh after loading always goes through even though no edit has happened.
        /// </summary>
        private bool _isOpen;
        private ModelService _modelService;
        private UndoEngine _undoEngine;
        private DesignerView _designerView;
        /// <summary>
        /// Published into the designer context in the constructor, so the designer reports
        /// validation results here; HasError and the RefreshPreview forwarding both read from it.
        /// </summary>
        private ValidationErrorService _validationErrorService = new ValidationErrorService();
        public WorkflowDesigner WorkflowDesigner { get; private set; }
        private ActivityBuilder _activityBuilder;
        private bool _isDirty;
        /// <summary>
        /// Cached by SelectModelItem the first time it resolves the designer type by name through
        /// reflection.
        /// </summary>
        private Type _activityTypeDesignerType;
        /// <summary>
        /// Counts how many times IsDirty was set to true since it was last reset to false.
        /// </summary>
        public int NumberOfChanges { get; private set; }
        public int NumberOfUndo { get; set; }

        public event EventHandler<EventArgs> RefreshPreview;
        public event EventHandler<GeometrySelectedEventArgs> GeometrySelected;
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<ParameterEventArgs> ParameterChanged;
        public event EventHandler<EventArgs> UnsavedDocument;

        /// <summary>
        /// Setting true adds one to NumberOfChanges and setting false resets it; for example three
        /// edits after a load give NumberOfChanges 3, and the IsDirty = false at the end of Open
        /// brings it back to 0.
        /// </summary>
        public bool IsDirty
        {
            get => _isDirty;
            set 
            {
                _isDirty = value;
                if (value)
                    NumberOfChanges += 1;
                else
                    NumberOfChanges = 0;
            }
        }

        public bool HasError => _validationErrorService.HasError;

        /// <summary>
        /// Read lazily from the root of the designer's model tree and kept once found; while the
        /// root value is not an ActivityBuilder the getter returns null and tries again on the next
        /// read.
        /// </summary>
        public ActivityBuilder ActivityBuilder
        {
            get
            {
                if (_activityBuilder == null && WorkflowDesigner != null)
                {
                    var rootActivityMIE = WorkflowDesigner.Context.Services.GetService<ModelTreeManager>().Root;
                    _activityBuilder = rootActivityMIE.GetCurrentValue() as ActivityBuilder;
                }
                return _activityBuilder;
            }
        }

        /// <summary>
        /// Passes straight through to the designer view cached by Open, so it is only usable after
        /// construction.
        /// </summary>
        public ShellBarItemVisibility WorkflowShellBarItem
        {
            get
            {
                return _designerView.WorkflowShellBarItemVisibility;
            }
            set
            {
                _designerView.WorkflowShellBarItemVisibility = value;
            }

        }

        /// <summary>
        /// Open must run first because it creates WorkflowDesigner and fills _modelService and
        /// _designerView, which the subscriptions and the command-binding overrides below read.
        /// ModelChanged is subscribed only after Open, so the predefined arguments that Open adds
        /// do not mark the new document dirty.
        /// </summary>
        public WorkflowInDesign(string xamlFile = null)
        {
            Open(xamlFile);
            _modelService.ModelChanged += OnModelChanged;
            // Selection changes in the designer are relayed to ActivityDesigntime and to the
            // SelectionChanged event by OnSelectionChanged.
            WorkflowDesigner.Context.Items.Subscribe<Selection>(OnSelectionChanged);
            WorkflowDesigner.Context.Services.Publish<IValidationErrorService>(_validationErrorService);
            _validationErrorService.RefreshPreview += OnRefreshPreview;

            // Created after the validation service is published and before the command overrides,
            // whose proxy handlers and DeleteOrCutModelItemCanExecute read it.
            ActivityDesigntime = ActivityDesigntime.CreateInstance(WorkflowDesigner.Context);

            OverridePasteComamndBinding();
            OverrideCopyCommandBinding();
            OverrideCutCommandBinding();
            AdjustContextMenu();

            HideExpandAndCollapseButtons();
            
        }

        /// <summary>
        /// Hooks the right-button-up preview so the Flowchart's context menu can be emptied before
        /// it opens.
        /// </summary>
        private void AdjustContextMenu()
        {
            var designerView = WorkflowDesigner.Context.Services.GetService<DesignerView>();
            designerView.PreviewMouseRightButtonUp += DesignerView_PreviewMouseRightButtonUp;
        }

        /// <summary>
        /// Hides the designer view's expand-all and collapse-all buttons by their element names; a
        /// name that FindName does not find is skipped.
        /// </summary>
        private void HideExpandAndCollapseButtons()
        {
            var designerView = WorkflowDesigner.Context.Services.GetService<DesignerView>();
            var uiElement = designerView.FindName("collapseAllButton") as UIElement;
            if (uiElement != null)
            {
                uiElement.Visibility = Visibility.Hidden;
            }
            uiElement = designerView.FindName("expandAllButton") as UIElement;
            if (uiElement != null)
            {
                uiElement.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// When the focused designer element shows a Flowchart, all items are removed from its
        /// context menu; other elements keep theirs.
        /// </summary>
        private void DesignerView_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var designerView = sender as DesignerView;
            if (designerView.FocusedViewElement != null && designerView.FocusedViewElement.ModelItem.ItemType == typeof(Flowchart))
            {
                designerView.FocusedViewElement.ContextMenu.Items.Clear();
            }
        }

        /// <summary>
        /// Loads a document or creates a new one, then configures it: Visual Basic imports,
        /// predefined arguments, clean dirty state, and the metadata attribute for FlowStep.Next.
        /// </summary>
        private void Open(string xamlFile = null)
        {
            WorkflowDesigner = new WorkflowDesigner();
            if (xamlFile != null) //load existing subassembly
            {
                // Loading runs under InvariantCulture so numbers in the XAML are parsed the same
                // way whatever the user's regional settings.
                using (new InvariantCulture())
                {
                    WorkflowDesigner.Load(xamlFile);
                    _xamlFile = xamlFile;

                    //load implementation may failed when load an pkt file. 
                    var implMIE = WorkflowDesigner.Context.Services.GetService<ModelService>().Root.Properties["Implementation"].Value;
                    // A loaded root whose Implementation has no Variables property is rejected
                    // with an IOException, so the caller gets a load failure instead of a
                    // half-usable designer.
                    var variableMIE = implMIE.Properties["Variables"];
                    if (variableMIE == null)
                    {
                        throw new System.IO.IOException("Invalid pkt file");
                    }
                }
            }
            else 
            {
                // A new document starts as an ActivityBuilder named "Subassembly" whose
                // implementation is an empty Flowchart; IsEmpty and
                // PrepareDataForAutoDrawLineOnActivity rely on the implementation being a
                // Flowchart.
                WorkflowDesigner.Load(new ActivityBuilder {
                    Implementation = new Flowchart(),
                    Name = "Subassembly"
                });
            }

            // These services are cached once per designer; the rest of the class reads them
            // through the fields instead of querying the context each time.
            _modelService = WorkflowDesigner.Context.Services.GetService<ModelService>();
            _undoEngine = WorkflowDesigner.Context.Services.GetService<UndoEngine>();
            _designerView = WorkflowDesigner.Context.Services.GetService<DesignerView>();

            // Each import reference brings the namespace of one type, from its own assembly, into
            // scope for Visual Basic expressions in the workflow, so expressions can name those
            // types without qualification.
            VisualBasicSettings settings = new VisualBasicSettings();
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(PreviewElevationTarget).Assembly.GetName().Name,
                Import = typeof(PreviewElevationTarget).Namespace
            });
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(PreviewOffsetTarget).Assembly.GetName().Name,
                Import = typeof(PreviewOffsetTarget).Namespace
            });
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(PreviewSurfaceTarget).Assembly.GetName().Name,
                Import = typeof(PreviewSurfaceTarget).Namespace
            });
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(Grade).Assembly.GetName().Name,
                Import = typeof(Grade).Namespace
            });
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(Slope).Assembly.GetName().Name,
                Import = typeof(Slope).Namespace
            });
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(EnumType).Assembly.GetName().Name,
                Import = typeof(EnumType).Namespace
            });
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(Geometry).Assembly.GetName().Name,
                Import = typeof(Geometry).Namespace
            });
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(SubassemblyErrorCenter).Assembly.GetName().Name,
                Import = typeof(SubassemblyErrorCenter).Namespace
            });
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(SubassemblyRunMode).Assembly.GetName().Name,
                Import = typeof(SubassemblyRunMode).Namespace
            });
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(Math).Assembly.GetName().Name,
                Import = typeof(Math).Namespace
            });
            settings.ImportReferences.Add(new VisualBasicImportReference
            {
                Assembly = typeof(P1).Assembly.GetName().Name,
                Import = typeof(P1).Namespace
            });
            // The settings are attached to the root ActivityBuilder, read through the lazy
            // property, which only works now that Load has run.
            VisualBasic.SetSettings(ActivityBuilder, settings);

            // Runs before IsDirty is reset, so adding any missing arguments does not leave a
            // freshly opened document counted as changed.
            AddPredefinedWorkflowArguments();
            IsDirty = false;
            _isOpen = true;

            // Registers a NextDepend attribute on FlowStep's Next property through the
            // process-wide MetadataStore, so it applies to every FlowStep designer, not just this
            // document.
            AttributeTableBuilder builder = new AttributeTableBuilder();
            builder.AddCustomAttributes(
                typeof(FlowStep), typeof(FlowStep).GetProperty("Next", typeof(FlowNode)), new NextDepend());
            MetadataStore.AddAttributeTable(builder.CreateTable());
        }

        /// <summary>
        /// Finds the designer's own paste binding, points it at a new private routed command, and
        /// adds a proxy binding on the standard PasteCommand. The proxy's handler then runs first
        /// and invokes the private command, which still reaches the original handlers. Only the
        /// first matching binding is replaced; if none is found _pasteCommandBinding stays null and
        /// no proxy is added.
        /// </summary>
        private void OverridePasteComamndBinding()
        {
			foreach (CommandBinding pasteCommandBinding in _designerView.CommandBindings)
            {
                if (pasteCommandBinding.Command == DesignerView.PasteCommand)
                {
                    _pasteCommandBinding = pasteCommandBinding;
                    // From here on the original binding answers only to this private command, so
                    // only the proxy handler invokes it.
                    _pasteCommandBinding.Command = new RoutedCommand("ProxyPasteCommand", typeof(DesignerView)); // To invoke DesignerView.PasteCommand in ProxyPasteCommandExecuted

                    var proxyPasteCommandBinding = new CommandBinding(DesignerView.PasteCommand);
                    proxyPasteCommandBinding.Executed += ProxyPasteCommandExecuted;
                    _designerView.CommandBindings.Add(proxyPasteCommandBinding);
                    // Returning right away matters: the binding collection has just been modified,
                    // and going on with the foreach would enumerate a changed collection.
                    return;
                }
            }
        }

        /// <summary>
        /// Same rerouting as for paste: the original copy binding moves to a private command and a
        /// proxy on DesignerView.CopyCommand runs ProxyCopyCommandExecuted first.
        /// </summary>
        private void OverrideCopyCommandBinding()
        {
            foreach (CommandBinding copyCommandBinding in _designerView.CommandBindings)
            {
                if (copyCommandBinding.Command == DesignerView.CopyCommand)
                {
                    _copyCommandBinding = copyCommandBinding;
                    _copyCommandBinding.Command = new RoutedCommand("ProxyCopyCommand", typeof(DesignerView)); // To invoke DesignerView.CopyCommand in ProxyCopyCommandExecuted

                    var proxyCopyCommandBinding = new CommandBinding(DesignerView.CopyCommand);
                    proxyCopyCommandBinding.Executed += ProxyCopyCommandExecuted;
                    _designerView.CommandBindings.Add(proxyCopyCommandBinding);
                    return;
                }
            }
        }

        /// <summary>
        /// Same rerouting for cut, with ProxyCutCommandExecuted as the proxy handler.
        /// </summary>
        private void OverrideCutCommandBinding()
        {
            foreach (CommandBinding cutCommandBinding in _designerView.CommandBindings)
            {
                if (cutCommandBinding.Command == DesignerView.CutCommand)
                {
                    _cutCommandBinding = cutCommandBinding;
                    _cutCommandBinding.Command = new RoutedCommand("ProxyCutCommand", typeof(DesignerView)); 

                    var proxyCutCommandBinding = new CommandBinding(DesignerView.CutCommand);
                    proxyCutCommandBinding.Executed += ProxyCutCommandExecuted;
                    _designerView.CommandBindings.Add(proxyCutCommandBinding);
                    return;
                }
            }
        }

        /// <summary>
        /// Makes sure the root has the three InOut arguments Geometry, SubassemblyErrorCenter and
        /// SubassemblyRunMode. Existing ones are detected by name only and left untouched, so a
        /// document that already has them is not changed.
        /// </summary>
        private void AddPredefinedWorkflowArguments()
        {
            ModelProperty modelProperties = WorkflowDesigner.Context.Services.GetService<ModelTreeManager>().Root.Properties["Properties"];
            bool hasGeometryAlready = false;
            bool hasSubassemblyErrorCenterAlready = false;
            bool hasSubassemblyRunModeAlready = false;

            foreach (ModelItem iter in modelProperties.Collection)
	        { 
                // Each entry in the Properties collection is taken to hold a
                // DynamicActivityProperty; the name comparison is case sensitive.
                if (((DynamicActivityProperty)(iter.GetCurrentValue())).Name.Equals("Geometry"))
                {
                    hasGeometryAlready = true;
                }
                else if (((DynamicActivityProperty)(iter.GetCurrentValue())).Name.Equals("SubassemblyErrorCenter"))
                {
                    hasSubassemblyErrorCenterAlready = true;
                }
                else if (((DynamicActivityProperty)(iter.GetCurrentValue())).Name.Equals("SubassemblyRunMode"))
                {
                    hasSubassemblyRunModeAlready = true;
                }

                // Stops scanning once all three names have been seen; the flags alone decide what
                // is added below.
                if (hasGeometryAlready && hasSubassemblyErrorCenterAlready && hasSubassemblyRunModeAlready)
                {
                    break;
                }
            }

            if (!hasGeometryAlready)
            {
                DynamicActivityProperty dap = new DynamicActivityProperty
                {
                    Name = "Geometry",
                    Type = typeof(InOutArgument<Geometry>)
                };
                modelProperties.Collection.Add(dap);
            }

            if (!hasSubassemblyErrorCenterAlready)
            {
                DynamicActivityProperty dap = new DynamicActivityProperty
                {
                    Name = "SubassemblyErrorCenter",
                    Type = typeof(InOutArgument<SubassemblyErrorCenter>)
                };
                modelProperties.Collection.Add(dap);
            }

            if (!hasSubassemblyRunModeAlready)
            {
                DynamicActivityProperty dap = new DynamicActivityProperty
                {
                    Name = "SubassemblyRunMode",
                    Type = typeof(InOutArgument<SubassemblyRunMode>)
                };
                modelProperties.Collection.Add(dap);
            }
        }

        /// <summary>
        /// Fills the Geometry's target dictionaries from the root's InArgument properties of the
        /// elevation, surface and offset target types, keyed by property name. A property whose
        /// expression is not a VisualBasicValue of that type casts to null and is skipped by
        /// WriteTargetObject.
        /// </summary>
        public void WritePreviewTargetObjects(Geometry sa)
        {
            var rootMIE = _modelService.Root;
            if (rootMIE != null)
            {
                var rootActivity = rootMIE.GetCurrentValue() as ActivityBuilder;
                if (rootActivity != null)
                {
                    foreach (var prop in rootActivity.Properties)
                    {
                        if (prop.Value is System.Activities.InArgument<ElevationTarget>)
                        {
                            WriteTargetObject(
                                (prop.Value as System.Activities.InArgument<ElevationTarget>).Expression as Microsoft.VisualBasic.Activities.VisualBasicValue<ElevationTarget>, prop.Name, sa);
                        }
                        else if (prop.Value is System.Activities.InArgument<SurfaceTarget>)
                        {
                            WriteTargetObject(
                                (prop.Value as System.Activities.InArgument<SurfaceTarget>).Expression as VisualBasicValue<SurfaceTarget>, prop.Name, sa);
                        }
                        else if (prop.Value is System.Activities.InArgument<OffsetTarget>)
                        {
                            WriteTargetObject(
                                (prop.Value as System.Activities.InArgument<OffsetTarget>).Expression as VisualBasicValue<OffsetTarget>, prop.Name, sa);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evaluates the argument's Visual Basic expression on its own and stores the result in the
        /// matching dictionary of sa. A fresh VisualBasicValue is built from the expression text,
        /// with an import for T's namespace, so it can run outside the workflow through
        /// WorkflowInvoker. Results that are none of the three preview target types are ignored. An
        /// existing key is never replaced, so the first value written for a property name stays.
        /// </summary>
        private static void WriteTargetObject<T>(VisualBasicValue<T> vbValue, string propertyName, Geometry sa)
        {
            if (vbValue != null)
            {
                var visualBasicValue = new VisualBasicValue<T>()
                {
                    ExpressionText = vbValue.ExpressionText.ToString()
                };
                var visualBasicSettings = new VisualBasicSettings();
                visualBasicSettings.ImportReferences.Add(new VisualBasicImportReference()
                {
                    Assembly = typeof(T).Assembly.GetName().Name,
                    Import = typeof(T).Namespace
                });
                VisualBasic.SetSettings(visualBasicValue, visualBasicSettings);

                // Evaluated under InvariantCulture so numeric literals in the expression text are
                // read the same way they were written.
                using (new InvariantCulture())
                {
                    var previewPreviewTarget = WorkflowInvoker.Invoke(visualBasicValue);
                    if (previewPreviewTarget is PreviewElevationTarget)
                    {
                        if (!sa.elevationTargets.ContainsKey(propertyName))
                        {
                            sa.elevationTargets.Add(propertyName, previewPreviewTarget as PreviewElevationTarget);
                        }
                    }
                    else if (previewPreviewTarget is PreviewOffsetTarget)
                    {
                        if (!sa.offsetTargets.ContainsKey(propertyName))
                        {
                            sa.offsetTargets.Add(propertyName, previewPreviewTarget as PreviewOffsetTarget);
                        }
                    }
                    else if (previewPreviewTarget is PreviewSurfaceTarget)
                    {
                        if (!sa.surfaceTargets.ContainsKey(propertyName))
                        {
                            sa.surfaceTargets.Add(propertyName, previewPreviewTarget as PreviewSurfaceTarget);
                        }
                    }
                }
            }
        }

        // connect Activity.Action and NextProperty[FlowStep].Value.Condition 
        private static void PassReturnValue(ModelProperty propertyChanged)
        {
            // Acts only when a FlowStep's Next was set to a node; a Next cleared to null or a Next
            // on another type is ignored.
            if (propertyChanged.Name.Equals("Next") &&
                propertyChanged.Value != null &&
                propertyChanged.Parent != null && propertyChanged.Parent.ItemType == typeof(FlowStep))
            {
                ModelProperty actionProperty = propertyChanged.Parent.Properties["Action"];
                if (actionProperty.Value != null)
                {
                    // IsSubclassOf is strict, so an action of exactly type CustomCondition is not
                    // matched here, only types derived from it.
                    if (propertyChanged.Value.ItemType == typeof(FlowDecision) && actionProperty.Value.ItemType.IsSubclassOf(typeof(CustomCondition)))
                    {
                        var landingFlowDecision = propertyChanged.Value.GetCurrentValue() as FlowDecision;
                        // A decision that already has a condition and is reached from more than
                        // one preceding step cannot take a second one: the user is told, and the
                        // action's parent step loses its Next link. A decision reached from one
                        // step just has its condition overwritten.
                        if (landingFlowDecision.Condition != null && FindPreviewStepHelper.Execute(landingFlowDecision).Count > 1)
                        {
                            MessageBox.Show(Resource.Message_DecisionConditionAssigned, Resource.MessageBox_Title);
                            actionProperty.Value.Parent.Properties["Next"].SetValue(null);
                        }
                        else
                        {
                            // The condition object itself becomes the decision's Condition, and
                            // its labels are copied into the decision's model item so they show on
                            // the designer.
                            landingFlowDecision.Condition = actionProperty.Value.GetCurrentValue() as CustomCondition;
                            propertyChanged.Value.Properties["TrueLabel"].SetValue((actionProperty.Value.GetCurrentValue() as CustomCondition).TrueLabel);
                            propertyChanged.Value.Properties["FalseLabel"].SetValue((actionProperty.Value.GetCurrentValue() as CustomCondition).FalseLabel);
                        }
                    }
                    else if (propertyChanged.Value.ItemType == typeof(FlowSwitch<string>) && actionProperty.Value.ItemType.IsSubclassOf(typeof(ConditionBase<string>)))
                    {
                        var landingFlowDecision = propertyChanged.Value.GetCurrentValue() as FlowSwitch<string>;
                        if (landingFlowDecision.Expression != null && FindPreviewStepHelper.Execute(landingFlowDecision).Count > 1)
                        {
                            MessageBox.Show(Resource.Message_SwitchConditionAssigned, Resource.MessageBox_Title);
                            actionProperty.Value.Parent.Properties["Next"].SetValue(null);
                        }
                        else
                        {
                            landingFlowDecision.Expression = actionProperty.Value.GetCurrentValue() as ConditionBase<string>;
                        }
                    }
                }
            }
        }

        // revert connection between Activity.Action and NextProperty[FlowStep].Value.Condition 
        private static void RevertPassReturnValue(ModelItem modelItem)
        {
            if (modelItem.ItemType.IsSubclassOf(typeof(CustomCondition)) && modelItem.Parent != null)
            {
                var nextPropertyMIE = modelItem.Parent.Properties["Next"];
                if (nextPropertyMIE != null && nextPropertyMIE.Value != null)
            {
                    var conditionMIE = nextPropertyMIE.Value.Properties["Condition"];
                    if(conditionMIE != null)
                        conditionMIE.SetValue(null);
                }
            }
            else if (modelItem.ItemType.IsSubclassOf(typeof(ConditionBase<string>)) && modelItem.Parent != null)
            {
                var nextPropertyMIE = modelItem.Parent.Properties["Next"];
                if (nextPropertyMIE != null && nextPropertyMIE.Value != null)
            {
                    var exprMIE = nextPropertyMIE.Value.Properties["Expression"];
                    if (exprMIE != null)
                        exprMIE.SetValue(null);
                }
            }
        }

        /// <summary>
        /// The result depends only on the current selection; the passed model item is not read.
        /// Anything that includes the root activity cannot be deleted or cut.
        /// </summary>
        public bool DeleteOrCutModelItemCanExecute(ModelItem modelItem)
        {
            if (ActivityDesigntime.Selection.ContainRootActivity)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Reverses the list in place by swapping item i with item Count-1-i for the first Count/2
        /// positions. For five items it swaps 0 with 4 and 1 with 3 and leaves item 2 in place;
        /// lists of zero or one item are not changed.
        /// </summary>
        private void ReverseCollection<T>(IList<T> collection)
        {
            int length = collection.Count;
            int iSwap = length / 2;
            for (int i = 0; i < iSwap; i++)
            {
                T temp = collection[i];
                collection[i] = collection[collection.Count- 1 - i];
                collection[collection.Count - 1 - i] = temp;
            }
        }

        // reverse the collection before by UndoEngine, and reverse it back after UndoEngine takes a snapshot.
        private void ProxyCopyCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Marked handled so the routed copy command stops at this proxy and the original
            // handlers run only through the private command below.
            e.Handled = true;
            var selection = WorkflowDesigner.Context.Items.GetValue<Selection>();
            var modelItemCollection = selection.SelectedObjects as IList<ModelItem>;
            
            if (_copyCommandBinding != null)
            {
                // Reversing twice leaves the selection in its original order, and the finally
                // block restores it even when the copy throws.
                ReverseCollection(modelItemCollection);
                try
                {
                    if (_copyCommandBinding.Command is RoutedCommand)
                    {
                        (_copyCommandBinding.Command as RoutedCommand).Execute(null, e.OriginalSource as IInputElement);
                    }
                }
                finally
                {
                    ReverseCollection(modelItemCollection);
                }
            }
        }

        /// <summary>
        /// Same pattern as copy: the selection is reversed only while the designer's original cut
        /// handler runs, then put back.
        /// </summary>
        private void ProxyCutCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            var selection = WorkflowDesigner.Context.Items.GetValue<Selection>();
            var modelItemCollection = selection.SelectedObjects as IList<ModelItem>;

            if (_cutCommandBinding != null)
            {
                ReverseCollection(modelItemCollection);
                try
                {
                    if (_cutCommandBinding.Command is RoutedCommand)
                    {
                        (_cutCommandBinding.Command as RoutedCommand).Execute(null, e.OriginalSource as IInputElement);
                    }
                }
                finally
                {
                    ReverseCollection(modelItemCollection);
                }
            }
        }

        private void ProxyPasteCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            // While InPasting is true, OnModelChanged does not queue automatic links, so pasted
            // nodes are not wired to the existing flow.
            ActivityDesigntime.InPasting = true;

            if (_pasteCommandBinding != null && _pasteCommandBinding.Command is RoutedCommand)
            {
                (_pasteCommandBinding.Command as RoutedCommand).Execute(null, e.OriginalSource as IInputElement);
            }
            ActivityDesigntime.InPasting = false;
        }

        /// <summary>
        /// Applies one edited parameter field to the root's argument list. A rename first goes
        /// through DynamicLinkHelper: if it cannot begin the method returns false, and if Proceed
        /// declines, the old name is written back into newItem through reflection and false is
        /// returned. After a rename is applied, references in the workflow are corrected and
        /// ActivityDesigntime hears the old and new names. Other fields are applied directly, and a
        /// Direction change is also reported as a name change. The result is true whenever the edit
        /// was not declined, even if ParameterFactory made no change.
        /// </summary>
        public bool ModifyParameter(IParameter newItem, string propertyName, string oldParameterName)
        {
            ModelItem root = WorkflowDesigner.Context.Services.GetService<ModelService>().Root;

            if (string.Compare(propertyName, "Name") == 0)
            {
                if (DynamicLinkHelper.BeginFindCurrent(ItemType.Parameter, oldParameterName))
                {
                    CorrectParameterReferenceHelper.Execute(oldParameterName, ((IParameterForC3D)newItem).Name);
                    bool ret = DynamicLinkHelper.Proceed();
                    if (ret)
                    {
                        if (ParameterFactory.ModelProperty_Modify(root, ModelProperties, newItem, propertyName, oldParameterName))
                        {
                            ParameterNameChanged(((IParameterForC3D)newItem).Direction, newItem.GetType(), oldParameterName, ((IParameterForC3D)newItem).Name);
                            DynamicLinkHelper.EndAndUpdateForCurrent(oldParameterName, ((IParameterForC3D)newItem).Name);
                            refreshPreviewOfEmptyWorkflow();
                            IsDirty = true;
                            MarkUnsavedDocument();
                        }
                    }
                    else
                    {
                        // Puts the old value back into the named property of newItem, so the
                        // caller's parameter object matches the model again after the rename is
                        // cancelled.
                        newItem.GetType().GetProperty(propertyName).SetValue(newItem, oldParameterName);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (ParameterFactory.ModelProperty_Modify(root, ModelProperties, newItem, propertyName, oldParameterName))
                {
                    // A direction change is passed on as a name change with the old and new names,
                    // so ActivityDesigntime hears about it.
                    if (string.Compare(propertyName, "Direction") == 0)
                    {
                        ParameterNameChanged(((IParameterForC3D)newItem).Direction, newItem.GetType(), oldParameterName, ((IParameterForC3D)newItem).Name);
                    }
                    refreshPreviewOfEmptyWorkflow();
                    IsDirty = true;
                    MarkUnsavedDocument();
                }
            }
            return true;
        }

        /// <summary>
        /// The removal runs inside an edit scope on the root, which groups the model changes it
        /// causes. ModelProperty_Remove returns -1 when no parameter has that name; in that case
        /// nothing is reported or marked dirty.
        /// </summary>
        public void RemoveParameter(string paramName, ParameterDirection direction, Type paramType)
        {
            ModelItem modelItem = _modelService.Root;
            bool foundItem = false;
            var ed = modelItem.BeginEdit();
            if (ParameterFactory.ModelProperty_Remove(ModelProperties, paramName) != -1)
            {
                // An empty new name tells ActivityDesigntime that the parameter was removed rather
                // than renamed.
                ParameterNameChanged(direction, paramType, paramName, string.Empty);
                foundItem = true;
            }
            ed.Complete();
            if (foundItem)
            {
                refreshPreviewOfEmptyWorkflow();
                IsDirty = true;
                MarkUnsavedDocument();
            }
        }

        /// <summary>
        /// Adds a parameter inside one edit scope, at index or at the default position when index
        /// is -1. An empty old name reports it as new to ActivityDesigntime, and only a successful
        /// add marks the document dirty.
        /// </summary>
        public void AddParameter(IParameter item, int index = -1)
        {
            bool foundAtLeastOne = false;
            var ed = _modelService.Root.BeginEdit();
            if (ParameterFactory.ModelProperty_Add(ModelProperties, item, index))
            {
                ParameterNameChanged(((IParameterForC3D)item).Direction, item.GetType(), string.Empty, ((IParameterForC3D)item).Name);
                foundAtLeastOne = true;
            }
            ed.Complete();
            if (foundAtLeastOne)
            {
                refreshPreviewOfEmptyWorkflow();
                IsDirty = true;
                MarkUnsavedDocument();
            }
        }

        /// <summary>
        /// Moves one parameter to the position of another inside an edit scope; the document is
        /// marked dirty only when ParameterFactory reports that the move happened.
        /// </summary>
        public void MoveParameter(IParameter parameterToBeMoved, IParameter parameterToBeRelocated)
        {
            var ed = _modelService.Root.BeginEdit();
            bool ret = ParameterFactory.ModelProperty_Move(ModelProperties, parameterToBeMoved, parameterToBeRelocated);
            ed.Complete();
            if (ret)
            {
                refreshPreviewOfEmptyWorkflow();
                IsDirty = true;
                MarkUnsavedDocument();
            }
        }

        private void ParameterNameChanged(ParameterDirection direction, Type paramType, string oldValue, string newValue)
        {
            ActivityDesigntime.ParameterNameChanged(direction, paramType, oldValue, newValue);
        }

        /// <summary>
        /// Pending automatic links queued by OnModelChanged: each key is an empty StartNode, Next,
        /// True or Default property, and its value is the newly added node it should point to. They
        /// are applied and cleared at application-idle priority.
        /// </summary>
        private Dictionary<ModelProperty, FlowNode> _jiggleModelProperties = new Dictionary<ModelProperty, FlowNode>();
        /// <summary>
        /// True while a RefreshSelectionData call is already queued, so several model changes in a
        /// row queue only one refresh.
        /// </summary>
        private bool _jiggleRefreshSelectionData;
        /// <summary>
        /// Records each property in CachedAutoLinkModelProperty before setting it, so
        /// ActivityDesigntime can tell these automatic links apart when the change comes back
        /// through OnModelChanged.
        /// </summary>
        void AutoDrawLineOnActivity()
        {
            foreach (var item in _jiggleModelProperties)
            {
                ActivityDesigntime.CachedAutoLinkModelProperty.Add(item.Key);
                item.Key.SetValue(item.Value);
            }
            _jiggleModelProperties.Clear();
        }

        /// <summary>
        /// For a new FlowStep, FlowDecision or string FlowSwitch, picks the property that should
        /// point to it: the flowchart's StartNode if none is set yet, otherwise an empty outgoing
        /// property on an earlier node. Nothing is queued if that property already has a value or
        /// none is found.
        /// </summary>
        private void PrepareDataForAutoDrawLineOnActivity(ModelItem modelItem)
        {
            ModelProperty prepareProperty = null;
            if (modelItem.ItemType == typeof(FlowStep) || 
                modelItem.ItemType == typeof(FlowDecision) || 
                modelItem.ItemType == typeof(FlowSwitch<string>))
            {
                // The node's parent is the flowchart's Nodes collection, so its grandparent is the
                // Flowchart model item.
                var flowchartMIE = modelItem.Parent.Parent;
                var startNodeMP = flowchartMIE.Properties["StartNode"];
                if (startNodeMP.Value == null)
                {
                    prepareProperty = flowchartMIE.Properties["StartNode"];
                }
                else
                {
                    prepareProperty = FindPreviewNextProperty(flowchartMIE);
                }
            }

            if (prepareProperty != null && prepareProperty.Value == null)
            {
                var preActity = modelItem.GetCurrentValue() as FlowNode;
                if (preActity != null)
                {
                    _jiggleModelProperties.Add(prepareProperty, preActity);
                }
            }
        }

        /// <summary>
        /// Walks the flowchart's nodes backwards from the second-to-last one and returns the first
        /// empty outgoing link: Next for a step, True for a decision, Default for a switch. For
        /// nodes [step A with Next set, decision B with True empty, new C], the walk starts at B
        /// and returns B.True. With one node or none it returns null. If no empty link is found,
        /// the property from the last node checked may still be returned, and the caller's
        /// null-value check rejects it.
        /// </summary>
        private ModelProperty FindPreviewNextProperty(ModelItem flowchart)
        {
            ModelProperty prepareProperty = null;
            var nodesProperty = flowchart.Properties["Nodes"].Collection;
            if (nodesProperty.Count > 1)
            {
                int i = nodesProperty.Count - 2;
                while (i >= 0)
                {
                    var lastActivityMIP = nodesProperty[i];
                    if (lastActivityMIP.ItemType == typeof(FlowStep))
                    {
                        prepareProperty = lastActivityMIP.Properties["Next"];
                    }
                    else if (lastActivityMIP.ItemType == typeof(FlowDecision))
                    {
                        prepareProperty = lastActivityMIP.Properties["True"];
                    }
                    else if (lastActivityMIP.ItemType == typeof(FlowSwitch<string>))
                    {
                        // A switch whose Default is already set yields null instead of the filled
                        // property, so the walk goes on to earlier nodes.
                        prepareProperty = lastActivityMIP.Properties["Default"];
                        if (prepareProperty.Value != null)
                        {
                            prepareProperty = null;
                        }
                    }

                    if (prepareProperty != null && prepareProperty.Value == null)
                    {
                        break;
                    }
                    
                    --i;
                }
            }
            return prepareProperty;
        }

        /// <summary>
        /// A positive id selects the activity found for it and raises GeometrySelected when
        /// selection succeeded; zero or a negative id selects the root instead.
        /// </summary>
        public void HighlightActivity(int activityId)
        {
            if (activityId > 0)
            {
                var modelItem = FindActivityOnIdHelper.Execute(activityId);
                if (SelectModelItem(modelItem))
                {
                    GeometrySelected?.Invoke(null, new GeometrySelectedEventArgs(modelItem));
                }
            }
            else
            {
                ModelItem modelItem = _modelService.Root;
                Selection.Select(WorkflowDesigner.Context, modelItem);
            }
        }

        /// <summary>
        /// Walks up to the nearest Flowchart or Sequence that contains the item. If that container
        /// is what the designer view shows as its root, the item is selected. So is it when the
        /// root designer is an ActivityTypeDesigner and the container sits directly under the
        /// ActivityBuilder. Otherwise it retries with the container itself, so the selection lands
        /// on the innermost ancestor that is visible. Returns false for a null item or when no such
        /// container exists.
        /// </summary>
        bool SelectModelItem(ModelItem sourceModelItem)
        {
            if (sourceModelItem == null)
            {
                return false;
            }
            var designer = sourceModelItem.Parent;
            while (designer != null && 
                designer.ItemType != typeof(Flowchart) &&
                designer.ItemType != typeof(Sequence)) 
            { 
                designer = designer.Parent; 
            }

            if (designer != null)
            {
                if (_activityTypeDesignerType == null)
                {
                    Assembly asm = typeof(DesignerView).Assembly;
                    _activityTypeDesignerType = asm.GetType("System.Activities.Presentation.View.ActivityTypeDesigner");
                }

                if (_designerView.RootDesigner == designer.View ||
                    (_designerView.RootDesigner.GetType() == _activityTypeDesignerType &&
                    designer.Parent.ItemType == typeof(ActivityBuilder)))
                {
                    Selection.Select(this.WorkflowDesigner.Context, sourceModelItem);
                    return true;
                }
                else
                {
                    return SelectModelItem(designer);
                }
            }
            return false;
        }

        /// <summary>
        /// Unhooks model and selection notifications and drops ActivityDesigntime, so
        /// ModelProperties and the parameter methods cannot be used afterwards.
        /// </summary>
        public void Close()
        {
            _modelService.ModelChanged -= OnModelChanged;
            WorkflowDesigner.Context.Items.Unsubscribe<Selection>(OnSelectionChanged);
            ActivityDesigntime = null;
        }

        public void Undo()
        {
            // OnModelChanged turns UndoEnabled off after some changes; Redo below has no such
            // check.
            if (UndoEnabled)
            {
                _undoEngine.Undo();
            }
        }

        public void Redo()
        {
            _undoEngine.Redo();
        }

        internal ActivityDesigntime ActivityDesigntime { get;private set; }

        public bool Save()
        {
            // Always returns true; it writes to the path held in _xamlFile.
            Save(_xamlFile);
            return true;
        }

        public void Save(string xamlFile)
        {
            // Saved under InvariantCulture so numbers are written in a culture-independent form
            // that Open can read back.
            using (new InvariantCulture())
            {
                //need to remove the dummy parameter before saving.
                ParameterFactory.ModelProperty_Remove(ModelProperties, "DummyParameterSL");
                WorkflowDesigner.Save(xamlFile);
                _xamlFile = xamlFile;
            }
        }

        /// <summary>
        /// Marks the document changed without a model edit and raises UnsavedDocument.
        /// </summary>
        public void MarkDirty()
        {
            IsDirty = true;
            MarkUnsavedDocument();
        }

        public void ActivateDesignTime()
        {
            ActivityDesigntime.RestoreInstance(ActivityDesigntime);
        }

        /// <summary>
        /// Static: it clears the shared ActivityDesigntime instance and uses no state of this
        /// document.
        /// </summary>
        public static void DeActiveDesignTime()
        {
            ActivityDesigntime.ClearInstance();
        }

        /// <summary>
        /// Raises RefreshPreview directly only while the flowchart has no nodes, and clears
        /// _modelChanged so a following OnRefreshPreview does not raise it again.
        /// </summary>
        void refreshPreviewOfEmptyWorkflow()
        {
            if (IsEmpty)
            {
                if (RefreshPreview != null)
                {
                    RefreshPreview(null, null);
                    _modelChanged = false;
                }
            }
        }

        /// <summary>
        /// A non-empty workflow can always be undone. An empty one can only if some root argument
        /// besides Geometry, SubassemblyErrorCenter, SubassemblyRunMode and Side exists. For
        /// example, an empty flowchart with just those four arguments gives false.
        /// </summary>
        bool AllowUndo()
        {
            if (!IsEmpty)
                return true;
            ModelItem modelItem = _modelService.Root;
            Collection<string> VisibleParams = new Collection<string>();
            VisibleParams.Add("Geometry");
            VisibleParams.Add("SubassemblyErrorCenter");
            VisibleParams.Add("SubassemblyRunMode");
            VisibleParams.Add("Side");
            foreach (ModelItem iter in modelItem.Properties["Properties"].Collection)
            {
                string name = ((DynamicActivityProperty)(iter.GetCurrentValue())).Name;
                if (!VisibleParams.Contains(name))
                    return true;
            }
            return false;
        }

        void RefreshSelectionData()
        {
            // The flag is cleared before refreshing, so a model change made during the refresh can
            // queue another one.
            _jiggleRefreshSelectionData = false;
            ActivityDesigntime.Selection.RefreshData();
        }

        void MarkUnsavedDocument()
        {
            // Raised only while the document is dirty, so callers can set IsDirty first and then
            // call this.
            if (IsDirty && UnsavedDocument != null)
            {
                UnsavedDocument(null, null);
            }
        }
        
        /// <summary>
        /// Handles every change the designer reports. UndoEnabled is turned on first and may be
        /// turned off again below by what was added or removed.
        /// </summary>
        public void OnModelChanged(object sender, ModelChangedEventArgs eventArg)
        {
            _modelChanged = true;
            IsDirty = true;
            MarkUnsavedDocument();
            UndoEnabled = true;
            if (eventArg != null)
            {
                if (eventArg.ItemsAdded != null)
                {
                    ParameterEventArgs paramEventArg = new ParameterEventArgs();
                    foreach (var item in eventArg.ItemsAdded)
                    {
                        if (item.ItemType == typeof(DynamicActivityProperty))
                        {
                            var dap = item.GetCurrentValue() as DynamicActivityProperty;
                            // Adding a Side or DummyParameterSL argument turns undo off for this
                            // change.
                            if (dap.Name.Equals("Side"))
                            {
                                UndoEnabled = false;
                            }
                            //need to handle adding dummy parameter, because the undo menu item won't enable after
                            // the undone activity is redone
                            if (dap.Name.Equals("DummyParameterSL"))
                            {
                                UndoEnabled = false;
                            }

                            // During undo or redo, restored arguments are gathered and reported
                            // once through ParameterChanged, so the parameter list can follow
                            // changes that did not go through AddParameter.
                            if(_undoEngine.IsUndoRedoInProgress)
                            {
                                paramEventArg.ItemAdded.Add(item.GetCurrentValue() as DynamicActivityProperty);
                            }
                        }
                        else
                        {
                            ActivityDesigntime.ActivityAdded(item);

                            // Pasted nodes and nodes restored by undo or redo are not linked
                            // automatically; only nodes the user drops get a link queued.
                            if (!ActivityDesigntime.InPasting && !_undoEngine.IsUndoRedoInProgress)
                            {
                                PrepareDataForAutoDrawLineOnActivity(item);
                            }
                        }
                    }

                    if (_undoEngine.IsUndoRedoInProgress && !paramEventArg.IsEmpty)
                    {
                        ParameterChanged(this, paramEventArg);
                    }

                    // We have to trace if Model Tree's item count is ready.
                    if (_jiggleModelProperties.Count > 0)
                        Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(AutoDrawLineOnActivity));
                }
                if (eventArg.ItemsRemoved != null)
                {
                    ParameterEventArgs paramEventArg = new ParameterEventArgs();
                    foreach (var item in eventArg.ItemsRemoved)
                    {
                        if (item.ItemType == typeof(DynamicActivityProperty))
                        {
                            var dap = item.GetCurrentValue() as DynamicActivityProperty;
                            //need to handle removing the dummy parameter, because the undo menu item won't enable after
                            // the remaining activity is undone
                            if (dap.Name.Equals("DummyParameterSL"))
                            {
                                UndoEnabled = false;
                            }

                            if (_undoEngine.IsUndoRedoInProgress)
                            {
                                paramEventArg.ItemDeleted.Add(item.GetCurrentValue() as DynamicActivityProperty);
                            }
                        }
                        else
                        {
                            // The removed condition is first cleared from the node after its step,
                            // then ActivityDesigntime is told it was removed.
                            RevertPassReturnValue(item);
                            ActivityDesigntime.ActivityRemoved(item);
                        }
                    }

                    if (_undoEngine.IsUndoRedoInProgress)
                    {
                        // After an undo or redo that removed items, undo stays enabled only while
                        // AllowUndo finds something left to undo.
                        UndoEnabled = AllowUndo();

                        if (!paramEventArg.IsEmpty)
                        {
                            ParameterChanged(this, paramEventArg);
                        }
                    }
                    // Removing the last node makes the workflow empty, so the preview is refreshed
                    // here directly.
                    refreshPreviewOfEmptyWorkflow();
                }
                if (eventArg.PropertiesChanged != null)
                {
                    foreach (ModelProperty mp in eventArg.PropertiesChanged)
                    {
                        // Each changed property is first checked for a new condition link, then
                        // passed to ActivityDesigntime.
                        PassReturnValue(mp);
                        ActivityDesigntime.PropertyChanged(mp);
                    }
                }
            }

            // Queues at most one selection refresh at application-idle priority, however many
            // changes arrive before it runs.
            if (!_jiggleRefreshSelectionData)
            {
                _jiggleRefreshSelectionData = true;
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(RefreshSelectionData));
            }
        }

        /// <summary>
        /// Passes the validation service's refresh on only after a model change or right after
        /// opening. Both flags are cleared only when a subscriber received it, so a refresh with no
        /// subscriber stays pending.
        /// </summary>
        public void OnRefreshPreview(object sender, EventArgs eventArg)
        {
            if (_modelChanged || _isOpen)
            {
                if (RefreshPreview != null)
                {
                    RefreshPreview(sender, eventArg);
                    _modelChanged = false;
                    _isOpen = false;
                }
            }
        }
        
        /// <summary>
        /// Read through ActivityDesigntime's context, so it needs the ActivityDesigntime set in the
        /// constructor and cannot be used after Close.
        /// </summary>
        public ModelItemCollection ModelProperties
        {
            get
            {
                return ActivityDesigntime.Context.Services.GetService<ModelTreeManager>().Root.Properties["Properties"].Collection;
            }
        }

        /// <summary>
        /// True when there is no root or no implementation; otherwise the implementation is taken
        /// to be a Flowchart and is empty when it has no nodes.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                ModelItem implementation = _modelService.Root;
                if (implementation != null)
                {
                    ModelProperty mp = implementation.Properties["Implementation"];
                    if (mp != null && mp.Value != null)
                    {
                        var flowChart = mp.Value.GetCurrentValue() as Flowchart;
                        return flowChart.Nodes.Count == 0;
                    }
                }
                return true;
            }
        }

        public bool UndoEnabled { get; set; }

        /// <summary>
        /// ActivityDesigntime's selection data is updated before SelectionChanged is raised, so
        /// subscribers see the updated state.
        /// </summary>
        protected void OnSelectionChanged(Selection selection)
        {
            ActivityDesigntime.Selection.SelectionChanged(selection);
            if (SelectionChanged != null)
            {
                SelectionChanged(null, new SelectionChangedEventArgs(selection));
            }
        }
    }
}
