/*
 * Shows a modal expression editor bound straight to one property of a workflow designer model
 * item. Typing edits the property live through a two-way binding, and cancelling writes the
 * captured original argument back. The static ShowDialog builds the window, and InnerShowDialog
 * restores the size and position saved from the previous showing, then saves them again when the
 * window closes. The argument's direction decides between a value and a location expression, and
 * its type sets the expression type.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Activities.Presentation.Converters;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.View;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.UserControls
{
    /// <summary>
    /// Interaction logic for ExpressionDialog.xaml
    /// </summary>
    public partial class ExpressionDialog : Window
    {
        /// <summary>
        /// These fields are shared by every dialog in the process. A width of -1 means none has
        /// been shown yet, so the first dialog is centred and later ones reopen where the last one
        /// was left.
        /// </summary>
        static double storedWidth = -1.0d;
        static double storedHeight;
        static double storedLeft;
        static double storedTop;

        /// <summary>
        /// Captured before editing so that Cancel and Escape can undo changes the two-way binding
        /// has already pushed into the model.
        /// </summary>
        Argument _oldPropertyValue = null;
        ModelProperty _modelItemProperty = null;

        private ExpressionDialog(ModelItem modelItem, string propertyName, Argument argumentValue, Type argumentType)
        {
            this.InitializeComponent();

            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            WindowStyle = WindowStyle.ToolWindow;

            Binding binding = new Binding(".");
            binding.Source = modelItem;
            this.VBExpressionBox.SetBinding(ExpressionTextBox.OwnerActivityProperty, binding);

            Binding expressionBinding = new Binding(propertyName);
            expressionBinding.Source = modelItem;
            expressionBinding.Mode = BindingMode.TwoWay;
            // ArgumentToExpressionConverter maps between the Argument stored on the property and
            // the expression shown in the box, with In passed as the direction parameter.
            expressionBinding.Converter = new ArgumentToExpressionConverter();
            expressionBinding.ConverterParameter = ArgumentDirection.In;
            this.VBExpressionBox.SetBinding(ExpressionTextBox.ExpressionProperty, expressionBinding);

            //
            // If the property type is the locationReference type then we set the style as such.
            //
            this.VBExpressionBox.UseLocationExpression = false;
            // Out and InOut arguments need an assignable location, so the box switches to location
            // expressions for them. In arguments keep value expressions.
            if (argumentValue is OutArgument || argumentValue is InOutArgument)
            {
                this.VBExpressionBox.UseLocationExpression = true;
            }
            this.VBExpressionBox.ExpressionType = argumentType;

            _oldPropertyValue = argumentValue;
            _modelItemProperty = modelItem.Properties[propertyName];
        }

        /// <summary>
        /// Static method for launching an expression editor window
        /// </summary>
        /// <param name="modelItem">model item</param>
        /// <param name="propertyName">property to edit</param>
        /// <param name="argumentValue">property's values</param>
        /// <param name="argumentType">property's value type</param>
        public static void ShowDialog(ModelItem modelItem, string propertyName, Argument argumentValue, Type argumentType)
        {
            ExpressionDialog modalDialog = new ExpressionDialog(modelItem, propertyName, argumentValue, argumentType);
            modalDialog.InnerShowDialog();
        }

        void InnerShowDialog()
        {
            // Saved geometry overrides the centring chosen in the constructor. Manual placement is
            // needed so that Left and Top take effect.
            if (storedWidth >= 0)
            {
                Width = storedWidth;
                Height = storedHeight;
                Left = storedLeft;
                Top = storedTop;
                WindowStartupLocation = WindowStartupLocation.Manual;
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            try
            {
                this.ShowDialog();
            }
            finally
            {
                storedHeight = Height;
                storedLeft = Left;
                storedTop = Top;
                storedWidth = Width;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button button = e.OriginalSource as Button;
            // Any click that does not come from the OK button counts as cancel and rolls the
            // property back. OK leaves the edited value in place, since the binding has already
            // written it.
            if (button != null && button == this.ButtonOK)
            {
                this.DialogResult = true;
            }
            else
            {
                this.DialogResult = false;
                _modelItemProperty.SetValue(_oldPropertyValue);
            }
            this.Close();
        }

        private void OnHelp(object sender, RoutedEventArgs e)
        {
            // Opens the context help page for the expression editor in the shell's default
            // handler, with the release year filled into the address.
            string helpLink = string.Format("https://help.example/civil3d-subassembly-composer-{0}-enu?contextId=IDH_EXPRESSION_EDITOR", Civil3DInfo.ReleaseYear);
            ProcessStartInfo info = new ProcessStartInfo(helpLink);
            info.UseShellExecute = true;
            Process.Start(info);
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape follows the same cancel path as a non-OK button.
                this.DialogResult = false;
                _modelItemProperty.SetValue(_oldPropertyValue);
                this.Close();
            }
        }
    }
}
