// Stand-in for the civil layer: how an object's name modifies its default layer name.
namespace Autodesk.Civil.Settings
{
    public enum ObjectLayerModifierType
    {
        None,
        Prefix,
        Suffix,
    }
}
