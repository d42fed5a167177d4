/*
 * Hosts a LoopLinksUserCtrl inside a StackPanel as the inline editor template. Its StringValue is
 * two-way bound to the property's Value via ArgumentConverter<string>, so edits in the control
 * flow back as a new argument.
 */
using System;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.ActivityLibrary.UserControls;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class InlineLoopLinksUserCtrl : ExtendedPropertyValueEditor
    {
        public InlineLoopLinksUserCtrl()
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory factoryPanel = new FrameworkElementFactory(typeof(System.Windows.Controls.StackPanel));

            Binding b = new Binding("Value");
            b.Converter = new ArgumentConverter<string>();
            // TwoWay makes edits in the control write back through the converter's ConvertBack
            // instead of only displaying the current value.
            b.Mode = BindingMode.TwoWay;
            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(LoopLinksUserCtrl));
            factory.SetValue(LoopLinksUserCtrl.StringValueProperty, b);

            factoryPanel.AppendChild(factory);

            this.InlineEditorTemplate.VisualTree = factoryPanel;
        }
    }
}
