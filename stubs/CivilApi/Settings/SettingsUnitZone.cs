// Stand-in for the civil layer: the units and zone settings of a drawing.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.Settings
{
    /// <summary>The drawing units follow the drawing's insertion units (INSUNITS).</summary>
    public sealed partial class SettingsUnitZone
    {
        private readonly Database database;

        internal SettingsUnitZone(Database database)
        {
            this.database = database;
        }

        /// <summary>The scale the drawing is annotated at (1 drawing unit to this many).</summary>
        public double DrawingScale { get; set; } = 1.0;

        public ImperialToMetricConversionType ImperialToMetricConversion { get; set; } = ImperialToMetricConversionType.InternationalFoot;

        public DrawingUnitType DrawingUnits
        {
            get { return database.Insunits == UnitsValue.Feet ? DrawingUnitType.Feet : DrawingUnitType.Meters; }
            set { database.Insunits = value == DrawingUnitType.Feet ? UnitsValue.Feet : UnitsValue.Meters; }
        }
    }
}
