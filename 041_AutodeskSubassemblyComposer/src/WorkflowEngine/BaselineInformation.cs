/*
 * Describes a baseline location by station, elevation, region bounds, grade and curve turn
 * direction; the preview subclass supplies fixed starting values.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public abstract class BaselineInformation
    {
        public double Station { get; set; }
        public virtual double Elevation { get; set; }
        public double RegionStart { get; set; }
        public double RegionEnd { get; set; }

        /// <summary>
        /// Virtual, like Elevation, so a subclass may compute these instead of storing them.
        /// </summary>
        public virtual double Grade { get; set; }
        public virtual TurnDirection TurnDirection { get; set; }
    }

    public class PreviewBaselineInformation: BaselineInformation
    {
        public PreviewBaselineInformation()
        {
            Station = 0.0;
            Elevation = 0.0;
            RegionStart = 0.0;
            RegionEnd = 0.0;
            Grade = 0.0;
            TurnDirection = TurnDirection.NotInCurve;
        }
    }
}
