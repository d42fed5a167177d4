// Stand-in for the civil layer's architectural object API: a named list of values that list properties choose from.
using System.Collections.Generic;
using System.Collections.Specialized;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.DatabaseServices
{
    public class ListDefinition : DBObject
    {
        [DrawingField]
        private List<ObjectId> items = new List<ObjectId>();
        [DrawingField]
        private List<string> appliesTo = new List<string>();

        public ListDefinition() { }

        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public bool AllowToVary { get; set; }
        public bool IsLocked { get; set; }
        public string LocalizedName => Name;

        public void SetToStandard(Database database)
        {
            AllowToVary = false;
            IsLocked = false;
        }

        public void SubSetDatabaseDefaults(Database database) { }

        /// <summary>The kinds of property the list serves (reading gives a copy; setting replaces them).</summary>
        public StringCollection AppliesToFilter
        {
            get
            {
                var c = new StringCollection();
                c.AddRange(appliesTo.ToArray());
                return c;
            }
            set
            {
                appliesTo = new List<string>();
                foreach (var s in value)
                    appliesTo.Add(s);
            }
        }

        public ObjectIdCollection GetListItems() => new ObjectIdCollection(items.FindAll(id => !id.IsErased).ToArray());

        /// <summary>Adds an item, kept under the named objects dictionary; the definition must be in a database.</summary>
        public ObjectId AddListItem(string name)
        {
            if (Database == null)
                throw new Exception(ErrorStatus.NoDatabase);
            var item = new ListItem { Name = name };
            var id = AddOwned(item);
            items.Add(id);
            return id;
        }

        private ObjectId AddOwned(ListItem item)
        {
            var dict = (DBDictionary)Database.NamedObjectsDictionaryId.GetObject(OpenMode.ForRead);
            var key = "AEC_LIST_ITEM_" + Handle + "_" + items.Count;
            dict.UpgradeOpen();
            var id = dict.SetAt(key, item);
            Database.TransactionManager.TopTransaction?.AddNewlyCreatedDBObject(item, true);
            return id;
        }

        public void DeleteListItem(ObjectId itemId)
        {
            if (!items.Remove(itemId))
                throw new Exception(ErrorStatus.KeyNotFound);
            if (itemId.IsValid && !itemId.IsErased)
                itemId.GetObject(OpenMode.ForWrite).Erase();
        }

        protected override void AfterClone()
        {
            items = new List<ObjectId>();
            appliesTo = new List<string>(appliesTo);
        }
    }
}
