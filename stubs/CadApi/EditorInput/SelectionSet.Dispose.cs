// Stand-in for the host CAD program's API: releasing a selection set (it holds nothing outside managed memory).
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class SelectionSet : System.IDisposable
    {
        public void Dispose() { }
    }
}
