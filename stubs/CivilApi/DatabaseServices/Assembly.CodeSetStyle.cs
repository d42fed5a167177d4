// Stand-in for the civil layer: the code set style an assembly is drawn with.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Assembly
    {
        public ObjectId CodeSetStyleId { get; set; }
    }
}
