// Stand-in for Telerik's WinForms controls: the items of a drop-down list, kept in step with the list shown.
using System.Collections;
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    public class RadListDataItemCollection : IEnumerable<RadListDataItem>
    {
        private readonly List<RadListDataItem> items = new List<RadListDataItem>();
        private readonly RadDropDownList owner;

        internal RadListDataItemCollection(RadDropDownList owner)
        {
            this.owner = owner;
        }

        public int Count => items.Count;

        public RadListDataItem this[int index] => items[index];

        public void Add(RadListDataItem item)
        {
            item.Owner = owner;
            items.Add(item);
            owner.ItemsChanged();
        }

        public bool Remove(RadListDataItem item)
        {
            bool removed = items.Remove(item);
            if (removed)
            {
                item.Owner = null;
                owner.ItemsChanged();
            }
            return removed;
        }

        public void Clear()
        {
            foreach (RadListDataItem item in items) item.Owner = null;
            items.Clear();
            owner.ItemsChanged();
        }

        public int IndexOf(RadListDataItem item) => items.IndexOf(item);

        public IEnumerator<RadListDataItem> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
