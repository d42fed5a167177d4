// Stand-in for the civil layer: a settings property holding an object id.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil
{
    public sealed class PropertyObjectId
    {
        public ObjectId Value { get; set; }
    }
}
