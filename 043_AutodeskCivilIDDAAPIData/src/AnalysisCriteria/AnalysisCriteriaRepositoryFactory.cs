/*
 * Builds an AnalysisCriteriaRepository on the storage that AnalysisCriteriaStorageFactory returns,
 * so callers need not wire up the storage themselves.
 */
namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public static class AnalysisCriteriaRepositoryFactory
    {
        public static AnalysisCriteriaRepository Create()
        {
            var storage = AnalysisCriteriaStorageFactory.Create();
            return new AnalysisCriteriaRepository(storage);
        }
    }
}
