namespace Autodesk.Civil.IDDA
{
    /// <summary>
    /// How the rainfall manager shows each kind of rainfall event ("depth" or "intensity") and
    /// whether it warns before changes, as the page saves it.
    /// </summary>
    public record RMUISettings(
        string knownRainfallEventDisplayMode,
        string DBREventDisplayMode,
        string IDFSetDisplayMode,
        string IDFEventDisplayMode,
        bool showWarning);
}
