namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// The Int32 codes the Vesper pipe-network element stores for the flow direction of a pipe.
    /// </summary>
    public static class VesperCivil3DFlowDirectionType
    {
        public const int Bidirectional = 0;
        public const int StartToEnd = 1;
        public const int EndToStart = 2;
    }
}
