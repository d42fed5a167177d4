/*
 * Sets and checks a pipe's elevation against cover and slope limits held in the network state's
 * parameters. The apply step first derives a starting elevation from the upstream structure's drop
 * settings and stores it in the state's LastPipeElevation. It then hands the pipe to the surface
 * or no-surface helper in Utilities. The validate step writes the pipe's actual cover and slope
 * back into the parameter collection and attaches a message to each limit the pipe breaks.
 * PipeCover also calls the public static elevation helper.
 */
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Microsoft.VisualBasic;
using System;

namespace PipeNetworkRule
{
	public class CoverAndSlope : RuleTemplate
	{
		// Constructor
		public CoverAndSlope() : base()
		{
			
		}
		
		
		
		
		/// <summary>
		/// SetupElevationFromStructureDrop runs before the Utilities apply helpers, so
		/// LastPipeElevation already holds the drop-based value, or the invalid marker, when they
		/// are called. A pipe with no upstream structure skips that step and keeps whatever
		/// LastPipeElevation held before.
		/// </summary>
		protected override void ApplyRuleImplement(PipeNetworkState networkState)
		{
			if (networkState is not null)
			{
				Pipe oPipe = Utilities.GetCurrentPipe(networkState);
				Structure upstreamStructure = Utilities.GetUpstreamStructureReadOnly(oPipe);
				if (upstreamStructure is not null)
				{
					SetupElevationFromStructureDrop(networkState, oPipe, upstreamStructure);
				}

				// A pipe without a reference surface yields null here and takes the no-surface
				// path. PipeCover makes the same two calls but passes true as the last argument
				// where this passes false.
				Surface oSurface = (Surface)Utilities.CreateReadOnlyEntity(oPipe.RefSurfaceId);
				if (oSurface == null)
				{
					Utilities.ApplyWithoutSurface(networkState, oPipe, false);
				}
				else
				{
					Utilities.ApplyForSurface(networkState, oPipe, oSurface, false);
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
					ParamDoubleCollection pc = networkState.ParamsDouble;
					double maxCover;
	                string maxCoverId = "112";
					double minCover;
					string minCoverId = "111";
	                double slopeMin;
	                string slopeMinId = "106";
	                double slopeMax;
	                string slopeMaxId = "107";
	                double pipeSlope;
					
	                // Slope limits are stored as percentages, so dividing by 100 gives ratios: 0.5
	                // becomes 0.005 and 2 becomes 0.02.
	                slopeMin = pc.Value(slopeMinId) / 100;
	                slopeMax = pc.Value(slopeMaxId) / 100;
	                minCover = pc.Value(minCoverId);
	                maxCover = pc.Value(maxCoverId);
					
					
					string msg;
					
					double newPipeCover;
					newPipeCover = oPipe.MinimumCover;
					// Formatting with "#.00" rounds to two decimals before the comparison, so
					// 1.234 becomes 1.23. The rounded cover replaces the value of the min cover
					// parameter.
					newPipeCover = Conversions.ToDouble(Strings.Format(newPipeCover, "#.00"));			
					networkState.SetDoubleOnCurrentPart(minCoverId, newPipeCover);
					
					if (Utilities.FuzzyLessThan(newPipeCover, minCover))
					{
						msg = networkState.RuleResourceString("145");
						networkState.SetErrorMsgOnCurrentPart(minCoverId, msg);
					}
					
					
					
					double newPipeCover2;
					newPipeCover2 = oPipe.MaximumCover;
					maxCover = Conversions.ToDouble(Strings.Format(maxCover, "#.00"));						
					networkState.SetDoubleOnCurrentPart(maxCoverId, newPipeCover2);
					if (Utilities.FuzzyGreaterThan(newPipeCover2, maxCover))
					{
						msg = networkState.RuleResourceString("146");
						networkState.SetErrorMsgOnCurrentPart(maxCoverId, msg);
					}
					
				
	                // Now warn the user if the pipe is outside the valid slope range.
	                pipeSlope = Conversions.ToDouble(Strings.Format(oPipe.Slope, "#.0000"));
	                // The slope and both limits are rounded to four decimals so that all three are
	                // compared at the same precision.
	                slopeMin = Conversions.ToDouble(Strings.Format(slopeMin, "#.0000"));					
	                slopeMax = Conversions.ToDouble(Strings.Format(slopeMax, "#.0000"));					
	                
					// Real slopes, not percentage
	                networkState.SetDoubleOnCurrentPart(slopeMaxId, pipeSlope * 100);
	                // Comparing the absolute slope checks a negative slope against the same
	                // positive limits. For example, a slope of -0.0125 is written as -1.25 and
	                // compared as 0.0125.
	                if (Utilities.FuzzyGreaterThan(Math.Abs(pipeSlope), slopeMax))
	                {
		                msg = networkState.RuleResourceString("147");
		                networkState.SetErrorMsgOnCurrentPart(slopeMaxId, msg);
	                }
					
					// Real slopes, not percentage
	                networkState.SetDoubleOnCurrentPart(slopeMinId, pipeSlope  * 100);
	                if (Utilities.FuzzyLessThan(Math.Abs(pipeSlope), slopeMin))
	                {
		                msg = networkState.RuleResourceString("148");
		                networkState.SetErrorMsgOnCurrentPart(slopeMinId, msg);
	                }

				}
			}
		}

