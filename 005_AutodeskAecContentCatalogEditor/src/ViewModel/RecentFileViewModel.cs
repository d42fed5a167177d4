/*
 * One recent catalog entry: the full path as given, and for display the file name with its
 * extension.
 */
using System.IO;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// One entry of the recent catalog list.
    /// </summary>
    public class RecentFileViewModel : UIContextBase
    {
        public RecentFileViewModel(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public string DisplayName
        {
            // A path ending in Pipe.xml shows as Pipe.xml.
            get { return Path.GetFileName(FileName); }
        }
    }
}
