using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Stores Civil 3D corridor profile data and its profile points.
    /// </summary>
    public class VesperTagCivil3DProfile : VesperElement
    {
        /// <summary>
        /// Gets the ElementType.
        /// </summary>
        public override VesperElementType ElementType
        {
            // Type code that identifies this record's chunk in the scene file; changing it makes
            // existing files unreadable as this record.
            get { return VesperElementType.TagCivil3DProfile; }
        }

        /// <summary>
        /// Gets the ElementVersion.
        /// </summary>
        public override int ElementVersion
        {
            // Layout version of this record; bump it whenever the field order or field widths in
            // Read and Write change.
            get { return 1; }
        }

        /// <summary>
        /// Gets a value indicating whether the AllowIndividualReading.
        /// </summary>
        public override bool AllowIndividualReading
        {
            // This tag is read only as part of its owning element, never on its own.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the AllowSelection.
        /// </summary>
        public override bool AllowSelection
        {
            get { return false; }
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name
        { get; set; }

        /// <summary>
        /// Gets or sets the NumberOfEntities.
        /// </summary>
        public int NumberOfEntities
        { get; set; }

        /// <summary>
        /// Gets or sets the StartStation.
        /// </summary>
        public double StartStation
        { get; set; }

        /// <summary>
        /// Gets or sets the EndStation.
        /// </summary>
        public double EndStation
        { get; set; }

        /// <summary>
        /// Gets or sets the Length.
        /// </summary>
        public double Length
        { get; set; }

        /// <summary>
        /// Gets or sets the Offset.
        /// </summary>
        public double Offset
        { get; set; }

        /// <summary>
        /// Gets the Points.
        /// </summary>
        public IList<VesperProfilePointData> Points
        {
            get { return _points; }
        }
        /// <summary>
        /// Readonly so the list behind Points is never replaced; callers edit it in place and Read
        /// refills it.
        /// </summary>
        private readonly List<VesperProfilePointData> _points = (new List<VesperProfilePointData>());

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperTagCivil3DProfile"/> class.
        /// </summary>
        public VesperTagCivil3DProfile()
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperTagCivil3DProfile"/> class.
        /// </summary>
        /// <param name="name">The name value.</param>
        /// <param name="numberOfEntities">The numberOfEntities value.</param>
        /// <param name="startStation">The startStation value.</param>
        /// <param name="endStation">The endStation value.</param>
        /// <param name="length">The length value.</param>
        /// <param name="offset">The offset value.</param>
        public VesperTagCivil3DProfile(string name, int numberOfEntities, double startStation, double endStation,
            double length, double offset)
        {
            Initialize();
            Name = name;
            NumberOfEntities = numberOfEntities;
            StartStation = startStation;
            EndStation = endStation;
            Length = length;
            Offset = offset;
        }

        /// <summary>
        /// Resets Name to empty rather than null so Write never passes a null string; the numeric
        /// fields keep whatever they already hold.
        /// </summary>
        private void Initialize()
        {
            Name = String.Empty;
        }

        /// <summary>
        /// Reads element from the binary stream.
        /// </summary>
        /// <param name="br">The binary input stream.</param>
        public override void Read(BinaryReader br)
        {
            // Parameterless read assumes a double-precision file.
            Read(br, true);
        }

        /// <summary>
        /// Reads element from the binary stream.
        /// </summary>
        /// <param name="br">The binary input stream.</param>
        /// <param name="doublePrecision">The doublePrecision value.</param>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            try
            {
                // Reading always starts from the stored chunk offset, so FilePosition must be set
                // before Read is called, and the stream must be seekable.
                br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
                // Skips the chunk length; the fields that follow must be read in exactly the order
                // Write emits them.
                VesperFormat.ReadChunkLength(br, doublePrecision);
                Name = VesperFormat.ReadBinString(br);
                NumberOfEntities = br.ReadInt32();
                // Stations, length and offset take 8 bytes each in double-precision files and 4
                // bytes each otherwise, so the flag must match the one used when writing.
                if (doublePrecision)
                {
                    StartStation = br.ReadDouble();
                    EndStation = br.ReadDouble();
                    Length = br.ReadDouble();
                    Offset = br.ReadDouble();
                }
                else
                {
                    StartStation = br.ReadSingle();
                    EndStation = br.ReadSingle();
                    Length = br.ReadSingle();
                    Offset = br.ReadSingle();
                }
                // The point count comes from the stream rather than from _points.Count, which is
                // why Write stores the count explicitly before the points.
                int pointCount = br.ReadInt32();
                // Existing points are replaced by the ones read from the stream.
                _points.Clear();
                VesperFormat.Read(br, _points, pointCount, doublePrecision);
                // Child elements follow the point block and must already exist in Elements in the
                // order they were written.
                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Read(br, doublePrecision);
            }
            catch (Exception ex)
            {
                // Any failure, including a truncated stream, is wrapped as a FileIO
                // VesperException, and IsRead stays false.
                throw new VesperException(String.Format(CultureInfo.InvariantCulture,
                    Localizer.Get("ExceptionReadingElement"), ElementType),
                    ex, VesperExceptionReason.FileIO);
            }
            // Set only after every field and child has been read successfully.
            IsRead = true;
        }

        /// <summary>
        /// Writes element to the binary stream.
        /// </summary>
        /// <param name="bw">The binary output stream.</param>
        public override void Write(BinaryWriter bw)
        {
            Write(bw, true);
        }

        /// <summary>
        /// Writes element to the binary stream.
        /// </summary>
        /// <param name="bw">The binary output stream.</param>
        /// <param name="doublePrecision">The doublePrecision value.</param>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            long lastPosition = -1;
            try
            {
                // Returns the position of the chunk head so the length can be patched in once the
                // body size is known.
                lastPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
                VesperFormat.WriteBinString(bw, Name);
                bw.Write(NumberOfEntities);
                if (doublePrecision)
                {
                    bw.Write(StartStation);
                    bw.Write(EndStation);
                    bw.Write(Length);
                    bw.Write(Offset);
                }
                else
                {
                    // Narrowing to float loses precision; large station values round to about
                    // seven significant digits, so 12345.678 may come back as 12345.68.
                    bw.Write((float)StartStation);
                    bw.Write((float)EndStation);
                    bw.Write((float)Length);
                    bw.Write((float)Offset);
                }
                // Count precedes the points so Read knows how many to consume.
                bw.Write(_points.Count);
                VesperFormat.Write(bw, _points, doublePrecision);
                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Write(bw, doublePrecision);
                // Must run last, after all children are written, because it records the total body
                // length back at lastPosition.
                VesperFormat.WriteChunkLength(bw, doublePrecision, lastPosition);
            }
            catch (Exception ex)
            {
                throw new VesperException(String.Format(CultureInfo.InvariantCulture,
                    Localizer.Get("ExceptionWritingElement"), ElementType),
                    ex, VesperExceptionReason.FileIO);
            }
            IsWritten = true;
            // Later reads seek to this head position, so it is stored only after a successful
            // write.
            FilePosition = lastPosition;
        }

        /// <summary>
        /// Clears data and elements.
        /// </summary>
        /// <param name="initialize">Specifies whether the members of the element are initialized, too.</param>
        /// <param name="removeElements">Specifies whether elements contained in the element are removed, too.</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            // Base clearing runs first; the fields are reset only when initialize is true, and the
            // point list is left as it is.
            base.Clear(initialize, removeElements);
            if (initialize)
                Initialize();
        }

        /// <summary>
        /// Returns dump text.
        /// </summary>
        /// <returns></returns>
        public override string AsString()
        {
            StringBuilder sb = new ();
            sb.Append(base.AsString());
            // Uses the current culture, so decimal separators in the dump vary by machine; the
            // text is for reading only, not for parsing back.
            sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", Name);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Region Start Station : {0}\n", StartStation);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Region End Station : {0}\n", EndStation);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Length : {0}\n", Length);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Offset : {0}\n", Offset);
            sb.AppendFormat(CultureInfo.CurrentCulture, "# of Entities : {0}\n", NumberOfEntities);
            sb.AppendFormat(CultureInfo.CurrentCulture, "# of Points : {0}\n", _points.Count);
            // Each point gets a numbered block starting at zero, in list order.
            for (int i = 0; i < _points.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "\n--- Point # {0} ---\n", i);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Coordinate : {0}\n", _points[i].Coordinate);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Station : {0}\n", _points[i].Station);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Alignment Radius : {0}\n", _points[i].AlignmentRadius);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Alignment Bearing : {0}\n", _points[i].AlignmentBearing);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Alignment SubEntityType : {0}\n", _points[i].AlignmentSubEntityType);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Alignment IsSubEntityStartOrEnd : {0}\n", _points[i].IsAlignmentSubEntityStartOrEnd);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Profile Radius : {0}\n", _points[i].ProfileRadius);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Profile Grade : {0}\n", _points[i].ProfileGrade);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Profile EntityType : {0}\n", _points[i].ProfileEntityType);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Profile IsEntityStartOrEnd : {0}\n", _points[i].IsProfileEntityStartOrEnd);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Stores Civil 3D surface data.
    /// </summary>
    public class VesperTagCivil3DSurface : VesperElement
    {
        /// <summary>
        /// Gets the ElementType.
        /// </summary>
        public override VesperElementType ElementType
        {
            // Type code that identifies this record's chunk in the scene file.
            get { return VesperElementType.TagCivil3DSurface; }
        }

        /// <summary>
        /// Gets the ElementVersion.
        /// </summary>
        public override int ElementVersion
        {
            // Layout version; bump it whenever the field order or field widths change.
            get { return 1; }
        }

        /// <summary>
        /// Gets a value indicating whether the AllowIndividualReading.
        /// </summary>
        public override bool AllowIndividualReading
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the AllowSelection.
        /// </summary>
        public override bool AllowSelection
        {
            get { return false; }
        }

        /// <summary>
        /// Gets or sets the Handle.
        /// </summary>
        public string Handle
        { get; set; }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        public string Description
        { get; set; }

        /// <summary>
        /// Gets or sets the LayerName.
        /// </summary>
        public string LayerName
        { get; set; }

        /// <summary>
        /// Gets or sets the MaterialName.
        /// </summary>
        public string MaterialName
        { get; set; }

        /// <summary>
        /// Gets or sets the PointCount.
        /// </summary>
        public int PointCount
        { get; set; }

        /// <summary>
        /// Gets or sets the FaceCount.
        /// </summary>
        public int FaceCount
        { get; set; }

        /// <summary>
        /// Gets or sets the MaterialId.
        /// </summary>
        public int MaterialId
        { get; set; }

        /// <summary>
        /// Gets or sets the MappingURepeat.
        /// </summary>
        public double MappingURepeat
        { get; set; }

        /// <summary>
        /// Gets or sets the MappingVRepeat.
        /// </summary>
        public double MappingVRepeat
        { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperTagCivil3DSurface"/> class.
        /// </summary>
        public VesperTagCivil3DSurface()
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperTagCivil3DSurface"/> class.
        /// </summary>
        /// <param name="handle">The handle value.</param>
        /// <param name="description">The description value.</param>
        /// <param name="layerName">The layerName value.</param>
        /// <param name="materialName">The materialName value.</param>
        /// <param name="materialId">The materialId value.</param>
        /// <param name="mappingURepeat">The mappingURepeat value.</param>
        /// <param name="mappingVRepeat">The mappingVRepeat value.</param>
        /// <param name="pointCount">The pointCount value.</param>
        /// <param name="faceCount">The faceCount value.</param>
        public VesperTagCivil3DSurface(string handle, string description, string layerName, string materialName,
            int materialId, double mappingURepeat, double mappingVRepeat, int pointCount, int faceCount)
        {
            Initialize();
            Handle = handle;
            Description = description;
            LayerName = layerName;
            MaterialName = materialName;
            MaterialId = materialId;
            MappingURepeat = mappingURepeat;
            MappingVRepeat = mappingVRepeat;
            PointCount = pointCount;
            FaceCount = faceCount;
        }

        private void Initialize()
        {
            // Strings default to empty so Write always has a value to write.
            Handle = String.Empty;
            Description = String.Empty;
            LayerName = String.Empty;
            MaterialName = String.Empty;
            // -1 marks a count or id that has not been set, which keeps it distinct from a real
            // zero.
            PointCount = -1;
            FaceCount = -1;
            MaterialId = -1;
            // Texture repeat defaults to 1, a single repetition in each direction.
            MappingURepeat = 1.0;
            MappingVRepeat = 1.0;
        }

        /// <summary>
        /// Reads element from the binary stream.
        /// </summary>
        /// <param name="br">The binary input stream.</param>
        public override void Read(BinaryReader br)
        {
            Read(br, true);
        }

        /// <summary>
        /// Reads element from the binary stream.
        /// </summary>
        /// <param name="br">The binary input stream.</param>
        /// <param name="doublePrecision">The doublePrecision value.</param>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            try
            {
                // Seeks to the stored chunk start, so FilePosition must be valid before Read is
                // called.
                br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
                VesperFormat.ReadChunkLength(br, doublePrecision);
                // The strings are read in the same order Write emits them: handle, description,
                // layer, material.
                Handle = VesperFormat.ReadBinString(br);
                Description = VesperFormat.ReadBinString(br);
                LayerName = VesperFormat.ReadBinString(br);
                MaterialName = VesperFormat.ReadBinString(br);
                MaterialId = br.ReadInt32();
                // The repeat values are 8-byte doubles or 4-byte floats depending on the flag,
                // which must match the writer.
                if (doublePrecision)
                {
                    MappingURepeat = br.ReadDouble();
                    MappingVRepeat = br.ReadDouble();
                }
                else
                {
                    MappingURepeat = br.ReadSingle();
                    MappingVRepeat = br.ReadSingle();
                }
                // The point and face counts are stored after the mapping values, unlike their
                // order in the constructor's parameters.
                PointCount = br.ReadInt32();
                FaceCount = br.ReadInt32();
                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Read(br, doublePrecision);
            }
            catch (Exception ex)
            {
                // Failures are wrapped as a FileIO VesperException, and IsRead stays false.
                throw new VesperException(String.Format(CultureInfo.InvariantCulture,
                    Localizer.Get("ExceptionReadingElement"), ElementType),
                    ex, VesperExceptionReason.FileIO);
            }
            IsRead = true;
        }

        /// <summary>
        /// Writes element to the binary stream.
        /// </summary>
        /// <param name="bw">The binary output stream.</param>
        public override void Write(BinaryWriter bw)
        {
            Write(bw, true);
        }

        /// <summary>
        /// Writes element to the binary stream.
        /// </summary>
        /// <param name="bw">The binary output stream.</param>
        /// <param name="doublePrecision">The doublePrecision value.</param>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            long lastPosition = -1;
            try
            {
                // Remember the chunk head so its length can be filled in after the body is
                // written.
                lastPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
                VesperFormat.WriteBinString(bw, Handle);
                VesperFormat.WriteBinString(bw, Description);
                VesperFormat.WriteBinString(bw, LayerName);
                VesperFormat.WriteBinString(bw, MaterialName);
                bw.Write(MaterialId);
                if (doublePrecision)
                {
                    bw.Write(MappingURepeat);
                    bw.Write(MappingVRepeat);
                }
                else
                {
                    // Narrowed to float in single-precision files, so non-representable repeats
                    // round slightly.
                    bw.Write((float)MappingURepeat);
                    bw.Write((float)MappingVRepeat);
                }
                bw.Write(PointCount);
                bw.Write(FaceCount);
                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Write(bw, doublePrecision);
                // Must follow all child writes so the patched length covers them.
                VesperFormat.WriteChunkLength(bw, doublePrecision, lastPosition);
            }
            catch (Exception ex)
            {
                throw new VesperException(String.Format(CultureInfo.InvariantCulture,
                    Localizer.Get("ExceptionWritingElement"), ElementType),
                    ex, VesperExceptionReason.FileIO);
            }
            IsWritten = true;
            // Recorded only after a successful write, for later seeks.
            FilePosition = lastPosition;
        }

        /// <summary>
        /// Clears data and elements.
        /// </summary>
        /// <param name="initialize">Specifies whether the members of the element are initialized, too.</param>
        /// <param name="removeElements">Specifies whether elements contained in the element are removed, too.</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            base.Clear(initialize, removeElements);
            if (initialize)
                Initialize();
        }

        /// <summary>
        /// Returns dump text.
        /// </summary>
        /// <returns></returns>
        public override string AsString()
        {
            StringBuilder sb = new ();
            sb.Append(base.AsString());
            // No culture is given here, so the current culture applies to numeric values.
            sb.AppendFormat("Handle : {0}\n", Handle);
            sb.AppendFormat("Description : {0}\n", Description);
            sb.AppendFormat("Layer Name : {0}\n", LayerName);
            sb.AppendFormat("Material Name : {0}\n", MaterialName);
            sb.AppendFormat("Material ID : {0}\n", MaterialId);
            sb.AppendFormat("U Repeat : {0}\n", MappingURepeat);
            sb.AppendFormat("V Repeat : {0}\n", MappingVRepeat);
            sb.AppendFormat("Point Count : {0}\n", PointCount);
            sb.AppendFormat("Face Count : {0}\n", FaceCount);
            return sb.ToString();
        }
    }
}
