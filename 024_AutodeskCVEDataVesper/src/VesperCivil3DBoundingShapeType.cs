namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// The Int32 codes the Vesper pipe-network element stores for the bounding shape of a pipe-network structure.
    /// </summary>
    public static class VesperCivil3DBoundingShapeType
    {
        public const int Undefined = 0;
        public const int Box = 1;
        public const int Cylinder = 2;
        public const int Sphere = 3;
    }
}
