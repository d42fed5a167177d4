// Stand-in for the host CAD program's API: extra document calls (the COM document object; this host has none).
namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class DocumentExtension
    {
        /// <summary>The document's COM automation object; null, as this host has no COM server.</summary>
        public static object GetAcadDocument(this Document doc) => null;
    }
}
