/*
 * A named enum entry with a display name and a numeric key, all stored as XML attributes, which
 * raises change notifications when edited and sorts by name.
 */
using System;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
	public class EnumItem : PropertyChangedBase, IEnum, IComparable
	{
		private string _name;
		[XmlAttribute]
		public string Name 
		{
			get
			{
				return _name;
			}
			set
			{
				string oldName = _name;
				_name = value;
				// The display name follows the name while the two are equal: with both "A",
				// renaming to "B" also shows "B", but a custom display name is kept.
				if(oldName == _displayName)
					this.DisplayName = value;
				
				this.NotifyPropertyChanged(p => p.Name);
			}
		}

		private string _displayName;
		[XmlAttribute]
		public string DisplayName
		{
			get
			{
				// An empty display name falls back to the name, and that value is saved in the
				// field.
				if (String.IsNullOrEmpty(_displayName))
				{
					_displayName = _name;
				}
				return _displayName;
			}
			set
			{
				_displayName = value;
				this.NotifyPropertyChanged(p => p.DisplayName);
			}
		}

		[XmlAttribute]
		public long Key { get; set; }

		#region Constructor
		public EnumItem()
		{
			_name = String.Empty;
		}

		public EnumItem(string name)
		{
			Name = name;
			// Items built from a name start with key -1; the parameterless constructor leaves the
			// key at 0.
			Key = -1;
		}
		#endregion


		public void CopyFrom(EnumItem item)
		{
			Name = item.Name;
			Key = item.Key;
			// Set after Name, because setting Name can overwrite the display name.
			DisplayName = item.DisplayName;
		}

		public int CompareTo(object obj)
		{
		    var enumItem = obj as EnumItem;
            // Any argument that is not an EnumItem, including null, throws ArgumentException.
            if (enumItem == null)
                throw new ArgumentException();
            return string.Compare(Name, enumItem.Name, StringComparison.OrdinalIgnoreCase);
		}

		public static EnumItem Clone(EnumItem other)
		{
			EnumItem item = new EnumItem();
			item.CopyFrom(other);
			return item;
		}
	}
}
