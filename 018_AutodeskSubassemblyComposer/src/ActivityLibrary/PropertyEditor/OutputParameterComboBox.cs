/*
 * Supplies an inline editor whose ComboBox lists output parameter names. Its Text is bound two-way
 * to the property's Value through OutputParameterArgumentConverter, so choosing or typing a name
 * stores an out argument that references that parameter.
 */
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class OutputParameterComboBox : PropertyValueEditor
    {
        public OutputParameterComboBox()
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory factoryPanel = new FrameworkElementFactory(typeof(StackPanel));

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(ComboBox));
            Binding b = new Binding("Value");
            b.Mode = BindingMode.TwoWay;
            b.Converter = new OutputParameterArgumentConverter();

            // The name list is fetched once, when this editor is constructed, and every ComboBox
            // from the template shares that object.
            factory.SetValue(ComboBox.ItemsSourceProperty, ActivityDesigntime.Instance.GetOutputParamterNames());
            factory.SetValue(ComboBox.TextProperty, b);
            factoryPanel.AppendChild(factory);

            this.InlineEditorTemplate.VisualTree = factoryPanel;
        }
    }
}
