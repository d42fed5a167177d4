using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement;

public static class RainfallMigrationFactory
{
    public static IRainfallMigration Create()
    {
        return new RainfallMigration();
    }
}

public interface IRainfallMigration
{
    /// <summary>
    /// Brings an export to the current layout (2025-06-13).
    /// </summary>
    string MigrateRainfallData(string rainfallData);

    /// <summary>
    /// Brings the library kept in the working drawing to the current layout: every rainfall set
    /// carries an id.
    /// </summary>
    void MigrateRainfallData();
}

/// <summary>
/// The current layout is the only one known: an export that has it passes unchanged, anything else
/// cannot be imported.
/// </summary>
internal class RainfallMigration : IRainfallMigration
{
    public void MigrateRainfallData()
    {
        var repository = Repository.RainfallRepositoryFactory.Create();
        var sets = repository.GetRainfallSets().ToList();
        if (sets.All(s => !string.IsNullOrEmpty(s.id)))
        {
            return;
        }
        foreach (var set in sets.Where(s => string.IsNullOrEmpty(s.id)))
        {
            set.id = System.Guid.NewGuid().ToString();
        }
        var patterns = repository.GetAllTemporalPatterns().ToList();
        repository.DeleteAllRainfallData();
        repository.CreateRainfallSets(sets);
        repository.CreateTemporalPatterns(patterns);
    }

    public string MigrateRainfallData(string rainfallData)
    {
        JObject root;
        try
        {
            root = JObject.Parse(rainfallData);
        }
        catch (JsonException)
        {
            throw new RainfallImportException();
        }
        if (root["rainfalls"] is not JArray || root["metadata"] is not JObject)
        {
            throw new RainfallImportException();
        }
        return rainfallData;
    }
}
