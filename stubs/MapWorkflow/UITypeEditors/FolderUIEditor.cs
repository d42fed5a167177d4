// Stand-in for the host GIS layer's workflow framework: an input editor for a folder path.
using System.Reflection;
using System.Windows.Controls;

namespace Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors
{
    public class FolderUIEditor : UITypeEditor
    {
        protected override void CreateControl(PropertyInfo propInfo, object value)
        {
            TextBox box = new TextBox { Text = value as string ?? string.Empty };
            box.TextChanged += delegate { PropertyValue = box.Text; };
            editor = box;
        }
    }
}
