// Stand-in for the civil layer: one named value of a whole-number subassembly parameter.
namespace Autodesk.Civil.Runtime
{
    public class ParamLongEnumEntry
    {
        public string Name { get; set; } = string.Empty;

        /// <summary>The name shown, or the id of its text in the subassembly's resources.</summary>
        public string DisplayName { get; set; } = string.Empty;

        public int Value { get; set; }
    }
}
