// Stand-in for the civil layer: how a whole-number subassembly parameter is read and shown (access, order, kind, named values).
namespace Autodesk.Civil.Runtime
{
    public partial class ParamLong
    {
        public ParamAccessType Access { get; set; } = ParamAccessType.Input;

        /// <summary>The place of the parameter in the list shown to the user.</summary>
        public int DisplayOrder { get; set; }

        public TypeInfoLong TypeInfo { get; set; } = TypeInfoLong.Generic;

        /// <summary>The named values the parameter is picked from, in order (none for a plain number).</summary>
        public System.Collections.Generic.List<ParamLongEnumEntry> EnumEntries { get; set; } = new System.Collections.Generic.List<ParamLongEnumEntry>();

        public uint EnumCount() => (uint)EnumEntries.Count;

        /// <summary>The name, shown name and value of a named value, by index.</summary>
        public void GetEnumData(uint index, ref string name, ref string displayName, ref int value)
        {
            var entry = EnumEntries[(int)index];
            name = entry.Name;
            displayName = entry.DisplayName;
            value = entry.Value;
        }
    }
}
