using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

namespace PipeNetworkRule
{
	/// <summary>
	/// The centreline elevation of a pipe's ends: each setter moves one end up or down and keeps
	/// its plan position.
	/// </summary>
	public sealed class PipeElevationModifer
	{
		public static double GetStartElevation(Pipe oPipe)
		{
			return oPipe.StartPoint.Z;
		}

		public static void SetStartElevation(Pipe oPipe, double value)
		{
			Point3d p = oPipe.StartPoint;
			oPipe.StartPoint = new Point3d(p.X, p.Y, value);
		}

		public static double GetEndElevation(Pipe oPipe)
		{
			return oPipe.EndPoint.Z;
		}

		public static void SetEndElevation(Pipe oPipe, double value)
		{
			Point3d p = oPipe.EndPoint;
			oPipe.EndPoint = new Point3d(p.X, p.Y, value);
		}
	}
}
