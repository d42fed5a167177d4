// Stand-in for the civil layer: the settings of a civil document.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.Settings
{
    public sealed class SettingsRoot
    {
        internal SettingsRoot(Database database)
        {
            DrawingSettings = new SettingsDrawing(database);
        }

        public SettingsDrawing DrawingSettings { get; }
    }
}
