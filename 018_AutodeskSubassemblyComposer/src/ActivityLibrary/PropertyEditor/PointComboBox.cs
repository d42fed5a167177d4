/*
 * Defines two combo-box editors built on GeneralComboBox with PointArgumentConverter. They differ
 * only in the view taken from the selection at construction: ValidPointNamesView or
 * ValidNonAuxPointNamesView.
 */
using Autodesk.SubassemblyComposer.WorkflowDesigntime;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class PointComboBox : GeneralComboBox
    {
        public PointComboBox()
            : base(new PointArgumentConverter(), ActivityDesigntime.Instance.Selection.ValidPointNamesView)
        {
        }
    }

    class NonAuxPointComboBox : GeneralComboBox
    {
        public NonAuxPointComboBox()
            : base(new PointArgumentConverter(), ActivityDesigntime.Instance.Selection.ValidNonAuxPointNamesView)
        {
        }
    }
}
