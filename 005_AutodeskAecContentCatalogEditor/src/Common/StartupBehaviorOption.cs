namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    // Startup Bahavior options
    // Note that these values are written to the registry so don't change the numeric values
    public enum StartupBehaviorOption
    {
        OpenLatestOption = 0,    // Do not change
        NewImperialOption = 1,   // Do not change
        NewMetricOption = 2,     // Do not change
        /// <summary>
        /// This value is not marked as fixed, but it is stored alongside the others, so it should
        /// stay the same too.
        /// </summary>
        OpenNothing = 3,
    }
}
