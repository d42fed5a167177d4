// Stand-in for the civil layer: the labels attached to a section view, by kind.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>The stand-in's labels each follow one object; a section view's labels are those that name the view.</summary>
    public partial class SectionView
    {
        public ObjectIdCollection GetSectionViewDepthLabelIds() => LabelLookup.Of<SectionViewDepthLabel>(ObjectId);

        public ObjectIdCollection GetSectionViewOffsetElevationLabelIds() => LabelLookup.Of<SectionViewOffsetElevationLabel>(ObjectId);

        public ObjectIdCollection GetSectionSegmentLabelGroupIds() => LabelLookup.Of<GeneralSegmentLabel>(ObjectId);

        public ObjectIdCollection GetSectionGradeBreakLabelGroupIds() => LabelLookup.Of<StationElevationLabel>(ObjectId);

        public ObjectIdCollection GetSectionOffsetLabelGroupIds() => LabelLookup.Of<StationOffsetLabel>(ObjectId);

        public ObjectIdCollection GetSectionMinorOffsetLabelGroupIds() => LabelLookup.Of<StationOffsetLabel>(ObjectId);

        public ObjectIdCollection GetSectionProjectionLabelIds() => LabelLookup.Of<NoteLabel>(ObjectId);

        /// <summary>Labels of pipes and structures drawn in the view (the stand-in draws no network parts in section views, so a view holds none).</summary>
        public ObjectIdCollection GetPipeSectionLabelIds() => new ObjectIdCollection();

        public ObjectIdCollection GetStructureSectionLabelIds() => new ObjectIdCollection();
    }
}
