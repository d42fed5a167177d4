// Stand-in for the civil layer: a weir flow control of an outlet.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class OutletDetailFlowControlWeir : OutletDetailFlowControl
    {
        public override OutletDetailFlowControlType FlowControlType => OutletDetailFlowControlType.Weir;
        /// <summary>Width and crest in drawing units.</summary>
        public double Width { get; set; }
        public double CrestElevation { get; set; }
        public double CoefficientOfDischarge { get; set; } = 1.7;
    }
}
