using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// The ordered column display settings of a part type or of connection points. The order of
    /// Attributes is the column order, and it is kept in the settings list too.
    /// </summary>
    public class CatalogAttributeListViewModel : UIContextBase
    {
        private readonly List<CatalogAttributeConfig> configs;

        public CatalogAttributeListViewModel(List<CatalogAttributeConfig> configs)
        {
            this.configs = configs;
            Attributes = new ObservableCollection<CatalogAttributeConfigViewModel>();
            foreach (CatalogAttributeConfig config in configs)
            {
                Attributes.Add(new CatalogAttributeConfigViewModel(config));
            }
        }

        public ObservableCollection<CatalogAttributeConfigViewModel> Attributes { get; private set; }

        public CatalogAttributeConfigViewModel GetAttributeViewModel(string name)
        {
            foreach (CatalogAttributeConfigViewModel attribute in Attributes)
            {
                if (string.Equals(attribute.Name, name, StringComparison.Ordinal))
                    return attribute;
            }
            return null;
        }

        public void AddAttribute(CatalogAttributeConfigViewModel attribute)
        {
            Attributes.Add(attribute);
            configs.Add(attribute.Config);
        }

        /// <summary>
        /// Moves an attribute to the display index its column was dragged to.
        /// </summary>
        public void RecorderAttribute(CatalogAttributeConfigViewModel attribute, int index)
        {
            int oldIndex = Attributes.IndexOf(attribute);
            if (oldIndex < 0 || index < 0 || index >= Attributes.Count || oldIndex == index)
                return;
            Attributes.Move(oldIndex, index);
            configs.RemoveAt(oldIndex);
            configs.Insert(index, attribute.Config);
        }
    }
}
