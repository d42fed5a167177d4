/*
 * Applies and checks minimum and maximum cover for the current pipe. Apply follows the same
 * sequence as CoverAndSlope: it sets LastPipeElevation from the upstream structure's drop, then
 * calls the Utilities surface or no-surface helper, here passing true as the last argument.
 * Validation runs only when the pipe has a reference surface. It asks the pipe whether either
 * cover limit is violated, writes the actual minimum and maximum cover into parameters "111" and
 * "112", and sets a message for each.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Microsoft.VisualBasic;

namespace PipeNetworkRule
{
	public class PipeCover : RuleTemplate
	{
		// Constructor
		public PipeCover() : base()
		{
			
		}
		
		protected override void ApplyRuleImplement(PipeNetworkState networkState)
		{

			if (networkState is not null)
			{
				Pipe oPipe;
				oPipe = Utilities.GetCurrentPipe(networkState);
				Structure upstreamStructure;
				upstreamStructure = Utilities.GetUpstreamStructureReadOnly(oPipe);
				if (upstreamStructure is not null)
				{
					
					CoverAndSlope.SetupElevationFromStructureDrop(networkState, oPipe ,upstreamStructure);
					
				}
				
				Surface oSurface;
				oSurface = (Surface)Utilities.CreateReadOnlyEntity(oPipe.RefSurfaceId);
				if (oSurface == null)
				{
					Utilities.ApplyWithoutSurface(networkState, oPipe, true);
				} else
				{
					Utilities.ApplyForSurface(networkState, oPipe, oSurface, true);
				}


			}

			
		
		}

		protected override void ValidateRuleImplement(PipeNetworkState networkState)
		{


			if (networkState is not null)
			{
				Pipe oPipe = Utilities.GetCurrentPipe(networkState);
				if (oPipe is not null)
				{
					Surface oSurfaceCheck = (Surface)Utilities.CreateReadOnlyEntity(oPipe.RefSurfaceId);
					ParamDoubleCollection pc = networkState.ParamsDouble;
					// The non-short-circuit & evaluates both sides. A pipe without a surface gets
					// no cover values and no messages.
					if (pc is not null & oSurfaceCheck is not null)
					{


						double maxCover;
	                    string maxCoverId = "112";
						double minCover;
						string minCoverId = "111";
	                    maxCover = pc.Value(maxCoverId);
						minCover = pc.Value(minCoverId);
						
						Point3d[] minCoverPoints = null;
						double[] minCoverParams = null;
						double[] minCoverValues = null;
						bool minCoverViolated = oPipe.IsMinCoverViolated(minCover, ref minCoverPoints, ref minCoverParams, ref minCoverValues);
						
						Point3d[] maxCoverPoints = null;
						double[] maxCoverParams = null;
						double[] maxCoverValues = null;
						bool maxCoverViolated = oPipe.IsMaxCoverViolated(maxCover, ref maxCoverPoints, ref maxCoverParams, ref maxCoverValues);
						
						networkState.SetDoubleOnCurrentPart(minCoverId, oPipe.MinimumCover);
						networkState.SetDoubleOnCurrentPart(maxCoverId, oPipe.MaximumCover);
						
						string msg;
						msg = "";
						if (minCoverViolated)
						{
							msg = networkState.RuleResourceString("145");
						}
						// An empty string is written when the limit holds, so a message is set for
						// both ids on every validation.
						networkState.SetErrorMsgOnCurrentPart(minCoverId, msg);
						
						
						string msg2;
						msg2 = "";
						if (maxCoverViolated)
						{
							msg2 = networkState.RuleResourceString("146");
						}
						networkState.SetErrorMsgOnCurrentPart(maxCoverId, msg2);
					}

				}
			}

		
		}
		
	}
}
