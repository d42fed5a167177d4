/*
 * Creates analysis criteria storage bound to the shared StorageKeys.Instance, so every storage
 * built here uses the same keys.
 */
namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public static class AnalysisCriteriaStorageFactory
    {
        public static IAnalysisCriteriaStorage Create()
        {
            return new AnalysisCriteriaStorage(Utils.StorageKeys.Instance);
        }
    }
}
