// Stand-in for the civil layer: the ambient format of distances, with their unit.
namespace Autodesk.Civil.Settings
{
    public sealed class SettingsAmbientDistance : SettingsAmbientFormat
    {
        internal SettingsAmbientDistance(int precision, LinearUnitType unit) : base(precision)
        {
            Unit = new Property<LinearUnitType>(unit);
        }

        public Property<LinearUnitType> Unit { get; }
    }
}
