// Stand-in for the civil layer: finds the labels attached to an object (labels name the object they follow).
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    internal static class LabelLookup
    {
        /// <summary>The labels of the kind given attached to the object.</summary>
        public static ObjectIdCollection Of<T>(ObjectId featureId) where T : Label
        {
            var ids = new ObjectIdCollection();
            if (featureId.IsNull || featureId.Database == null)
                return ids;
            foreach (var label in DrawingObjects.Where<T>(featureId.Database, l => l.FeatureId == featureId && !l.IsErased))
                ids.Add(label.ObjectId);
            return ids;
        }

        /// <summary>All the labels of the kind given in the drawing.</summary>
        public static ObjectIdCollection All<T>(Database database) where T : Label
            => new ObjectIdCollection(DrawingObjects.Where<T>(database, l => !l.IsErased).Select(l => l.ObjectId).ToArray());
    }
}
