// Stand-in for the civil layer: the labels of a pipe.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Pipe
    {
        public ObjectIdCollection GetAvailablePipeLabelIds() => LabelLookup.Of<Label>(ObjectId);

        /// <summary>Labels spanning several pipes (the stand-in's labels each follow one object, so these are the pipe's own).</summary>
        public ObjectIdCollection GetAvailableSpanningPipeLabelIds() => LabelLookup.Of<GeneralSegmentLabel>(ObjectId);
    }
}
