// Stand-in for the civil layer: an orifice flow control of an outlet.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class OutletDetailFlowControlOrifice : OutletDetailFlowControl
    {
        public override OutletDetailFlowControlType FlowControlType => OutletDetailFlowControlType.Orifice;
        /// <summary>Diameter and invert in drawing units.</summary>
        public double Diameter { get; set; }
        public double InvertElevation { get; set; }
        public double CoefficientOfDischarge { get; set; } = 0.6;
    }
}
