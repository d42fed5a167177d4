/*
 * Builds an IRainfallImport wired to the repository returned by
 * RainfallRepositoryFactory.Create().
 */
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement;

public static class RainfallImportFactory
{
    /// <summary>
    /// Creates a <see cref="IRainfallImport"/> instance.
    /// </summary>
    public static IRainfallImport Create()
    {
        return new RainfallImport(RainfallRepositoryFactory.Create());
    }
}
