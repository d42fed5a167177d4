// Stand-in for the civil layer: a collection of label styles by name.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class LabelStyleCollection : StyleCollectionBase
    {
        /// <summary>The styles of the collection and of the child styles under them.</summary>
        public ObjectIdCollection GetDescendantIds()
        {
            var ids = new ObjectIdCollection();
            foreach (ObjectId id in this)
            {
                ids.Add(id);
                if (id.GetObject(OpenMode.ForRead) is LabelStyle style)
                    foreach (ObjectId child in style.ChildrenIds)
                        ids.Add(child);
            }
            return ids;
        }
    }
}
