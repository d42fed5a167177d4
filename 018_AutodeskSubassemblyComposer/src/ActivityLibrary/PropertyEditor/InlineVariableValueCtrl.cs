/*
 * Builds an inline editor around VariableValueCtrl for the currently selected SetVariableValue or
 * InternalVariableDefine activity. The control receives the model item itself and a one-way
 * binding that yields the variable's type. It also receives a two-way binding of its value text to
 * the property Value.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.UserControls;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using System;
using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
  class InlineVariableValueCtrl : ExtendedPropertyValueEditor
  {
    public InlineVariableValueCtrl()
    {
      this.InlineEditorTemplate = new DataTemplate();

      FrameworkElementFactory stackPanel = new FrameworkElementFactory(typeof(StackPanel));

      FrameworkElementFactory inlineEditorCtrl = new FrameworkElementFactory(typeof(VariableValueCtrl));
      // The selection is read once, at construction, so the template stays tied to the item
      // selected then; no selection throws NotSupportedException.
      ModelItem selectedModelItem = ActivityDesigntime.Instance.Selection.SelectedModelItem;
      if (selectedModelItem == null)
      {
        throw new NotSupportedException();
      }
      inlineEditorCtrl.SetValue(VariableValueCtrl.ModelItemProperty, selectedModelItem);

      Binding bindingVariableType = new Binding();
      bindingVariableType.Source = selectedModelItem;
      bindingVariableType.Mode = BindingMode.OneWay;

      // The type source differs by activity. SetVariableValue binds its VariableName through
      // VariableName2VariableTypeConverter. InternalVariableDefine binds its VariableType through
      // VariableTypeDisplayName2TypeConverter. Any other activity type throws.
      if (selectedModelItem.ItemType == typeof(SetVariableValue))
      {
        bindingVariableType.Path = new PropertyPath(nameof(SetVariableValue.VariableName));
        bindingVariableType.Converter = new VariableName2VariableTypeConverter();
      }
      else if (selectedModelItem.ItemType == typeof(InternalVariableDefine))
      {
        bindingVariableType.Path = new PropertyPath(nameof(InternalVariableDefine.VariableType));
        bindingVariableType.Converter = new VariableTypeDisplayName2TypeConverter();
      }
      else
      {
        throw new NotSupportedException();
      }

      inlineEditorCtrl.SetValue(VariableValueCtrl.VariableTypeProperty,
        bindingVariableType);

      //Variable Value
      Binding bindingVariableValue = new Binding("Value");
      bindingVariableValue.Mode = BindingMode.TwoWay;
      // VariableValueTextConverter maps Value to and from the text that VariableValueCtrl edits.
      bindingVariableValue.Converter = new VariableValueTextConverter();
      inlineEditorCtrl.SetValue(VariableValueCtrl.VariableValueTextProperty,
        bindingVariableValue);
      
      stackPanel.AppendChild(inlineEditorCtrl);
      this.InlineEditorTemplate.VisualTree = stackPanel;
    }
  }
}
