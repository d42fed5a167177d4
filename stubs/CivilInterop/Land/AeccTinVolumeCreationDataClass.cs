// Stand-in for the civil layer's COM interop: what a new TIN volume surface is made from.

namespace Autodesk.AECC.Interop.Land
{
    public class AeccTinVolumeCreationDataClass : AeccTinVolumeCreationData
    {
        public AeccSurface BaseSurface { get; set; }
        public AeccSurface ComparisonSurface { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Layer { get; set; }
        public string BaseLayer { get; set; }
        public string Style { get; set; }
    }
}
