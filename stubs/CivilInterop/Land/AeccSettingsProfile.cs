// Stand-in for the civil layer's COM interop: the profile settings.

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsProfile
    {
        public AeccSettingsProfile(AeccSettingsAmbient ambient, bool metric)
        {
            AmbientSettings = ambient;
            CreationSettings = new AeccSettingsProfileCreation(metric);
        }

        public AeccSettingsAmbient AmbientSettings { get; }
        public AeccSettingsProfileCreation CreationSettings { get; }
    }
}
