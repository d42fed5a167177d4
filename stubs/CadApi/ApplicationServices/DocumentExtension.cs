// Stand-in for the host CAD program's API: extra document calls (the COM document object).
namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class DocumentExtension
    {
        /// <summary>The document's COM automation object: the interop library's document wrapper when that library is present, else null.</summary>
        public static object GetAcadDocument(this Document doc)
        {
            var type = System.Type.GetType("Autodesk.AutoCAD.Interop.AcadDocument, CadInterop");
            return type == null ? null : System.Activator.CreateInstance(type, doc);
        }
    }
}
