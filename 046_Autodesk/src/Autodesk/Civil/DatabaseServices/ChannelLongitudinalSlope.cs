/*
 * Plain data holder with a name, start and end stations and elevations, a slope and a length.
 */
using Autodesk.Civil;

namespace Autodesk.Civil.DatabaseServices
{
	public class ChannelLongitudinalSlope
	{
		public string Name;

		public double StartStation;

		public double EndStation;

		public double Slope;

		public double StartElevation;

		public double EndElevation;

		public double Length;
		
		/// <summary>
		/// Numbers start at Constants.InvalidRealNumber to mark them unset; Name is left null.
		/// </summary>
		public ChannelLongitudinalSlope()
		{
			StartStation = Constants.InvalidRealNumber;
			EndStation = Constants.InvalidRealNumber;
			Slope = Constants.InvalidRealNumber;
			StartElevation = Constants.InvalidRealNumber;
			EndElevation = Constants.InvalidRealNumber;
			Length = Constants.InvalidRealNumber;
		}
	}
}
