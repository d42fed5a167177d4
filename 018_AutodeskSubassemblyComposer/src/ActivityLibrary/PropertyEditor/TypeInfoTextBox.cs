/*
 * Builds the inline editor for a parameter value: a dock panel holding a TypeInfoCtrl docked right
 * and a text box filling the remaining width. Both are bound two-way to the same Value. The text
 * box goes through TypeInfoArgumentConverter<T>, while the TypeInfoCtrl gets the value
 * unconverted. The TypeInfoCtrl's model item is the designer's selected model item at construction
 * time, not the item tracked later.
 */
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.ActivityLibrary.UserControls;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// Implements a property editor for the Parameter dependency property.
    /// With a text box and a help button to launch the slope/ grade calculator
    /// </summary>
    internal class TypeInfoTextBox<T> : PropertyValueEditor
    {
        public TypeInfoTextBox()
        {
            InlineEditorTemplate = new DataTemplate();

            var dockPanelFactory = new FrameworkElementFactory(typeof(DockPanel));
            // With LastChildFill set, the last appended child, the text box, takes all the space
            // left after the docked control.
            dockPanelFactory.SetValue(DockPanel.LastChildFillProperty, true);

            var typeInfoCtrlFactory = new FrameworkElementFactory(typeof(TypeInfoCtrl));

            var binding2 = new Binding("Value")
            {
                Mode = BindingMode.TwoWay
            };

            // The selection is read once here, so the control stays tied to whatever model item
            // was selected when the editor was created.
            typeInfoCtrlFactory
                .SetValue(TypeInfoCtrl.ModelItemProperty,
                ActivityDesigntime.Instance.Selection.SelectedModelItem);
            // binding2 has no converter, so the control receives and writes back Value as is.
            typeInfoCtrlFactory
                .SetValue(TypeInfoCtrl.TextProperty,
                binding2);

            typeInfoCtrlFactory.SetValue(DockPanel.DockProperty, Dock.Right);
            // The control must be appended before the text box, or the text box would no longer be
            // the last child that fills the panel.
            dockPanelFactory.AppendChild(typeInfoCtrlFactory);

            var binding = new Binding("Value")
            {
                Mode = BindingMode.TwoWay,
                Converter = new TypeInfoArgumentConverter<T>()
            };

            var textboxFactory = new FrameworkElementFactory(typeof(TextBox));
            textboxFactory.SetValue(TextBox.TextProperty, binding);
            dockPanelFactory.AppendChild(textboxFactory);

            InlineEditorTemplate.VisualTree = dockPanelFactory;
        }
    }
}
