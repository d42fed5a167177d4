/*
 * Adds cases to a SwitchCondition in the workflow designer. AddCase_Click asks the condition for
 * the next key, builds a default label from the resource prefix and one more than the current
 * label count, and adds a label argument and a false condition under that key. It then records an
 * AddNewCaseItemUndoUnit and writes the new count to CaseNumber. OnModelItemChanged does nothing,
 * so ModelItem is read only when the button is clicked. The undo unit removes or rebuilds the case
 * by key.
 */
namespace Autodesk.SubassemblyComposer.ActivityLibrary.UserControls
{
    using System;
    using System.Activities;
    using System.Activities.Presentation;
    using System.Activities.Presentation.Model;
    using System.Activities.Presentation.Services;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
    using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
    using Autodesk.SubassemblyComposer.WorkflowDesigntime;

    /// <summary>
    /// SwitchCaseNumberCtrl.xaml 的交互逻辑
    /// </summary>
    public partial class SwitchCaseNumberCtrl : UserControl
    {
        /// <summary>
        /// Registered without metadata, so it defaults to 0; nothing in this control reads or
        /// writes it.
        /// </summary>
        public static readonly DependencyProperty CaseNumberValueProperty =
            DependencyProperty.Register(
                nameof(CaseNumberValue),
                typeof(int),
                typeof(SwitchCaseNumberCtrl));

        public static readonly DependencyProperty ModelItemProperty =
            DependencyProperty.Register(
                nameof(ModelItem),
                typeof(ModelItem),
                typeof(SwitchCaseNumberCtrl),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnModelItemChanged)));

        public SwitchCaseNumberCtrl()
        {
            this.InitializeComponent();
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

        public int CaseNumberValue
        {
            get
            {
                return (int)this.GetValue(CaseNumberValueProperty);
            }

            set
            {
                this.SetValue(CaseNumberValueProperty, value);
            }
        }

        /// <summary>
        /// Empty: a new ModelItem sets up no binding here.
        /// </summary>
        private static void OnModelItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private void AddCase_Click(object sender, RoutedEventArgs e)
        {
            if (this.ModelItem != null)
            {
                SwitchCondition swt = this.ModelItem.GetCurrentValue() as SwitchCondition;
                if (swt != null)
                {
                    // The key comes from the condition, while the label number comes from the
                    // label count. For example, with two labels the new label is the prefix plus
                    // "3"; after deleting one of three cases, the next add gives "3" again.
                    string key = swt.GetNextCaseItemKey();
                    string caseLabel = Resource.String_Default_CaseLabel_Prefix + (swt.CaseLabelArguments.Count + 1);
                    // The label text becomes the argument's expression, and the condition starts
                    // as false until the user edits it.
                    swt.CaseLabelArguments.Add(key, new InArgument<string>() { Expression = caseLabel });
                    swt.CaseConditionArguments.Add(key, new InArgument<bool>(false));

                    // Without a designtime instance the case is still added, but no undo unit is
                    // recorded and CaseNumber is not updated.
                    if (ActivityDesigntime.Instance != null)
                    {
                        var editingContext = ActivityDesigntime.Instance.Context.Services
                            .GetService<ModelService>().Root.GetEditingContext();
                        var undoEngine = ActivityDesigntime.Instance.Context.Services.GetService<UndoEngine>();
                        // Only the key and label text are kept for undo, not the argument objects.
                        undoEngine.AddUndoUnit(new AddNewCaseItemUndoUnit(editingContext, this.ModelItem, key, caseLabel));

                        ActivityDesigntime.Instance.RefreshPropertyGrid();
                        // CaseNumber gets the condition count after the add; for example, 2
                        // becomes 3.
                        ActivityHelpers.SetPropertyValue<int>(this.ModelItem, "CaseNumber", swt.CaseConditionArguments.Count);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Undo entry for adding a case, identified by its key and default label text.
    /// </summary>
    internal class AddNewCaseItemUndoUnit : System.Activities.Presentation.UndoUnit
    {
        private ModelItem _modelItem;
        private string _key;
        private string _caseLabel;

        internal AddNewCaseItemUndoUnit(System.Activities.Presentation.EditingContext context, ModelItem modelItem, string key, string caseLabel)
            : base(context)
        {
            this._key = key;
            this._modelItem = modelItem;
            this._caseLabel = caseLabel;
        }

        /// <summary>
        /// Removes the key from both dictionaries and lowers CaseNumber to the remaining count.
        /// </summary>
        public override void Undo()
        {
            if (this._modelItem != null && this._key != null)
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

        public override void Redo()
        {
            if (this._modelItem != null && this._key != null)
            {
                SwitchCondition swt = this._modelItem.GetCurrentValue() as SwitchCondition;
                if (swt != null)
                {
                    // Redo builds new arguments: the default label and a false condition. Any
                    // condition edit made after the original add is not brought back.
                    swt.CaseLabelArguments.Add(this._key, new InArgument<string>() { Expression = this._caseLabel });
                    swt.CaseConditionArguments.Add(this._key, new InArgument<bool>(false));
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
