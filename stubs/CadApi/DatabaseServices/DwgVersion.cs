// Stand-in for the host CAD program's API: drawing file format versions.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DwgVersion
    {
        AC1009 = 16,
        AC1012 = 18,
        AC1014 = 21,
        AC1015 = 23,
        AC1018 = 25,
        AC1021 = 27,
        AC1024 = 29,
        AC1027 = 31,
        AC1032 = 33,
        // The version this program writes, kept apart from the numbered versions so a switch can tell "not yet saved" from a read file's version.
        Current = -1,
        Newest = 33,
        MC0To0 = 0,
    }
}
