// Stand-in for the host CAD program's API: the path from the outermost entity down to a picked entity.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct FullSubentityPath
    {
        private readonly ObjectId[] ids;

        public FullSubentityPath(ObjectId[] objectIds)
        {
            ids = objectIds ?? new ObjectId[0];
        }

        /// <summary>The ids from the outermost container to the picked entity.</summary>
        public ObjectId[] GetObjectIds() => (ObjectId[])(ids ?? new ObjectId[0]).Clone();
    }
}
