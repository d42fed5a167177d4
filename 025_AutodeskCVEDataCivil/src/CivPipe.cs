using System;
using System.Linq;
using System.Text;
using System.IO;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil
{
    /// <summary>
    /// Civil 3D pipe
    /// </summary>
    public class CivPipe : CivItem
    {  
        #region Public properties

        /// <summary>
        /// Corduroy object type, intended to be overridden by child objects
        /// </summary>
        public override CivItemType ItemType { get { return CivItemType.Pipe; } }

        /// <summary>
        /// Reference name in extracted XML file, full text version
        /// </summary>
        public override string FullName { get { return Localizer.Get("RefNameFullCivilPipe"); } }

        /// <summary>
        /// Reference name in extracted XML file, short text version
        /// </summary>
        public override string ShortName { get { return Localizer.Get("RefNameShortCivilPipe"); } }

        /// <summary>
        /// Part Description associated with this part size
        /// </summary>
        public string PartDescription { get; set; }
        
        /// <summary>
        /// Size Name
        /// </summary>
        public string PartSizeName { get; set; }

        /// <summary>
        /// Size Type, e.g. must include "Circle" or "Box", case sensitive
        /// </summary>
        public string PartSubType { get; set; }

        /// <summary>
        /// Handle to start structure
        /// </summary>
        public long StartStructureHandle { get; set; }

        /// <summary>
        /// Handle to end structure
        /// </summary>
        public long EndStructureHandle { get; set; }

        /// <summary>
        /// Part bearing
        /// </summary>
        public double Bearing { get; set; }

        /// <summary>
        /// Curve radius
        /// </summary>
        public double Radius { get; set; }

        /// <summary>
        /// Part slope
        /// </summary>
        public double Slope { get; set; }

        /// <summary>
        /// Inner part diameter, only on circular parts
        /// </summary>
        public double InnerDiameterOrWidth { get; set; }

        /// <summary>
        /// Inner part height
        /// </summary>
        public double InnerHeight { get; set; }

        /// <summary>
        /// Outer part diameter, only on circular parts
        /// </summary>
        public double OuterDiameterOrWidth { get; set; }

        /// <summary>
        /// Outer part height
        /// </summary>
        public double OuterHeight { get; set; }

        /// <summary>
        /// Minimum cover
        /// </summary>
        public double MinimumCover { get; set; }

        /// <summary>
        /// Maximum cover
        /// </summary>
        public double MaximumCover { get; set; }

        /// <summary>
        /// Length between center-to-center of structures
        /// </summary>
        public double Length2DCenterToCenter { get; set; }

        /// <summary>
        /// Length between center-to-center of structures
        /// </summary>
        public double Length3DCenterToCenter { get; set; }

        /// <summary>
        /// Length between insuid edge of structures
        /// </summary>
        public double Length2DToInsideEdge { get; set; }

        /// <summary>
        /// Length between insuid edge of structures
        /// </summary>
        public double Length3DToInsideEdge { get; set; }

        /// <summary>
        /// Start point
        /// </summary>
        public Vec3D StartPoint { get; set; }

        /// <summary>
        /// End point
        /// </summary>
        public Vec3D EndPoint { get; set; }


        /// <summary>
        /// Hold resizing type
        /// </summary>
        public CivHoldOnResizeType HoldOnResizeType { get; set; }

        /// <summary>
        /// Sub entity type
        /// </summary>
        public CivPipeSubEntityType SubEntityType { get; set; }

        /// <summary>
        /// Flow dir
        /// </summary>
        public CivFlowDirectionType FlowDirection { get; set; }

        /// <summary>
        /// Flow dir method
        /// </summary>
        public CivFlowDirectionMethodType FlowDirectionMethod { get; set; }

        /// <summary>
        /// CS Shape
        /// </summary>
        public CivSweptShapeType CrossSectionalShape { get; set; }

        /// <summary>
        /// Energy grade line our
        /// </summary>
        public double EnergyGradeLineUp { get; set; }

        /// <summary>
        /// Energy grade line in
        /// </summary>
        public double EnergyGradeLineDown { get; set; }

        /// <summary>
        /// Hydraulic grade line our
        /// </summary>
        public double HydraulicGradeLineUp { get; set; }
        
        /// <summary>
        /// Hydraulic grade line in
        /// </summary>
        public double HydraulicGradeLineDown { get; set; }

        /// <summary>
        /// Mapped (reconstructed) start box structure. This can be null if it could not be mapped with the given handle.
        /// </summary>
        public CivPipeStructure StartStructure { get; set; }

        /// <summary>
        /// Mapped (reconstructed) end box structure. This can be null if it could not be mapped with the given handle.
        /// </summary>
        public CivPipeStructure EndStructure { get; set; }

        #endregion

        #region Construction / destruction / clearing

        /// <summary>
        /// Constructor
        /// </summary>
        public CivPipe()
        {
            // Constructing runs the same reset as Clear(true).
            Initialize();
        }

        /// <summary>
        /// Initializes source data
        /// </summary>
        private void Initialize()
        {
            PartDescription = null;
            PartSizeName = null;
            PartSubType = null;
            StartStructureHandle = 0;
            EndStructureHandle = 0;
            Bearing = 0;
            Radius = 0;
            Slope = 0;
            InnerDiameterOrWidth = 0;
            InnerHeight = 0;
            OuterDiameterOrWidth = 0;
            OuterHeight = 0;
            MinimumCover = 0;
            MaximumCover = 0;
            Length2DCenterToCenter = 0;
            Length3DCenterToCenter = 0;
            Length2DToInsideEdge = 0;
            Length3DToInsideEdge = 0;
            EnergyGradeLineUp = 0;
            EnergyGradeLineDown = 0;
            HydraulicGradeLineUp = 0;
            HydraulicGradeLineDown = 0;
            StartPoint = Vec3D.Zero;
            EndPoint = Vec3D.Zero;
            HoldOnResizeType = CivHoldOnResizeType.None;
            SubEntityType = CivPipeSubEntityType.None;
            FlowDirection = CivFlowDirectionType.None;
            FlowDirectionMethod = CivFlowDirectionMethodType.None;
            // The shape default is Undefined while the other enums default to None; Read replaces
            // all of them.
            CrossSectionalShape = CivSweptShapeType.Undefined;
            // Structure links stay null until Reconstruct finds them by handle.
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        /// <summary>
        /// Initializes mapped (usable) data
        /// </summary>
        private void InitializeReconstructedData()
        {
            StartStructure = null;
            EndStructure = null;

            base.InitializeReconstructedData();
        }

        /// <summary>
        /// Initializes processed data
        /// </summary>
        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        /// <summary>
        /// Releases all unmanaged resources
        /// </summary>
        /// <param name="disposing">True disposes managed and unmanaged resources. False only releases unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            // The Disposed flag makes a second Dispose call a no-op; the pipe owns no child items.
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
        /// Resets the data for this object to its default state
        /// </summary>
        /// <param name="initialize">Re-initializes the object, including a call to <see cref="Initialize"/></param>
        public override void Clear(bool initialize)
        {
            ClearReconstructedData(initialize);
            ClearProcessData(initialize);

            // With initialize false, every source field keeps its value.
            if (initialize)
                Initialize();

            base.Clear(initialize);
        }

        /// <summary>
        /// Clears mapped (usable) data
        /// </summary>
        /// <param name="initialize">Re-initializes the object, including a call to <see cref="InitializeReconstructedData"/></param>
        public override void ClearReconstructedData(bool initialize)
        {
            if (initialize)
                InitializeReconstructedData();

            base.ClearReconstructedData(initialize);
        }

        /// <summary>
        /// Clears processed data
        /// </summary>
        /// <param name="initialize">Re-initializes the object, including a call to <see cref="InitializeProcessData"/></param>
        public override void ClearProcessData(bool initialize)
        {
            if (initialize)
                InitializeProcessData();

            base.ClearProcessData(initialize);
        }

        #endregion

        #region IO

        /// <summary>
        /// Reads a serialized item from an open binary reader
        /// </summary>
        /// <param name="br">Open binary reader</param>
        /// <param name="parameters">Export parameters applicable during the extract phase</param>
        /// <param name="parent">Parent item</param>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            // Field order must match Write exactly: base, three strings, two handles, eighteen
            // doubles, two points, five enum names.
            base.Read(br, parameters, parent);

            PartDescription = IoHelper.ReadString(br);
            PartSizeName = IoHelper.ReadString(br);
            PartSubType = IoHelper.ReadString(br);
            // The start handle comes before the end handle; swapping them reverses the pipe's
            // structure links.
            StartStructureHandle = br.ReadInt64();
            EndStructureHandle = br.ReadInt64();
            // These eighteen doubles are positional with no tags, so inserting or reordering one
            // corrupts every value after it.
            Bearing = br.ReadDouble();
            Radius = br.ReadDouble();
            Slope = br.ReadDouble();
            InnerDiameterOrWidth = br.ReadDouble();
            InnerHeight = br.ReadDouble();
            OuterDiameterOrWidth = br.ReadDouble();
            OuterHeight = br.ReadDouble();
            MinimumCover = br.ReadDouble();
            MaximumCover = br.ReadDouble();
            Length2DCenterToCenter = br.ReadDouble();
            Length3DCenterToCenter = br.ReadDouble();
            Length2DToInsideEdge = br.ReadDouble();
            Length3DToInsideEdge = br.ReadDouble();
            EnergyGradeLineUp = br.ReadDouble();
            EnergyGradeLineDown = br.ReadDouble();
            HydraulicGradeLineUp = br.ReadDouble();
            HydraulicGradeLineDown = br.ReadDouble();
            StartPoint = IoHelper.ReadVec3D(br);
            EndPoint = IoHelper.ReadVec3D(br);
            // Enums are stored by name, not number, so renaming an enum member breaks reading of
            // older streams. Enum.Parse throws when a stored name has no matching member, and that
            // aborts the read.
            HoldOnResizeType = (CivHoldOnResizeType)Enum.Parse(typeof(CivHoldOnResizeType), IoHelper.ReadString(br));
            SubEntityType = (CivPipeSubEntityType)Enum.Parse(typeof(CivPipeSubEntityType), IoHelper.ReadString(br));
            FlowDirection = (CivFlowDirectionType)Enum.Parse(typeof(CivFlowDirectionType), IoHelper.ReadString(br));
            FlowDirectionMethod = (CivFlowDirectionMethodType)Enum.Parse(typeof(CivFlowDirectionMethodType), IoHelper.ReadString(br));
            CrossSectionalShape = (CivSweptShapeType)Enum.Parse(typeof(CivSweptShapeType), IoHelper.ReadString(br));
        }

        /// <summary>
        /// Writes this source data to an open binary writer
        /// </summary>
        /// <param name="bw">Open binary writer</param>
        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            IoHelper.Write(bw, PartDescription);
            IoHelper.Write(bw, PartSizeName);
            IoHelper.Write(bw, PartSubType);
            bw.Write(StartStructureHandle);
            bw.Write(EndStructureHandle);
            bw.Write(Bearing);
            bw.Write(Radius);
            bw.Write(Slope);
            bw.Write(InnerDiameterOrWidth);
            bw.Write(InnerHeight);
            bw.Write(OuterDiameterOrWidth);
            bw.Write(OuterHeight);
            bw.Write(MinimumCover);
            bw.Write(MaximumCover);
            bw.Write(Length2DCenterToCenter);
            bw.Write(Length3DCenterToCenter);
            bw.Write(Length2DToInsideEdge);
            bw.Write(Length3DToInsideEdge);
            bw.Write(EnergyGradeLineUp);
            bw.Write(EnergyGradeLineDown);
            bw.Write(HydraulicGradeLineUp);
            bw.Write(HydraulicGradeLineDown);

            IoHelper.Write(bw, StartPoint);
            IoHelper.Write(bw, EndPoint);
            // Enum values are written as names via ToString to match the Enum.Parse calls in Read.
            IoHelper.Write(bw, HoldOnResizeType.ToString());
            IoHelper.Write(bw, SubEntityType.ToString());
            IoHelper.Write(bw, FlowDirection.ToString());
            IoHelper.Write(bw, FlowDirectionMethod.ToString());
            IoHelper.Write(bw, CrossSectionalShape.ToString());
        }

        /// <summary>
        /// Computes the boundary for the object
        /// </summary>
        /// <returns>Object boundary</returns>
        public override Boundary ComputeBoundary()
        {
            // The boundary covers only the two end points; curvature from Radius and the pipe's
            // diameter are not included.
            Boundary = new Boundary();
            Boundary.Apply(StartPoint);
            Boundary.Apply(EndPoint);
            return Boundary;
        }

        /// <summary>
        /// Converts this source data to a human readable format.
        /// </summary>
        public override string AsText()
        {
            StringBuilder sb = new StringBuilder();

            // Base object first
            sb.Append(base.AsText() + "\n--- Item Data ---\n");

            sb.AppendFormat("PartDescription        : {0}\n", PartDescription);
            sb.AppendFormat("PartSizeName           : {0}\n", PartSizeName);
            sb.AppendFormat("PartSubType            : {0}\n", PartSubType);
            sb.AppendFormat("Structure ID Start/End : {0} / {1}\n", StartStructureHandle, EndStructureHandle);
            sb.AppendFormat("Cover Min/Max          : {0} / {1}\n", MinimumCover, MaximumCover);
            sb.AppendFormat("Length C2C 2D/3D       : {0} / {1}\n", Length2DCenterToCenter, Length3DCenterToCenter);
            sb.AppendFormat("Length 2IE 2D/3D       : {0} / {1}\n", Length2DToInsideEdge, Length3DToInsideEdge);
            sb.AppendFormat("Bearing                : {0}\n", Bearing);
            sb.AppendFormat("Radius                 : {0}\n", Radius);
            sb.AppendFormat("Slope                  : {0}\n", Slope);
            sb.AppendFormat("InnerHeight            : {0}\n", InnerHeight);
            sb.AppendFormat("OuterHeight            : {0}\n", OuterHeight);
            sb.AppendFormat("InnerDiameterOrWidth   : {0}\n", InnerDiameterOrWidth);
            sb.AppendFormat("OuterDiameterOrWidth   : {0}\n", OuterDiameterOrWidth);
            sb.AppendFormat("HoldOnResizeType       : {0}\n", HoldOnResizeType);
            sb.AppendFormat("SubEntityType          : {0}\n", SubEntityType);
            sb.AppendFormat("FlowDirection          : {0}\n", FlowDirection);
            sb.AppendFormat("FlowDirectionMethod    : {0}\n", FlowDirectionMethod);
            sb.AppendFormat("CrossSectionalShape    : {0}\n", CrossSectionalShape);
            sb.AppendFormat("EnergyGradeLineUp    : {0}\n", EnergyGradeLineUp);
            sb.AppendFormat("EnergyGradeLineDown    : {0}\n", EnergyGradeLineDown);
            sb.AppendFormat("HydraulicGradeLineUp    : {0}\n", HydraulicGradeLineUp);
            sb.AppendFormat("HydraulicGradeLineDown    : {0}\n", HydraulicGradeLineDown);
            sb.AppendFormat("StartPoint             : {0}\n", StartPoint);
            sb.AppendFormat("EndPoint               : {0}\n", EndPoint);

            return sb.ToString();
        }

        #endregion

        #region Reconstruction

        /// <summary>
        /// Reconstructs data based on serialized source data
        /// </summary>
        public void Reconstruct()
        {
            // Lookup goes through the root's parameters rather than a passed-in table, so Root and
            // its lookup table must be set before this is called.
            var item = Root.Parameters.LookupTable.GetByHandle(StartStructureHandle.ToString());
            // A missed lookup keeps the previous link; a found item that is not a CivPipeStructure
            // sets the link to null.
            if (item != null)
                StartStructure = item as CivPipeStructure;

            item = Root.Parameters.LookupTable.GetByHandle(EndStructureHandle.ToString());
            if (item != null)
                EndStructure = item as CivPipeStructure;
        }
        #endregion
    }
}
