// Stand-in for the civil layer: a settings property holding an object id.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.Settings
{
    public sealed class PropertyObjectId
    {
        public ObjectId Value { get; set; }
    }
}
