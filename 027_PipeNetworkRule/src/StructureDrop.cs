using Autodesk.Civil.DatabaseServices;

namespace PipeNetworkRule
{
	/// <summary>
	/// The drop across a structure: where a pipe leaving it starts, from the lowest pipe coming
	/// in. Elevations are of the pipes' centrelines; a radius is half the inside height.
	/// </summary>
	public sealed class StructureDrop
	{
		// Drop reference types of parameter "131".
		public const int c_DROP_CROWN = 0;
		public const int c_DROP_INVERT = 1;
		public const int c_DROP_CENTER = 2;

		/// <summary>
		/// The pipe flowing into the structure whose end there is lowest; its elevation there and
		/// its flow direction are given back. Null when no pipe flows in.
		/// </summary>
		public static Pipe GetLowestFlowInPipeElevation(Structure oStructure, ref int nFlowDirection, ref double dElevation)
		{
			Pipe oLowest = null;
			int lastPipeIndex = oStructure.ConnectedPipesCount - 1;
			for (int i = 0; i <= lastPipeIndex; i++)
			{
				if (!oStructure.IsConnectedPipeFlowingIn(i))
				{
					continue;
				}
				Pipe oPipe = (Pipe)Utilities.CreateReadOnlyEntity(oStructure.get_ConnectedPipe(i));
				double dHere = oPipe.EndStructureId == oStructure.ObjectId ? oPipe.EndPoint.Z : oPipe.StartPoint.Z;
				if (oLowest is null || dHere < dElevation)
				{
					oLowest = oPipe;
					dElevation = dHere;
					nFlowDirection = (int)oPipe.FlowDirection;
				}
			}
			return oLowest;
		}

		/// <summary>
		/// The centre elevation of the outgoing pipe: its crown, invert or centre matched to the
		/// incoming pipe's (by the drop type), then lowered by the drop. For example, an incoming
		/// centre at 10.0 with radius 0.5, an outgoing radius 0.3 and a drop of 0.1 give 10.1 by
		/// crown, 9.7 by invert and 9.9 by centre.
		/// </summary>
		public static double GetPipeDropElevation(double dThisPipeRadius, double dOtherPipeRadius, int nDropType, double dOtherPipeElevation, double dDrop)
		{
			switch (nDropType)
			{
				case c_DROP_CROWN:
					return dOtherPipeElevation + dOtherPipeRadius - dThisPipeRadius - dDrop;
				case c_DROP_INVERT:
					return dOtherPipeElevation - dOtherPipeRadius + dThisPipeRadius - dDrop;
				default:
					return dOtherPipeElevation - dDrop;
			}
		}
	}
}
