/*
 * A link-code editor whose inline control is enabled or disabled by the AutoLink property of the
 * selected CreatePoint, through BoolArgumentConverter.
 */
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Controls;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class AutoLinkCodesTextBox : LinkCodeComboBox
    {
        public AutoLinkCodesTextBox()
        {
            // EnabledProperty binds to the first child of the template that the LinkCodeComboBox
            // constructor built, so it has to run after the base constructor, as it does here.
            PropertyBinding.EnabledProperty(this, "AutoLink", new BoolArgumentConverter());
        }
    }
}
