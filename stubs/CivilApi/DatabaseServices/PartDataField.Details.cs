// Stand-in for the civil layer: a part data field's units, the values it may take and whether it may be changed.

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PartDataField
    {
        /// <summary>The meaning of the field's value among a part's sizes.</summary>
        public PartContextType Context { get; set; } = PartContextType.Undefined;

        public string Units { get; set; } = string.Empty;

        public bool IsReadOnly { get; set; }

        /// <summary>The values the field may take; empty for a free value.</summary>
        public PartDataList ValueList { get; set; } = new PartDataList();

        public bool IsFromList => ValueList.Count > 0;
    }
}
