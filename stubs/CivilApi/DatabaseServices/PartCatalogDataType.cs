// Stand-in for the civil layer: the kinds of value a part catalog field holds.
namespace Autodesk.Civil.DatabaseServices
{
    public enum PartCatalogDataType
    {
        Unknown = 0,
        Double = 1,
        Integer = 2,
        String = 3,
        Boolean = 4,
    }
}
