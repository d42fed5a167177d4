// Stand-in for the native content catalog API: opens, copies and closes catalog files.
using System.IO;
using Microsoft.Data.Sqlite;

public class CaMgdCatalogService
{
    private static readonly CaMgdCatalogService instance = new CaMgdCatalogService();

    public static CaMgdCatalogService Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Opens a catalog file; a file that is not a catalog throws CaMgdFileAccessException, and a
    /// file locked by another writer CaMgdAccessViolationException.
    /// </summary>
    public CaMgdCatalog LoadCatalog(string catalogFilePath, bool readOnly)
    {
        if (!File.Exists(catalogFilePath))
            throw new CaMgdInvalidFilePathException(catalogFilePath);
        try
        {
            var catalog = new CaMgdCatalog(catalogFilePath, readOnly);
            catalog.GetReferenceTableInfo();
            return catalog;
        }
        catch (SqliteException e) when (e.SqliteErrorCode == 5 || e.SqliteErrorCode == 6)
        {
            throw new CaMgdAccessViolationException(e.Message);
        }
        catch (SqliteException e)
        {
            throw new CaMgdFileAccessException(e.Message);
        }
    }

    public void ReleaseCatalog(CaMgdCatalog catalog)
    {
        catalog.Dispose();
    }

    /// <summary>
    /// Copies the saved state of a catalog, with its content folder, to a new file and opens the copy.
    /// </summary>
    public CaMgdCatalog CloneCatalog(string targetFilePath, CaMgdCatalog catalog)
    {
        File.Copy(catalog.CatalogFilePath, targetFilePath, true);
        CaMgdCatalog clone = LoadCatalog(targetFilePath, false);
        CopyFolder(catalog.ContentFolder, clone.ContentFolder);
        return clone;
    }

    private static void CopyFolder(string source, string target)
    {
        if (!Directory.Exists(source))
            return;
        Directory.CreateDirectory(target);
        foreach (string file in Directory.GetFiles(source))
            File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
        foreach (string folder in Directory.GetDirectories(source))
            CopyFolder(folder, Path.Combine(target, Path.GetFileName(folder)));
    }
}
