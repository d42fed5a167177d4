// Stand-in for the file-sync connector API: a reference (attachment) of a drawing to another drive item.
namespace Autodesk.DesktopConnector.API
{
    public class ReferencedItem
    {
        public string ReferenceId { get; internal set; }

        /// <summary>The referenced item, or null when it is missing from the drive.</summary>
        public Item Item { get; internal set; }

        public bool NeedsFixing { get; internal set; }
    }
}
