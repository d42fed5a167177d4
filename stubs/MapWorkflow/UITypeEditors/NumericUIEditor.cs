// Stand-in for the host GIS layer's workflow framework: an input editor for a whole number.
using System.Globalization;
using System.Reflection;
using System.Windows.Controls;

namespace Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors
{
    public class NumericUIEditor : UITypeEditor
    {
        protected override void CreateControl(PropertyInfo propInfo, object value)
        {
            TextBox box = new TextBox { Text = value == null ? string.Empty : ((System.IConvertible)value).ToString(CultureInfo.InvariantCulture) };
            box.TextChanged += delegate
            {
                int number;
                if (int.TryParse(box.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                    PropertyValue = number;
            };
            editor = box;
        }
    }
}
