/*
 * Serializes a pipe network as one element: three header strings, a list of pipe records and a
 * list of structure records, followed by the child elements held by the base class. Write emits
 * the header strings and both counts, then every pipe, then every structure, then the children,
 * and finally calls WriteChunkLength with the start position it saved. Read consumes the same
 * sequence after seeking to FilePosition, which Write sets to that saved start. Both methods take
 * a doublePrecision flag that switches every geometric value between 8-byte doubles and 4-byte
 * floats, so a stream has to be read with the flag it was written with. Clear empties both lists
 * and can reset the header strings, and AsString renders everything as indented text.
 */
namespace Autodesk.CVE.Data.Vesper;

public class VesperCivil3DPipeNetwork : VesperElement
{
    public override VesperElementType ElementType => VesperElementType.Civil3DPipeNetwork;
    public override int ElementVersion => 1;
    public override bool AllowIndividualReading => true;
    public override bool AllowSelection => true;

    /// <summary>
    /// Read and Write handle the header strings in the order Name, Handle, Description, which is
    /// not the constructor's parameter order.
    /// </summary>
    public string Name { get; set; }
    public string Description { get; set; }
    public string Handle { get; set; }

    /// <summary>
    /// Exposes the private list itself, so callers add and remove pipes through this property. The
    /// backing field is readonly and is only emptied by Clear, never replaced, so a reference taken
    /// from Pipes stays current.
    /// </summary>
    public System.Collections.Generic.IList<VesperCivil3DPipe> Pipes => _pipes;
    private readonly System.Collections.Generic.List<VesperCivil3DPipe> _pipes = new();

    /// <summary>
    /// Same pattern as Pipes; structure records are serialized after all pipe records.
    /// </summary>
    public System.Collections.Generic.IList<VesperCivil3DPipeStructure> Structures => _structures;
    private readonly System.Collections.Generic.List<VesperCivil3DPipeStructure> _structures = new();


    /// <summary>
    /// Initialize sets the three header strings to empty, so a new network writes empty strings
    /// rather than null for them.
    /// </summary>
    public VesperCivil3DPipeNetwork() { Initialize(); }
    /// <summary>
    /// Initialize runs first and the arguments then overwrite its values, so passing null here
    /// leaves that property null.
    /// </summary>
    public VesperCivil3DPipeNetwork(string name, string description, string handle)
    {
        Initialize();
        Name = name;
        Description = description;
        Handle = handle;
    }


    /// <summary>
    /// Used by both constructors and by Clear when initialize is true; it resets only the header
    /// strings, not the lists.
    /// </summary>
    private void Initialize()
    {
        Name = string.Empty;
        Description = string.Empty;
        Handle = string.Empty;
    }


