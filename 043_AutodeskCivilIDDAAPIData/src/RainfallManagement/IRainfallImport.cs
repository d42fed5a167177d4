namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement;

public interface IRainfallImport
{
    /// <summary>
    /// Imports the rainfall sets and custom distributions of an export; with overwriteData the
    /// library is replaced, otherwise they are added under new ids and unique labels.
    /// </summary>
    void ImportRainfallSets(string rainfallData, bool overwriteData);
}
