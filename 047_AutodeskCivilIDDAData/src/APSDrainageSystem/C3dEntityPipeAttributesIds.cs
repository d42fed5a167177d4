/*
 * Holds two fixed numeric attribute identifiers for start and end invert elevation.
 */
namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

record C3dEntityPipeAttributesIds
{
    public static readonly uint StartInvertElevation = 0x0205A142;

    public static readonly uint EndInvertElevation = 0x0205A144;
}
