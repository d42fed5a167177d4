/*
 * The storage contract of the rainfall library: sets and temporal patterns, read whole or by id,
 * added by id, and emptied together.
 */
using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;

/// <summary>
/// The drawing's rainfall library: rainfall sets and custom distributions (temporal patterns).
/// </summary>
public interface IRainfallRepository
{
    IEnumerable<RainfallSetOutput> GetRainfallSets();
    /// <summary>
    /// RainfallRepository returns these in the order of the ids given and skips unknown ids.
    /// </summary>
    IEnumerable<RainfallSetOutput> GetRainfallSets(IEnumerable<string> ids);
    IEnumerable<RainfallSetOverviewOutput> GetRainfallSetsOverviews();
    IEnumerable<RainfallSetOverviewOutput> GetRainfallSetsOverviews(IEnumerable<string> ids);
    void CreateRainfallSets(IEnumerable<RainfallSetInput> rainfallSets);
    /// <summary>
    /// Clears both lists at once, so a caller that keeps either list must read it first.
    /// </summary>
    void DeleteAllRainfallData();
    IEnumerable<TemporalPattern> GetAllTemporalPatterns();
    TemporalPattern GetTemporalPattern(string id);
    void CreateTemporalPatterns(IEnumerable<TemporalPattern> temporalPatterns);
}
