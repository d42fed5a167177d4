// Stand-in for the civil layer: a whole-number parameter of a subassembly.
namespace Autodesk.Civil.Runtime
{
    public partial class ParamLong
    {
        public string Key { get; set; } = string.Empty;

        public int Value { get; set; }

        /// <summary>The name shown for the parameter, or the id of its text in the subassembly's resources.</summary>
        public string DisplayName { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public bool IsReadOnly { get; set; }
    }
}
