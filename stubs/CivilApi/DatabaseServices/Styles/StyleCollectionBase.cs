// Stand-in for the civil layer: the base of a collection of styles, by index or by name.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public abstract class StyleCollectionBase
    {
        protected List<ObjectId> Ids { get; } = new List<ObjectId>();

        public int Count => Ids.Count;

        public ObjectId this[int index] => Ids[index];

        public ObjectId this[string name] => Ids.FirstOrDefault(id => ((StyleBase)id.GetObject(OpenMode.ForRead)).Name == name);
    }
}
