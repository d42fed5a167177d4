// Stand-in for the host CAD program's API: opening and creating documents from the application context.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class DocumentCollectionExtension
    {
        public static Document AppContextOpenDocument(this DocumentCollection documents, string fileName) => documents.Open(fileName);

        public static Document AppContextNewDocument(this DocumentCollection documents, string templateFileName) => documents.Add(templateFileName);

        public static void AppContextCloseDocument(this DocumentCollection documents, Document document) => document.CloseAndDiscard();
    }
}
