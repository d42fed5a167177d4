// Stand-in for the host CAD program's API: whether an object scales with annotation scales.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum AnnotativeStates
    {
        NotApplicable = 0,
        False = 1,
        True = 2,
    }
}
