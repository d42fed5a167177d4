/*
 * Answers the outfalls read request, which takes no payload. It fetches OutfallData through the
 * repository and wraps it in OutfallOutput with a Success code.
 */
using Autodesk.Civil.IDDA.API.Data.DataApi;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    internal class GetOutfallsOperation : ApiOperationHandler, IApiOperation
    {
        private IAnalysisCriteriaRepository acRepository;
        public GetOutfallsOperation(IAnalysisCriteriaRepository acRepository)
        {
            this.acRepository = acRepository;
        }

        public override ApiResponse HandleRequest()
        {
            // With AnalysisCriteriaRepository this value is never null, because the storage falls
            // back to a new OutfallData.
            var result = acRepository.GetOutfalls();
            return new ApiResponse(IPCCode.Success, new OutfallOutput { outfallData = result });
        }
    }
}
