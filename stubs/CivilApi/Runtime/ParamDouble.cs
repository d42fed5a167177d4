// Stand-in for the civil layer: a real-number parameter of a subassembly.
namespace Autodesk.Civil.Runtime
{
    public partial class ParamDouble
    {
        public string Key { get; set; } = string.Empty;

        /// <summary>The name shown for the parameter, or the id of its text in the subassembly's resources.</summary>
        public string DisplayName { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public double Value { get; set; }

        public bool IsReadOnly { get; set; }
    }
}
