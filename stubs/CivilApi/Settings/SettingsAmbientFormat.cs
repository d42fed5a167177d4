// Stand-in for the civil layer: the format of one kind of value in the ambient settings.
namespace Autodesk.Civil.Settings
{
    public class SettingsAmbientFormat
    {
        internal SettingsAmbientFormat(int precision)
        {
            Precision = new Property<int>(precision);
        }

        public Property<int> Precision { get; }
    }
}
