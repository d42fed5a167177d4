/*
 * Builds the inline editor for a variable's type: a combo box inside a stack panel, listing the
 * display type names from ParameterTypeRegister except Slope and Grade. Its text is bound two-way
 * to the property value without a converter, so the chosen type name is stored directly as a
 * string. The list is built once in the constructor.
 */
using System;
using System.Activities.Presentation.PropertyEditing;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    ///  Implements a property editor for the variable activity's variableType.
    ///  Grade and slope is excluded from the combo box
    /// </summary>
    internal class VariableTypeComboBox : PropertyValueEditor
    {
        public VariableTypeComboBox()
        {
            InlineEditorTemplate = new DataTemplate();

            var stackpanelFactory = new FrameworkElementFactory(typeof(StackPanel));
            var comboboxFactory = new FrameworkElementFactory(typeof(ComboBox));

            var binding = new Binding("Value")
            {
                Mode = BindingMode.TwoWay
            };

            Collection<string> items = new Collection<string>();

            foreach (var item in ParameterTypeRegister.InoutDisplayTypeNames())
            {
                // The culture-sensitive, case-sensitive comparison removes only the exact names
                // Slope and Grade; other spellings would remain.
                if (item.CompareTo("Slope") == 0 ||
                    item.CompareTo("Grade") == 0)
                    continue;
                else
                    items.Add(item);
            }

            comboboxFactory.SetValue(ComboBox.ItemsSourceProperty, items);
            // Binding Text rather than SelectedItem lets a stored name be shown even if it is not
            // one of the listed items.
            comboboxFactory.SetValue(ComboBox.TextProperty, binding);
            stackpanelFactory.AppendChild(comboboxFactory);

            InlineEditorTemplate.VisualTree = stackpanelFactory;
        }
    }
}
