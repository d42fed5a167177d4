using System;
using System.Collections.ObjectModel;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// Which columns show, and in what order, per industry; saved to the column display file
    /// when the editor closes.
    /// </summary>
    public class CatalogAttributeDisplayConfigViewModel : UIContextBase
    {
        private readonly CatalogAttributeDisplayConfig config;

        public CatalogAttributeDisplayConfigViewModel(CatalogAttributeDisplayConfig config)
        {
            this.config = config;
            Industries = new ObservableCollection<CatalogIndustryConfigViewModel>();
            foreach (CatalogIndustryConfig industry in config.Industries)
            {
                Industries.Add(new CatalogIndustryConfigViewModel(industry));
            }
        }

        public ObservableCollection<CatalogIndustryConfigViewModel> Industries { get; private set; }

        /// <summary>
        /// Null when the industry has no settings yet.
        /// </summary>
        public CatalogIndustryConfigViewModel GetIndustryViewModel(string name)
        {
            foreach (CatalogIndustryConfigViewModel industry in Industries)
            {
                if (string.Equals(industry.Name, name, StringComparison.Ordinal))
                    return industry;
            }
            return null;
        }

        public void AddIndustry(CatalogIndustryConfigViewModel industry)
        {
            Industries.Add(industry);
            config.Industries.Add(industry.Config);
        }
    }
}
