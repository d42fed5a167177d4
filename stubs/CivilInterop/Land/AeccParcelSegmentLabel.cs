// Stand-in for the civil layer's COM interop: a label on a parcel segment.
namespace Autodesk.AECC.Interop.Land
{
    public class AeccParcelSegmentLabel
    {
        public AeccParcelSegmentLabel(string handle)
        {
            Handle = handle;
        }

        public string Handle { get; }
    }
}
