/*
 * Supplies an inline editor showing a SwitchCaseCtrl that also receives the selected model item.
 * Its CaseLabel is two-way bound to the edited property's Value with no converter, so the property
 * value reaches the control unchanged.
 */
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.ActivityLibrary.UserControls;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class InlineSwitchCaseCtrl : ExtendedPropertyValueEditor
    {
        public InlineSwitchCaseCtrl()
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory factoryPanel = new FrameworkElementFactory(typeof(System.Windows.Controls.StackPanel));

            Binding b = new Binding("Value");
            b.Mode = BindingMode.TwoWay;

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(SwitchCaseCtrl));
            factory.SetValue(SwitchCaseCtrl.CaseLabelProperty, b);
            // SelectedModelItem is captured when the editor is constructed, so every control built
            // from this template gets that same model item.
            factory.SetValue(SwitchCaseCtrl.ModelItemProperty, ActivityDesigntime.Instance.Selection.SelectedModelItem);

            factoryPanel.AppendChild(factory);

            this.InlineEditorTemplate.VisualTree = factoryPanel;
        }
    }
}
