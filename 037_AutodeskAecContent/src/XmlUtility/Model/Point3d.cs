using System;

namespace Autodesk.Aec.Content.XmlUtility.Model
{
	/// <summary>
	/// A location in part coordinates; written as X, Y and Z child elements.
	/// </summary>
	[Serializable]
	public struct Point3d
	{
		public Point3d(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }
	}
}
