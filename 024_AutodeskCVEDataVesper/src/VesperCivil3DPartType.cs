namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// The Int32 codes the Vesper pipe-network element stores for the part type of a pipe-network structure.
    /// </summary>
    public static class VesperCivil3DPartType
    {
        public const int UndefinedPartType = 0;
        public const int Channel = 1;
        public const int Conduit = 2;
        public const int Pipe = 3;
        public const int StructEquipment = 4;
        public const int StructGeneral = 5;
        public const int StructInletOutlet = 6;
        public const int StructJunction = 7;
        public const int StructNull = 8;
        public const int Wire = 9;
    }
}
