/*
 * Pairs a guid with an increase value. The guid has a fixed default string and the value defaults
 * to zero.
 */
namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public class IncreaseRainfall
    {
        public string guid { get; set; } = "increase-rainfall-id1";
        public double increaseRainfallValue { get; set; }
    }
}
