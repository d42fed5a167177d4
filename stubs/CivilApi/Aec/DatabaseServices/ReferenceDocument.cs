// Stand-in for the civil layer's architectural object API: a link from an object to an outside document.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class ReferenceDocument : DBObject
    {
        public const string ExtensionDictionaryName = "AEC_REFERENCE_DOCUMENTS";

        public ReferenceDocument() { }

        public string FilePath { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;

        public string FileFullPath => string.IsNullOrEmpty(FilePath) ? string.Empty : System.IO.Path.GetFullPath(FilePath);
    }
}
