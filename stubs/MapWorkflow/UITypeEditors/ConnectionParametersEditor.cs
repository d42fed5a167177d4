// Stand-in for the host GIS layer's workflow framework: the panel that takes a data store connection's provider and parameters.
using System.Collections;
using System.Windows.Controls;
using System.Workflow.ComponentModel;

namespace Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors
{
    public class ConnectionParametersEditor : UserControl, IInputEditor
    {
        /// <summary>The data providers a connection can use.</summary>
        public static readonly string[] Providers =
        {
            "OSGeo.SDF", "OSGeo.SHP", "OSGeo.SQLite", "OSGeo.ODBC", "OSGeo.MySQL", "OSGeo.PostgreSQL",
            "OSGeo.SQLServerSpatial", "OSGeo.WMS", "OSGeo.WFS", "OSGeo.Gdal", "Autodesk.Raster",
        };

        private readonly Activity activity;
        private readonly ComboBox providers = new ComboBox();
        private readonly TextBox parameters = new TextBox { AcceptsReturn = true };

        /// <summary>The activity must have ProviderName and ConnectionParameters properties.</summary>
        public ConnectionParametersEditor(Activity activity)
        {
            this.activity = activity;
            foreach (string provider in Providers)
                providers.Items.Add(provider);
            providers.SelectedItem = activity.GetType().GetProperty("ProviderName").GetValue(activity, null);
            Hashtable values = (Hashtable)activity.GetType().GetProperty("ConnectionParameters").GetValue(activity, null);
            foreach (DictionaryEntry entry in values)
                parameters.AppendText(entry.Key + "=" + entry.Value + "\n");
            StackPanel panel = new StackPanel();
            panel.Children.Add(providers);
            panel.Children.Add(parameters);
            Content = panel;
        }

        /// <summary>Writes the chosen provider and the name=value lines back to the activity.</summary>
        public void Apply()
        {
            if (providers.SelectedItem != null)
                activity.GetType().GetProperty("ProviderName").SetValue(activity, providers.SelectedItem, null);
            Hashtable values = (Hashtable)activity.GetType().GetProperty("ConnectionParameters").GetValue(activity, null);
            values.Clear();
            foreach (string line in parameters.Text.Split('\n'))
            {
                int at = line.IndexOf('=');
                if (at > 0)
                    values[line.Substring(0, at).Trim()] = line.Substring(at + 1).Trim();
            }
        }
    }
}
