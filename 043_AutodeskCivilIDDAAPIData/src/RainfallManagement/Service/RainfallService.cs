/*
 * Exposes the rainfall library as a data API. RainfallApiOperation names the operations, and the
 * factory gives one repository to both the operations and the importer. RainfallService maps each
 * name to its handler and marks the writing operations as mutations in the response metadata.
 */
using System.Collections.Generic;
using Autodesk.Civil.IDDA.API.Data.DataApi;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement.Service;

/// <summary>
/// Data API of the rainfall library, one operation per library action.
/// </summary>
public enum RainfallApiOperation
{
    GetRainfallSets,
    GetRainfallSetsOverviews,
    CreateRainfallSets,
    GetTemporalPatterns,
    CreateTemporalPatterns,
    /// <summary>
    /// ApiService parses request operation names against these members case sensitively, so
    /// renaming a member changes the name clients must send.
    /// </summary>
    ImportRainfallSets,
}

public interface IRainfallService
{
    ApiResponse HandleRequest(string request);
}

public static class RainfallServiceFactory
{
    public static IRainfallService Create()
    {
        var repository = RainfallRepositoryFactory.Create();
        // The importer works on the same repository instance the operations read and write.
        return new RainfallService(repository, new RainfallImport(repository));
    }
}

public class RainfallService : ApiService<RainfallApiOperation>, IRainfallService
{
    protected override bool IsMutationOperation(RainfallApiOperation operation)
    {
        // Only these three write to the drawing; a new writing operation not added here is
        // reported with IsMutation false.
        return operation is RainfallApiOperation.CreateRainfallSets
            or RainfallApiOperation.CreateTemporalPatterns
            or RainfallApiOperation.ImportRainfallSets;
    }

    public RainfallService(IRainfallRepository repository, IRainfallImport import)
    {
        Operations = new Dictionary<RainfallApiOperation, IApiOperation>
        {
            { RainfallApiOperation.GetRainfallSets, new GetRainfallSetsOperation(repository) },
            { RainfallApiOperation.GetRainfallSetsOverviews, new GetRainfallSetsOverviewsOperation(repository) },
            { RainfallApiOperation.CreateRainfallSets, new CreateRainfallSetsOperation(repository) },
            { RainfallApiOperation.GetTemporalPatterns, new GetTemporalPatternsOperation(repository) },
            { RainfallApiOperation.CreateTemporalPatterns, new CreateTemporalPatternsOperation(repository) },
            { RainfallApiOperation.ImportRainfallSets, new ImportRainfallSetsOperation(import) },
        };
    }
}
