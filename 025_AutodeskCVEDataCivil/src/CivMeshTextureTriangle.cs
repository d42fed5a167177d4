/*
 * Holds one triangle of texture-coordinate indices, built from three separate values or from a
 * list.
 */
using System.Collections.Generic;

namespace Autodesk.CVE.Data.Civil
{
    public class CivMeshTextureTriangle
    {
        public int IndexA { get; set; }
        public int IndexB { get; set; }
        public int IndexC { get; set; }

        public int[] Index => [IndexA, IndexB, IndexC];

        public CivMeshTextureTriangle()
        {

        }

        public CivMeshTextureTriangle(int indexA, int indexB, int indexC)
        {
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
        }

        /// <summary>
        /// Takes the first three entries of index, so the list needs at least three; any further
        /// entries are ignored.
        /// </summary>
        public CivMeshTextureTriangle(IList<int> index)
        {
            IndexA = index[0];
            IndexB = index[1];
            IndexC = index[2];
        }
    }
}
