namespace Autodesk.CVE.Data.Vesper {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;

    /// <summary>
    /// 2D alignment element built from a collection of point data.
    /// </summary>
    public class VesperAlignment : VesperElement {
        #region FIELDS

        #region FIELD - _points
        /// <summary>
        /// The list is readonly and exposed directly through Points. Callers mutate it in place,
        /// and Clear empties it without replacing it.
        /// </summary>
        private readonly List<VesperAlignmentPointData> _points = new List<VesperAlignmentPointData>();
        #endregion

        #endregion

        #region PROPERTIES

        #region PROPERTY - ElementType
        public override VesperElementType ElementType {
            get { return VesperElementType.Alignment; }
        }
        #endregion

        #region PROPERTY - ElementVersion
        public override int ElementVersion {
            get { return 1; }
        }
        #endregion

        #region PROPERTY - AllowIndividualReading
        public override bool AllowIndividualReading {
            // True lets this element be read on its own by seeking to its FilePosition, which is
            // why Read always seeks first.
            get { return true; }
        }
        #endregion

        #region PROPERTY - AllowSelection
        /// <summary>
        /// This element can be selected.
        /// </summary>
        public override bool AllowSelection {
            get { return true; }
        }
        #endregion

        #region PROPERTY - Name
        /// <summary>
        /// The name of the alignment.
        /// </summary>
        public string Name { get; set; }
        #endregion

        #region PROPERTY - NumberOfEntities
        /// <summary>
        /// Specifies the number of alignment entities
        /// </summary>
        public int NumberOfEntities { get; set; }
        #endregion

        #region PROPERTY - StartStation
        /// <summary>
        /// The starting station in the alignment
        /// </summary>
        public double StartStation { get; set; }
        #endregion

        #region PROPERTY - EndStation
        /// <summary>
        /// The ending station in the alignment
        /// </summary>
        public double EndStation { get; set; }
        #endregion

        #region PROPERTY - Points
        /// <summary>
        /// The collection of point data that, when aggregated, make up the alignment element.
        /// </summary>
        public IList<VesperAlignmentPointData> Points {
            get { return this._points; }
        }
        #endregion

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VesperAlignment()
            : base() {
            // Initialize sets only Name. The stations and entity count keep their default of zero.
            Initialize();
        }
        #endregion

        #region METHODS

        #region METHOD - Initialize
        /// <summary>
        /// Initializes utility fields for this class.
        /// </summary>
        private void Initialize() {
            Name = string.Empty;
        }
        #endregion

        #region Read
        /// <summary>
        /// Reads in the element from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        public override void Read(BinaryReader br) {
            // The parameterless overload always assumes double precision. Using it on a
            // single-precision file misreads every field.
            Read(br, true);
        }
        #endregion

        #region METHOD - Read
        /// <summary>
        /// Reads in the element from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the Vec3d values.</param>
        public override void Read(BinaryReader br, bool doublePrecision) {
            // FilePosition must already point at this element's chunk head, for example from a
            // prior Write or from an index.
            try {
                // move cursor to element starting position
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);

                // read in chunk header information
                VesperFormat.ReadChunkLength(br, doublePrecision);

                this.Name = VesperFormat.ReadBinString(br);
                // NumberOfEntities is stored independently of the point count and is never checked
                // against it.
                this.NumberOfEntities = br.ReadInt32();
                if (doublePrecision) {
                    StartStation = br.ReadDouble();
                    EndStation = br.ReadDouble();
                } else {
                    StartStation = br.ReadSingle();
                    EndStation = br.ReadSingle();
                }

                // The point count is read from the file without bounds checking. A corrupt value
                // would make the loop run past the data until the reader throws.
                int pc = br.ReadInt32();
                // Points are appended, not replaced, so reading twice without Clear duplicates
                // them.
                VesperFormat.Read(br, this._points, pc, doublePrecision);

                // Read child elements
                for (int i = 0; i < this.Elements.Count; i++) {
                    // Children are read from their own FilePosition, which must be set before this
                    // call. Each child seeks on its own, so the stream position after the points
                    // does not matter.
                    this.Elements[i].Read(br, doublePrecision);
                }

            } catch (Exception ex) {
                // Any failure is wrapped, and IsRead stays false. The points list may hold a
                // partial set of entries.
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            // set the IsRead property now that the file reading has been completed without exceptiopn
            this.IsRead = true;
        }
        #endregion

