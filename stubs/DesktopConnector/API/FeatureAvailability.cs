// Stand-in for the file-sync connector API: whether a feature (such as locking) is offered for an item.
namespace Autodesk.DesktopConnector.API
{
    public enum FeatureAvailability
    {
        Available,
        NotAvailable
    }
}
