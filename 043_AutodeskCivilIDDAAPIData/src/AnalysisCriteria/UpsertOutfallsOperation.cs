/*
 * Handles the outfall write request. The typed OutfallData payload goes unchanged to the
 * repository's upsert, and Success is returned once that call completes. Exceptions from the write
 * are not caught in this handler.
 */
using Autodesk.Civil.IDDA.API.Data.DataApi;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    internal class UpsertOutfallsOperation : ApiOperationHandler<OutfallData>, IApiOperation
    {
        private IAnalysisCriteriaRepository acRepository;

        public UpsertOutfallsOperation(IAnalysisCriteriaRepository acRepository)
        {
            this.acRepository = acRepository;
        }

        public override ApiResponse HandleRequest(OutfallData payload)
        {
            acRepository.UpsertOutfalls(payload);
            return new ApiResponse(IPCCode.Success);
        }
    }
}
