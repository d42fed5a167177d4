// Stand-in for the civil layer: the base of a collection of styles, by index or by name.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public abstract partial class StyleCollectionBase : IEnumerable<ObjectId>
    {
        protected List<ObjectId> Ids { get; } = new List<ObjectId>();

        /// <summary>The kind of style the collection holds (its "Standard" style is made of it); null for a plain object style.</summary>
        internal virtual System.Type StyleType => null;

        public int Count => Ids.Count;

        public ObjectId this[int index] => Ids[index];

        public bool Contains(string name) => Ids.Any(id => ((StyleBase)id.GetObject(OpenMode.ForRead)).Name == name);

        /// <summary>Adds a style to the collection.</summary>
        public void AddStyle(ObjectId id) => Ids.Add(id);

        public IEnumerator<ObjectId> GetEnumerator() => Ids.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        public ObjectId this[string name] => Ids.FirstOrDefault(id => ((StyleBase)id.GetObject(OpenMode.ForRead)).Name == name);
    }
}
