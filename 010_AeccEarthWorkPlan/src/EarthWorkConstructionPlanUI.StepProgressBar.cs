using System.Windows.Forms;

namespace AeccEarthWorkPlan
{
    public partial class EarthWorkConstructionPlanUI
    {
        /// <summary>The overall progress of a plan: one step for each stage drawn.</summary>
        public class StepProgressBar : ProgressBar
        {
            public StepProgressBar()
            {
                Step = 1;
            }

            /// <summary>Moves on one stage, never past the end.</summary>
            public void IncStep()
            {
                if (Value < Maximum)
                    Value += 1;
                Application.DoEvents();
            }
        }
    }
}
