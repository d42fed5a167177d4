// Stand-in for the civil layer: the pipe runs a pressure network keeps.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PressurePipeNetwork
    {
        [DrawingField]
        private List<PressurePipeRun> pipeRuns = new List<PressurePipeRun>();

        public IList<PressurePipeRun> PipeRuns => pipeRuns;

        public bool HasPipeRun => pipeRuns.Count > 0;

        /// <summary>Adds a run of the parts given along the alignment and profile.</summary>
        public PressurePipeRun AddPipeRun(string name, ObjectId alignmentId, ObjectId profileId, IEnumerable<ObjectId> partIds)
        {
            var run = new PressurePipeRun { Name = name, AlignmentId = alignmentId, ProfileId = profileId, PartIds = new List<ObjectId>(partIds) };
            pipeRuns.Add(run);
            return run;
        }
    }
}
