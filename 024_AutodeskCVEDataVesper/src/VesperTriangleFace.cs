namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// A mesh face: three vertex indices and the id of its material.
    /// </summary>
    public class VesperTriangleFace
    {
        public int IndexA { get; set; }
        public int IndexB { get; set; }
        public int IndexC { get; set; }
        public int MaterialId { get; set; }

        public VesperTriangleFace()
        {
        }

        public VesperTriangleFace(int indexA, int indexB, int indexC, int materialId)
        {
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
            MaterialId = materialId;
        }
    }
}
