/*
 * Defines the inline editor template for an OffsetLinksUserCtrl: a StackPanel holding that
 * control. Its StringValue is two-way bound to the edited property's Value, with
 * ArgumentConverter<string> translating between the stored argument and text.
 */
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.ActivityLibrary.UserControls;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class InlineOffsetLinksUserCtrl : ExtendedPropertyValueEditor
    {
        public InlineOffsetLinksUserCtrl()
        {
            // The factories only describe the tree; actual StackPanel and control objects are
            // created each time the grid applies this template.
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory factoryPanel = new FrameworkElementFactory(typeof(System.Windows.Controls.StackPanel));

            Binding b = new Binding("Value");
            b.Converter = new ArgumentConverter<string>();
            b.Mode = BindingMode.TwoWay;
            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(OffsetLinksUserCtrl));
            factory.SetValue(OffsetLinksUserCtrl.StringValueProperty, b);

            factoryPanel.AppendChild(factory);

            this.InlineEditorTemplate.VisualTree = factoryPanel;
        }
    }
}
