// Stand-in for the civil layer: a general note label.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class NoteLabel : Label
    {
        public NoteLabel() { }

        public override bool AllowsAnchorMarker => false;

        /// <summary>A note label at the point in the model space of the database.</summary>
        public static ObjectId Create(Database database, Point3d location)
        {
            var label = new NoteLabel();
            label.AnchorInfo.Location = location;
            return AddLabel(database, label);
        }
    }
}
