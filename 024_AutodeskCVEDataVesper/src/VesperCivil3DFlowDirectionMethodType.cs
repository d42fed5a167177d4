namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// The Int32 codes the Vesper pipe-network element stores for how a pipe's flow direction is set.
    /// </summary>
    public static class VesperCivil3DFlowDirectionMethodType
    {
        public const int Bidirectional = 0;
        public const int BySlope = 1;
        public const int StartToEnd = 2;
        public const int EndToStart = 3;
    }
}
