/*
 * Holds the numeric attribute id SwcConnectedParts as a static field.
 */
namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

internal record C3dEntitySwcAttributesIds
{
    public static readonly uint SwcConnectedParts = 420122888;
}
