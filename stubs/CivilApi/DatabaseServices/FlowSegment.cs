// Stand-in for the civil layer: one segment of a catchment's time-of-concentration flow path.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class FlowSegment
    {
        public int Index { get; set; }
        public TR55FlowSegmentType FlowType { get; set; } = TR55FlowSegmentType.Sheet;
        public ShallowFlowSurfaceType SurfaceType { get; set; } = ShallowFlowSurfaceType.Paved;
        /// <summary>Length in drawing units, slope in percent.</summary>
        public double Length { get; set; }
        public double Slope { get; set; }
        public double ManningRoughness { get; set; }
        public double Rainfall2yr24hr { get; set; }
        public double CrossSectionArea { get; set; }
        public double WettedPerimeter { get; set; }
        public double Velocity { get; set; }
        /// <summary>Travel time in minutes, when the segment has what its method needs.</summary>
        public double TravelTime { get; set; }
        public bool IsTravelTimeCalculated { get; set; }
    }
}
