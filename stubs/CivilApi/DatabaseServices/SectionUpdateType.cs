// Stand-in for the civil layer: whether a section follows changes of its source.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SectionUpdateType
    {
        Dynamic,
        NonDynamic,
    }
}
