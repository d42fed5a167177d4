/*
 * Moves the start and end of the current pipe to positions on their connected structures, and only
 * outside layout mode. The positions come from long parameters "181" and "187", and the distances
 * from double parameters "186" and "189". Each end is adjusted only if a structure is attached
 * there. When long parameter "191" equals 1, each end's Z is read before the move and written back
 * afterwards through PipeElevationModifer, so each end keeps its earlier elevation.
 */
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Microsoft.VisualBasic;
using System;

namespace PipeNetworkRule
{
	public class PipeEndLocation : RuleTemplate
	{
		// Constructor
		public PipeEndLocation() : base()
		{
			
		}
		

		protected override void ApplyRuleImplement(PipeNetworkState networkState)
		{



			if (networkState is not null)
			{
				Pipe oPipe = Utilities.GetCurrentPipe(networkState);
				if (oPipe is not null && networkState.IsInLayoutMode == false)
				{
					const string edgePositionId = "181";
				    const string edgePositionDistanceId = "186";
				    const string centerPositionId = "187";
				    const string centerPositionDistanceId = "189";

				
					ParamDoubleCollection pcd = networkState.ParamsDouble;
					ParamLongCollection pcl = networkState.ParamsLong;

					// Both collections must exist, and | evaluates both null checks.
					if (!(pcd is null | pcl is null))
					{
						Int64 dblStartLoc = pcl.Value(edgePositionId);
						double dblStartStructureDistance = pcd.Value(edgePositionDistanceId);
						Int64 dblEndLoc = pcl.Value(centerPositionId);
						double dblEndStructureDistance = pcd.Value(centerPositionDistanceId);
						bool preserveElevationFlag = false;
						
						try
						{
							// Only a value of exactly 1 turns the flag on; any other value leaves
							// it false.
							preserveElevationFlag = pcl.Value("191") == 1;
						}
						catch (Exception ex)
						{
							// The preserveElevationFlag is an older parameter that might not be here.
						    preserveElevationFlag = false;
						}
						
						Structure oStartStructure;
						oStartStructure = (Structure)Utilities.CreateReadOnlyEntity(oPipe.StartStructureId);
						if (oStartStructure is not null)
						{
							// Compute the correct distance related to pipe slope
							dblStartStructureDistance = dblStartStructureDistance
							                                * Math.Sqrt( 1 + Math.Pow(oPipe.Slope, 2));
							
							// The distance was just scaled by sqrt(1 + slope²), the length along
							// the pipe per unit of plan distance; a slope of 0.05 turns 10.0 into
							// about 10.0125. The Z is captured before AdjustEndpoint moves the
							// end.
							double startElevationCheck = oPipe.StartPoint.Z;


							// The stored long is cast to the API's PipeEndLocation enum. That enum
							// shares this class's name, so it is written fully qualified.
							oPipe.AdjustEndpoint(ConnectorPositionType.StartConnector, 
							                    (Autodesk.Civil.DatabaseServices.PipeEndLocation)Conversions.ToInteger(dblStartLoc), 
							                    dblStartStructureDistance);
							if (preserveElevationFlag)
							{
								// In preserveElevationFlag, we need to fix our elevations.
								PipeElevationModifer.SetStartElevation(oPipe , startElevationCheck);
							}
						}
						
						Structure oEndStructure;
						oEndStructure = (Structure)Utilities.CreateReadOnlyEntity(oPipe.EndStructureId);
						if (oEndStructure is not null)
						{
							// Compute the correct distance related to pipe slope
							dblEndStructureDistance = dblEndStructureDistance
							                                * Math.Sqrt( 1 + Math.Pow(oPipe.Slope, 2));

							double endElevationCheck = oPipe.EndPoint.Z;
							                                
							// This uses the pipe's slope as read now, after the start end may
							// already have moved.
							oPipe.AdjustEndpoint(ConnectorPositionType.EndConnector, 
							                    (Autodesk.Civil.DatabaseServices.PipeEndLocation)Conversions.ToInteger(dblEndLoc), 
							                    dblEndStructureDistance);
							if (preserveElevationFlag)
							{
								// In preserveElevationFlag, we need to fix our elevations.
								PipeElevationModifer.SetEndElevation(oPipe, endElevationCheck);
							}
						}
					}

				}
					
			}
			
		}


	}
}
