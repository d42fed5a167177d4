// Stand-in for the civil layer's COM interop: the settings of one kind of civil object (its ambient settings).

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsObject
    {
        public AeccSettingsObject(AeccSettingsAmbient ambient)
        {
            AmbientSettings = ambient;
        }

        public AeccSettingsAmbient AmbientSettings { get; }
    }
}
