using System;
using System.Xml.Serialization;

namespace Autodesk.Aec.Content.XmlUtility.Model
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
		/// Real constructor - sets name and value from parameters
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		public Property(string name, string value)
		{
			Name = name;
			Value = value;
		}

		[XmlAttribute]
		public string Name { get; set; }

		/// <summary>
		/// The value as written in the file; callers parse numbers with the invariant culture.
		/// </summary>
		[XmlAttribute]
		public string Value { get; set; }
	}
}
