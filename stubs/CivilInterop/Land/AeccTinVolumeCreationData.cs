// Stand-in for the civil layer's COM interop: what a new TIN volume surface is made from.

namespace Autodesk.AECC.Interop.Land
{
    public interface AeccTinVolumeCreationData
    {
        AeccSurface BaseSurface { get; set; }
        AeccSurface ComparisonSurface { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string Layer { get; set; }
        string BaseLayer { get; set; }
        string Style { get; set; }
    }
}
