// Stand-in for the civil layer: what a corridor solid export takes (codes to include or leave out, links or shapes).

namespace Autodesk.Civil.DatabaseServices
{
    public class ExportCorridorSolidsParams
    {
        /// <summary>Codes whose shapes are exported; empty exports every code.</summary>
        public string[] IncludedCodes { get; set; } = new string[0];

        public string[] ExcludedCodes { get; set; } = new string[0];

        public bool ExportLinks { get; set; }

        public bool ExportShapes { get; set; } = true;

        public bool CreateSolidForShape { get; set; } = true;

        public bool SweepSolidForShape { get; set; }
    }
}
