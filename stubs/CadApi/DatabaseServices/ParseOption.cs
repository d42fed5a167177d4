// Stand-in for the host CAD program's API: how a cell value given as text is read.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum ParseOption
    {
        ParseOptionNone = 0,
        SetDefaultFormat = 1,
        PreserveMtextFormat = 2,
    }
}
