/*
 * Holds one pipe's data as plain auto-properties with no logic or validation, so each value is
 * stored exactly as set and the string properties stay null until assigned.
 */
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Vesper
{
    public class VesperCivil3DPipe
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public string PartDescription { get; set; }
        
        public string PartSizeName { get; set; }

        public string PartSubType { get; set; }

        /// <summary>
        /// The structure handles are plain strings; nothing here checks that they refer to an
        /// existing structure or that the start and end handles differ.
        /// </summary>
        public string StartStructureHandle { get; set; }

        public string EndStructureHandle { get; set; }

        public int HORType { get; set; }

        public int PSEType { get; set; }

        public int FlowDirection { get; set; }

        public int FlowDirectionMethod { get; set; }

        public Vec3D StartPoint { get; set; }

        public Vec3D EndPoint { get; set; }

        public double Bearing { get; set; }

        public double Radius { get; set; }

        public double Slope { get; set; }

        public int CrossSectionalShape { get; set; }

        public double InnerDiameterOrWidth { get; set; }

        public double InnerHeight { get; set; }

        public double OuterDiameterOrWidth { get; set; }

        public double OuterHeight { get; set; }

        public double MinimumCover { get; set; }

        public double MaximumCover { get; set; }

        /// <summary>
        /// None of these four lengths is computed from StartPoint and EndPoint, so whoever moves
        /// either point must update them separately.
        /// </summary>
        public double Length2DCenterToCenter { get; set; }

        public double Length3DCenterToCenter { get; set; }

        public double Length2DToInsideEdge { get; set; }

        public double Length3DToInsideEdge { get; set; }

    }
}
