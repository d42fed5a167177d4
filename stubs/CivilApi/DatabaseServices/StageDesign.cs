// Stand-in for the civil layer: one stage of an underground storage's design, the share of its volume water can fill from that depth down.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class StageDesign
    {
        public double Depth { get; set; }

        /// <summary>The share of the stage's volume that holds water (0 to 1).</summary>
        public double VoidRatio { get; set; } = 1.0;
    }
}
