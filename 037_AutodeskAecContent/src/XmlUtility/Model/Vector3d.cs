using System;

namespace Autodesk.Aec.Content.XmlUtility.Model
{
	/// <summary>
	/// A direction in part coordinates; written as X, Y and Z child elements.
	/// </summary>
	[Serializable]
	public struct Vector3d
	{
		public Vector3d(double x, double y, double z)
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
