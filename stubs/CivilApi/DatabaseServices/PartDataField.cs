// Stand-in for the civil layer: one value of a part's data (its size and family parameters).

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PartDataField
    {
        public string Name { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public object Value { get; set; }
    }
}
