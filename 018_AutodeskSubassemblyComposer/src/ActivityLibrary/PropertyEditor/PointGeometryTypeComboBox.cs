/*
 * Supplies a combo-box editor for PointGeometryType values, giving the base a
 * PointGeometryTypeConverter to translate between values and display names.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class PointGeometryTypeComboBox : EnumComboBox<PointGeometryType>
    {
        public PointGeometryTypeComboBox()
            : base(new PointGeometryTypeConverter())
        {
        }
    }
}
