// Stand-in for the civil layer: a point code a corridor draws feature lines for.
namespace Autodesk.Civil.DatabaseServices
{
    public class FeatureLineCodeInfo
    {
        public string CodeName { get; set; } = string.Empty;

        public bool IsConnected { get; set; }
    }
}
