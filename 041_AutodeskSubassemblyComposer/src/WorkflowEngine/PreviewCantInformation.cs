/*
 * Sets up preview cant data as undefined, with zero track width and a centerline pivot, taking
 * rail delta elevations from the layout cant text when it parses.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class PreviewCantInformation : CantInformation
    {
        public PreviewCantInformation() : base()
        {
            IsDefined = false;
            TrackWidth = 0;
            try {
                RightRailDeltaElevation = double.Parse(LayoutCantData.RightRailDeltaElevation);
                LeftRailDeltaElevation = double.Parse(LayoutCantData.LeftRailDeltaElevation);
            } catch {}
            PivotType = CantPivotType.CenterLine;
        }
   }
}
