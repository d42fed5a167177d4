/*
 * Wraps one industry's column display settings for binding: the columns of its connection points
 * and a list of part types, each built from the matching settings object. Lookups match names
 * exactly with ordinal comparison. Adding a part type updates both the bound list and the settings
 * list, so the two keep the same order.
 */
using System;
using System.Collections.ObjectModel;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// Column display settings of one industry: its part types and its connection points.
    /// </summary>
    public class CatalogIndustryConfigViewModel : UIContextBase
    {
        public CatalogIndustryConfigViewModel(CatalogIndustryConfig config)
        {
            Config = config;
            // Settings without connection point columns get an empty set here, so ConnectionPoint
            // is never null.
            if (config.ConnectionPoint == null)
            {
                config.ConnectionPoint = new CatalogConnectionPointConfig();
            }
            ConnectionPoint = new CatalogConnectionPointConfigViewModel(config.ConnectionPoint);
            PartTypes = new ObservableCollection<CatalogPartTypeConfigViewModel>();
            foreach (CatalogPartTypeConfig partType in config.PartTypes)
            {
                PartTypes.Add(new CatalogPartTypeConfigViewModel(partType));
            }
        }

        public CatalogIndustryConfig Config { get; private set; }

        public string Name
        {
            get { return Config.Name; }
        }

        public CatalogConnectionPointConfigViewModel ConnectionPoint { get; private set; }

        public ObservableCollection<CatalogPartTypeConfigViewModel> PartTypes { get; private set; }

        public CatalogPartTypeConfigViewModel GetPartTypeViewModel(string name)
        {
            foreach (CatalogPartTypeConfigViewModel partType in PartTypes)
            {
                if (string.Equals(partType.Name, name, StringComparison.Ordinal))
                    return partType;
            }
            // Null when no part type has exactly this name; a caller can then build one and add it
            // with AddPartType.
            return null;
        }

        public void AddPartType(CatalogPartTypeConfigViewModel partType)
        {
            PartTypes.Add(partType);
            Config.PartTypes.Add(partType.Config);
        }
    }
}
