/*
 * Holds the fields of one structure in a pipe network. VesperCivil3DPipeNetwork fills and writes
 * them in a fixed order, with every measure as a double in memory and as a float or double on
 * disk. String properties start as null unless set.
 */
namespace Autodesk.CVE.Data.Vesper
{
    public class VesperCivil3DPipeStructure
    {
        /// <summary>
        /// Declaration order here does not match the serialized order in the network's Read and
        /// Write. The file layout follows those methods, so reordering these properties changes
        /// nothing on disk.
        /// </summary>
        public int BoundingShape { get; set; }
        public string Cover { get; set; }
        public string Frame { get; set; }
        public string Grate { get; set; }
        public int ConnectedPartCount { get; set; }
        public int ConnectedPipesCount { get; set; }
        public string NetworkId { get; set; }
        public string NetworkName { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Material { get; set; }
        public string PartDefId { get; set; }
        public string PartDescription { get; set; }
        public string PartSizeName { get; set; }
        public string PartSubType { get; set; }
        public int PartType { get; set; }
        public double Rotation { get; set; }
        public double Height { get; set; }
        public double FrameHeight { get; set; }
        public double FrameDiameter { get; set; }
        public double WallThickness { get; set; }
        public double FloorThickness { get; set; }
        public double ConeHeight { get; set; }
        public double RimElevation { get; set; }
        public double RimToSumpHeight { get; set; }
        public double SumpDepth { get; set; }
        public double SumpElevation { get; set; }
        public double BarrelPipeClearance { get; set; }
        public double DiameterOrWidth { get; set; }
        public double InnerDiameterOrWidth { get; set; }
        public Lanvitec.Math.Core.Vec3D Position { get; set; }
        public double Length { get; set; }
        public double InnerLength { get; set; }
    }
}
