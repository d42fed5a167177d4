/*
 * Edits one case of a SwitchCondition activity in the workflow designer: a text box shows the case
 * label, and an ExpressionTextBox edits that case's boolean condition. Setting ModelItem binds the
 * expression box's owner activity. Setting CaseLabel finds the dictionary key whose label argument
 * is that same object, turns the key into a condition property name and binds the expression
 * two-way to it. Deleting removes the key from both the label and condition dictionaries, records
 * a DeleteCaseItemUndoUnit holding the removed arguments, and writes the new count to the model's
 * CaseNumber property. The undo unit replays or reverses that removal.
 */
namespace Autodesk.SubassemblyComposer.ActivityLibrary.UserControls
{
    using System;
    using System.Activities;
    using System.Activities.Presentation;
    using System.Activities.Presentation.Model;
    using System.Activities.Presentation.Services;
    using System.Activities.Presentation.View;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
    using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
    using Autodesk.SubassemblyComposer.WorkflowDesigntime;

    /// <summary>
    /// SwitchCaseCtrl.xaml 的交互逻辑
    /// </summary>
    public partial class SwitchCaseCtrl : UserControl
    {
        /// <summary>
        /// Holds the ModelItem that wraps the SwitchCondition; each non-null assignment calls
        /// BindingActivityModelItem, which binds only the first time.
        /// </summary>
        public static readonly DependencyProperty ModelItemProperty =
            DependencyProperty.Register(
                nameof(ModelItem),
                typeof(ModelItem),
                typeof(SwitchCaseCtrl),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnModelItemChanged)));

        /// <summary>
        /// Holds the label argument of this case; it feeds the Label text box and is also the
        /// object used to find this case's key in CaseLabelArguments.
        /// </summary>
        public static readonly DependencyProperty CaseLabelProperty =
            DependencyProperty.Register(
                nameof(CaseLabel),
                typeof(InArgument<string>),
                typeof(SwitchCaseCtrl),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnCaseLabelChanged)));

        /// <summary>
        /// Set once the owner activity is bound, so later ModelItem changes do not rebind.
        /// </summary>
        private bool _bindingActivityModelItem;
        /// <summary>
        /// Set once the condition expression is bound; until then every CaseLabel change retries
        /// the binding.
        /// </summary>
        private bool _bindingExpression;
        /// <summary>
        /// Caches the resolved case key; while it stays empty, CaseKey searches again on every
        /// read.
        /// </summary>
        private string _caseKey = string.Empty;

        public SwitchCaseCtrl()
        {
            this.InitializeComponent();

            // Binds the label box to this control's own CaseLabel through
            // ArgumentConverter<string>, so the box updates whenever the host sets CaseLabel.
            Binding caseLabelBinding = new Binding("CaseLabel")
            {
                Source = this,
                Converter = new ArgumentConverter<string>(),
            };
            this.Label.SetBinding(TextBox.TextProperty, caseLabelBinding);
        }

        public ModelItem ModelItem
        {
            get
            {
                return (ModelItem)this.GetValue(ModelItemProperty);
            }

            set
            {
                this.SetValue(ModelItemProperty, value);
            }
        }

        public InArgument<string> CaseLabel
        {
            get
            {
                return (InArgument<string>)this.GetValue(CaseLabelProperty);
            }

            set
            {
                this.SetValue(CaseLabelProperty, value);
            }
        }

        private static void OnModelItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SwitchCaseCtrl caseItem = d as SwitchCaseCtrl;
            ModelItem newModelItem = e.NewValue as ModelItem;
            if (caseItem != null && newModelItem != null)
            {
                caseItem.BindingActivityModelItem();
            }
        }

        /// <summary>
        /// OnModelItemChanged does not call BindingExpression, so the condition is bound only when
        /// CaseLabel changes while ModelItem already holds a SwitchCondition.
        /// </summary>
        private static void OnCaseLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SwitchCaseCtrl caseItem = d as SwitchCaseCtrl;
            if (caseItem != null)
            {
                caseItem.BindingExpression();
            }
        }

        private void BindingActivityModelItem()
        {
            if (!this._bindingActivityModelItem)
            {
                // Path "." binds to the ModelItem itself, which gives the expression box its owner
                // activity.
                Binding binding = new Binding(".")
                {
                    Source = this.ModelItem,
                };
                this.VbBox.SetBinding(ExpressionTextBox.OwnerActivityProperty, binding);

                this._bindingActivityModelItem = true;
            }
        }

        private void BindingExpression()
        {
            // All four checks must pass; the property name check runs last because it reads
            // ModelItem and needs the SwitchCondition type test to pass first.
            if (!this._bindingExpression && this.ModelItem != null && this.ModelItem.GetCurrentValue() is SwitchCondition && !string.IsNullOrEmpty(this.ConditionPropertyName))
            {
                // Two-way binding through ArgumentToExpressionConverter with ArgumentDirection.In,
                // so edits in the box are written back to the condition property as an input
                // argument.
                Binding binding = new Binding(this.ConditionPropertyName)
                {
                    Source = this.ModelItem,
                    Mode = BindingMode.TwoWay,
                    Converter = new System.Activities.Presentation.Converters.ArgumentToExpressionConverter(),
                    ConverterParameter = ArgumentDirection.In
                };
                this.VbBox.SetBinding(ExpressionTextBox.ExpressionProperty, binding);

                this._bindingExpression = true;
            }
        }

        /// <summary>
        /// Scans CaseLabelArguments for the entry whose value == CaseLabel; for example, with
        /// entries k1→a and k2→b and CaseLabel b, the key is k2. If no entry matches, the result
        /// stays empty.
        /// </summary>
        private string CaseKey
        {
            get
            {
                if (string.IsNullOrEmpty(this._caseKey))
                {
                    SwitchCondition swt = this.ModelItem.GetCurrentValue() as SwitchCondition;
                    if (swt != null)
                    {
                        foreach (KeyValuePair<string, InArgument<string>> kvp in swt.CaseLabelArguments)
                        {
                            if (kvp.Value == this.CaseLabel)
                            {
                                this._caseKey = kvp.Key;
                                break;
                            }
                        }
                    }
                }

                return this._caseKey;
            }
        }

        private string ConditionPropertyName
        {
            get
            {
                // Maps the case key to the model property name through the SwitchCondition; it
                // needs ModelItem to hold a SwitchCondition.
                return (this.ModelItem.GetCurrentValue() as SwitchCondition).Key2ConditionPropertyName(this.CaseKey);
            }
        }

        /// <summary>
        /// An empty CaseKey, meaning no matching label, makes the click do nothing.
        /// </summary>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.CaseKey))
            {
                SwitchCondition swt = this.ModelItem.GetCurrentValue() as SwitchCondition;
                // The label and condition arguments are read before removal so the undo unit can
                // put the same objects back; CaseKey stays valid after the removal because it is
                // cached.
                var oldLabel = swt.CaseLabelArguments[this.CaseKey];
                var oldCondition = swt.CaseConditionArguments[this.CaseKey];
                swt.CaseLabelArguments.Remove(this.CaseKey);
                swt.CaseConditionArguments.Remove(this.CaseKey);
                swt.RefreshCaseItemArguments();

                // Without a designtime instance the case is still removed, but no undo unit is
                // recorded and CaseNumber is not updated.
                if (ActivityDesigntime.Instance != null)
                {
                    var editingContext = ActivityDesigntime.Instance.Context.Services
                            .GetService<ModelService>().Root.GetEditingContext();
                    var undoEngine = ActivityDesigntime.Instance.Context.Services.GetService<UndoEngine>();
                    undoEngine.AddUndoUnit(new DeleteCaseItemUndoUnit(editingContext, this.ModelItem, this.CaseKey, oldLabel, oldCondition));

                    ActivityDesigntime.Instance.RefreshPropertyGrid();
                    // CaseNumber gets the count left after removal; for example, three cases
                    // become 2.
                    ActivityHelpers.SetPropertyValue<int>(this.ModelItem, "CaseNumber", swt.CaseConditionArguments.Count);
                }
            }
        }

        private void ETBButton_Click(object sender, RoutedEventArgs e)
        {
            ModelProperty property = this.ModelItem.Properties[this.ConditionPropertyName];
            if (property != null)
            {
                Argument initArgument = property.Value?.GetCurrentValue() as Argument;
                // Opens the expression dialog on this case's condition property, seeded with its
                // current argument and requiring a bool result.
                ExpressionDialog.ShowDialog(this.ModelItem, this.ConditionPropertyName, initArgument, typeof(bool));
            }
        }

        private void Label_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Text equal to exactly the default prefix keeps its current styling; any other text
            // switches to black, normal font. Nothing switches it back.
            if (tb != null && !tb.Text.Equals(Resource.String_Default_CaseLabel_Prefix))
            {
                tb.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                tb.FontStyle = FontStyles.Normal;
            }
        }
    }

    /// <summary>
    /// Undo entry for deleting a case: it keeps the key and the removed label and condition
    /// arguments.
    /// </summary>
    internal class DeleteCaseItemUndoUnit : System.Activities.Presentation.UndoUnit
    {
        private ModelItem _modelItem;
        private InArgument<string> _labelArgument;
        private InArgument<bool> _conditionArgument;
        private string _key;

        internal DeleteCaseItemUndoUnit(System.Activities.Presentation.EditingContext context, ModelItem modelItem, string key, InArgument<string> labelArgument, InArgument<bool> conditionArgument)
            : base(context)
        {
            this._key = key;
            this._labelArgument = labelArgument;
            this._conditionArgument = conditionArgument;
            this._modelItem = modelItem;
        }

        public override void Redo()
        {
            // If any stored value is null the redo does nothing; otherwise it repeats the removal
            // and count update done by DeleteButton_Click.
            if (this._modelItem != null && this._labelArgument != null && this._conditionArgument != null && this._key != null)
            {
                SwitchCondition swt = this._modelItem.GetCurrentValue() as SwitchCondition;
                if (swt != null)
                {
                    swt.CaseLabelArguments.Remove(this._key);
                    swt.CaseConditionArguments.Remove(this._key);
                    swt.RefreshCaseItemArguments();

                    if (ActivityDesigntime.Instance != null)
                    {
                        ActivityDesigntime.Instance.RefreshPropertyGrid();
                        ActivityHelpers.SetPropertyValue<int>(this._modelItem, "CaseNumber", swt.CaseConditionArguments.Count);
                    }
                }
            }
        }

        public override void Undo()
        {
            if (this._modelItem != null && this._labelArgument != null && this._conditionArgument != null && this._key != null)
            {
                SwitchCondition swt = this._modelItem.GetCurrentValue() as SwitchCondition;
                if (swt != null)
                {
                    // Re-adds the saved argument objects under their old key in both dictionaries,
                    // then refreshes and resets CaseNumber to the restored count.
                    swt.CaseLabelArguments.Add(this._key, this._labelArgument);
                    swt.CaseConditionArguments.Add(this._key, this._conditionArgument);
                    swt.RefreshCaseItemArguments();

                    if (ActivityDesigntime.Instance != null)
                    {
                        ActivityDesigntime.Instance.RefreshPropertyGrid();
                        ActivityHelpers.SetPropertyValue<int>(this._modelItem, "CaseNumber", swt.CaseConditionArguments.Count);
                    }
                }
            }
        }
    }
}
