/*
 * Builds the inline editor for a target parameter: a combo box inside a stack panel. Its items are
 * the parameter names of type T, which ActivityDesigntime supplies once, at construction. Its text
 * is bound two-way to the property value through TargetArgumentConverter<T>. The displayed name
 * therefore matches the expression text stored in the argument, and None stands for no argument.
 */
using System;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// Implements a property editor for the Target activity's TargetParameter.
    /// With a combo box
    /// </summary>
    internal class TargetComboBox<T> : PropertyValueEditor
    {
        public TargetComboBox()
        {
            InlineEditorTemplate = new DataTemplate();

            var stackpanelFactory = new FrameworkElementFactory(typeof(StackPanel));

            var comboboxFactory = new FrameworkElementFactory(typeof(ComboBox));

            var binding = new Binding("Value")
            {
                Mode = BindingMode.TwoWay,
                Converter = new TargetArgumentConverter<T>()
            };

            // The names are read only when the editor is built, so they reflect the parameters
            // that exist at that moment.
            comboboxFactory.SetValue(ComboBox.ItemsSourceProperty,
                ActivityDesigntime.Instance.GetTargetParamterNames<T>());
            // Text is bound instead of SelectedItem, so the converter works with plain name
            // strings in both directions.
            comboboxFactory.SetValue(ComboBox.TextProperty, binding);

            stackpanelFactory.AppendChild(comboboxFactory);

            InlineEditorTemplate.VisualTree = stackpanelFactory;
        }
    }
}
