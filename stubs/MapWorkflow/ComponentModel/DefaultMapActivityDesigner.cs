// Stand-in for the host GIS layer's workflow framework: the designer of a map activity, offering its verbs.
using System.Workflow.ComponentModel.Design;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    public class DefaultMapActivityDesigner : SequentialActivityDesigner
    {
        protected override ActivityDesignerVerbCollection Verbs
        {
            get
            {
                ActivityDesignerVerbCollection verbs = new ActivityDesignerVerbCollection();
                verbs.AddRange(base.Verbs);
                MapSequence activity = Activity as MapSequence;
                if (activity != null)
                    verbs.AddRange(activity.GetVerbs().ToArray());
                return verbs;
            }
        }
    }
}
