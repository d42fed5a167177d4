/*
 * Builds the rainfall repository over the keys of the shared StorageKeys instance.
 */
namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;

public static class RainfallRepositoryFactory
{
    public static IRainfallRepository Create()
    {
        return new RainfallRepository(Utils.StorageKeys.Instance);
    }
}
