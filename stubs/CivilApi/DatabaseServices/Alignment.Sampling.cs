// Stand-in for the civil layer: an alignment's site and its sample-line groups.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Alignment
    {
        /// <summary>The site the alignment belongs to; null for an alignment outside any site.</summary>
        public ObjectId SiteId { get; set; }

        /// <summary>The sample-line groups along this alignment.</summary>
        public ObjectIdCollection GetSampleLineGroupIds()
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var g in DrawingObjects.Where<SampleLineGroup>(Database, g => g.ParentAlignmentId == id))
                ids.Add(g.ObjectId);
            return ids;
        }
    }
}
