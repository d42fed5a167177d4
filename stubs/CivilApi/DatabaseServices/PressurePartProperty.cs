// Stand-in for the civil layer: one value of a pressure part's data.

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PressurePartProperty
    {
        public string DisplayName { get; set; } = string.Empty;

        public object Value { get; set; }
    }
}
