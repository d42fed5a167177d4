namespace Autodesk.Civil.IDDA.API.Data.Utils
{
    /// <summary>
    /// Names of the entries the drainage analysis keeps in the drawing's named object dictionary.
    /// </summary>
    public class StorageKeys
    {
        public static StorageKeys Instance { get; } = new StorageKeys();

        private const string Prefix = "AECC_IDDA_";

        public string GetRainfallSelectionKey() => Prefix + "RAINFALL_SELECTION";

        public string GetOutfallsKey() => Prefix + "OUTFALLS";

        public string GetAnalysisCriteriaKey() => Prefix + "ANALYSIS_CRITERIA";

        public string GetRainfallSetsKey() => Prefix + "RAINFALL_SETS";

        public string GetTemporalPatternsKey() => Prefix + "TEMPORAL_PATTERNS";
    }
}
