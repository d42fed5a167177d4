// Stand-in for the civil layer: setting a flow segment's type.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class FlowSegment
    {
        public void SetFlowType(TR55FlowSegmentType flowType) => FlowType = flowType;
    }
}
