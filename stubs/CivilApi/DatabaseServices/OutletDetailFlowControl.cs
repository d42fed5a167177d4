// Stand-in for the civil layer: the flow control of a storm-water outlet (orifice, weir or free discharge).
namespace Autodesk.Civil.DatabaseServices
{
    public abstract class OutletDetailFlowControl
    {
        public abstract OutletDetailFlowControlType FlowControlType { get; }
    }
}
