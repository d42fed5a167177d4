// Stand-in for the civil layer: a whole-number parameter of a subassembly.
namespace Autodesk.Civil.Runtime
{
    public class ParamLong
    {
        public string Key { get; set; } = string.Empty;

        public int Value { get; set; }
    }
}
