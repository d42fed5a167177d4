/*
 * Helpers that enable or disable an inline editor's control from a property of the selected
 * activity, plus three editors that use them. PropertyBinding reads a selected CreatePoint, and
 * MyPropertyBinding reads a selected CreateLink. Both bind the named property one-way to IsEnabled
 * of the first child of the editor's template, through the given converter, with the activity
 * itself as converter parameter.
 */
using System;
using System.Activities.Presentation;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
  class PropertyBinding
  {
    internal static void EnabledProperty(PropertyValueEditor target, String path, IValueConverter conv)
    {
      // This does nothing when nothing is selected or the selection is another activity type,
      // which leaves the control's IsEnabled at its default.
      if (null != ActivityDesigntime.Instance.Selection.SelectedModelItem)
      {
        var createPoint =
        ActivityDesigntime.Instance.Selection.SelectedModelItem.GetCurrentValue() as CreatePoint;


        if (null != createPoint)
        {
          Binding bindingStage = new Binding(path);
          bindingStage.Mode = BindingMode.OneWay;
          bindingStage.Source = createPoint;
          bindingStage.Converter = conv;
          bindingStage.ConverterParameter = createPoint;
          // The template must already be built by the base constructor, with the control as the
          // StackPanel's first child; the binding source is the activity object, not its
          // ModelItem.
          target.InlineEditorTemplate.VisualTree.FirstChild.SetBinding(FrameworkElement.IsEnabledProperty, bindingStage);
        }
      }
    }
  }
  class IsEnabledStringTextBox : StringTextBox
  {
    public IsEnabledStringTextBox()
    {
      // IsEnabled on the selected CreateLink drives the enabled state of each of the three editors
      // here.
      MyPropertyBinding.EnabledProperty(this, "IsEnabled", new BoolArgumentConverter());
    }
  }
  class IsEnabledPointComboBox : NonAuxPointComboBox
  {
    public IsEnabledPointComboBox()
    {
      MyPropertyBinding.EnabledProperty(this, "IsEnabled", new BoolArgumentConverter());
    }
  }
  class IsEnabledMixPointComboBox : PointComboBox
  {
    public IsEnabledMixPointComboBox()
    {
      MyPropertyBinding.EnabledProperty(this, "IsEnabled", new BoolArgumentConverter());
    }
  }
  class MyPropertyBinding
  {
    internal static void EnabledProperty(PropertyValueEditor target, String path, IValueConverter conv)
    {
      if (null != ActivityDesigntime.Instance.Selection.SelectedModelItem)
      {
        var createPoint =
        ActivityDesigntime.Instance.Selection.SelectedModelItem.GetCurrentValue() as CreateLink;


        if (null != createPoint)
        {
          Binding bindingStage = new Binding(path);
          bindingStage.Mode = BindingMode.OneWay;
          bindingStage.Source = createPoint;
          bindingStage.Converter = conv;
          bindingStage.ConverterParameter = createPoint;
          target.InlineEditorTemplate.VisualTree.FirstChild.SetBinding(FrameworkElement.IsEnabledProperty, bindingStage);
        }
      }
    }
  }
}
