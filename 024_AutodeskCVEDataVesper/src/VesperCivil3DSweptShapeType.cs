namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// The Int32 codes the Vesper pipe-network element stores for the cross-section shape of a pipe.
    /// </summary>
    public static class VesperCivil3DSweptShapeType
    {
        public const int Undefined = 0;
        public const int Circular = 1;
        public const int Elliptical = 2;
        public const int EggShaped = 3;
        public const int Rectangular = 4;
        public const int Arched = 5;
        public const int HorizontalElliptical = 6;
        public const int CustomShape = 7;
    }
}
