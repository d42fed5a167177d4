/*
 * Each rainfall data API operation holds the repository or importer it was given and turns one
 * request into an ApiResponse. Payload reading and the missing-payload error come from the
 * ApiOperationHandler bases, so every HandleRequest here gets a non-null payload. Reads answer
 * arrays of the repository's results. Writes pass the list on and answer Success with no data. The
 * import operation maps RainfallImportException to RefuseToImport.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Civil.IDDA.API.Data.DataApi;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement.Service;

/// <summary>
/// All sets, or the sets of the ids given as payload.
/// </summary>
internal class GetRainfallSetsOperation : ApiOperationHandler<List<string>>, IApiOperation
{
    private readonly IRainfallRepository repository;
    public GetRainfallSetsOperation(IRainfallRepository repository) { this.repository = repository; }

    public override ApiResponse HandleRequest(List<string> ids)
    {
        // An empty list asks for every set. A non-empty list returns only the stored sets with
        // those ids, in the order asked, so ["b","x","a"] with x unknown yields two sets, b then
        // a.
        return new ApiResponse(IPCCode.Success, (ids.Count == 0 ? repository.GetRainfallSets() : repository.GetRainfallSets(ids)).ToArray());
    }
}

internal class GetRainfallSetsOverviewsOperation : ApiOperationHandler, IApiOperation
{
    private readonly IRainfallRepository repository;
    public GetRainfallSetsOverviewsOperation(IRainfallRepository repository) { this.repository = repository; }

    public override ApiResponse HandleRequest() => new ApiResponse(IPCCode.Success, repository.GetRainfallSetsOverviews().ToArray());
}

internal class CreateRainfallSetsOperation : ApiOperationHandler<List<RainfallSetInput>>, IApiOperation
{
    private readonly IRainfallRepository repository;
    public CreateRainfallSetsOperation(IRainfallRepository repository) { this.repository = repository; }

    /// <summary>
    /// A set whose id is already stored replaces the stored one. An empty list rewrites the stored
    /// list unchanged.
    /// </summary>
    public override ApiResponse HandleRequest(List<RainfallSetInput> sets)
    {
        repository.CreateRainfallSets(sets);
        return new ApiResponse(IPCCode.Success);
    }
}

internal class GetTemporalPatternsOperation : ApiOperationHandler, IApiOperation
{
    private readonly IRainfallRepository repository;
    public GetTemporalPatternsOperation(IRainfallRepository repository) { this.repository = repository; }

    public override ApiResponse HandleRequest() => new ApiResponse(IPCCode.Success, repository.GetAllTemporalPatterns().ToArray());
}

internal class CreateTemporalPatternsOperation : ApiOperationHandler<List<TemporalPattern>>, IApiOperation
{
    private readonly IRainfallRepository repository;
    public CreateTemporalPatternsOperation(IRainfallRepository repository) { this.repository = repository; }

    /// <summary>
    /// As with sets, a pattern with a stored id replaces the stored pattern, and all other stored
    /// patterns are kept.
    /// </summary>
    public override ApiResponse HandleRequest(List<TemporalPattern> patterns)
    {
        repository.CreateTemporalPatterns(patterns);
        return new ApiResponse(IPCCode.Success);
    }
}

/// <summary>
/// Payload of ImportRainfallSets: the export text, and whether it replaces the library or is added
/// to it.
/// </summary>
public record ImportRainfallSetsInput
{
    public string rainfallData { get; set; }
    public bool overwriteData { get; set; }
}

/// <summary>
/// An export that cannot be read is refused with RefuseToImport.
/// </summary>
internal class ImportRainfallSetsOperation : ApiOperationHandler<ImportRainfallSetsInput>, IApiOperation
{
    private readonly IRainfallImport import;
    public ImportRainfallSetsOperation(IRainfallImport import) { this.import = import; }

    public override ApiResponse HandleRequest(ImportRainfallSetsInput input)
    {
        // Only RainfallImportException becomes an error response; any other exception from the
        // import passes up to the caller of HandleRequest.
        try
        {
            import.ImportRainfallSets(input.rainfallData, input.overwriteData);
        }
        catch (RainfallImportException ex)
        {
            return ApiResponse.Error(IPCCode.RefuseToImport, ex.Message);
        }
        return new ApiResponse(IPCCode.Success);
    }
}
