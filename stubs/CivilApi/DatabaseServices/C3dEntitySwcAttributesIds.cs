// Stand-in for the civil layer: attribute ids of a storm-water control in the civil attribute table.
namespace Autodesk.Civil.DatabaseServices
{
    public static class C3dEntitySwcAttributesIds
    {
        public const uint SwcConnectedParts = 0x3001;
    }
}
