// Stand-in for the host CAD program's API: helpers for symbol names and the layout blocks.
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public static class SymbolUtilityServices
    {
        public const string LayerZeroName = "0";
        public const string LinetypeContinuousName = "Continuous";
        public const string LinetypeByLayerName = "ByLayer";
        public const string LinetypeByBlockName = "ByBlock";

        public static ObjectId GetBlockModelSpaceId(Database db) => Lookup(db, BlockTableRecord.ModelSpace);

        public static ObjectId GetBlockPaperSpaceId(Database db) => Lookup(db, BlockTableRecord.PaperSpace);

        public static ObjectId GetLinetypeContinuousId(Database db)
            => (db.Find(db.LinetypeTableId.OldId) as SymbolTable)?.Lookup(LinetypeContinuousName) ?? ObjectId.Null;

        public static bool IsBlockModelSpaceName(string name) => string.Equals(name, BlockTableRecord.ModelSpace, System.StringComparison.OrdinalIgnoreCase);

        public static bool IsBlockPaperSpaceName(string name) => name != null && name.StartsWith(BlockTableRecord.PaperSpace, System.StringComparison.OrdinalIgnoreCase);

        /// <summary>Throws when a name has characters the host does not allow in symbol names.</summary>
        public static void ValidateSymbolName(string name, bool allowVerticalBar)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny("<>/\\\":;?*=`".ToCharArray()) >= 0 || !allowVerticalBar && name.Contains("|"))
                throw new Exception(ErrorStatus.InvalidInput, "Invalid symbol name: " + name);
        }

        public static string RepairSymbolName(string name, bool allowVerticalBar)
        {
            var chars = (name ?? string.Empty).ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                if ("<>/\\\":;?*=`".IndexOf(chars[i]) >= 0 || !allowVerticalBar && chars[i] == '|')
                    chars[i] = '_';
            return new string(chars);
        }

        private static ObjectId Lookup(Database db, string name)
        {
            var bt = db.Find(db.BlockTableId.OldId) as BlockTable;
            if (bt == null)
                throw new Exception(ErrorStatus.NoDatabase);
            return bt[name];
        }
    }
}
