// Stand-in for the civil layer: a corridor baseline's build flag, its feature line, and moving it to another alignment and profile.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Baseline
    {
        /// <summary>Whether the corridor's rebuild applies the assemblies along this baseline.</summary>
        public bool NeedsProcessing { get; set; } = true;

        /// <summary>The feature line a baseline without an alignment follows.</summary>
        public ObjectId FeatureLineId { get; set; }

        /// <summary>Makes the baseline follow the alignment and profile; the corridor is then out of date.</summary>
        public void SetAlignmentAndProfile(ObjectId alignmentId, ObjectId profileId)
        {
            AlignmentId = alignmentId;
            ProfileId = profileId;
            FeatureLineId = ObjectId.Null;
            if (Corridor != null)
                Corridor.IsOutOfDate = true;
        }
    }
}
