// Stand-in for the host CAD program's API: the attribute references a block reference owns.
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class AttributeCollection : IEnumerable<ObjectId>
    {
        private readonly BlockReference owner;

        internal AttributeCollection(BlockReference owner)
        {
            this.owner = owner;
        }

        public int Count => owner.AttributeIds.Count;

        public ObjectId this[int index] => owner.AttributeIds[index];

        /// <summary>Adds the attribute to the owner's database as an object the reference owns.</summary>
        public ObjectId AppendAttribute(AttributeReference attributeToAppend)
        {
            var db = owner.Database;
            if (db == null)
                throw new Exception(ErrorStatus.NoDatabase);
            db.TransactionManager.TopTransaction?.Keep(owner);
            var id = db.AddObject(attributeToAppend, owner.ObjectId);
            owner.AttributeIds.Add(id);
            return id;
        }

        public IEnumerator<ObjectId> GetEnumerator() => owner.AttributeIds.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