        #region Write
        /// <summary>
        /// Writes the element to the Vesper file.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        public override void Write(BinaryWriter bw) {
            Write(bw, true);
        }
        #endregion

        #region METHOD - Write
        /// <summary>
        /// Writes the element to the Vesper file.
        /// </summary>
        /// <param name="bw">The current BinaryWriter instance.</param>
        /// <param name="doublePrecision">True when the Double data size should be used to store the Vec3d values.</param>
        public override void Write(BinaryWriter bw, bool doublePrecision) {
            // The -1 sentinel stays only if WriteChunkHead throws. In that case the catch rethrows
            // and FilePosition is never assigned.
            long chunkStart = -1;
            try {
                // store position in file of present chunk's head, to be used for 
                // entering the chunk length later
                chunkStart = VesperFormat.WriteChunkHead(bw, doublePrecision);
                
                VesperFormat.WriteBinString(bw, this.Name);
                bw.Write(this.NumberOfEntities);
                if (doublePrecision) {
                    bw.Write(StartStation);
                    bw.Write(EndStation);
                } else {
                    bw.Write((float)StartStation);
                    bw.Write((float)EndStation);
                }

                // The count must come before the records because VesperFormat.Write emits no count
                // of its own.
                bw.Write(this._points.Count);
                VesperFormat.Write(bw, this._points, doublePrecision);

                // Write child elements
                for (int i = 0; i < this.Elements.Count; i++) {
                    // Children are nested inside this chunk, so their bytes are included in this
                    // element's length.
                    this.Elements[i].Write(bw, doublePrecision);
                }

                // This must run after the children so the patched length covers the whole nested
                // content. It also leaves the stream positioned at the end of the chunk.
                VesperFormat.WriteChunkLength(bw, doublePrecision, chunkStart);

            } catch (Exception ex) {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            // set the IsWritten property now that the file writing has been completed without exceptiopn
            this.IsWritten = true;

            // FilePosition is updated only after a successful write, so a later Read seeks to this
            // chunk head.
            this.FilePosition = chunkStart;
        }
        #endregion

        #region Clear
        /// <summary>
        /// Clears composit field entries, resetting an reinstantiating their objects.
        /// </summary>
        /// <param name="initialize">If true, then perform initialization activities; otherwise, don't.</param>
        /// <param name="removeElements">If true, then clear child elements; otherwise, don't.</param>
        public override void Clear(bool initialize, bool removeElements) {
            // Points are cleared whether or not initialize is true. The scalar properties are
            // reset only when initialize is true, and then only Name.
            this._points.Clear();

            base.Clear(initialize, removeElements);

            if (initialize) {
                this.Initialize();
            }
        }
        #endregion

        #region AsString
        /// <summary>
        /// Returns a string with summary element content.
        /// </summary>
        public override string AsString() {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.AsString());
            // CurrentCulture is used here, so decimal separators in the output vary by machine.
            // The text is for display, not for parsing.
            sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", this.Name);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Start Station : {0}\n", this.StartStation);
            sb.AppendFormat(CultureInfo.CurrentCulture, "End Station : {0}\n", this.EndStation);
            sb.AppendFormat(CultureInfo.CurrentCulture, "# of Entities : {0}\n", this.NumberOfEntities);
            sb.AppendFormat(CultureInfo.CurrentCulture, "# of Points : {0}\n", this._points.Count);
            for (int i = 0; i < this._points.Count; i++) {
                sb.AppendFormat(CultureInfo.CurrentCulture, "\n--- Point # {0} ---\n", i);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Coordinate : {0}\n", this._points[i].Coordinate);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Station : {0}\n", this._points[i].Station);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Radius : {0}\n", this._points[i].Radius);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Bearing : {0}\n", this._points[i].Bearing);
                sb.AppendFormat(CultureInfo.CurrentCulture, "SubEntityType : {0}\n", this._points[i].SubEntityType);
                sb.AppendFormat(CultureInfo.CurrentCulture, "IsSubEntityStartOrEnd : {0}\n", this._points[i].IsSubEntityStartOrEnd);
            }
            
            return sb.ToString();
        }
        #endregion

        #endregion
    }
}
