namespace Autodesk.Civil.IDDA.Data
{
    /// <summary>
    /// The rainfall manager's display settings before the page saves its own: every kind of
    /// rainfall shown as depth, warnings on.
    /// </summary>
    internal class UI
    {
        public string knownRainfallEventDisplayMode { get; set; } = "depth";
        public string DBREventDisplayMode { get; set; } = "depth";
        public string IDFSetDisplayMode { get; set; } = "depth";
        public string IDFEventDisplayMode { get; set; } = "depth";
        public bool showWarning { get; set; } = true;
    }
}
