using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Autodesk.Aec.Content.XmlUtility.Config
{
	[Serializable]
	public class Property
	{
		/// <summary>
		/// Default constructor - needed by Serializer
		/// </summary>
		public Property()
		{
		}

		/// <summary>
		/// Real constructor - sets the property description from parameters
		/// </summary>
		/// <param name="name"></param>
		/// <param name="isRequired"></param>
		/// <param name="dataControlType"></param>
		/// <param name="enumType"></param>
		public Property(string name, bool isRequired, string dataControlType, string enumType)
        {
			Name = name;
			IsRequired = isRequired;
			DataControlType = dataControlType;
			EnumType = enumType;
		}


		[XmlAttribute]
		public string Name { get; set; }

		/// <summary>
		/// A missing attribute reads as false; text that is not an XML boolean fails the whole
		/// read, which then yields null.
		/// </summary>
		[XmlAttribute]
		public bool IsRequired { get; set; }

		/// <summary>
		/// The XML attribute is DeclaredType, so files must use that name whatever this property is
		/// called.
		/// </summary>
		[XmlAttribute("DeclaredType")]
		public string DataControlType { get; set; }

		/// <summary>
		/// Only if DataControlType == Enum
		/// </summary>
		[XmlAttribute]
		public string EnumType { get; set; }
	}

	[Serializable]
	public class Item
	{
		/// <summary>
		/// Default constructor - needed by Serializer
		/// </summary>
		public Item()
		{
		}

		public Item(string value)
		{
			Value = value;
		}

		/// <summary>
		/// The value is the element's own text, as in an Item element holding only that text.
		/// </summary>
		[XmlText]
		public string Value { get; set; }
	}

	[Serializable]
	public class EnumType
	{
		/// <summary>
		/// Default constructor - needed by Serializer
		/// </summary>
		public EnumType()
		{
			Items = new List<Item>();
		}

		public List<Item> Items { get; set; }

		[XmlAttribute]
		public string Name { get; set; }
	}

	[Serializable]
	public class ConnectionPointSetting
	{
		/// <summary>
		/// Default constructor - needed by Serializer
		/// </summary>
		public ConnectionPointSetting()
		{
			Properties = new List<Property>();
			EnumTypes = new List<EnumType>();
		}

		public List<Property> Properties { get; set; }

		public List<EnumType> EnumTypes { get; set; }
	}
}
