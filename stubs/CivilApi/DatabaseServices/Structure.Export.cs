// Stand-in for the civil layer: a structure's size, frame and grate, cover and connections.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Structure
    {
        public double DiameterOrWidth => (InnerDiameterOrWidth ?? 0) + 2 * WallThickness;

        public double Length => (InnerLength ?? InnerDiameterOrWidth ?? 0) + 2 * WallThickness;

        public double FloorThickness { get; set; }

        public double ConeHeight { get; set; }

        public double BarrelPipeClearance { get; set; }

        public string Frame { get; set; } = string.Empty;

        public string Grate { get; set; } = string.Empty;

        public double FrameHeight { get; set; }

        public double FrameDiameter { get; set; }

        /// <summary>Rotation about the insertion point, radians.</summary>
        public double Rotation { get; set; }

        /// <summary>From the rim down to the bottom of the floor.</summary>
        public double Height => (RimElevation ?? Position.Z) - (SumpElevation ?? Position.Z) + FloorThickness;

        /// <summary>The catalog name of the structure's cover (lid).</summary>
        public string Cover { get; set; } = string.Empty;

        /// <summary>The parts connected to the structure: its pipes.</summary>
        public int ConnectedPartCount => ConnectedPipesCount;
    }
}
