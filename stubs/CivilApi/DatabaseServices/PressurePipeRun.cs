// Stand-in for the civil layer: a pressure pipe run, parts of a pressure network laid along an alignment and a profile.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class PressurePipeRun
    {
        public PressurePipeRun() { }

        public string Name { get; set; } = string.Empty;

        public ObjectId AlignmentId { get; set; }

        /// <summary>The profile the run's parts follow, and the profile they are compared with.</summary>
        public ObjectId ProfileId { get; set; }

        public ObjectId ReferenceProfileId { get; set; }

        /// <summary>Distance of the parts from the profile, measured to the point the offset type names.</summary>
        public double VerticalOffset { get; set; }

        public PressurePipeRunVerticalOffsetType VerticalOffsetType { get; set; } = PressurePipeRunVerticalOffsetType.Center;

        /// <summary>The run's parts in their order along it.</summary>
        public List<ObjectId> PartIds { get; set; } = new List<ObjectId>();

        public ObjectIdCollection GetPartIds() => new ObjectIdCollection(PartIds.ToArray());
    }
}
