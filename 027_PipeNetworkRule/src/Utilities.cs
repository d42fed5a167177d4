using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using System;

namespace PipeNetworkRule
{
	/// <summary>
	/// Shared helpers of the rules: opening parts in the runtime's transaction, comparing with a
	/// tolerance, reading optional parameters and the cover/slope layout of a pipe.
	/// </summary>
	public sealed class Utilities
	{
		/// <summary>Marks an elevation that nothing has set.</summary>
		public const double c_INVALID_ELEVATION = -99999.0d;

		private const double c_TOLERANCE = 0.000001d;

		// Cover and slope parameters of the rule: cover in drawing units, slopes in percent.
		private const string c_MIN_COVER = "111";
		private const string c_MAX_COVER = "112";
		private const string c_MIN_SLOPE = "106";
		private const string c_MAX_SLOPE = "107";

		public static DBObject CreateReadOnlyEntity(ObjectId id)
		{
			if (id.IsNull || !id.IsValid)
			{
				return null;
			}
			return id.GetObject(OpenMode.ForRead);
		}

		public static DBObject CreateWritableEntity(ObjectId id)
		{
			if (id.IsNull || !id.IsValid)
			{
				return null;
			}
			return id.GetObject(OpenMode.ForWrite);
		}

		/// <summary>The state's current pipe, open for changes.</summary>
		public static Pipe GetCurrentPipe(PipeNetworkState networkState)
		{
			return (Pipe)CreateWritableEntity(networkState.CurrentPipeId);
		}

		/// <summary>The structure at the pipe's upstream end, by its flow direction.</summary>
		public static Structure GetUpstreamStructureReadOnly(Pipe oPipe)
		{
			if (oPipe is null)
			{
				return null;
			}
			ObjectId id = oPipe.FlowDirection == FlowDirectionType.End_To_Start ? oPipe.EndStructureId : oPipe.StartStructureId;
			return (Structure)CreateReadOnlyEntity(id);
		}

		public static bool FuzzyLessThan(double a, double b)
		{
			return a < b - c_TOLERANCE;
		}

		public static bool FuzzyGreaterThan(double a, double b)
		{
			return a > b + c_TOLERANCE;
		}

		public static bool LongMapContainsKey(ParamLongCollection map, string key)
		{
			return map is not null && map.Contains(key);
		}

		public static bool DoubleMapContainsKey(ParamDoubleCollection map, string key)
		{
			return map is not null && map.Contains(key);
		}

		public static bool IsValidElevation(double elevation)
		{
			return !double.IsNaN(elevation) && !double.IsInfinity(elevation) && elevation != c_INVALID_ELEVATION;
		}

		/// <summary>
		/// Lays the pipe under the surface: the upstream end at minimum cover (or at the elevation
		/// the structure drop left, where that is deeper), the downstream end at minimum cover;
		/// unless bCoverOnly, the grade is then held between the minimum and maximum slope. The
		/// downstream elevation is left in the state for the next pipe.
		/// </summary>
		public static void ApplyForSurface(PipeNetworkState networkState, Pipe oPipe, Surface oSurface, bool bCoverOnly)
		{
			if (oPipe is null)
			{
				return;
			}
			double minCover = networkState.ParamsDouble.Value(c_MIN_COVER);
			bool reversed = oPipe.FlowDirection == FlowDirectionType.End_To_Start;
			var up = reversed ? oPipe.EndPoint : oPipe.StartPoint;
			var down = reversed ? oPipe.StartPoint : oPipe.EndPoint;

			double upElevation = oSurface.FindElevationAtXY(up.X, up.Y) - minCover - oPipe.OuterHeight / 2;
			if (IsValidElevation(networkState.LastPipeElevation) && networkState.LastPipeElevation < upElevation)
			{
				upElevation = networkState.LastPipeElevation;
			}
			double downElevation = oSurface.FindElevationAtXY(down.X, down.Y) - minCover - oPipe.OuterHeight / 2;
			if (!bCoverOnly)
			{
				downElevation = HoldSlope(networkState, up, down, upElevation, downElevation);
			}
			SetEnds(networkState, oPipe, reversed, upElevation, downElevation);
		}

		/// <summary>
		/// Without a surface only the grade can be kept: the upstream end stays (or takes the
		/// structure drop's elevation) and, unless bCoverOnly, the downstream end is moved into
		/// the slope limits.
		/// </summary>
		public static void ApplyWithoutSurface(PipeNetworkState networkState, Pipe oPipe, bool bCoverOnly)
		{
			if (oPipe is null)
			{
				return;
			}
			bool reversed = oPipe.FlowDirection == FlowDirectionType.End_To_Start;
			var up = reversed ? oPipe.EndPoint : oPipe.StartPoint;
			var down = reversed ? oPipe.StartPoint : oPipe.EndPoint;
			double upElevation = IsValidElevation(networkState.LastPipeElevation) ? networkState.LastPipeElevation : up.Z;
			double downElevation = down.Z;
			if (!bCoverOnly)
			{
				downElevation = HoldSlope(networkState, up, down, upElevation, downElevation);
			}
			SetEnds(networkState, oPipe, reversed, upElevation, downElevation);
		}

		/// <summary>The downstream elevation moved so the fall per plan run lies within the slope limits.</summary>
		private static double HoldSlope(PipeNetworkState networkState, Autodesk.AutoCAD.Geometry.Point3d up, Autodesk.AutoCAD.Geometry.Point3d down, double upElevation, double downElevation)
		{
			double run = Math.Sqrt(Math.Pow(down.X - up.X, 2) + Math.Pow(down.Y - up.Y, 2));
			if (run == 0)
			{
				return downElevation;
			}
			double slopeMin = networkState.ParamsDouble.Value(c_MIN_SLOPE) / 100;
			double slopeMax = networkState.ParamsDouble.Value(c_MAX_SLOPE) / 100;
			double fall = (upElevation - downElevation) / run;
			if (FuzzyLessThan(fall, slopeMin))
			{
				return upElevation - slopeMin * run;
			}
			if (FuzzyGreaterThan(fall, slopeMax))
			{
				return upElevation - slopeMax * run;
			}
			return downElevation;
		}

		private static void SetEnds(PipeNetworkState networkState, Pipe oPipe, bool reversed, double upElevation, double downElevation)
		{
			if (reversed)
			{
				PipeElevationModifer.SetEndElevation(oPipe, upElevation);
				PipeElevationModifer.SetStartElevation(oPipe, downElevation);
			}
			else
			{
				PipeElevationModifer.SetStartElevation(oPipe, upElevation);
				PipeElevationModifer.SetEndElevation(oPipe, downElevation);
			}
			networkState.LastPipeElevation = downElevation;
		}
	}
}
