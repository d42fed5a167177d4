/*
 * Wraps one column's display setting for binding: the column name comes from the setting, and a
 * visibility flag is written straight back into it.
 */
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// Whether one column is shown; bound to the column's visibility.
    /// </summary>
    public class CatalogAttributeConfigViewModel : UIContextBase
    {
        public CatalogAttributeConfigViewModel(CatalogAttributeConfig config)
        {
            Config = config;
        }

        public CatalogAttributeConfig Config { get; private set; }

        public string Name
        {
            get { return Config.Name; }
        }

        public bool IsVisible
        {
            get { return Config.IsVisible; }
            set
            {
                // Only a real change writes the setting and raises IsVisible, so setting the same
                // value again sends no notification.
                if (Config.IsVisible != value)
                {
                    Config.IsVisible = value;
                    OnPropertyChanged("IsVisible");
                }
            }
        }
    }
}
