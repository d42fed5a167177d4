/*
 * Edits a variable's value in the workflow designer, showing either a plain text column or an
 * ExpressionTextBox depending on VariableType. Slope and Grade show the text column; every other
 * type shows the expression box with its ExpressionType set to VariableType. Each non-null
 * ModelItem binds the box's owner activity and binds its expression two-way to the model's
 * VariableValue property. Refresh rebuilds the column layout at construction and whenever a
 * non-null VariableType is set.
 */
namespace Autodesk.SubassemblyComposer.ActivityLibrary.UserControls
{
    using System;
    using System.Activities;
    using System.Activities.Presentation.Model;
    using System.Activities.Presentation.View;
    using System.Activities.Presentation.Converters;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;

    using Autodesk.SubassemblyComposer.WorkflowEngine;

    /// <summary>
    /// VariableValueCtrl.xaml 的交互逻辑
    /// </summary>
    public partial class VariableValueCtrl : UserControl
    {
        public static readonly DependencyProperty ModelItemProperty =
            DependencyProperty.Register(
                nameof(ModelItem),
                typeof(ModelItem),
                typeof(VariableValueCtrl),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnModelItemChanged)));

        /// <summary>
        /// Drives the column layout; a change to null is ignored by the callback, so the previous
        /// layout stays.
        /// </summary>
        public static readonly DependencyProperty VariableTypeProperty =
            DependencyProperty.Register(
                nameof(VariableType),
                typeof(Type),
                typeof(VariableValueCtrl),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnVariableTypeChanged)));

        /// <summary>
        /// Registered with an empty change callback; nothing in this class reads the value.
        /// </summary>
        public static readonly DependencyProperty VariableValueTextProperty =
            DependencyProperty.Register(
                nameof(VariableValueText),
                typeof(string),
                typeof(VariableValueCtrl),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnVariableValueTextChanged)));

        public VariableValueCtrl()
        {
            this.InitializeComponent();
            // At construction VariableType is still null, so Refresh takes the expression-box
            // branch with a null ExpressionType.
            this.Refresh();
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
            VariableValueCtrl varValue = d as VariableValueCtrl;
            ModelItem newModelItem = e.NewValue as ModelItem;
            if (varValue != null && newModelItem != null)
            {
                // No one-shot flag is used, so each new ModelItem replaces both bindings.
                varValue.BindingExpressionTextBox();
            }
        }

        public Type VariableType
        {
            get
            {
                return (Type)this.GetValue(VariableTypeProperty);
            }

            set
            {
                this.SetValue(VariableTypeProperty, value);
            }
        }

        private static void OnVariableTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            VariableValueCtrl varValue = d as VariableValueCtrl;
            Type newType = e.NewValue as Type;
            if (varValue != null && newType != null)
            {
                varValue.Refresh();
            }
        }

        public string VariableValueText
        {
            get
            {
                return (string)this.GetValue(VariableValueTextProperty);
            }

            set
            {
                this.SetValue(VariableValueTextProperty, value);
            }
        }

        private static void OnVariableValueTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private void Refresh()
        {
            // The warning column is collapsed on every refresh.
            this.WarngingColumn.Width = new GridLength(0.0);

            // Slope and Grade give the text column all the width and hide the expression box.
            if (this.VariableType == typeof(Slope) || this.VariableType == typeof(Grade))
            {
                this.ExpressionBoxColumn.Width = new GridLength(0.0);
                this.TextColumn.Width = new GridLength(1.0, GridUnitType.Star);
            }
            else
            {
                this.TextColumn.Width = new GridLength(0.0);
                this.ExpressionBoxColumn.Width = new GridLength(1.0, GridUnitType.Star);
                // Other types give the expression box all the width and make it expect values of
                // VariableType.
                this.VB_Box.ExpressionType = this.VariableType;
            }
        }

        private void BindingExpressionTextBox()
        {
            if (this.ModelItem != null)
            {
                Binding binding = new Binding(".")
                {
                    Source = this.ModelItem,
                };
                this.VB_Box.SetBinding(ExpressionTextBox.OwnerActivityProperty, binding);

                // Binds to the model's VariableValue property through
                // ArgumentToExpressionConverter as an input argument, so edits are written back as
                // an InArgument.
                Binding exprBinding = new Binding("VariableValue")
                {
                    Source = this.ModelItem,
                    Mode = BindingMode.TwoWay,
                    Converter = new ArgumentToExpressionConverter(),
                    ConverterParameter = ArgumentDirection.In
                };
                this.VB_Box.SetBinding(ExpressionTextBox.ExpressionProperty, exprBinding);

                // The expression is edited as a value, not as an assignable location.
                this.VB_Box.UseLocationExpression = false;
            }
        }

        private void ETBButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Text_Box_LostFocus(object sender, RoutedEventArgs e)
        {
        }
    }
}
