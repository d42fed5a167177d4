/*
 * A string text-box editor whose enabled state follows the AutoLink property of the selected
 * CreatePoint activity, when one is selected.
 */
using System.Activities.Presentation;
using System.Activities.Presentation.PropertyEditing;
using System.Windows.Controls;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class AutoLinkNameTextBox : StringTextBox
    {
        public AutoLinkNameTextBox()
        {
            PropertyBinding.EnabledProperty(this, "AutoLink", new BoolArgumentConverter());
        }
    }
}
