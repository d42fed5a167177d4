// Stand-in for the host CAD program's API: how an object was selected.
namespace Autodesk.AutoCAD.EditorInput
{
    public enum SelectionMethod
    {
        NonGraphical = 0,
        PickPoint = 1,
        Window = 2,
        Crossing = 3,
        Fence = 4,
        Unavailable = -1,
        SubEntity = 5,
    }
}
