/*
 * Gives other code in this assembly access to the designer's type combo box, and adds a composite
 * view factory for ActivityDesigner whose menu population passes the element, item and result list
 * straight to the base factory, adding or removing no menu entries.
 */
using System.Activities.Presentation.View;
using System.Activities.Presentation.Model;
using System.ComponentModel.Design;
using System.Windows.Controls;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner
{
    public partial class ActivityWithEnumDesigner
    {
        internal System.Windows.Controls.ComboBox ControlType
        {
            get
            {
                return this.comboBox_type;
            }
        }
    }

    internal class ActivityWithEnumDesignerFactory : CompositeViewFactory<ActivityDesigner>
    {
        public override void PopulateMenuItemList(CompositeElement compositeElement, ModelItem viewItem, MenuItemList resultCollection)
        {
            base.PopulateMenuItemList(compositeElement, viewItem, resultCollection);
        }
    }

}
