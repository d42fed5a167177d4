namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// A texture face: three indices into the mesh's texture vertices.
    /// </summary>
    public class VesperTextureFace
    {
        public int IndexA { get; set; }
        public int IndexB { get; set; }
        public int IndexC { get; set; }

        public VesperTextureFace()
        {
        }

        public VesperTextureFace(int indexA, int indexB, int indexC)
        {
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
        }
    }
}
