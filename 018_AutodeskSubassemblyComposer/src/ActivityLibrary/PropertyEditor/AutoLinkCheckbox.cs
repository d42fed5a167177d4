/*
 * Two inline check-box editors whose check box is enabled or disabled by a property of the
 * selected CreatePoint activity, when one is selected.
 */
using System.Activities.Presentation;
using System.Activities.Presentation.PropertyEditing;
using System.Windows.Controls;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class AutoLinkApplyAORCheckBox : InlineCheckBox
    {
        public AutoLinkApplyAORCheckBox()
        {
            PropertyBinding.EnabledProperty(this, "AutoLink", new BoolArgumentConverter());
        }
    }

    class AutoLinkCheckbox : InlineCheckBox
    {
        public AutoLinkCheckbox()
        {
            // Here enablement follows the FromPoint property through FromPointValueConverter, not
            // AutoLink through BoolArgumentConverter.
            PropertyBinding.EnabledProperty(this, "FromPoint", new FromPointValueConverter());
        }
    }
}
