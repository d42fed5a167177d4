namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// The Int32 codes the Vesper pipe-network element stores for the kind of a pipe's path.
    /// </summary>
    public static class VesperCivil3DPipeSubEntityType
    {
        public const int Straight = 0;
        public const int Curved = 1;
        public const int Flex = 2;
        public const int Segmented = 3;
    }
}
