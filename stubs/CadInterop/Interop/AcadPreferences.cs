// Stand-in for the host CAD program's COM interop: the application's options.
namespace Autodesk.AutoCAD.Interop
{
    public class AcadPreferences
    {
        public AcadPreferencesFiles Files { get; } = new AcadPreferencesFiles();
    }
}
