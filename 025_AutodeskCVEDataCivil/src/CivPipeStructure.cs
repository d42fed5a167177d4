/*
 * Carries one pipe-network structure as flat fields: descriptive strings, two long handles, two
 * connection counts, a run of double dimensions and elevations, a position and two enums.
 * Initialize resets every field to null, zero, the origin or the Undefined enum values. Read and
 * Write move the same fields through a binary stream in one fixed order, and AsText dumps them for
 * display. The owning network builds these through Read, uses Position for its boundary and copies
 * the fields into its export form.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
    public class CivPipeStructure : CivItem
    {
        public override CivItemType ItemType => CivItemType.PipeStructure;

        /// <summary>
        /// Unlike the network, the label takes no format argument, so every structure shows the
        /// same localized name.
        /// </summary>
        public override string FullName => Localizer.Get("RefNameFullCivilPipeStructure");

        public override string ShortName => Localizer.Get("RefNameShortCivilPipeStructure");

        public string Cover { get; set; }

        public string Frame { get; set; }

        public string Grate { get; set; }

        public string NetworkName { get; set; }

        public string Material { get; set; }

        public string PartDescription { get; set; }

        public string PartSizeName { get; set; }

        public string PartSubType { get; set; }

        /// <summary>
        /// Written as an Int64. The network's export turns it into upper-case hex, while AsText
        /// prints it in decimal.
        /// </summary>
        public long PipeNetworkHandle { get; set; }

        public long PartDefHandle { get; set; }

        /// <summary>
        /// Only stored, read, written and reported; nothing in this class checks it against a list
        /// of connected parts.
        /// </summary>
        public int ConnectedPartCount { get; set; }

        public int ConnectedPipesCount { get; set; }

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

        public double Length { get; set; }

        public double InnerLength { get; set; }

        /// <summary>
        /// The only geometry the network uses for its boundary; the structure's size fields do not
        /// feed into it.
        /// </summary>
        public Vec3D Position { get; set; }

        /// <summary>
        /// Serialized as its member name, not its numeric value.
        /// </summary>
        public CivPartType PartType { get; set; }

        public CivBoundingShapeType BoundingShape { get; set; }

        public CivPipeStructure()
        {
            Initialize();
        }

        /// <summary>
        /// Sets every field to its empty value, then runs the init steps and the base init. The
        /// constructor and Clear(true) both call it.
        /// </summary>
        private void Initialize()
        {
            Cover = null;
            Frame = null;
            Grate = null;
            NetworkName = null;
            Material = null;
            PartDescription = null;
            PartSizeName = null;
            PartSubType = null;
            PipeNetworkHandle = 0;
            PartDefHandle = 0;
            ConnectedPartCount = 0;
            ConnectedPipesCount = 0;
            Rotation = 0.0;
            Height = 0.0;
            FrameHeight = 0.0;
            FrameDiameter = 0.0;
            WallThickness = 0.0;
            FloorThickness = 0.0;
            ConeHeight = 0.0;
            RimElevation = 0.0;
            RimToSumpHeight = 0.0;
            SumpDepth = 0.0;
            SumpElevation = 0.0;
            BarrelPipeClearance = 0.0;
            DiameterOrWidth = 0.0;
            InnerDiameterOrWidth = 0.0;
            Length = 0.0;
            InnerLength = 0.0;
            // Vec3D.Zero is used here rather than a null-like value, so a structure that was never
            // read still adds the origin point to a network boundary.
            Position = Vec3D.Zero;
            PartType = CivPartType.UndefinedPartType;
            BoundingShape = CivBoundingShapeType.Undefined;
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        private void InitializeReconstructedData()
        {
            base.InitializeReconstructedData();
        }

        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        /// <summary>
        /// Has no children, so disposal clears its own data once and marks it disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    Clear(false);
                }

                Disposed = true;
            }
        }

        /// <summary>
        /// With initialize false the field values stay as they were, and only the clear hooks and
        /// the base Clear run. With true every field goes back to its default.
        /// </summary>
        public override void Clear(bool initialize)
        {
            ClearReconstructedData(initialize);
            ClearProcessData(initialize);
            if (initialize)
            {
                Initialize();
            }

            base.Clear(initialize);
        }

        public override void ClearReconstructedData(bool initialize)
        {
            if (initialize)
            {
                InitializeReconstructedData();
            }

            base.ClearReconstructedData(initialize);
        }

        public override void ClearProcessData(bool initialize)
        {
            if (initialize)
            {
                InitializeProcessData();
            }

            base.ClearProcessData(initialize);
        }

        /// <summary>
        /// Field order has to match Write exactly. The stream carries no field tags, so a mismatch
        /// shifts every later field.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);

            Cover = IoHelper.ReadString(br);
            Frame = IoHelper.ReadString(br);
            Grate = IoHelper.ReadString(br);
            NetworkName = IoHelper.ReadString(br);
            Material = IoHelper.ReadString(br);
            PartDescription = IoHelper.ReadString(br);
            PartSizeName = IoHelper.ReadString(br);
            PartSubType = IoHelper.ReadString(br);
            // Handles are read as 8 bytes each and counts as 4 bytes each, matching the long and
            // int values Write emits.
            PipeNetworkHandle = br.ReadInt64();
            PartDefHandle = br.ReadInt64();
            ConnectedPartCount = br.ReadInt32();
            ConnectedPipesCount = br.ReadInt32();
            Rotation = br.ReadDouble();
            Height = br.ReadDouble();
            FrameHeight = br.ReadDouble();
            FrameDiameter = br.ReadDouble();
            WallThickness = br.ReadDouble();
            FloorThickness = br.ReadDouble();
            ConeHeight = br.ReadDouble();
            RimElevation = br.ReadDouble();
            RimToSumpHeight = br.ReadDouble();
            SumpDepth = br.ReadDouble();
            SumpElevation = br.ReadDouble();
            BarrelPipeClearance = br.ReadDouble();
            DiameterOrWidth = br.ReadDouble();
            InnerDiameterOrWidth = br.ReadDouble();
            Length = br.ReadDouble();
            InnerLength = br.ReadDouble();
            // Read with IoHelper, paired with the Vec3D overload of IoHelper.Write used by Write.
            Position = IoHelper.ReadVec3D(br);
            // Enum.Parse takes the stored name. A name that is not a member throws
            // ArgumentException, and a null string throws ArgumentNullException, so renaming an
            // enum member breaks reading data written under the old name.
            PartType = (CivPartType)Enum.Parse(typeof(CivPartType), IoHelper.ReadString(br));
            BoundingShape = (CivBoundingShapeType)Enum.Parse(typeof(CivBoundingShapeType), IoHelper.ReadString(br));
        }

        /// <summary>
        /// Writes the base data first, then the fields in the order Read expects.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            IoHelper.Write(bw, Cover);
            IoHelper.Write(bw, Frame);
            IoHelper.Write(bw, Grate);
            IoHelper.Write(bw, NetworkName);
            IoHelper.Write(bw, Material);
            IoHelper.Write(bw, PartDescription);
            IoHelper.Write(bw, PartSizeName);
            IoHelper.Write(bw, PartSubType);
            bw.Write(PipeNetworkHandle);
            bw.Write(PartDefHandle);
            bw.Write(ConnectedPartCount);
            bw.Write(ConnectedPipesCount);
            bw.Write(Rotation);
            bw.Write(Height);
            bw.Write(FrameHeight);
            bw.Write(FrameDiameter);
            bw.Write(WallThickness);
            bw.Write(FloorThickness);
            bw.Write(ConeHeight);
            bw.Write(RimElevation);
            bw.Write(RimToSumpHeight);
            bw.Write(SumpDepth);
            bw.Write(SumpElevation);
            bw.Write(BarrelPipeClearance);
            bw.Write(DiameterOrWidth);
            bw.Write(InnerDiameterOrWidth);
            bw.Write(Length);
            bw.Write(InnerLength);
            IoHelper.Write(bw, Position);
            // Enums are written as their names, so CivPartType.StructJunction becomes
            // "StructJunction", which Read turns back with Enum.Parse.
            IoHelper.Write(bw, PartType.ToString());
            IoHelper.Write(bw, BoundingShape.ToString());
        }

        /// <summary>
        /// Dumps the fields one per line with aligned labels; a null string prints as empty text
        /// through AppendFormat.
        /// </summary>
        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText() + "\n--- Item Data ---\n");
            sb.AppendFormat("# Connected Parts    : {0}\n", ConnectedPartCount);
            sb.AppendFormat("# Connected Pipes    : {0}\n", ConnectedPipesCount);
            sb.AppendFormat("PartType             : {0}\n", PartType);
            sb.AppendFormat("BoundingShape        : {0}\n", BoundingShape);
            sb.AppendFormat("Position             : {0}\n", Position);
            sb.AppendFormat("PartDescription      : {0}\n", PartDescription);
            sb.AppendFormat("PartSizeName         : {0}\n", PartSizeName);
            sb.AppendFormat("PartSubType          : {0}\n", PartSubType);
            sb.AppendFormat("NetworkName          : {0}\n", NetworkName);
            sb.AppendFormat("PipeNetworkHandle    : {0}\n", PipeNetworkHandle);
            sb.AppendFormat("PartDefHandle        : {0}\n", PartDefHandle);
            sb.AppendFormat("Cover                : {0}\n", Cover);
            sb.AppendFormat("Frame                : {0}\n", Frame);
            sb.AppendFormat("Grate                : {0}\n", Grate);
            sb.AppendFormat("Material             : {0}\n", Material);
            sb.AppendFormat("Rotation             : {0}\n", Rotation);
            sb.AppendFormat("Height               : {0}\n", Height);
            sb.AppendFormat("FrameHeight          : {0}\n", FrameHeight);
            sb.AppendFormat("FrameDiameter        : {0}\n", FrameDiameter);
            sb.AppendFormat("WallThickness        : {0}\n", WallThickness);
            sb.AppendFormat("FloorThickness       : {0}\n", FloorThickness);
            sb.AppendFormat("ConeHeight           : {0}\n", ConeHeight);
            sb.AppendFormat("RimElevation         : {0}\n", RimElevation);
            sb.AppendFormat("RimToSumpHeight      : {0}\n", RimToSumpHeight);
            sb.AppendFormat("SumpDepth            : {0}\n", SumpDepth);
            sb.AppendFormat("SumpElevation        : {0}\n", SumpElevation);
            sb.AppendFormat("BarrelPipeClearance  : {0}\n", BarrelPipeClearance);
            sb.AppendFormat("DiameterOrWidth      : {0}\n", DiameterOrWidth);
            sb.AppendFormat("InnerDiameterOrWidth : {0}\n", InnerDiameterOrWidth);
            sb.AppendFormat("Length               : {0}\n", Length);
            sb.AppendFormat("InnerLength          : {0}\n", InnerLength);

            return sb.ToString();
        }
    }
}
