// Stand-in for the civil layer: the product's version information.
namespace Autodesk.Aec
{
    public static class ProductInformation
    {
        /// <summary>The product's version (major.minor) as a number: release 2027 is 13.9.</summary>
        public static double VersionIdAsDouble => 13.9;
    }
}
