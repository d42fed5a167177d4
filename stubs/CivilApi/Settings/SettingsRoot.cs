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

        private readonly System.Collections.Generic.Dictionary<System.Type, object> settings = new System.Collections.Generic.Dictionary<System.Type, object>();

        /// <summary>The settings object of the given kind, one for each kind in the document.</summary>
        public T GetSettings<T>() where T : class
        {
            if (!settings.TryGetValue(typeof(T), out object found))
                settings[typeof(T)] = found = System.Activator.CreateInstance(typeof(T), nonPublic: true);
            return (T)found;
        }
    }
}
