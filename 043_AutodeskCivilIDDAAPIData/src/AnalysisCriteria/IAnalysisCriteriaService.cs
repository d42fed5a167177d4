/*
 * Declares four analysis-criteria operation names and a service contract that answers a string
 * request with an ApiResponse.
 */
using Autodesk.Civil.IDDA.API.Data.DataApi;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public enum AnalysisCriteriaApiOperation
    {
        UpsertRainfallSelection,
        GetRainfallSelection,
        UpsertOutfalls,
        GetOutfalls,
    }

    public interface IAnalysisCriteriaService
    {
        ApiResponse HandleRequest(string request);
    }
}
