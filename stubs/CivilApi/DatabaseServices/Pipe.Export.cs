// Stand-in for the civil layer: a pipe's plan direction, outer size and lengths to the structures' inside edges.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Pipe
    {
        /// <summary>Plan direction from start to end, radians counter-clockwise from east.</summary>
        public double Bearing => Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X - StartPoint.X);

        /// <summary>The radius of a curved pipe; 0 for a straight one.</summary>
        public double Radius { get; set; }

        public double OuterDiameterOrWidth => InnerDiameterOrWidth + 2 * WallThickness;

        public HoldOnResizeType HoldOnResizeType { get; set; } = HoldOnResizeType.Invert;

        public FlowDirectionMethodType FlowDirectionMethod { get; set; } = FlowDirectionMethodType.BySlope;

        /// <summary>Centre-to-centre length less the half widths of the structures at its ends.</summary>
        public double Length2DToInsideEdge => Length2DCenterToCenter - EndAllowance();

        public double Length3DToInsideEdge
        {
            get
            {
                double c2c = Length2DCenterToCenter;
                return c2c <= 0 ? 0 : Length3DCenterToCenter * Length2DToInsideEdge / c2c;
            }
        }

        private double EndAllowance()
        {
            double allowance = 0;
            foreach (var id in new[] { StartStructureId, EndStructureId })
                if (!id.IsNull && id.GetObject(OpenMode.ForRead) is Structure s)
                    allowance += s.DiameterOrWidth / 2;
            return allowance;
        }
    }
}
