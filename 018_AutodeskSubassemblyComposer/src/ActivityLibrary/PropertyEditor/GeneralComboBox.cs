/*
 * Builds an inline editor from a caller-supplied converter and items source. The template holds a
 * ComboBox whose SelectedItem is two-way bound to the property's Value through that converter, so
 * picking an entry writes the converted value back to the property.
 */
using System;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Controls.Primitives;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class GeneralComboBox : PropertyValueEditor
    {
        public GeneralComboBox(IValueConverter converter, object itemsSource)
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory factoryPanel = new FrameworkElementFactory(typeof(StackPanel));

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(ComboBox));
            Binding b = new Binding("Value");
            b.Mode = BindingMode.TwoWay;
            b.Converter = converter;

            // The one itemsSource object passed to the constructor is handed to every ComboBox
            // created from this template.
            factory.SetValue(ComboBox.ItemsSourceProperty, itemsSource);
            factory.SetValue(Selector.SelectedItemProperty, b);
            factoryPanel.AppendChild(factory);

            this.InlineEditorTemplate.VisualTree = factoryPanel;
        }
    }
}
