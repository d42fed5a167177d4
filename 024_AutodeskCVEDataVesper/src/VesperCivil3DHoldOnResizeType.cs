namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// The Int32 codes the Vesper pipe-network element stores for which line of a pipe stays in place when the pipe is resized.
    /// </summary>
    public static class VesperCivil3DHoldOnResizeType
    {
        public const int Centerline = 0;
        public const int Crown = 1;
        public const int Invert = 2;
    }
}
