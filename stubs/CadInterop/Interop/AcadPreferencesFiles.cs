// Stand-in for the host CAD program's COM interop: the options' file locations.
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Interop
{
    public class AcadPreferencesFiles
    {
        /// <summary>The folder the new-drawing dialog starts in: Template under the host's local folder.</summary>
        public string TemplateDwgPath { get; set; } = Path.Combine(HostApplicationServices.Current.LocalRootFolder, "Template");
    }
}
