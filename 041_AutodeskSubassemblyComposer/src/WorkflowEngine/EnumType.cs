/*
 * A workflow value that stands for one enum item, identified by its integer Key. The constructors
 * resolve the item in EnumContainer.Instance.Items, first by name and then by key, and copy its
 * name, display name and owning group's name. Equality, hashing and the int conversions use only
 * Key.
 */
using System;
using System.Runtime.CompilerServices;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class EnumType
    {
        public string Value
        {
            get
            {
                try
                {
                    // An empty name, which happens when no item matched at construction, is
                    // recorded in ApiErrorCollection under the key text, for example "5 : " plus
                    // the exception message. Value then returns an empty string.
                    if (String.IsNullOrEmpty(ItemName)) throw new ArgumentNullException("ItemName");
                    return ItemName;
                }
                catch (Exception e)
                {
                    var errorInfo = string.Format("{0} : {1}", ToString(), e.Message);
                    ApiErrorCollection.AddError(ToString(), errorInfo);
                    return string.Empty;
                }
            }
        }

        public string ItemDisplayName { get; set; }
        public string ItemName { get; set; }
        public string ItemTypeName { get; set; }
        public int Key { get; set; }

        private EnumType()
        {
            Key = -1;
        }

        public EnumType(int key, string itemName, string itemTypeName)
        {
            ItemTypeName = itemTypeName;
            // A name match wins and the key argument is ignored. Only when the name is empty or
            // unknown is the key used, and if no item has that key, ItemName stays null.
            if (!UpdataByName(itemName))
            {
                Key = key;
                Updata();
            }
        }

        public EnumType(int key, string itemName) : this(key, itemName, string.Empty)
        {
        }

        public EnumType(int key) : this(key, string.Empty)
        {
        }

        private void Updata()
        {
            foreach (var item in EnumContainer.Instance.Items)
            {
                if (Key == (int)item.Key)
                {
                    ItemName = item.Name;
                    ItemDisplayName = item.DisplayName;
                    // On the key path the passed type name is discarded, so the group is found
                    // from the item name.
                    ItemTypeName = string.Empty;
                    UpdataTypeName(item);
                    return;
                }
            }
        }

        private bool UpdataByName(string itemName)
        {
            if (string.IsNullOrEmpty(itemName)) return false;
            foreach (var item in EnumContainer.Instance.Items)
            {
                if (String.CompareOrdinal(item.Name, itemName) == 0)
                {
                    Key = (int)item.Key;
                    ItemName = item.Name;
                    ItemDisplayName = item.DisplayName;
                    UpdataTypeName(item);
                    return true;
                }
            }
            return false;
        }

        private void UpdataTypeName(EnumItem item)
        {
            // TypeName is defined by user for groups, if it's not defined, we try to find it according to item name
            var gp = EnumContainer.Instance.FindEnumGroup(ItemTypeName);
            // A caller-given type name is kept only if a group of that name exists, ignoring case.
            // Otherwise the first group containing the item supplies it, or it becomes empty.
            if (gp == null)
            {
                gp = EnumContainer.Instance.FindEnumGroupByItemName(ItemName);
                ItemTypeName = gp == null ? string.Empty : gp.Name;
            }
        }

        public static implicit operator int(EnumType et)
        {
            if (et == null) return 0; // default value is 0
            return et.Key;
        }

        public static implicit operator EnumType(int d)
        {
            // Converting 3 runs new EnumType(3, ""), so the name lookup is skipped and the item
            // with key 3 is sought.
            return new EnumType(d);
        }

        public static bool operator ==(EnumType a, EnumType b)
        {
            // Casting to object compares references, so == does not recurse into itself, and two
            // nulls are equal.
            if ((object)a == null) return (object)b == null;
            return a.Equals(b);
        }

        public static bool operator !=(EnumType a, EnumType b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return Key.ToString();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EnumType);
        }

        public bool Equals(EnumType other)
        {
            if ((object)other == null) return false;
            return Key == other.Key;
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }
    }
}
