/*
 * Edits one double-valued argument of a CreatePoint, LinkIntersection or HasDaylight activity
 * through an ExpressionTextBox. Setting ModelItem binds the box's owner activity and, once Text is
 * present, the expression. The target property name is found by locating the entry in the
 * activity's Arguments dictionary that is the same object as Text, or it is fixed to "Slope" for
 * HasDaylight. The button opens an expression dialog on that property with a double result type.
 */
namespace Autodesk.SubassemblyComposer.ActivityLibrary.UserControls
{
    using System;
    using System.Activities;
    using System.Activities.Presentation.Model;
    using System.Activities.Presentation.View;
    using System.Activities.Presentation.Converters;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;

    using Autodesk.SubassemblyComposer.WorkflowEngine;

    /// <summary>
    /// TypeInfoCtrl.xaml 的交互逻辑
    /// </summary>
    public partial class TypeInfoCtrl : UserControl
    {
        public static readonly DependencyProperty ModelItemProperty =
            DependencyProperty.Register(
                nameof(ModelItem),
                typeof(ModelItem),
                typeof(TypeInfoCtrl),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnModelItemChanged)));

        /// <summary>
        /// Holds the argument object this control edits; it is used to find the property name, not
        /// shown as text.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                nameof(Text),
                typeof(InArgument<double>),
                typeof(TypeInfoCtrl),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnTextChanged)));

        /// <summary>
        /// These one-shot flags ensure that each binding is set at most once per control instance.
        /// </summary>
        private bool _bindingActivityModelItem;
        private bool _bindingExpression;
        /// <summary>
        /// Caches the resolved property name; while it stays empty, the lookup runs again on every
        /// read.
        /// </summary>
        private string _typeInfoPropertyName = string.Empty;

        public TypeInfoCtrl()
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

        private static void OnModelItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TypeInfoCtrl caseItem = d as TypeInfoCtrl;
            ModelItem newModelItem = e.NewValue as ModelItem;
            if (caseItem != null && newModelItem != null)
            {
                // The owner binding runs first, so the expression box has its owner activity
                // before any expression is bound.
                caseItem.BindingActivityModelItem();
                // Before Text arrives the property name could match an empty argument slot.
                if (caseItem.Text != null)
                    caseItem.BindingExpression();
            }
        }

        private void BindingActivityModelItem()
        {
            if (!this._bindingActivityModelItem)
            {
                Binding binding = new Binding(".")
                {
                    Source = this.ModelItem,
                };
                this.VbBox.SetBinding(ExpressionTextBox.OwnerActivityProperty, binding);

                this._bindingActivityModelItem = true;
            }
        }

        public InArgument<double> Text
        {
            get
            {
                return (InArgument<double>)this.GetValue(TextProperty);
            }

            set
            {
                this.SetValue(TextProperty, value);
            }
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TypeInfoCtrl caseItem = d as TypeInfoCtrl;
            if (caseItem != null)
            {
                // If ModelItem is not yet set, BindingExpression does nothing, and
                // OnModelItemChanged retries once the ModelItem arrives.
                caseItem.BindingExpression();
            }
        }

        private void BindingExpression()
        {
            // An empty property name leaves the expression unbound, so a later ModelItem or Text
            // change can try again.
            if (!this._bindingExpression && this.ModelItem != null && !string.IsNullOrEmpty(this.TypeInfoPropertyName))
            {
                // Two-way binding through ArgumentToExpressionConverter with ArgumentDirection.In
                // writes edits back to the named property as an input argument.
                Binding binding = new Binding(this.TypeInfoPropertyName)
                {
                    Source = this.ModelItem,
                    Mode = BindingMode.TwoWay,
                    Converter = new ArgumentToExpressionConverter(),
                    ConverterParameter = ArgumentDirection.In
                };
                this.VbBox.SetBinding(ExpressionTextBox.ExpressionProperty, binding);

                this._bindingExpression = true;
            }
        }

        public string TypeInfoPropertyName
        {
            get
            {
                // Example: Arguments holding X→a and Y→b, with Text b, resolves to "Y" and caches
                // it.
                if (string.IsNullOrEmpty(this._typeInfoPropertyName))
                {
                    Dictionary<string, Argument> args = null;
                    object activity = this.ModelItem.GetCurrentValue();
                    if (activity is CreatePoint)
                    {
                        args = (activity as CreatePoint).Arguments;
                    }
                    else if (activity is LinkIntersection)
                    {
                        args = (activity as LinkIntersection).Arguments;
                    }

                    if (args != null)
                    {
                        foreach (var kvp in args)
                        {
                            // Casting both sides to object forces reference comparison, so only
                            // the same argument instance matches.
                            if ((object)kvp.Value == (object)this.Text)
                            {
                                this._typeInfoPropertyName = kvp.Key;
                                break;
                            }
                        }
                    }
                    else if (activity is HasDaylight)
                    {
                        this._typeInfoPropertyName = "Slope";
                    }
                }

                return this._typeInfoPropertyName;
            }
        }

        private void ETBButton_Click(object sender, RoutedEventArgs e)
        {
            ModelProperty property = this.ModelItem.Properties[this.TypeInfoPropertyName];
            if (property != null)
            {
                Argument initArgument = property.Value?.GetCurrentValue() as Argument;
                // Opens the expression dialog on the resolved property, seeded with its current
                // argument and requiring a double result.
                ExpressionDialog.ShowDialog(this.ModelItem, this.TypeInfoPropertyName, initArgument, typeof(double));
            }
        }
    }
}
