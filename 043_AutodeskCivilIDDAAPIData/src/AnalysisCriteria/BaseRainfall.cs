/*
 * Holds the guid, label and version guid that KnownRainfall inherits. Each property starts with a
 * fixed default string.
 */
namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public class BaseRainfall
    {
        public string guid { get; set; } = "testGUID";
        public string label { get; set; } = "rainfall";
        public string versionGUID { get; set; } = "versionguid1";
    }
}
