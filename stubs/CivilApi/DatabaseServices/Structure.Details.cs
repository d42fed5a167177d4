// Stand-in for the civil layer: a structure's plan coordinates, its connected pipes (by index) and their depths below the rim, and its labels.
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Structure
    {
        public double Easting => Position.X;

        public double Northing => Position.Y;

        /// <summary>The connected pipes, by index (pipes in drawing order).</summary>
        public ObjectId[] ConnectedPipe => Enumerable.Range(0, ConnectedPipesCount).Select(get_ConnectedPipe).ToArray();

        public string[] GetConnectedPipeNames() => ConnectedPipe.Select(id => ((Pipe)id.GetObject(OpenMode.ForRead)).Name).ToArray();

        private Pipe PipeAt(int index) => (Pipe)get_ConnectedPipe(index).GetObject(OpenMode.ForRead);

        /// <summary>The centreline elevation of the connected pipe's end at this structure.</summary>
        private double EndCentre(int index)
        {
            var pipe = PipeAt(index);
            return pipe.EndStructureId == ObjectId ? pipe.EndPoint.Z : pipe.StartPoint.Z;
        }

        private double Rim => RimElevation ?? Position.Z;

        /// <summary>Depths below the rim of the connected pipe's centreline, invert and outer top at this structure.</summary>
        public double get_PipeCenterDepth(int index) => Rim - EndCentre(index);

        public double get_PipeInvertDepth(int index) => Rim - (EndCentre(index) - InsideHeight(PipeAt(index)) / 2);

        public double get_PipeOuterTopDepth(int index)
        {
            var pipe = PipeAt(index);
            double outside = pipe.OuterHeight > 0 ? pipe.OuterHeight : InsideHeight(pipe) + 2 * pipe.WallThickness;
            return Rim - (EndCentre(index) + outside / 2);
        }

        /// <summary>A pipe's inside height: its inner height, or for a circular pipe given by diameter only, that diameter.</summary>
        private static double InsideHeight(Pipe pipe) => pipe.InnerHeight > 0 ? pipe.InnerHeight : pipe.InnerDiameterOrWidth;

        public double get_PipeInnerDiameterOrWidth(int index) => PipeAt(index).InnerDiameterOrWidth;

        public double[] PipeCenterDepth => Enumerable.Range(0, ConnectedPipesCount).Select(get_PipeCenterDepth).ToArray();

        public double[] PipeInvertDepth => Enumerable.Range(0, ConnectedPipesCount).Select(get_PipeInvertDepth).ToArray();

        public ObjectIdCollection GetAvailableStructureLabelIds() => LabelLookup.Of<Label>(ObjectId);
    }
}
