// Stand-in for the civil layer: attribute ids of a pipe in the civil attribute table.
namespace Autodesk.Civil.DatabaseServices
{
    public static class C3dEntityPipeAttributesIds
    {
        public const uint StartInvertElevation = 0x2001;
        public const uint EndInvertElevation = 0x2002;
    }
}
