/*
 * Supplies an inline editor that places a LinksUserCtrl in a StackPanel. Its StringValue is
 * two-way bound to the edited property's Value through ArgumentConverter<string>, so the control
 * works on text while the property holds an argument.
 */
using System;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.ActivityLibrary.UserControls;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class InlineLinksUserCtrl : ExtendedPropertyValueEditor
    {
        public InlineLinksUserCtrl()
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory factoryPanel = new FrameworkElementFactory(typeof(System.Windows.Controls.StackPanel));

            Binding b = new Binding("Value");
            b.Converter = new ArgumentConverter<string>();
            b.Mode = BindingMode.TwoWay;
            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(LinksUserCtrl));
            // Because the binding is set through the factory, a separate binding is created for
            // each control the template produces.
            factory.SetValue(LinksUserCtrl.StringValueProperty, b);

            factoryPanel.AppendChild(factory);

            this.InlineEditorTemplate.VisualTree = factoryPanel;
        }
    }
}
