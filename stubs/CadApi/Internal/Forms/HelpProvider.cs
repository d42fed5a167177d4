// Stand-in for the host CAD program's API: opens a topic of the program's help.
namespace Autodesk.AutoCAD.Internal.Forms
{
    public class HelpProvider
    {
        /// <summary>This host has no help viewer: it names the topic on its command line.</summary>
        public void InvokeHelp(string topicId)
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.Editor.WriteMessage("Help: " + topicId + "\n");
        }
    }
}
