/*
 * Holds one mesh triangle as three vertex indices plus a material id. CivSurface reads and writes
 * lists of these and turns them into Vesper faces, making negative material ids positive on the
 * way.
 */
using System.Collections.Generic;

namespace Autodesk.CVE.Data.Civil
{
    public class CivMeshTriangle
    {
        public int IndexA { get; set; }
        public int IndexB { get; set; }
        public int IndexC { get; set; }

        /// <summary>
        /// Builds a new three-element array on every read, so changing the array does not change
        /// the triangle.
        /// </summary>
        public int[] Index => [IndexA, IndexB, IndexC];

        public int MaterialId { get; set; }

        public CivMeshTriangle()
        {

        }

        /// <summary>
        /// MaterialId stays 0 with this constructor and with the list-only constructor.
        /// </summary>
        public CivMeshTriangle(int indexA, int indexB, int indexC)
        {
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
        }

        public CivMeshTriangle(IList<int> index)
        {
            IndexA = index[0];
            IndexB = index[1];
            IndexC = index[2];
        }

        public CivMeshTriangle(int indexA, int indexB, int indexC, int materialId)
        {
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
            MaterialId = materialId;
        }

        public CivMeshTriangle(IList<int> index, int materialId)
        {
            IndexA = index[0];
            IndexB = index[1];
            IndexC = index[2];
            MaterialId = materialId;
        }
    }
}
