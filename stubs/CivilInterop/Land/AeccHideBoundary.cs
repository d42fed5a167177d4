// Stand-in for the civil layer's COM interop: a hide boundary of a surface (an outline whose inside is not shown).

namespace Autodesk.AECC.Interop.Land
{
    public class AeccHideBoundary
    {
        public AeccHideBoundary(double[] outline)
        {
            Outline = outline;
        }

        /// <summary>The outline as x, y pairs (or x, y, z triples as given).</summary>
        public double[] Outline { get; }

        public string Name { get; set; } = string.Empty;
    }
}
