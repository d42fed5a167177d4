/*
 * Aligns the start of the current pipe with a pipe flowing into its start structure, and checks
 * that both end structures suit that matching. Apply opens the pipe writable and picks the
 * incoming pipe with the lowest end elevation. It sets the start elevation by an obvert, centre or
 * invert match, using an offset from double parameter "125". It then rebuilds the end elevation
 * from the earlier slope, records LastPipeElevation and resizes the structure. Validation sets a
 * message on "123" when either end structure is not a 3D structure.
 */
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Microsoft.VisualBasic;

namespace PipeNetworkRule
{
	public class PipeToPipeMatch : RuleTemplate
	{
		// Constructor
		public PipeToPipeMatch() : base()
		{

		}

		
		protected override void ApplyRuleImplement(PipeNetworkState networkState)
		{

			if (networkState is not null)
            {
	            Pipe oPipe = (Pipe)Utilities.CreateWritableEntity(networkState.CurrentPipeId);
	            if (oPipe is not null & networkState.ParamsDouble is not null)
				{
					ParamLongCollection plc = networkState.ParamsLong;
					if (plc is not null)
					{
						string fixedPointsId = "125";
		                string matchHeightId = "124";
		                double matchCriteria;
		                // The match type is a long parameter read into a double; only 0, 1 and 2
		                // change the start elevation.
		                matchCriteria = plc.Value(matchHeightId);
	
						
						
		                Structure oStartStructure;
		                oStartStructure = (Structure)Utilities.CreateReadOnlyEntity(oPipe.StartStructureId);
						// Only 3D start structures are matched; for any other structure type the
						// pipe is left unchanged.
						if (oStartStructure is not null && oStartStructure.PartType == PartType.Structure3D)
						{
							// Go Find the pipe to match to - based on type of match
							
	                        Pipe oMatchPipe = null;


							int i;
							int lastPipeIndex = oStartStructure.ConnectedPipesCount - 1;
							for (i = 0; i <= lastPipeIndex; i++)
							{
								// we only match to pipes flowing into the start structure
								if (oStartStructure.IsConnectedPipeFlowingIn(i))
								{
									if (oMatchPipe == null)
									{
										oMatchPipe = (Pipe)Utilities.CreateReadOnlyEntity(oStartStructure.get_ConnectedPipe(i));
									}
									else
									{
										Pipe oPipeTemp = (Pipe)Utilities.CreateReadOnlyEntity(oStartStructure.get_ConnectedPipe(i));
										// The incoming pipe whose end is lowest is kept, and on a
										// tie the first one found stays. Pipes flowing out of the
										// structure are never candidates.
										if (oPipeTemp.EndPoint.Z < oMatchPipe.EndPoint.Z)
										{
											oMatchPipe = oPipeTemp;
										}
									}
								}

							}

							if (oMatchPipe is not null)
							{


		                        double dblPipeTopFixedSurfaceHeight;
		                        dblPipeTopFixedSurfaceHeight = networkState.ParamsDouble.Value(fixedPointsId);

		                        // how do we compute the center of each pipe
	                            double dblMinPipeRadiusMatch;
		                        // Inner half-heights are computed as in CoverAndSlope: outer
		                        // height less two walls, halved.
		                        dblMinPipeRadiusMatch = ( oMatchPipe.OuterHeight - ((Part)oMatchPipe).WallThickness  * 2) / 2;

	                            double dblMinPipeRadius;
		                        dblMinPipeRadius = ( oPipe.OuterHeight - ((Part)oPipe).WallThickness  * 2) / 2;

		                        double dblPipeSlope;
		                        // The slope is read before any elevation change so the end can be
		                        // rebuilt from it afterwards.
		                        dblPipeSlope = oPipe.Slope;
								
								if (matchCriteria == 0d) // Match obvert
	                            {
									// For an obvert match, the start goes to the match pipe's end
									// plus its half-height, then down by this pipe's half-height
									// and the offset. A match end of 10.0, match half-height of
									// 0.3, own half-height of 0.2 and offset of 0 give 10.1.
									double value = oMatchPipe.EndPoint.Z + dblMinPipeRadiusMatch;
			                        PipeElevationModifer.SetStartElevation(oPipe, value);
			                        PipeElevationModifer.SetStartElevation(oPipe, oPipe.StartPoint.Z - dblMinPipeRadius - dblPipeTopFixedSurfaceHeight);
								}
								
								if (matchCriteria == 2d) // Match Center
	                            {
			                        // For a centre match, the start equals the match pipe's end
			                        // less the offset.
			                        PipeElevationModifer.SetStartElevation(oPipe, oMatchPipe.EndPoint.Z - dblPipeTopFixedSurfaceHeight);
								}
								
								if (matchCriteria == 1d) //  Match Invert
	                            {
									// For an invert match, the start goes to the match end less
									// its half-height, then up by this pipe's half-height, less
									// the offset; the same numbers as the obvert example give 9.9.
									double value2 = oMatchPipe.EndPoint.Z - dblMinPipeRadiusMatch;
			                        PipeElevationModifer.SetStartElevation(oPipe, value2);
			                        PipeElevationModifer.SetStartElevation(oPipe, oPipe.StartPoint.Z + dblMinPipeRadius - dblPipeTopFixedSurfaceHeight);
								}
								
								// Detect weird slope match vs vertical match anomaly
								if (oPipe.FlowDirection == FlowDirectionType.Start_To_End)
								{
	                            	// Runs after the match. It keeps the matched start and sets the
	                            	// end from it, the slope read before matching, and the 2D
	                            	// length. For example, start 9.0, slope -0.01 and length 50
	                            	// give 8.5.
	                            	PipeElevationModifer.SetEndElevation(oPipe, oPipe.StartPoint.Z + dblPipeSlope * oPipe.Length2DCenterToCenter);
	                            	networkState.LastPipeElevation = oPipe.StartPoint.Z;
								} else if (oPipe.FlowDirection == FlowDirectionType.End_To_Start)
								{
	                            	// For end-to-start flow the slope term is subtracted instead,
	                            	// and LastPipeElevation takes the end Z. For any other flow
	                            	// direction, neither the end nor LastPipeElevation is changed
	                            	// here.
	                            	PipeElevationModifer.SetEndElevation(oPipe, oPipe.StartPoint.Z - dblPipeSlope * oPipe.Length2DCenterToCenter);
	                            	networkState.LastPipeElevation = oPipe.EndPoint.Z;
								}

								
								// Finally resize the structure
								oStartStructure.ResizeByPipeDepths();
							}
						}
					}

				}

			}

			

		}


		protected override void ValidateRuleImplement(PipeNetworkState networkState)
		{





			if (networkState is not null)
			{
				Pipe oPipe = (Pipe)Utilities.CreateReadOnlyEntity(networkState.CurrentPipeId);
				if (oPipe is not null)
				{

					Structure oEndStructure = (Structure)Utilities.CreateReadOnlyEntity(oPipe.EndStructureId);
					Structure oStartStructure = (Structure)Utilities.CreateReadOnlyEntity(oPipe.StartStructureId);
					
					
					if (oStartStructure is not null && oEndStructure is not null)
					{
						// The message is set when either end is not Structure3D. If either
						// structure is missing, no check is made.
						if (oEndStructure.PartType != PartType.Structure3D | oStartStructure.PartType != PartType.Structure3D)
						{
							networkState.SetErrorMsgOnCurrentPart("123", networkState.RuleResourceString("151"));
						}
					}
					
				}

			}




		}



	}

}
