// Stand-in for Telerik's licensing: registration of the library's licence, which this stand-in library does not have.
namespace Telerik.Licensing
{
    public static class TelerikLicensing
    {
        /// <summary>The stand-in library carries no licence, so there is nothing to register.</summary>
        public static void Register()
        {
        }
    }
}
