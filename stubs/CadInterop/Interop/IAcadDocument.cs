// Stand-in for the host CAD program's COM interop: a drawing as the COM interface sees it.
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCAD.Interop
{
    public interface IAcadDocument
    {
        string Name { get; }
        AcadModelSpace ModelSpace { get; }
        AcadUtility Utility { get; }
        void SendCommand(string Command);
        void Save();
    }
}
