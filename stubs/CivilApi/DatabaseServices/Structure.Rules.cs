// Stand-in for the civil layer: a structure's part parameters and sump, as the part rules use them.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Structure
    {
        /// <summary>The part's own parameters by id (drop values, the last pipe's size, ...).</summary>
        public ParamDoubleCollection ParamsDouble { get; } = new ParamDoubleCollection();

        public ParamLongCollection ParamsLong { get; } = new ParamLongCollection();

        public StructureControlSumpType ControlSumpBy { get; set; } = StructureControlSumpType.ByDepth;

        /// <summary>
        /// Sets the sump below the lowest inside bottom of the connected pipes: by the sump depth,
        /// or, where the sump is held by elevation, gives the depth that elevation makes.
        /// </summary>
        /// <returns>False where no pipe is connected, so nothing sets the sump.</returns>
        public bool ResizeByPipeDepths()
        {
            double lowest = double.MaxValue;
            for (int i = 0; i < ConnectedPipesCount; i++)
            {
                var pipe = (Pipe)get_ConnectedPipe(i).GetObject(OpenMode.ForRead);
                double centre = pipe.EndStructureId == ObjectId ? pipe.EndPoint.Z : pipe.StartPoint.Z;
                lowest = Math.Min(lowest, centre - (pipe.OuterHeight - pipe.WallThickness * 2) / 2);
            }
            if (lowest == double.MaxValue)
                return false;
            if (ControlSumpBy == StructureControlSumpType.ByElevation && SumpElevation.HasValue)
                SumpDepth = lowest - SumpElevation.Value;
            else
                SumpElevation = lowest - (SumpDepth ?? 0);
            return true;
        }
    }
}
