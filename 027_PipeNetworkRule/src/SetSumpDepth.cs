/*
 * Sets a structure's sump depth from double parameter "142" and, when any long parameters exist,
 * its sump control type from "200". It then resizes the structure to its pipe depths. Validation
 * writes the structure's current sump depth back into "142", so the parameter matches the part.
 */
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;

namespace PipeNetworkRule
{
    public class SetSumpDepth : RuleTemplate
    {
        // Constructor
        public SetSumpDepth() : base()
        {
        }

        protected override void ApplyRuleImplement(PipeNetworkState networkState)
        {
            if (networkState is not null)
            {
                Structure oWritableStructure;
                oWritableStructure = (Structure)Utilities.CreateWritableEntity(networkState.CurrentStructureId);
                if (oWritableStructure is not null)
                {
                    ParamDoubleCollection pcd = networkState.ParamsDouble;
                    ParamLongCollection pcl = networkState.ParamsLong;
                    string sumpDepthId = "142";
                    double newSumpDepth = pcd.Value(sumpDepthId);
                    // Any long parameter being present is taken to mean "200" exists, and its
                    // value is cast directly to the sump control enum.
                    if (pcl.Count > 0)
                    {
                        // This param may be missing on old versions of 8.1 update rules
                        string sumpControlDepthId = "200";
                        oWritableStructure.ControlSumpBy = (StructureControlSumpType)pcl.Value(sumpControlDepthId);
                    }

                    // The control type is set before the depth, and the resize runs last so that
                    // it sees both values.
                    oWritableStructure.SumpDepth = newSumpDepth;
                    oWritableStructure.ResizeByPipeDepths();
                }
            }
        }


        // Must implement this
        protected override void ValidateRuleImplement(PipeNetworkState networkState)
        {
            if (networkState is not null)
            {
                Structure oStructure = (Structure)Utilities.CreateReadOnlyEntity(networkState.CurrentStructureId);
                if (oStructure is not null)
                {
                    string sumpDepthId = "142";
                    // A structure with no sump depth value reports 0.
                    double newSumpDepth = oStructure.SumpDepth.GetValueOrDefault();
                    networkState.SetDoubleOnCurrentPart(sumpDepthId, newSumpDepth);
                }
            }
        }
    }
}
