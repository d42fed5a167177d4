/*
 * Checks the pipes joined to the current structure against a maximum inner size held in double
 * parameter "140". Validation opens each connected pipe read-only and tracks both the largest
 * inner diameter or width and whether any pipe exceeds the limit. It then writes that largest size
 * back to the parameter and attaches a single message if the limit was broken.
 */
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Microsoft.VisualBasic;

namespace PipeNetworkRule
{
	public class MaximumPipeSize : RuleTemplate
	{
		// Constructor
		public MaximumPipeSize() : base()
		{
		}


		// Must implement this
		protected override void ValidateRuleImplement(PipeNetworkState networkState)
		{

			if (networkState is not null)
			{
				Structure oStructure = (Structure)Utilities.CreateReadOnlyEntity(networkState.CurrentStructureId);
				if (oStructure is not null)
				{

					ParamDoubleCollection pc = networkState.ParamsDouble;
					if (pc is not null)
					{
						string maxLengthId = "140";
						double dblParamStructureMaxSize = pc.Value(maxLengthId);

						int i;
						double dblViolation = 0d;
						double dblMaxPipeSize = 0d;
						bool bViolation = false;


						int lastPipeIndex = oStructure.ConnectedPipesCount - 1;
						// With no connected pipes, lastPipeIndex is -1, so the loop is skipped, 0
						// is written and no message is set. For a limit of 0.6 and pipes of 0.45,
						// 0.75 and 0.9, the written value is 0.9 and the message is set.
						for (i = 0; i <= lastPipeIndex; i++)
						{
							Pipe oPipe = (Pipe)Utilities.CreateReadOnlyEntity(oStructure.get_ConnectedPipe(i));

							if (oPipe.InnerDiameterOrWidth > dblMaxPipeSize)
							{
								dblMaxPipeSize = oPipe.InnerDiameterOrWidth;
							}

							if (oPipe.InnerDiameterOrWidth > dblParamStructureMaxSize)
							{
								bViolation = true;
								double dblPipeViolation = oPipe.InnerDiameterOrWidth - dblParamStructureMaxSize;
								if (dblPipeViolation > dblViolation)
								{
									dblViolation = dblPipeViolation;
									double newValue = Conversions.ToDouble(Strings.Format(oPipe.InnerDiameterOrWidth, "#.00"));
									networkState.SetDoubleOnCurrentPart(maxLengthId, newValue);
								}
							}
						}

						// This write replaces any value written inside the loop with the unrounded
						// largest size.
						networkState.SetDoubleOnCurrentPart(maxLengthId, dblMaxPipeSize);

						if (bViolation)
						{
							string msg;
							msg = networkState.RuleResourceString("149");
							networkState.SetErrorMsgOnCurrentPart(maxLengthId, msg);
						}
					}

				}


			}

		}


	}
}
