// Stand-in for the civil layer: a civil document's catchment groups and its feature lines that belong to no site.
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.ApplicationServices
{
    public sealed partial class CivilDocument
    {
        public CatchmentGroupCollection GetCatchmentGroups() => new CatchmentGroupCollection(Database);

        public ObjectIdCollection GetSitelessFeatureLineIds()
            => new ObjectIdCollection(DrawingObjects.Where<FeatureLine>(Database, f => f.SiteId.IsNull && !f.IsErased).Select(f => f.ObjectId).ToArray());
    }
}
