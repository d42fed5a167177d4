
/*
 * Response body for the outfalls read. The record compares by value, and outfallData must be set
 * when the object is created.
 */
namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public record OutfallOutput
    {
        public required OutfallData outfallData { get; set; }
    }
}
