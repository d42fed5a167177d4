// Stand-in for the civil layer's COM interop: the settings of a drawing.
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsRoot
    {
        private static readonly ConditionalWeakTable<Database, AeccSettingsRoot> roots = new ConditionalWeakTable<Database, AeccSettingsRoot>();

        private AeccSettingsRoot(Database database)
        {
            var civil = CivilDocument.GetCivilDocument(database);
            DrawingSettings = new AeccSettingsDrawing(civil.Settings.DrawingSettings);
            bool metric = DrawingSettings.UnitZoneSettings.DrawingUnits != AeccDrawingUnitType.aeccDrawingUnitFeet;
            // Alignment, surface and profile settings share the drawing's one ambient object, so a
            // change through one shows in all; the civil layer keeps ambient settings per kind of
            // object.
            AlignmentSettings = new AeccSettingsObject(DrawingSettings.AmbientSettings);
            SurfaceSettings = new AeccSettingsObject(DrawingSettings.AmbientSettings);
            ProfileSettings = new AeccSettingsProfile(DrawingSettings.AmbientSettings, metric);
        }

        /// <summary>The one settings root of a drawing.</summary>
        public static AeccSettingsRoot Of(Database database) => roots.GetValue(database, d => new AeccSettingsRoot(d));

        public AeccSettingsDrawing DrawingSettings { get; }
        public AeccSettingsObject AlignmentSettings { get; }
        public AeccSettingsObject SurfaceSettings { get; }
        public AeccSettingsProfile ProfileSettings { get; }
    }
}
