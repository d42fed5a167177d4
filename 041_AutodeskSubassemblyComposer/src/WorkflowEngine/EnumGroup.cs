/*
 * A named, serializable list of enum items whose identity is a generated GUID rather than its
 * name: Equals, GetHashCode and CompareTo all use the GUID. CopyFrom carries the GUID over, so the
 * copy counts as the same group. SetEnum replaces the contents while keeping the item references.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class EnumGroup : PropertyChangedBase, IEnum, IComparable
    {
        private string _name;
        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                this.NotifyPropertyChanged(p => p.Name);
            }
        }

        [XmlArray]
        public ObservableCollection<EnumItem> Items { get { return _allItems; } }

        /// <summary>
        /// Non-public, so XmlSerializer does not write it, and a deserialized group gets a fresh
        /// GUID.
        /// </summary>
        protected string _guid = Guid.NewGuid().ToString("N");
        private ObservableCollection<EnumItem> _allItems = new ObservableCollection<EnumItem>();

        public EnumGroup()
        {
            _name = string.Empty;
        }

        public EnumGroup(string n)
        {
            _name = n;
        }

        public void CopyFrom(EnumGroup group)
        {
            _guid = group._guid;
            Name = group.Name;
            SetEnum(group.Items);
        }

        public override bool Equals(object obj)
        {
            var rhs = obj as EnumGroup;
            return Equals(rhs);
        }

        public bool Equals(EnumGroup group)
        {
            if (group == null) return false;
            return group._guid == _guid; // this doesn't check member name, if group.Name and _name are different, they are regarded as same group 
        }

        public override int GetHashCode()
        {
            return _guid.ToUpper().GetHashCode();
        }

        public int CompareTo(object obj)
        {
            var rhs = obj as EnumGroup;
            if (rhs == null)
            {
                throw new ArgumentNullException();
            }

            // Sorting groups orders them by GUID, not by name; a null or non-group argument
            // throws.
            return string.Compare(_guid, rhs._guid, StringComparison.Ordinal);
        }

        public void SetEnum(ObservableCollection<EnumItem> tmp)
        {
            // Clears before copying, so passing this group's own Items leaves it empty. Items with
            // a null or empty name are dropped.
            Items.Clear();
            foreach (var i in tmp)
            {
                if (!string.IsNullOrEmpty(i.Name))
                {
                    Items.Add(i);
                }
            }
        }
    }
}
