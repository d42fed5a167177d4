// Stand-in for the civil layer: the key of a data reference (the object's name, kind and source drawing).
namespace Autodesk.Civil.DataShortcuts
{
    public class DataShortcutKey
    {
        public string Name { get; set; } = string.Empty;

        public DataShortcutEntityType Type { get; set; }

        public string SourceDrawing { get; set; } = string.Empty;
    }
}
