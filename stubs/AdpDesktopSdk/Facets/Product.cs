// Stand-in for the desktop telemetry SDK: the product facet that opens a session.
namespace Autodesk.ADPDesktopSDK.Facets
{
    public class Product
    {
        public string ProductLineName { get; set; }
        public string ProductReleaseId { get; set; }
        public string ProductMasterId { get; set; }
        public string ProductBuildId { get; set; }
        public string ProductIdProvider { get; set; }
    }
}
