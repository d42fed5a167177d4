using ClosedXML.Excel;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    /// <summary>
    /// Represents the data required to generate a rainfall chart, including event information, axis values, and axis
    /// labels.
    /// </summary>
    /// <remarks>Use this record to encapsulate all necessary data for rendering a rainfall chart, ensuring that
    /// each axis value collection has a corresponding label. This is typically used when preparing data for chart
    /// generation in reporting or export scenarios.</remarks>
    /// <param name="EventName">The name of the rainfall event associated with this chart data. Cannot be null.</param>
    /// <param name="XValues">An enumerable collection of X-axis values for the chart. Cannot be null.</param>
    /// <param name="YValues">An enumerable collection of Y-axis values for the chart. Cannot be null.</param>
    /// <param name="XLabel">The label for the X axis.</param>
    /// <param name="YLabel">The label for the Y axis.</param>
    public record RainfallChartData(string EventName, IEnumerable<double> XValues, IEnumerable<double> YValues, string XLabel, string YLabel)
    {
        /// <summary>
        /// Gets the name of the rainfall event associated with the current operation or context.
        /// </summary>
        public string EventName { get; init; } = EventName;

        /// <summary>
        /// Gets the collection of X-axis values used for data visualization.
        /// </summary>
        public IEnumerable<double> XValues { get; init; } = XValues;

        /// <summary>
        /// Gets the collection of Y-axis values used for data visualization.
        /// </summary>
        public IEnumerable<double> YValues { get; init; } = YValues;

        /// <summary>
        /// Gets the label displayed along the X axis of the chart.
        /// </summary>
        public string XLabel { get; init; } = XLabel;

        /// <summary>
        /// Gets the label used for the Y axis in chart rendering.
        /// </summary>
        public string YLabel { get; init; } = YLabel;
    }
}
