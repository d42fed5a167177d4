// Stand-in for the host CAD program's API: plot settings (base of a layout).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class PlotSettings : DBObject
    {
        public PlotSettings() { }

        public PlotSettings(bool modelType)
        {
            ModelType = modelType;
        }

        public string PlotSettingsName { get; set; } = string.Empty;

        /// <summary>True for the model tab's settings.</summary>
        public bool ModelType { get; set; }

        public string CurrentStyleSheet { get; set; } = string.Empty;
        public string PlotConfigurationName { get; set; } = "None";
        public string CanonicalMediaName { get; set; } = string.Empty;

        /// <summary>Takes the page setup of another: its name, device, media and style sheet.</summary>
        public void CopyFrom(PlotSettings other)
        {
            PlotSettingsName = other.PlotSettingsName;
            PlotConfigurationName = other.PlotConfigurationName;
            CanonicalMediaName = other.CanonicalMediaName;
            CurrentStyleSheet = other.CurrentStyleSheet;
        }
    }
}
