/*
 * Handles the rainfall selection write. The string list payload goes unchanged to the repository,
 * which saves it under the rainfall selection key, and Success is returned. The strings are not
 * validated or deduplicated here.
 */
using Autodesk.Civil.IDDA.API.Data.DataApi;
using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    internal class UpsertRainfallSelectionOperation : ApiOperationHandler<IEnumerable<string>>, IApiOperation
    {
        private IAnalysisCriteriaRepository acRepository;

        public UpsertRainfallSelectionOperation(IAnalysisCriteriaRepository acRepository)
        {
            this.acRepository = acRepository;
        }

        public override ApiResponse HandleRequest(IEnumerable<string> payload)
        {
            acRepository.UpsertRainfallSelection(payload);
            return new ApiResponse(IPCCode.Success);
        }
    }
}
