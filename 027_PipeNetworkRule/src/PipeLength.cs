/*
 * Checks the current pipe's 3D centre-to-centre length against a maximum in double parameter "120"
 * and a minimum in "121". Each broken limit gets a message containing the excess. The rounded
 * actual length is then written into both parameters.
 */
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Microsoft.VisualBasic;

namespace PipeNetworkRule
{
	public class PipeLength : RuleTemplate
	{
		// Constructor
		public PipeLength() : base()
		{
			
		}

		
		protected override void ValidateRuleImplement(PipeNetworkState networkState)
		{

			if (networkState is not null)
			{

                Pipe oPipe = Utilities.GetCurrentPipe(networkState);
				if (oPipe is not null)
				{
					ParamDoubleCollection pc = networkState.ParamsDouble;
					string maxLengthId = "120";
                    string minLengthId = "121";

					double dblMaxLength = pc.Value(maxLengthId);

					// The comparison is strict, so a length equal to the limit passes. For a
					// length of 105.237 and a maximum of 100, the excess 5.237 is rounded to 5.24
					// and appended to the resource message.
					if (oPipe.Length3DCenterToCenter > dblMaxLength)
					{
                        double dblLengthViolation = oPipe.Length3DCenterToCenter - dblMaxLength;
                        dblLengthViolation = Conversions.ToDouble(Strings.Format(dblLengthViolation, "#.00"));
						string msg = null;
                        msg = networkState.RuleResourceString("150") + Conversions.ToString(dblLengthViolation);;
						networkState.SetErrorMsgOnCurrentPart(maxLengthId, msg);
					}

					double dblMinLength = pc.Value(minLengthId);
					if (oPipe.Length3DCenterToCenter < dblMinLength)
					{

                        double dblLengthViolation = dblMinLength - oPipe.Length3DCenterToCenter;
                        dblLengthViolation = Conversions.ToDouble(Strings.Format(dblLengthViolation, "#.00"));
						string msg = null;
                        msg = "Exceeds the minimum pipe length by " + Conversions.ToString(dblLengthViolation);;
						networkState.SetErrorMsgOnCurrentPart(minLengthId, msg);
					}

					
					// This is written after both checks, so the comparisons above used the limits
					// rather than the length.
					double newMinLength = Conversions.ToDouble(Strings.Format(oPipe.Length3DCenterToCenter, "#.00"));
					networkState.SetDoubleOnCurrentPart(minLengthId, newMinLength);
					networkState.SetDoubleOnCurrentPart(maxLengthId, newMinLength);

				}

			}
		}





	}
}
