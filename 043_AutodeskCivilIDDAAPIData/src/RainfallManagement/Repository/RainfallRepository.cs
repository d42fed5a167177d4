using System.Collections.Generic;
using System.Linq;
using Autodesk.Civil.IDDA.API.Data.Utils;
using static Autodesk.Civil.IDDA.API.Data.Utils.DatabaseUtils;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;

/// <summary>
/// Keeps the rainfall library in the drawing's named object dictionary, each list under its own
/// key; every call runs in a transaction of the working drawing.
/// </summary>
public class RainfallRepository : IRainfallRepository
{
    private readonly StorageKeys storageKeys;

    public RainfallRepository(StorageKeys storageKeys)
    {
        this.storageKeys = storageKeys;
    }

    private List<RainfallSetOutput> ReadSets() =>
        LoadDataFromNod<List<RainfallSetOutput>>(storageKeys.GetRainfallSetsKey()) ?? [];

    private List<TemporalPattern> ReadPatterns() =>
        LoadDataFromNod<List<TemporalPattern>>(storageKeys.GetTemporalPatternsKey()) ?? [];

    public IEnumerable<RainfallSetOutput> GetRainfallSets() => WithTransaction(ReadSets);

    /// <summary>
    /// Sets in the order of the ids asked for; ids not in the library are skipped.
    /// </summary>
    public IEnumerable<RainfallSetOutput> GetRainfallSets(IEnumerable<string> ids)
    {
        var sets = WithTransaction(ReadSets).ToDictionary(s => s.id);
        return ids.Where(sets.ContainsKey).Select(id => sets[id]).ToList();
    }

    public IEnumerable<RainfallSetOverviewOutput> GetRainfallSetsOverviews() => GetRainfallSets().Select(ToOverview).ToList();

    public IEnumerable<RainfallSetOverviewOutput> GetRainfallSetsOverviews(IEnumerable<string> ids) => GetRainfallSets(ids).Select(ToOverview).ToList();

    private static RainfallSetOverviewOutput ToOverview(RainfallSetOutput set) => new()
    {
        rainfallId = set.id,
        rainfallLabel = set.rainfallLabel,
        rainfallType = set.rainfallType,
        eventsOverviews = set.rainfallEvents.Select(e => new RainfallEventOverviewOutput
        {
            // Analysis results and reports name an event by its storm's guid.
            eventId = e.stormDetail?.stormDetail?.Guid ?? e.id,
            eventLabel = e.eventLabel,
            useInAnalysis = e.stormDetail?.useInAnalysis ?? false,
        }).ToList(),
    };

    /// <summary>
    /// Adds the sets; a set whose id is already stored replaces the stored one.
    /// </summary>
    public void CreateRainfallSets(IEnumerable<RainfallSetInput> rainfallSets)
    {
        WithTransactionVoid(() =>
        {
            var sets = ReadSets();
            foreach (var input in rainfallSets)
            {
                sets.RemoveAll(s => s.id == input.id);
                sets.Add(new RainfallSetOutput
                {
                    id = input.id,
                    rainfallLabel = input.rainfallLabel,
                    rainfallType = input.rainfallType,
                    rainfallEvents = input.rainfallEvents,
                });
            }
            SaveDataToNod(sets, storageKeys.GetRainfallSetsKey());
        });
    }

    public void DeleteAllRainfallData()
    {
        WithTransactionVoid(() =>
        {
            SaveDataToNod(new List<RainfallSetOutput>(), storageKeys.GetRainfallSetsKey());
            SaveDataToNod(new List<TemporalPattern>(), storageKeys.GetTemporalPatternsKey());
        });
    }

    public IEnumerable<TemporalPattern> GetAllTemporalPatterns() => WithTransaction(ReadPatterns);

    /// <summary>
    /// Null when the library holds no pattern of that id.
    /// </summary>
    public TemporalPattern GetTemporalPattern(string id) => GetAllTemporalPatterns().FirstOrDefault(p => p.id == id);

    /// <summary>
    /// Adds the patterns; a pattern whose id is already stored replaces the stored one.
    /// </summary>
    public void CreateTemporalPatterns(IEnumerable<TemporalPattern> temporalPatterns)
    {
        WithTransactionVoid(() =>
        {
            var patterns = ReadPatterns();
            foreach (var pattern in temporalPatterns)
            {
                patterns.RemoveAll(p => p.id == pattern.id);
                patterns.Add(pattern);
            }
            SaveDataToNod(patterns, storageKeys.GetTemporalPatternsKey());
        });
    }
}
