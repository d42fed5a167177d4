// Stand-in for the civil layer: a free-discharge flow control of an outlet.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class OutletDetailFlowControlFreeDischarge : OutletDetailFlowControl
    {
        public override OutletDetailFlowControlType FlowControlType => OutletDetailFlowControlType.FreeDischarge;
    }
}
