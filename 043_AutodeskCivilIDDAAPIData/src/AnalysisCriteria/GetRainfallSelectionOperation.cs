/*
 * Builds the rainfall selection response from the rainfall repository's set overviews. It copies
 * each overview's label, id, type and event overviews into an AnalysisRainfallsSelection. Strings
 * saved by UpsertRainfallSelection are not read here, and the response always sets isDynamic to
 * true.
 */
using Autodesk.Civil.IDDA.API.Data.DataApi;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;
using System.Linq;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    internal class GetRainfallSelectionOperation : ApiOperationHandler, IApiOperation
    {
        private IRainfallRepository rainfallRepo;
        public GetRainfallSelectionOperation(IRainfallRepository rainfallRepo)
        {
            this.rainfallRepo = rainfallRepo;
        }

        public override ApiResponse HandleRequest()
        {
            // Select is lazy. The ToArray call below runs it once, so the response holds a fixed
            // array instead of a query that would be evaluated again.
            var selection = rainfallRepo.GetRainfallSetsOverviews().Select(result =>
                new AnalysisRainfallsSelection
                {
                    rainfallLabel = result.rainfallLabel,
                    rainfallId = result.rainfallId,
                    rainfallType = result.rainfallType,
                    eventOverviews = result.eventsOverviews
                });
            return new ApiResponse(IPCCode.Success, new RainfallSelectionOutput { isDynamic = true, rainfallSelection = selection.ToArray() });
        }
    }
}
