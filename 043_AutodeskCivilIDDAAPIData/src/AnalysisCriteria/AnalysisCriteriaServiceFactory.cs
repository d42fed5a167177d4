/*
 * Each call to Create builds a new analysis criteria repository and a new rainfall repository
 * through their factories, then combines them into one service.
 */
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public static class AnalysisCriteriaServiceFactory
    {
        public static IAnalysisCriteriaService Create()
        {
            var acRepo = AnalysisCriteriaRepositoryFactory.Create();
            var rainfallRepo = RainfallRepositoryFactory.Create();
            return new AnalysisCriteriaService(acRepo, rainfallRepo);
        }
    }
}
