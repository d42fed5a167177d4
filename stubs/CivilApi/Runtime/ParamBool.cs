// Stand-in for the civil layer: a yes/no parameter of a subassembly.
namespace Autodesk.Civil.Runtime
{
    public partial class ParamBool
    {
        public string Key { get; set; } = string.Empty;

        /// <summary>The name shown for the parameter, or the id of its text in the subassembly's resources.</summary>
        public string DisplayName { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public bool Value { get; set; }

        public bool IsReadOnly { get; set; }
    }
}
