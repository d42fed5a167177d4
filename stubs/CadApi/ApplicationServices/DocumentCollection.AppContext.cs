// Stand-in for the host CAD program's API: opening a drawing from the application context (outside a command).
namespace Autodesk.AutoCAD.ApplicationServices
{
    public sealed partial class DocumentCollection
    {
        /// <summary>Opens the drawing and makes it the active document.</summary>
        public void AppContextOpenDocument(string fileName)
        {
            var document = Open(fileName, false);
            MdiActiveDocument = document;
        }
    }
}
