using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Autodesk.Aec.Content.XmlUtility.Model
{
	[Serializable]
	public class ConnectionPoint
	{
		/// <summary>
		/// Default constructor - needed by Serializer
		/// </summary>
		public ConnectionPoint()
		{
			// Lists are created here because the serializer calls this constructor, so a missing
			// element reads back as an empty list rather than null.
			Properties = new List<Property>();
		}

		/// <summary>
		/// Real constructor - takes parameters
		/// </summary>
		/// <param name="origin"></param>
		/// <param name="dirVector"></param>
		public ConnectionPoint(Point3d origin, Vector3d dirVector)
		{
			Location = origin;
			Direction = dirVector;
			Properties = new List<Property>();
		}

		/// <summary>
		/// Written as an attribute, not a child element; when absent, Name stays null.
		/// </summary>
		[XmlAttribute]
		public string Name { get; set; }

		/// <summary>
		/// location
		/// </summary>
		public Point3d Location { get; set; }

		/// <summary>
		/// direction
		/// </summary>
		public Vector3d Direction { get; set; }

		/// <summary>
		/// All the Properties (name, value)
		/// </summary>
		public List<Property> Properties { get; set; }
	}

	[Serializable]
	public class Part
	{
		/// <summary>
		/// Default constructor - needed by Serializer
		/// </summary>
		public Part()
		{
			ConnectionPoints = new List<ConnectionPoint>();
			ModelProperties = new List<Property>();
		}

		/// <summary>
		/// Part ID
		/// </summary>
		public string PartSizeID { get; set; }

		public string UnitType { get; set; }

		public string Industry { get; set; }

		public string PartType { get; set; }

		/// <summary>
		/// Connection points
		/// </summary>
		[XmlArray("ConnectionPoints")]
		public List<ConnectionPoint> ConnectionPoints { get; set; }

		/// <summary>
		/// Model Properties (name, value)
		/// </summary>
		[XmlArray("ModelProperties")]
		public List<Property> ModelProperties { get; set; }
	}

	[Serializable]
	public class RootDocument
	{
		/// <summary>
		/// Default constructor - needed by Serializer
		/// </summary>
		public RootDocument()
		{
			Parts = new List<Part>();
		}

		/// <summary>
		/// Real constructor - sets Vendor and Parts from parameters
		/// </summary>
		/// <param name="vendor"></param>
		/// <param name="parts"></param>
		public RootDocument(string vendor, List<Part> parts)
		{
			// The caller's list is stored as is, not copied, so later changes to it show here;
			// passing null leaves Parts null.
			Parts = parts;
			Vendor = vendor;
		}

		/// <summary>
		/// The vendor info
		/// </summary>
		public string Vendor { get; set; }

		/// <summary>
		/// The part list
		/// </summary>
		public List<Part> Parts { get; set; }
	}
}