		/// <summary>
		/// Sets networkState.LastPipeElevation for a pipe leaving upStreamStructure. It uses the
		/// structure's drop type from long parameter "131", which defaults to a centre drop when
		/// absent, and its drop value from double parameter "132", which defaults to 0. Outside
		/// layout mode, or when the last elevation is invalid, the reference is the lowest pipe
		/// flowing into the structure. Otherwise the reference is the current LastPipeElevation,
		/// combined with the last pipe's outer height and wall thickness stored on the structure.
		/// If neither source is available, the invalid elevation marker is stored.
		/// </summary>
		public static void SetupElevationFromStructureDrop(PipeNetworkState networkState, Pipe oPipe, Structure upStreamStructure)
		{
			if (networkState is not null && upStreamStructure is not null)
			{
				bool bFoundValue;
				bFoundValue = false;
				double dDrop;
				long nDropType;
				if (Utilities.LongMapContainsKey(upStreamStructure.ParamsLong, "131"))
				{
					nDropType = upStreamStructure.ParamsLong.Value("131");
				}
				else
				{
					nDropType = StructureDrop.c_DROP_CENTER;
				}
				
				if (Utilities.DoubleMapContainsKey(upStreamStructure.ParamsDouble, "132"))
				{
					dDrop = upStreamStructure.ParamsDouble.Value("132");
				}
				else
				{
					dDrop = 0.0d;
				}
				
			
				if (networkState.IsInLayoutMode == false || (Utilities.IsValidElevation(networkState.LastPipeElevation) == false))
				{
					int nFlowDirection = 0;
					double dOtherPipeElevation;
					Pipe oOtherPipe;
					dOtherPipeElevation = default;


					oOtherPipe = StructureDrop.GetLowestFlowInPipeElevation(upStreamStructure, ref nFlowDirection, ref dOtherPipeElevation);
					if (oOtherPipe is not null)
					{

                        // how do we compute the center of this pipe
                        double thisPipeRadius;
                        // The inner half-height is the outer height less both walls, halved; an
                        // outer height of 0.60 with a wall of 0.05 gives 0.25.
                        thisPipeRadius = (oOtherPipe.OuterHeight - ((Part)oOtherPipe).WallThickness * 2) / 2;

                        double thisPipeRadius1;
                        thisPipeRadius1 = (oPipe.OuterHeight - ((Part)oPipe).WallThickness * 2) / 2;

                        // The checked cast throws OverflowException if the drop type does not fit
                        // in an int.
                        networkState.LastPipeElevation = StructureDrop.GetPipeDropElevation(thisPipeRadius1, thisPipeRadius, checked((int)nDropType), dOtherPipeElevation, dDrop);

						bFoundValue = true;
						
					}

				}
				else
				{
					// We need to handle the case of a dialog mode and the previous pipe elevation is valid
					// in that case, we should use the size of the incoming pipe, the size of the outgoing pipe
					// and take the difference to determine pipe crown/center elevation at the outgoing.

					if (Utilities.DoubleMapContainsKey(upStreamStructure.ParamsDouble, "LastPipeOuterHeight") &
						Utilities.DoubleMapContainsKey(upStreamStructure.ParamsDouble, "LastPipeWallThickness"))
					{
						// This branch is reached only when both stored keys exist. Here the
						// incoming pipe's size comes from these structure parameters, not from a
						// pipe object.
						double dHeight = upStreamStructure.ParamsDouble.Value("LastPipeOuterHeight");
						double dWall = upStreamStructure.ParamsDouble.Value("LastPipeWallThickness");


                        // how do we compute the center of this pipe
                        double DShapeBottomHeight;
                        DShapeBottomHeight = (dHeight - dWall * 2) / 2;

                        // how do we compute the center of this pipe
                        double thisPipeRadius2;
                        thisPipeRadius2 = (oPipe.OuterHeight - ((Part)oPipe).WallThickness * 2) / 2;

                        // The reference elevation here is the current LastPipeElevation, so this
                        // call replaces that value with one derived from it.
                        networkState.LastPipeElevation = StructureDrop.GetPipeDropElevation(thisPipeRadius2, DShapeBottomHeight, checked((int)nDropType), networkState.LastPipeElevation, dDrop);

						bFoundValue = true;

					}

				}

				if (bFoundValue == false)
				{
					// The invalid marker is stored when no reference pipe or stored size was
					// found, instead of keeping the previous value.
					networkState.LastPipeElevation = Conversions.ToDouble(Utilities.c_INVALID_ELEVATION);
				}

			}

		}




	}
}
