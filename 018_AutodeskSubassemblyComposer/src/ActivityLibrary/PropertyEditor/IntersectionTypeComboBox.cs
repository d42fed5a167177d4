/*
 * An inline combo-box editor for IntersectionType values that converts between the selected member
 * and the property through the workflow engine's EnumGeneralConverter.
 */
using System.Activities.Presentation;
using System.Activities.Presentation.PropertyEditing;
using System.Windows.Controls;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
  class IntersectionTypeComboBox : EnumComboBox<IntersectionType>
  {
    public IntersectionTypeComboBox() : base(new Autodesk.SubassemblyComposer.WorkflowEngine.EnumGeneralConverter<IntersectionType>())
    {
      
    }
  }
}
