// Stand-in for the civil layer: the number of sizes of a part family.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class PartFamily
    {
        public int PartSizeCount => SizeCount;
    }
}
