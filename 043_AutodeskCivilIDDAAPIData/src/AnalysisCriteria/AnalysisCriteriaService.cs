/*
 * Routes analysis criteria API operations to their handlers. The constructor fills the inherited
 * Operations dictionary, mapping each operation value to a handler built on either the analysis
 * criteria repository or the rainfall repository. IsMutationOperation marks the two upserts as
 * mutations.
 */
using Autodesk.Civil.IDDA.API.Data.DataApi;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;
using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public class AnalysisCriteriaService : ApiService<AnalysisCriteriaApiOperation>, IAnalysisCriteriaService
    {
        protected override bool IsMutationOperation(AnalysisCriteriaApiOperation operation)
        {
            // Returns true only for UpsertRainfallSelection and UpsertOutfalls, and false for
            // GetRainfallSelection and GetOutfalls.
            return operation == AnalysisCriteriaApiOperation.UpsertRainfallSelection || operation == AnalysisCriteriaApiOperation.UpsertOutfalls;
        }

        public AnalysisCriteriaService(IAnalysisCriteriaRepository acRepository, IRainfallRepository rainfallRepo)
        {
            // GetRainfallSelection is answered from the rainfall repository, not from the
            // selection strings stored through acRepository. Any operation value left out of this
            // dictionary gets no handler from this service.
            Operations = new Dictionary<AnalysisCriteriaApiOperation, IApiOperation>()
            {
                {AnalysisCriteriaApiOperation.UpsertRainfallSelection, new UpsertRainfallSelectionOperation(acRepository) },
                { AnalysisCriteriaApiOperation.GetRainfallSelection, new GetRainfallSelectionOperation(rainfallRepo) },

                { AnalysisCriteriaApiOperation.UpsertOutfalls, new UpsertOutfallsOperation(acRepository) },
                { AnalysisCriteriaApiOperation.GetOutfalls, new GetOutfallsOperation(acRepository) },
            };
        }
    }
}
