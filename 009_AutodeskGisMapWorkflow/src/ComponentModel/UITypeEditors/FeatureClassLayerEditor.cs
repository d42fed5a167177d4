using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Workflow.ComponentModel;
using Autodesk.Gis.Map.Platform;
using OSGeo.MapGuide;

namespace Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors
{
    /// <summary>
    /// Picks a layer of the current map for an activity input; the chosen name is written to the
    /// input at once.
    /// </summary>
    public class FeatureClassLayerEditor : UserControl
    {
        private readonly ComboBox layers = new ComboBox { IsEditable = true };

        public FeatureClassLayerEditor(Activity targetActivity, PropertyInfo propertyInfo, object value)
        {
            foreach (MgLayerBase layer in AcMapMap.GetCurrentMap().GetLayers())
                layers.Items.Add(layer.Name);
            layers.Text = value as string ?? string.Empty;
            layers.SelectionChanged += delegate
            {
                if (layers.SelectedItem != null)
                    propertyInfo.SetValue(targetActivity, layers.SelectedItem, null);
            };
            Content = layers;
        }

        public UIElement KeyboardShortcutTarget
        {
            get { return layers; }
        }
    }
}
