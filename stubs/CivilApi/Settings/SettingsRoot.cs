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

        private readonly SettingsPoint pointSettings = new SettingsPoint();

        /// <summary>The settings object of the given kind (point settings).</summary>
        public T GetSettings<T>() where T : class
        {
            if (typeof(T) == typeof(SettingsPoint))
                return (T)(object)pointSettings;
            throw new System.ArgumentException("No settings of type " + typeof(T).Name);
        }
    }
}
