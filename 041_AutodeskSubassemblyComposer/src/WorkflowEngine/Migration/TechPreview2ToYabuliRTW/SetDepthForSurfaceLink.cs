/*
 * Sets Depth to 0.0 wherever it is {x:Null} on StripSurfaceActivity and StripSurfaceAuxActivity
 * elements.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview2ToYabuliRTW
{
    internal class SetDepthForSurfaceLink : SetDefValueForProperty
    {
        public SetDepthForSurfaceLink() : base(new[] { "StripSurfaceActivity", "StripSurfaceAuxActivity" }, "Depth", "0.0")
        {
        }
    }
}
