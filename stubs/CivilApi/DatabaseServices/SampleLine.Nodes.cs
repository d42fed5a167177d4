// Stand-in for the civil layer: a sample line's number, lock and the sections and section views made from it.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SampleLine
    {
        public bool LockToStation { get; set; } = true;

        /// <summary>The sample line's number in its group.</summary>
        public int Number { get; set; }

        /// <summary>The section views drawn for the sample line.</summary>
        public ObjectIdCollection GetSectionViewIds()
        {
            var ids = new ObjectIdCollection();
            foreach (var view in DrawingObjects.Where<SectionView>(Database, v => v.SampleLineId == ObjectId))
                ids.Add(view.ObjectId);
            return ids;
        }

        /// <summary>The sections cut at the sample line, one for each surface of the drawing.</summary>
        public ObjectIdCollection GetSectionIds()
        {
            var ids = new ObjectIdCollection();
            foreach (ObjectId surfaceId in DrawingObjects.IdsOf<Surface>(Database))
                ids.Add(GetSectionId(surfaceId));
            return ids;
        }

        /// <summary>The section of the source cut at the sample line, kept in the drawing.</summary>
        public ObjectId GetSectionId(ObjectId sourceId)
        {
            foreach (var existing in DrawingObjects.Where<Section>(Database, s => s.SourceId == sourceId && s.OwnerLineId == ObjectId))
                return existing.ObjectId;
            var section = GetSection(sourceId);
            section.SourceId = sourceId;
            section.OwnerLineId = ObjectId;
            section.Station = Station;
            section.SourceType = sourceId.GetObject(OpenMode.ForRead) is GridSurface ? SectionSourceType.GridSurface : SectionSourceType.TinSurface;
            return DrawingObjects.AddToModelSpace(Database, section);
        }
    }
}
