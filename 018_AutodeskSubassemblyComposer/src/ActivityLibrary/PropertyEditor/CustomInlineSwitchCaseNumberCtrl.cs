/*
 * Supplies an inline property-grid editor whose template puts a SwitchCaseNumberCtrl in a
 * StackPanel. The control is two-way bound to the edited property's Value through
 * IntArgumentConverter, so it sees a plain int rather than an InArgument<int>.
 */
using System;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.ActivityLibrary.UserControls;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class CustomInlineSwitchCaseNumberCtrl : ExtendedPropertyValueEditor
    {
        public CustomInlineSwitchCaseNumberCtrl()
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory factoryPanel = new FrameworkElementFactory(typeof(System.Windows.Controls.StackPanel));

            Binding b = new Binding("Value");
            b.Converter = new IntArgumentConverter();
            b.Mode = BindingMode.TwoWay;

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(SwitchCaseNumberCtrl));
            factory.SetValue(SwitchCaseNumberCtrl.CaseNumberValueProperty, b);
            // The selected model item is read once, when this editor is constructed, and that same
            // object is set on every control the template later creates.
            factory.SetValue(SwitchCaseNumberCtrl.ModelItemProperty, ActivityDesigntime.Instance.Selection.SelectedModelItem);

            factoryPanel.AppendChild(factory);

            this.InlineEditorTemplate.VisualTree = factoryPanel;
        }
    }
}
