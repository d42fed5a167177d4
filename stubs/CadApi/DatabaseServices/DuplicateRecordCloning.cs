// Stand-in for the host CAD program's API: what cloning does with a record whose name the destination already has.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DuplicateRecordCloning
    {
        NotApplicable = 0,
        Ignore = 1,
        Replace = 2,
        XrefMangleName = 3,
        MangleName = 4,
        Merge = 5,
        MustBeUnique = 6,
        UnmangleName = 7,
    }
}
