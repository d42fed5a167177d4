/*
 * An inline combo-box editor whose items are the designer's valid variable names and whose text is
 * bound two-way to the property Value through VariableConverter.
 */
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using System;
using System.Activities.Presentation;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class RootFlowChartVariablesCombobox : PropertyValueEditor
    {
        public RootFlowChartVariablesCombobox()
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory stackPanel = new FrameworkElementFactory(typeof(StackPanel));
            FrameworkElementFactory comboBox1 = new FrameworkElementFactory(typeof(ComboBox));

            Binding binding = new Binding("Value");
            binding.Mode = BindingMode.TwoWay;

            binding.Converter = new VariableConverter();
            // The variable-names view is taken from the selection when the editor is constructed,
            // and every combo box created from this template shares it.
            comboBox1.SetValue(ItemsControl.ItemsSourceProperty, ActivityDesigntime.Instance.Selection.ValidVariableNamesView);
            comboBox1.SetValue(ComboBox.TextProperty, binding);

            stackPanel.AppendChild(comboBox1);
            this.InlineEditorTemplate.VisualTree = stackPanel;
        }
    }
}
