// Stand-in for the civil layer: the point groups a TIN surface is built from, in the order added.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class SurfaceDefinitionPointGroups
    {
        private readonly TinSurface surface;

        internal SurfaceDefinitionPointGroups(TinSurface surface)
        {
            this.surface = surface;
        }

        public int Count => surface.PointGroupIds.Count;

        public ObjectId this[int index] => surface.PointGroupIds[index];

        /// <summary>Adds the group's points to the surface, which is triangulated again.</summary>
        public void AddPointGroup(ObjectId pointGroupId)
        {
            surface.PointGroupIds.Add(pointGroupId);
            surface.AddPointsOf(pointGroupId);
        }

        /// <summary>Takes the group's points off the surface, which is triangulated again.</summary>
        public void RemoveAt(int index)
        {
            surface.PointGroupIds.RemoveAt(index);
            surface.RemovePointsOf(index);
        }
    }
}
