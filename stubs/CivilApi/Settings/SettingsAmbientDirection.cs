// Stand-in for the civil layer: the ambient format of directions, with their unit.
namespace Autodesk.Civil.Settings
{
    public sealed class SettingsAmbientDirection : SettingsAmbientFormat
    {
        internal SettingsAmbientDirection(int precision, AngleUnitType unit) : base(precision)
        {
            Unit = new Property<AngleUnitType>(unit);
        }

        public Property<AngleUnitType> Unit { get; }
    }
}
