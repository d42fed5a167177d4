// Stand-in for the civil layer: finds the root prospector folders of a drawing.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A drawing made here keeps its civil objects in no folders: every root is null.</summary>
    public static class FolderUtil
    {
        public static ObjectId GetAlignmentRootFolder(AlignmentType type, Database db) => ObjectId.Null;

        public static ObjectId GetNonAlignmentRootFolder(RXClass rxClass, Database db) => ObjectId.Null;
    }
}
