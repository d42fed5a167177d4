using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// Column display settings of an industry's connection points.
    /// </summary>
    public class CatalogConnectionPointConfigViewModel : CatalogAttributeListViewModel
    {
        public CatalogConnectionPointConfigViewModel(CatalogConnectionPointConfig config)
            : base(config.Attributes)
        {
        }
    }
}
