/*
 * Adds a part type's name and settings object to the ordered column list that the base class
 * builds from the part type's attributes.
 */
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// Column display settings of one part type.
    /// </summary>
    public class CatalogPartTypeConfigViewModel : CatalogAttributeListViewModel
    {
        public CatalogPartTypeConfigViewModel(CatalogPartTypeConfig config)
            : base(config.Attributes)
        {
            // Config is kept so that AddPartType can add it to the industry's settings.
            Config = config;
        }

        public CatalogPartTypeConfig Config { get; private set; }

        public string Name
        {
            get { return Config.Name; }
        }
    }
}
