/*
 * Carries an event name, X and Y number sequences, and their axis labels.
 */
namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters;

using System.Collections.Generic;

public record StorageGraphData(string EventName, IEnumerable<double> XValues, IEnumerable<double> YValues, string XLabel, string YLabel);