    /// <summary>
    /// Defaults to double precision, matching the single-argument Write.
    /// </summary>
    public override void Read(System.IO.BinaryReader br) { Read(br, true); }
    /// <summary>
    /// Fields are read by position with no names or tags, so each read here must mirror Write field
    /// by field and type by type.
    /// </summary>
    public override void Read(System.IO.BinaryReader br, bool doublePrecision)
    {
        try
        {
            // Seeking from FilePosition rather than using the current stream position lets this
            // element be read on its own. Write stores its chunkStart into FilePosition, so a
            // network written through the same stream is found again here.
            br.BaseStream.Seek(FilePosition, System.IO.SeekOrigin.Begin);
            // The chunk length is consumed to step past it, but the returned value is discarded
            // and the parsing below is not checked against it.
            VesperFormat.ReadChunkLength(br, doublePrecision);

            Name = VesperFormat.ReadBinString(br);
            Handle = VesperFormat.ReadBinString(br);
            Description = VesperFormat.ReadBinString(br);

            // Both counts come before any record, so all pipe records precede all structure
            // records. A count of zero or below skips its loop, because the loop condition fails
            // at once.
            int pipeCount = br.ReadInt32();
            int structCount = br.ReadInt32();

            for (int i = 0; i < pipeCount; i++)
            {
                VesperCivil3DPipe pipe = new VesperCivil3DPipe();
                // The pipe joins the list before its fields are read, so if the stream ends
                // partway, a partly filled pipe stays in Pipes while the exception below is raised
                // and IsRead stays false.
                _pipes.Add(pipe);

                // Eight strings, then five 32-bit integers, in exactly Write's order. The start
                // and end structure handles are kept as text and are not matched to structure
                // objects here.
                pipe.Name = VesperFormat.ReadBinString(br);
                pipe.DisplayName = VesperFormat.ReadBinString(br);
                pipe.Description = VesperFormat.ReadBinString(br);
                pipe.PartDescription = VesperFormat.ReadBinString(br);
                pipe.PartSizeName = VesperFormat.ReadBinString(br);
                pipe.PartSubType = VesperFormat.ReadBinString(br);
                pipe.StartStructureHandle = VesperFormat.ReadBinString(br);
                pipe.EndStructureHandle = VesperFormat.ReadBinString(br);
                pipe.HORType = br.ReadInt32();
                pipe.PSEType = br.ReadInt32();
                pipe.FlowDirection = br.ReadInt32();
                pipe.FlowDirectionMethod = br.ReadInt32();
                pipe.CrossSectionalShape = br.ReadInt32();

                // Nineteen numbers follow: six point coordinates and thirteen scalars. That is 152
                // bytes as doubles or 76 bytes as floats, so a mismatched flag shifts every later
                // field.
                if (doublePrecision)
                {
                    // C# evaluates arguments left to right, so the three reads fill X, Y and Z in
                    // stream order.
                    pipe.StartPoint = new Lanvitec.Math.Core.Vec3D(br.ReadDouble(), br.ReadDouble(), br.ReadDouble());
                    pipe.EndPoint = new Lanvitec.Math.Core.Vec3D(br.ReadDouble(), br.ReadDouble(), br.ReadDouble());
                    pipe.Bearing = br.ReadDouble();
                    pipe.Radius = br.ReadDouble();
                    pipe.Slope = br.ReadDouble();
                    pipe.InnerDiameterOrWidth = br.ReadDouble();
                    pipe.InnerHeight = br.ReadDouble();
                    pipe.OuterDiameterOrWidth = br.ReadDouble();
                    pipe.OuterHeight = br.ReadDouble();
                    pipe.MinimumCover = br.ReadDouble();
                    pipe.MaximumCover = br.ReadDouble();
                    pipe.Length2DCenterToCenter = br.ReadDouble();
                    pipe.Length3DCenterToCenter = br.ReadDouble();
                    pipe.Length2DToInsideEdge = br.ReadDouble();
                    pipe.Length3DToInsideEdge = br.ReadDouble();
                }
                else
                {
                    pipe.StartPoint = new Lanvitec.Math.Core.Vec3D(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                    pipe.EndPoint = new Lanvitec.Math.Core.Vec3D(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                    pipe.Bearing = br.ReadSingle();
                    pipe.Radius = br.ReadSingle();
                    pipe.Slope = br.ReadSingle();
                    pipe.InnerDiameterOrWidth = br.ReadSingle();
                    pipe.InnerHeight = br.ReadSingle();
                    pipe.OuterDiameterOrWidth = br.ReadSingle();
                    pipe.OuterHeight = br.ReadSingle();
                    pipe.MinimumCover = br.ReadSingle();
                    pipe.MaximumCover = br.ReadSingle();
                    pipe.Length2DCenterToCenter = br.ReadSingle();
                    pipe.Length3DCenterToCenter = br.ReadSingle();
                    pipe.Length2DToInsideEdge = br.ReadSingle();
                    pipe.Length3DToInsideEdge = br.ReadSingle();
                }
            }

            // Each structure record has twelve strings, then four integers, then a nineteen-number
            // block laid out like the pipe block but with structure fields.
            for (int i = 0; i < structCount; i++)
            {
                VesperCivil3DPipeStructure str = new VesperCivil3DPipeStructure();
                // As with pipes, the structure is listed before its fields are filled, so a failed
                // read can leave a partial entry.
                _structures.Add(str);

                // This order, not the declaration order in VesperCivil3DPipeStructure, defines the
                // record layout.
                str.Name = VesperFormat.ReadBinString(br);
                str.DisplayName = VesperFormat.ReadBinString(br);
                str.NetworkName = VesperFormat.ReadBinString(br);
                str.NetworkId = VesperFormat.ReadBinString(br);
                str.Cover = VesperFormat.ReadBinString(br);
                str.Frame = VesperFormat.ReadBinString(br);
                str.Grate = VesperFormat.ReadBinString(br);
                str.Material = VesperFormat.ReadBinString(br);
                str.PartDefId = VesperFormat.ReadBinString(br);
                str.PartDescription = VesperFormat.ReadBinString(br);
                str.PartSizeName = VesperFormat.ReadBinString(br);
                str.PartSubType = VesperFormat.ReadBinString(br);
                str.BoundingShape = br.ReadInt32();
                str.ConnectedPartCount = br.ReadInt32();
                str.ConnectedPipesCount = br.ReadInt32();
                str.PartType = br.ReadInt32();

                if (doublePrecision)
                {
                    str.Position = new Lanvitec.Math.Core.Vec3D(br.ReadDouble(), br.ReadDouble(), br.ReadDouble());
                    str.Rotation = br.ReadDouble();
                    str.Height = br.ReadDouble();
                    str.FrameHeight = br.ReadDouble();
                    str.FrameDiameter = br.ReadDouble();
                    str.WallThickness = br.ReadDouble();
                    str.FloorThickness = br.ReadDouble();
                    str.ConeHeight = br.ReadDouble();
                    str.RimElevation = br.ReadDouble();
                    str.RimToSumpHeight = br.ReadDouble();
                    str.SumpDepth = br.ReadDouble();
                    str.SumpElevation = br.ReadDouble();
                    str.BarrelPipeClearance = br.ReadDouble();
                    str.DiameterOrWidth = br.ReadDouble();
                    str.InnerDiameterOrWidth = br.ReadDouble();
                    str.Length = br.ReadDouble();
                    str.InnerLength = br.ReadDouble();
                }
                else
                {
                    str.Position = new Lanvitec.Math.Core.Vec3D(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                    // Rotation and the other structure measures are doubles, so each float widens
                    // exactly. Precision dropped by Write's float cast is not recovered:
                    // 1234567.89 comes back as 1234567.875.
                    str.Rotation = br.ReadSingle();
                    str.Height = br.ReadSingle();
                    str.FrameHeight = br.ReadSingle();
                    str.FrameDiameter = br.ReadSingle();
                    str.WallThickness = br.ReadSingle();
                    str.FloorThickness = br.ReadSingle();
                    str.ConeHeight = br.ReadSingle();
                    str.RimElevation = br.ReadSingle();
                    str.RimToSumpHeight = br.ReadSingle();
                    str.SumpDepth = br.ReadSingle();
                    str.SumpElevation = br.ReadSingle();
                    str.BarrelPipeClearance = br.ReadSingle();
                    str.DiameterOrWidth = br.ReadSingle();
                    str.InnerDiameterOrWidth = br.ReadSingle();
                    str.Length = br.ReadSingle();
                    str.InnerLength = br.ReadSingle();
                }
            }

            // Child elements come last and use the same precision flag. The loop count comes from
            // Elements as it already stands in memory, not from the stream, so the children must
            // be present before this Read.
            for (int i = 0; i < Elements.Count; i++)
            {
                Elements[i].Read(br, doublePrecision);
            }
        }
        catch (System.Exception ex)
        {
            // Every failure, including running out of stream, is wrapped in a VesperException
            // tagged FileIO. The localized message is formatted invariantly around ElementType,
            // and the original exception becomes the inner exception.
            throw new VesperException(string.Format(System.Globalization.CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), ex, VesperExceptionReason.FileIO);
        }

        // Reached only when nothing was thrown, so IsRead marks a complete read.
        IsRead = true;
    }


    /// <summary>
    /// Defaults to double precision, matching the single-argument Read.
    /// </summary>
    public override void Write(System.IO.BinaryWriter bw) { Write(bw, true); }
    public override void Write(System.IO.BinaryWriter bw, bool doublePrecision)
    {
        // Stays -1 until WriteChunkHead returns. If that call throws, the catch rethrows and
        // FilePosition is left unchanged.
        long chunkStart = -1;

        try
        {
            // The returned start position is used twice: WriteChunkLength receives it after the
            // payload, and it becomes FilePosition so Read can seek back here.
            chunkStart = VesperFormat.WriteChunkHead(bw, doublePrecision);

            VesperFormat.WriteBinString(bw, Name);
            VesperFormat.WriteBinString(bw, Handle);
            VesperFormat.WriteBinString(bw, Description);
            // Counts go before any records so Read knows how many times to run each loop. The
            // lists must not change between here and the loops below, or the counts would disagree
            // with the records.
            bw.Write(_pipes.Count);
            bw.Write(_structures.Count);

            foreach (VesperCivil3DPipe pipe in _pipes)
            {
                // Same string order as Read, so adding or reordering a field here needs the
                // identical change in Read.
                VesperFormat.WriteBinString(bw, pipe.Name);
                VesperFormat.WriteBinString(bw, pipe.DisplayName);
                VesperFormat.WriteBinString(bw, pipe.Description);
                VesperFormat.WriteBinString(bw, pipe.PartDescription);
                VesperFormat.WriteBinString(bw, pipe.PartSizeName);
                VesperFormat.WriteBinString(bw, pipe.PartSubType);
                VesperFormat.WriteBinString(bw, pipe.StartStructureHandle);
                VesperFormat.WriteBinString(bw, pipe.EndStructureHandle);
                // Read takes these five values back with ReadInt32, so each written value must
                // stay four bytes wide.
                bw.Write(pipe.HORType);
                bw.Write(pipe.PSEType);
                bw.Write(pipe.FlowDirection);
                bw.Write(pipe.FlowDirectionMethod);
                bw.Write(pipe.CrossSectionalShape);

                // Read branches on its own flag argument, so it has to be given the same value
                // used here for the whole pipe and structure blocks to line up.
                if (doublePrecision)
                {
                    bw.Write(pipe.StartPoint.X);
                    bw.Write(pipe.StartPoint.Y);
                    bw.Write(pipe.StartPoint.Z);
                    bw.Write(pipe.EndPoint.X);
                    bw.Write(pipe.EndPoint.Y);
                    bw.Write(pipe.EndPoint.Z);
                    bw.Write(pipe.Bearing);
                    bw.Write(pipe.Radius);
                    bw.Write(pipe.Slope);
                    bw.Write(pipe.InnerDiameterOrWidth);
                    bw.Write(pipe.InnerHeight);
                    bw.Write(pipe.OuterDiameterOrWidth);
                    bw.Write(pipe.OuterHeight);
                    bw.Write(pipe.MinimumCover);
                    bw.Write(pipe.MaximumCover);
                    bw.Write(pipe.Length2DCenterToCenter);
                    bw.Write(pipe.Length3DCenterToCenter);
                    bw.Write(pipe.Length2DToInsideEdge);
                    bw.Write(pipe.Length3DToInsideEdge);
                }
                else
                {
                    // Narrowing to float keeps about seven significant digits. Near 1234567.89,
                    // floats are spaced 0.125 apart, so that coordinate is stored as 1234567.875.
                    bw.Write((float)pipe.StartPoint.X);
                    bw.Write((float)pipe.StartPoint.Y);
                    bw.Write((float)pipe.StartPoint.Z);
                    bw.Write((float)pipe.EndPoint.X);
                    bw.Write((float)pipe.EndPoint.Y);
                    bw.Write((float)pipe.EndPoint.Z);
                    bw.Write((float)pipe.Bearing);
                    bw.Write((float)pipe.Radius);
                    bw.Write((float)pipe.Slope);
                    bw.Write((float)pipe.InnerDiameterOrWidth);
                    bw.Write((float)pipe.InnerHeight);
                    bw.Write((float)pipe.OuterDiameterOrWidth);
                    bw.Write((float)pipe.OuterHeight);
                    bw.Write((float)pipe.MinimumCover);
                    bw.Write((float)pipe.MaximumCover);
                    bw.Write((float)pipe.Length2DCenterToCenter);
                    bw.Write((float)pipe.Length3DCenterToCenter);
                    bw.Write((float)pipe.Length2DToInsideEdge);
                    bw.Write((float)pipe.Length3DToInsideEdge);
                }
            }

            // Structures follow all pipes, as Read expects.
            foreach (VesperCivil3DPipeStructure str in _structures)
            {
                VesperFormat.WriteBinString(bw, str.Name);
                VesperFormat.WriteBinString(bw, str.DisplayName);
                VesperFormat.WriteBinString(bw, str.NetworkName);
                VesperFormat.WriteBinString(bw, str.NetworkId);
                VesperFormat.WriteBinString(bw, str.Cover);
                VesperFormat.WriteBinString(bw, str.Frame);
                VesperFormat.WriteBinString(bw, str.Grate);
                VesperFormat.WriteBinString(bw, str.Material);
                VesperFormat.WriteBinString(bw, str.PartDefId);
                VesperFormat.WriteBinString(bw, str.PartDescription);
                VesperFormat.WriteBinString(bw, str.PartSizeName);
                VesperFormat.WriteBinString(bw, str.PartSubType);
                // Four integers, matching the ReadInt32 calls in Read.
                bw.Write(str.BoundingShape);
                bw.Write(str.ConnectedPartCount);
                bw.Write(str.ConnectedPipesCount);
                bw.Write(str.PartType);

                // Same nineteen-number layout in both branches; only the width changes.
                if (doublePrecision)
                {
                    bw.Write(str.Position.X);
                    bw.Write(str.Position.Y);
                    bw.Write(str.Position.Z);
                    bw.Write(str.Rotation);
                    bw.Write(str.Height);
                    bw.Write(str.FrameHeight);
                    bw.Write(str.FrameDiameter);
                    bw.Write(str.WallThickness);
                    bw.Write(str.FloorThickness);
                    bw.Write(str.ConeHeight);
                    bw.Write(str.RimElevation);
                    bw.Write(str.RimToSumpHeight);
                    bw.Write(str.SumpDepth);
                    bw.Write(str.SumpElevation);
                    bw.Write(str.BarrelPipeClearance);
                    bw.Write(str.DiameterOrWidth);
                    bw.Write(str.InnerDiameterOrWidth);
                    bw.Write(str.Length);
                    bw.Write(str.InnerLength);
                }
                else
                {
                    // Values are rounded to float's 24-bit mantissa. For example, 0.1 reads back
                    // as 0.100000001490116 once widened to double.
                    bw.Write((float)str.Position.X);
                    bw.Write((float)str.Position.Y);
                    bw.Write((float)str.Position.Z);
                    bw.Write((float)str.Rotation);
                    bw.Write((float)str.Height);
                    bw.Write((float)str.FrameHeight);
                    bw.Write((float)str.FrameDiameter);
                    bw.Write((float)str.WallThickness);
                    bw.Write((float)str.FloorThickness);
                    bw.Write((float)str.ConeHeight);
                    bw.Write((float)str.RimElevation);
                    bw.Write((float)str.RimToSumpHeight);
                    bw.Write((float)str.SumpDepth);
                    bw.Write((float)str.SumpElevation);
                    bw.Write((float)str.BarrelPipeClearance);
                    bw.Write((float)str.DiameterOrWidth);
                    bw.Write((float)str.InnerDiameterOrWidth);
                    bw.Write((float)str.Length);
                    bw.Write((float)str.InnerLength);
                }
            }

            // Children are written before WriteChunkLength is called, so their bytes lie between
            // chunkStart and the position at that call.
            for (int i = 0; i < Elements.Count; i++)
                Elements[i].Write(bw, doublePrecision);

            // Called last, after every payload byte, using the start position saved above.
            VesperFormat.WriteChunkLength(bw, doublePrecision, chunkStart);
        }
        catch (System.Exception ex)
        {
            // Failures are wrapped the same way as in Read, but with the writing message.
            throw new VesperException(string.Format(System.Globalization.CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), ex, VesperExceptionReason.FileIO);
        }

        // Set only on success; FilePosition then points at the start of this chunk for a later
        // Read.
        IsWritten = true;
        FilePosition = chunkStart;
    }


    /// <summary>
    /// Empties both lists before delegating to the base, whatever the flags. Name, Description and
    /// Handle are reset to empty only when initialize is true; otherwise they keep their values.
    /// </summary>
    public override void Clear(bool initialize, bool removeElements)
    {
        _pipes.Clear();
        _structures.Clear();

        base.Clear(initialize, removeElements);

        if (initialize)
            Initialize();
    }


    /// <summary>
    /// Starts from the base class's text, then appends the header fields, both counts, and each
    /// pipe and structure labelled with its list index.
    /// </summary>
    public override string AsString()
    {
        System.Text.StringBuilder sb = new();
        sb.Append(base.AsString());

        // CurrentCulture formats numbers for the user's locale: 2.5 prints as 2,5 in a
        // comma-decimal culture. This text is therefore for display, not for reading back, and
        // lines end with \n on every platform.
        sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "Name : {0}\n", Name);
        sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "Handle : {0}\n", Handle);
        sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "Description : {0}\n", Description);
        sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "Number of Pipes : {0}\n", _pipes.Count);
        sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "Number of Structures : {0}\n", _structures.Count);

        for (int i = 0; i < _pipes.Count; i++)
        {
            // Pipe detail lines are indented two spaces and structure lines one. The bracketed
            // index is the list position, not a stored identifier.
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "Pipe [{0}] Name : {1}, Description : {2}\n", i, _pipes[i].Name, _pipes[i].Description);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  DisplayName : {0}\n", _pipes[i].DisplayName);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  PartDescription : {0}\n", _pipes[i].PartDescription);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  PartSizeName : {0}\n", _pipes[i].PartSizeName);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  PartSubType : {0}\n", _pipes[i].PartSubType);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  StartStructureHandle : {0}\n", _pipes[i].StartStructureHandle);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  EndStructureHandle : {0}\n", _pipes[i].EndStructureHandle);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  HORType : {0}\n", _pipes[i].HORType);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  PSEType : {0}\n", _pipes[i].PSEType);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  FlowDirection : {0}\n", _pipes[i].FlowDirection);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  FlowDirectionMethod : {0}\n", _pipes[i].FlowDirectionMethod);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  CrossSectionalShape : {0}\n", _pipes[i].CrossSectionalShape);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  StartPoint : {0}\n", _pipes[i].StartPoint);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  EndPoint : {0}\n", _pipes[i].EndPoint);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  Bearing : {0}\n", _pipes[i].Bearing);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  Radius : {0}\n", _pipes[i].Radius);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  Slope : {0}\n", _pipes[i].Slope);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  InnerDiameterOrWidth : {0}\n", _pipes[i].InnerDiameterOrWidth);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  InnerHeight : {0}\n", _pipes[i].InnerHeight);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  OuterDiameterOrWidth : {0}\n", _pipes[i].OuterDiameterOrWidth);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  OuterHeight : {0}\n", _pipes[i].OuterHeight);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  MinimumCover : {0}\n", _pipes[i].MinimumCover);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  MaximumCover : {0}\n", _pipes[i].MaximumCover);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  Length2DCenterToCenter : {0}\n", _pipes[i].Length2DCenterToCenter);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  Length3DCenterToCenter : {0}\n", _pipes[i].Length3DCenterToCenter);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  Length2DToInsideEdge : {0}\n", _pipes[i].Length2DToInsideEdge);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "  Length3DToInsideEdge : {0}\n", _pipes[i].Length3DToInsideEdge);
        }

        for (int i = 0; i < _structures.Count; i++)
        {
            // Structure fields print in a different order from the one Read and Write use.
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "Struct [{0}] Name : {1}\n", i, _structures[i].Name);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " BoundingShape : {0}\n", _structures[i].BoundingShape);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " Cover : {0}\n", _structures[i].Cover);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " Frame : {0}\n", _structures[i].Frame);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " Grate : {0}\n", _structures[i].Grate);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " ConnectedPartCount : {0}\n", _structures[i].ConnectedPartCount);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " ConnectedPipesCount : {0}\n", _structures[i].ConnectedPipesCount);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " NetworkId : {0}\n", _structures[i].NetworkId);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " NetworkName : {0}\n", _structures[i].NetworkName);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " DisplayName : {0}\n", _structures[i].DisplayName);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " Material : {0}\n", _structures[i].Material);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " PartDefId : {0}\n", _structures[i].PartDefId);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " PartDescription : {0}\n", _structures[i].PartDescription);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " PartSizeName : {0}\n", _structures[i].PartSizeName);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " PartSubType : {0}\n", _structures[i].PartSubType);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " PartType : {0}\n", _structures[i].PartType);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " Position : {0}\n", _structures[i].Position);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " Rotation : {0}\n", _structures[i].Rotation);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " Height : {0}\n", _structures[i].Height);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " FrameHeight : {0}\n", _structures[i].FrameHeight);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " FrameDiameter : {0}\n", _structures[i].FrameDiameter);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " WallThickness : {0}\n", _structures[i].WallThickness);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " FloorThickness : {0}\n", _structures[i].FloorThickness);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " ConeHeight : {0}\n", _structures[i].ConeHeight);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " RimElevation : {0}\n", _structures[i].RimElevation);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " RimToSumpHeight : {0}\n", _structures[i].RimToSumpHeight);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " SumpDepth : {0}\n", _structures[i].SumpDepth);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " SumpElevation : {0}\n", _structures[i].SumpElevation);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " BarrelPipeClearance : {0}\n", _structures[i].BarrelPipeClearance);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " DiameterOrWidth : {0}\n", _structures[i].DiameterOrWidth);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " InnerDiameterOrWidth : {0}\n", _structures[i].InnerDiameterOrWidth);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " Length : {0}\n", _structures[i].Length);
            sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, " InnerLength : {0}\n", _structures[i].InnerLength);
        }

        // An empty network still yields the base text, the three header lines and two counts of
        // zero.
        return sb.ToString();
    }
}
