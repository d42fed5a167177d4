// Stand-in for the civil layer: where extracted surface objects take their display settings from.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SurfaceExtractionSettingsType
    {
        Model,
        Plan,
    }
}
