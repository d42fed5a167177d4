/*
 * Holds one pipe network as two owned lists, pipes and structures, plus a reference flag. Read and
 * Write stream the base item data, then the flag, then the pipes and then the structures; each
 * list is prefixed by its count, and each child reads and writes its own body. ComputeBoundary
 * merges the pipes' own boundaries with the structures' positions. AsVesper copies every structure
 * and pipe into a separate export network, mapping each enum case by name. Dispose and Clear tear
 * the children down before the lists are emptied.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitec.Math;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil
{
    public class CivPipeNetwork : CivItem
    {
        public override CivItemType ItemType => CivItemType.PipeNetwork;

        /// <summary>
        /// The localized format string gets Head.Name as argument {0}, so the label includes the
        /// network's own name; the structure class shows a fixed label instead.
        /// </summary>
        public override string FullName => string.Format(Localizer.Get("RefNameFullCivilPipeNetwork"), Head.Name);

        public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilPipeNetwork"), Head.Name);

        public override bool CanVisualize => true;

        /// <summary>
        /// Returns the live backing list, not a copy, so items added or removed through Pipes
        /// change what Write, ComputeBoundary and AsVesper see.
        /// </summary>
        public IList<CivPipe> Pipes => _pipes;

        public IList<CivPipeStructure> Structures => _structures;

        /// <summary>
        /// Written right after the base item data and read back in the same place; Initialize
        /// resets it to false.
        /// </summary>
        public bool IsReferenceObject { get; set; }

        /// <summary>
        /// Readonly, so the list object lasts for the item's whole lifetime; Clear empties it in
        /// place, which keeps references handed out by Pipes valid.
        /// </summary>
        private readonly List<CivPipe> _pipes = new List<CivPipe>();

        private readonly List<CivPipeStructure> _structures = new List<CivPipeStructure>();

        public CivPipeNetwork()
        {
            Initialize();
        }

        /// <summary>
        /// Resets the flag and runs the reconstructed-data and process-data init steps before the
        /// base init. The constructor calls it, and Clear(true) calls it again.
        /// </summary>
        private void Initialize()
        {
            IsReferenceObject = false;
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        /// <summary>
        /// Adds no state of its own and only forwards to the base step; both
        /// ClearReconstructedData(true) and Initialize call it.
        /// </summary>
        private void InitializeReconstructedData()
        {
            base.InitializeReconstructedData();
        }

        /// <summary>
        /// Forwards to the base process-data step; ClearProcessData(true) and Initialize call it.
        /// </summary>
        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        /// <summary>
        /// Children are disposed before Clear(false), which empties both lists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The Disposed guard turns a second Dispose into a no-op, so children are not disposed
            // twice.
            if (!Disposed)
            {
                // Children are touched only when disposing is true; otherwise only the Disposed
                // flag is set.
                if (disposing)
                {
                    foreach (var pipe in _pipes)
                    {
                        pipe.Dispose();
                    }

                    foreach (var structure in _structures)
                    {
                        structure.Dispose();
                    }

                    // Clear calls Clear on each pipe and structure and then empties both lists.
                    Clear(false);
                }
                Disposed = true;
            }
        }

        /// <summary>
        /// Clears each child, empties both lists, then resets this item's own data. With initialize
        /// true the flag goes back to false and the init steps run again before the base Clear;
        /// with false the cleared state is left as it is.
        /// </summary>
        public override void Clear(bool initialize)
        {
            foreach (var pipe in _pipes)
            {
                pipe.Clear();
            }

            foreach (var structure in _structures)
            {
                structure.Clear();
            }

            // The lists are emptied only after every child has been cleared; emptying them first
            // would leave the children uncleared and unreachable from here.
            _pipes.Clear();
            _structures.Clear();

            ClearReconstructedData(initialize);
            ClearProcessData(initialize);
            if (initialize)
            {
                Initialize();
            }

            base.Clear(initialize);
        }

        /// <summary>
        /// Runs this class's init step before the base clear when asked; this class keeps no
        /// reconstructed data of its own.
        /// </summary>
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
        /// Fields must be read in exactly the order Write emits them: base data, the flag, the pipe
        /// count and pipes, then the structure count and structures. Each child is created fresh
        /// and given this network as its parent.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);

            IsReferenceObject = br.ReadBoolean();

            // A count of 0 skips the loop; a negative count also skips it, since i < count is
            // false at once.
            int count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                // Items are appended to the lists as they stand; Read does not empty them first.
                CivPipe pipe = new CivPipe();
                pipe.Read(br, parameters, this);
                _pipes.Add(pipe);
            }

            // The same local is reused for the structure count, which follows the last pipe's
            // bytes in the stream.
            count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                CivPipeStructure structure = new CivPipeStructure();
                structure.Read(br, parameters, this);
                _structures.Add(structure);
            }
        }

        /// <summary>
        /// Each count is written as an Int32 taken from List.Count, directly before its items, so
        /// Read knows how many children to build.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            // is reference
            bw.Write(IsReferenceObject);

            // pipes
            bw.Write(_pipes.Count);
            foreach (var pipe in _pipes)
            {
                pipe.Write(bw);
            }

            // structure
            bw.Write(_structures.Count);
            foreach (var structure in _structures)
            {
                structure.Write(bw);
            }
        }

        /// <summary>
        /// Stores the result in Boundary as well as returning it. With no pipes and no structures
        /// the boundary is null rather than an empty box.
        /// </summary>
        public override Boundary ComputeBoundary()
        {
            if (_pipes.Count == 0 && _structures.Count == 0)
            {
                Boundary = null;
            }
            else
            {
                Boundary = new Boundary();

                foreach (var pipe in _pipes)
                {
                    // Each pipe contributes its own computed boundary, so pipe extents are
                    // recomputed on every call.
                    Boundary.Apply(pipe.ComputeBoundary());
                }

                foreach (var structure in _structures)
                {
                    // A structure adds only its insertion point, and its diameter, length and
                    // height are not added to the extent. For example, one structure at (10, 20,
                    // 5) and no pipes gives a boundary that covers just that point.
                    Boundary.Apply(structure.Position);
                }
            }

            return Boundary;
        }

        /// <summary>
        /// Prints the base text followed only by the two counts, without per-item details.
        /// </summary>
        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText() + "\n--- Item Data ---\n");
            sb.AppendFormat("# Pipes      : {0}\n", _pipes.Count);
            sb.AppendFormat("# Structures : {0}\n", _structures.Count);

            return sb.ToString();
        }

        /// <summary>
        /// Builds an export copy of the network. It returns null when there are no pipes, even if
        /// structures exist. Structures are copied before pipes, each in list order.
        /// </summary>
        public Vesper.VesperCivil3DPipeNetwork AsVesper()
        {
            if (_pipes.Count == 0)
            {
                return null;
            }

            // The network id is the head's handle taken as it is, while the child handles below
            // are converted to upper-case hex.
            string id = Head.UniqueHandle;

            var network = new Vesper.VesperCivil3DPipeNetwork(Head.Name, Head.Description, id);
            foreach (var structure in _structures)
            {
                var newStruct = new Vesper.VesperCivil3DPipeStructure();
                // The new structure is added to the export list before its fields are set; the
                // list holds the reference, so the later assignments still show through.
                network.Structures.Add(newStruct);
                newStruct.Position = structure.Position;
                newStruct.Cover = structure.Cover;
                newStruct.Frame = structure.Frame;
                newStruct.Grate = structure.Grate;
                newStruct.ConnectedPartCount = structure.ConnectedPartCount;
                newStruct.ConnectedPipesCount = structure.ConnectedPipesCount;
                // Convert.ToString(long, 16) gives lower-case hex with no prefix, which is then
                // upper-cased. A handle of 255 becomes "FF" and 0 becomes "0", while a negative
                // handle becomes its 16-digit two's-complement form.
                newStruct.NetworkId = Convert.ToString(structure.PipeNetworkHandle, 16).ToUpperInvariant();
                newStruct.NetworkName = structure.NetworkName;
                newStruct.Name = structure.Head.Name;
                newStruct.DisplayName = structure.Head.DisplayName;
                newStruct.Material = structure.Material;
                newStruct.PartDefId = Convert.ToString(structure.PartDefHandle, 16).ToUpperInvariant();
                newStruct.PartDescription = structure.PartDescription;
                newStruct.PartSizeName = structure.PartSizeName;
                newStruct.PartSubType = structure.PartSubType;
                newStruct.Rotation = structure.Rotation;
                newStruct.Height = structure.Height;
                newStruct.FrameHeight = structure.FrameHeight;
                newStruct.FrameDiameter = structure.FrameDiameter;
                newStruct.WallThickness = structure.WallThickness;
                newStruct.FloorThickness = structure.FloorThickness;
                newStruct.ConeHeight = structure.ConeHeight;
                newStruct.RimElevation = structure.RimElevation;
                newStruct.RimToSumpHeight = structure.RimToSumpHeight;
                newStruct.SumpDepth = structure.SumpDepth;
                newStruct.SumpElevation = structure.SumpElevation;
                newStruct.BarrelPipeClearance = structure.BarrelPipeClearance;
                newStruct.DiameterOrWidth = structure.DiameterOrWidth;
                newStruct.InnerDiameterOrWidth = structure.InnerDiameterOrWidth;
                newStruct.Length = structure.Length;
                newStruct.InnerLength = structure.InnerLength;

                // Each enum is mapped case by case by name; a value with no matching case leaves
                // BoundingShape as the new export object had it.
                switch (structure.BoundingShape)
                {
                    case CivBoundingShapeType.Undefined:
                        newStruct.BoundingShape = Vesper.VesperCivil3DBoundingShapeType.Undefined;
                        break;
                    case CivBoundingShapeType.Box:
                        newStruct.BoundingShape = Vesper.VesperCivil3DBoundingShapeType.Box;
                        break;
                    case CivBoundingShapeType.Cylinder:
                        newStruct.BoundingShape = Vesper.VesperCivil3DBoundingShapeType.Cylinder;
                        break;
                    case CivBoundingShapeType.Sphere:
                        newStruct.BoundingShape = Vesper.VesperCivil3DBoundingShapeType.Sphere;
                        break;
                }

                // Ten part types map one to one. A member added to CivPartType without a case here
                // falls through, and this method leaves PartType unset.
                switch (structure.PartType)
                {
                    case CivPartType.UndefinedPartType:
                        newStruct.PartType = Vesper.VesperCivil3DPartType.UndefinedPartType;
                        break;
                    case CivPartType.Channel:
                        newStruct.PartType = Vesper.VesperCivil3DPartType.Channel;
                        break;
                    case CivPartType.Conduit:
                        newStruct.PartType = Vesper.VesperCivil3DPartType.Conduit;
                        break;
                    case CivPartType.Pipe:
                        newStruct.PartType = Vesper.VesperCivil3DPartType.Pipe;
                        break;
                    case CivPartType.StructEquipment:
                        newStruct.PartType = Vesper.VesperCivil3DPartType.StructEquipment;
                        break;
                    case CivPartType.StructGeneral:
                        newStruct.PartType = Vesper.VesperCivil3DPartType.StructGeneral;
                        break;
                    case CivPartType.StructInletOutlet:
                        newStruct.PartType = Vesper.VesperCivil3DPartType.StructInletOutlet;
                        break;
                    case CivPartType.StructJunction:
                        newStruct.PartType = Vesper.VesperCivil3DPartType.StructJunction;
                        break;
                    case CivPartType.StructNull:
                        newStruct.PartType = Vesper.VesperCivil3DPartType.StructNull;
                        break;
                    case CivPartType.Wire:
                        newStruct.PartType = Vesper.VesperCivil3DPartType.Wire;
                        break;
                }
            }
            // Pipes are copied in list order, after all structures.
            foreach (var pipe in _pipes)
            {
                var newPipe = new Vesper.VesperCivil3DPipe();
                network.Pipes.Add(newPipe);
                newPipe.StartPoint = pipe.StartPoint;
                newPipe.EndPoint = pipe.EndPoint;
                newPipe.Name = pipe.Head.Name;
                newPipe.DisplayName = pipe.Head.DisplayName;
                newPipe.Description = pipe.Head.Description;
                newPipe.PartDescription = pipe.PartDescription;
                newPipe.PartSizeName = pipe.PartSizeName;
                newPipe.PartSubType = pipe.PartSubType;
                // Uses the same hex conversion as NetworkId above, so a start handle of 4096
                // becomes "1000".
                newPipe.StartStructureHandle = Convert.ToString(pipe.StartStructureHandle, 16).ToUpperInvariant();
                newPipe.EndStructureHandle = Convert.ToString(pipe.EndStructureHandle, 16).ToUpperInvariant();
                newPipe.Bearing = pipe.Bearing;
                newPipe.Radius = pipe.Radius;
                newPipe.Slope = pipe.Slope;
                newPipe.InnerDiameterOrWidth = pipe.InnerDiameterOrWidth;
                newPipe.InnerHeight = pipe.InnerHeight;
                newPipe.OuterDiameterOrWidth = pipe.OuterDiameterOrWidth;
                newPipe.OuterHeight = pipe.OuterHeight;
                newPipe.MinimumCover = pipe.MinimumCover;
                newPipe.MaximumCover = pipe.MaximumCover;
                newPipe.Length2DCenterToCenter = pipe.Length2DCenterToCenter;
                newPipe.Length3DCenterToCenter = pipe.Length3DCenterToCenter;
                newPipe.Length2DToInsideEdge = pipe.Length2DToInsideEdge;
                newPipe.Length3DToInsideEdge = pipe.Length3DToInsideEdge;

                // The hold-on-resize type goes to the shorter HORType property; each of the three
                // values maps by name.
                switch (pipe.HoldOnResizeType)
                {
                    case CivHoldOnResizeType.Centerline:
                        newPipe.HORType = Vesper.VesperCivil3DHoldOnResizeType.Centerline;
                        break;
                    case CivHoldOnResizeType.Crown:
                        newPipe.HORType = Vesper.VesperCivil3DHoldOnResizeType.Crown;
                        break;
                    case CivHoldOnResizeType.Invert:
                        newPipe.HORType = Vesper.VesperCivil3DHoldOnResizeType.Invert;
                        break;
                }

                switch (pipe.SubEntityType)
                {
                    case CivPipeSubEntityType.Curved:
                        newPipe.PSEType = Vesper.VesperCivil3DPipeSubEntityType.Curved;
                        break;
                    case CivPipeSubEntityType.Flex:
                        newPipe.PSEType = Vesper.VesperCivil3DPipeSubEntityType.Flex;
                        break;
                    case CivPipeSubEntityType.Segmented:
                        newPipe.PSEType = Vesper.VesperCivil3DPipeSubEntityType.Segmented;
                        break;
                    case CivPipeSubEntityType.Straight:
                        newPipe.PSEType = (Vesper.VesperCivil3DPipeSubEntityType.Straight);
                        break;
                }

                // FlowDirection and FlowDirectionMethod are separate enums, and only the method
                // has BySlope; each value maps to the export member of the same name.
                switch (pipe.FlowDirection)
                {
                    case CivFlowDirectionType.Bidirectional:
                        newPipe.FlowDirection = Vesper.VesperCivil3DFlowDirectionType.Bidirectional;
                        break;
                    case CivFlowDirectionType.EndToStart:
                        newPipe.FlowDirection = Vesper.VesperCivil3DFlowDirectionType.EndToStart;
                        break;
                    case CivFlowDirectionType.StartToEnd:
                        newPipe.FlowDirection = Vesper.VesperCivil3DFlowDirectionType.StartToEnd;
                        break;
                }

                switch (pipe.FlowDirectionMethod)
                {
                    case CivFlowDirectionMethodType.Bidirectional:
                        newPipe.FlowDirectionMethod = Vesper.VesperCivil3DFlowDirectionMethodType.Bidirectional;
                        break;
                    case CivFlowDirectionMethodType.BySlope:
                        newPipe.FlowDirectionMethod = Vesper.VesperCivil3DFlowDirectionMethodType.BySlope;
                        break;
                    case CivFlowDirectionMethodType.EndToStart:
                        newPipe.FlowDirectionMethod = Vesper.VesperCivil3DFlowDirectionMethodType.EndToStart;
                        break;
                    case CivFlowDirectionMethodType.StartToEnd:
                        newPipe.FlowDirectionMethod = Vesper.VesperCivil3DFlowDirectionMethodType.StartToEnd;
                        break;
                }

                // Eight cross-section shapes map one to one; any other value leaves
                // CrossSectionalShape unset by this method.
                switch (pipe.CrossSectionalShape)
                {
                    case CivSweptShapeType.Undefined:
                        newPipe.CrossSectionalShape = Vesper.VesperCivil3DSweptShapeType.Undefined;
                        break;
                    case CivSweptShapeType.Arched:
                        newPipe.CrossSectionalShape = Vesper.VesperCivil3DSweptShapeType.Arched;
                        break;
                    case CivSweptShapeType.Circular:
                        newPipe.CrossSectionalShape = Vesper.VesperCivil3DSweptShapeType.Circular;
                        break;
                    case CivSweptShapeType.CustomShape:
                        newPipe.CrossSectionalShape = Vesper.VesperCivil3DSweptShapeType.CustomShape;
                        break;
                    case CivSweptShapeType.EggShaped:
                        newPipe.CrossSectionalShape = Vesper.VesperCivil3DSweptShapeType.EggShaped;
                        break;
                    case CivSweptShapeType.Elliptical:
                        newPipe.CrossSectionalShape = Vesper.VesperCivil3DSweptShapeType.Elliptical;
                        break;
                    case CivSweptShapeType.HorizontalElliptical:
                        newPipe.CrossSectionalShape = Vesper.VesperCivil3DSweptShapeType.HorizontalElliptical;
                        break;
                    case CivSweptShapeType.Rectangular:
                        newPipe.CrossSectionalShape = Vesper.VesperCivil3DSweptShapeType.Rectangular;
                        break;
                }
            }
            return network;
        }
    }
}
