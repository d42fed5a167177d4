namespace Autodesk.CVE.Data.Vesper {
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;

    /// <summary>
    /// This class is a Vesper file container element utilized to save and retrieve
    /// properties of the Sites in the linked Civil 3D drawing.
    /// </summary>
    public class VesperContainerCivil3DSite : VesperElement {
        #region PROPERTIES

        #region PROPERTY - ElementType
        public override VesperElementType ElementType {
            get { return VesperElementType.ContainerCivil3DSite; }
        }
        #endregion

        #region PROPERTY - ElementVersion
        public override int ElementVersion {
            get { return 1; }
        }
        #endregion

        #region PROPERTY - AllowIndividualReading
        public override bool AllowIndividualReading {
            get { return true; }
        }
        #endregion

        #region PROPERTY - AllowSelection
        /// <summary>
        /// This element cannot be selected.
        /// </summary>
        public override bool AllowSelection {
            // False excludes this container from selection, unlike the alignment, but it can still
            // be read individually.
            get { return false; }
        }
        #endregion

        #region PROPERTY - Handle
        public string Handle {get; set;}
        #endregion

        #region PROPERTY - Description
        public string Description {get; set;}
        #endregion

        #region PROPERTY - LayerName
        public string LayerName { get; set; }
        #endregion

        #region PROPERTY - Name
        public string Name {get; set;}
        #endregion

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VesperContainerCivil3DSite()
            : base() {
            // Initialize sets all four strings to empty, so none starts as null. Passing null
            // through the initializing constructor overrides this.
            Initialize();
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperContainerCivil3DSite(string handle, string description, string layerName, string name)
            : this() {
            // The chained this() call runs Initialize first, and these assignments then override
            // its empty defaults.
            this.Handle = handle;
            this.Description = description;
            this.LayerName = layerName;
            this.Name = name;
        }

        #endregion

        #region METHODS

        #region METHOD - Initialize
        /// <summary>
        /// Initializes utility fields for this class.
        /// </summary>
        private void Initialize() {
            this.Handle = string.Empty;
            this.Description = string.Empty;
            this.LayerName = string.Empty;
            this.Name = string.Empty;
        }
        #endregion

        #region Read
        /// <summary>
        /// Reads in the element from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        public override void Read(BinaryReader br) {
            // The parameterless read defaults to double precision, which matters only for the
            // chunk-length width since every field here is a string.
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
            // The element chunk head must be at FilePosition before reading. The stored length is
            // discarded.
            try {
                // move cursor to element starting position
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);

                // read in chunk header information
                VesperFormat.ReadChunkLength(br, doublePrecision);
                // The four strings are read in a fixed order (handle, description, layer, name)
                // that must match Write exactly. The format carries no field tags.
                this.Handle = VesperFormat.ReadBinString(br);
                this.Description = VesperFormat.ReadBinString(br);
                this.LayerName = VesperFormat.ReadBinString(br);
                this.Name = VesperFormat.ReadBinString(br);

                // Read child elements
                for (int i = 0; i < this.Elements.Count; i++) {
                    // Each child seeks to its own FilePosition, so children read correctly only if
                    // their positions were set beforehand.
                    this.Elements[i].Read(br, doublePrecision);
                }

            } catch (Exception ex) {
                // Exceptions are wrapped with the element type, and IsRead remains false. Strings
                // already assigned keep their new values.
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
            // -1 marks "no head written". It is never stored in FilePosition because the catch
            // always throws.
            long chunkStart = -1;
            try {
                // store position in file of present chunk's head, to be used for 
                // entering the chunk length later
                chunkStart = VesperFormat.WriteChunkHead(bw, doublePrecision);
                
                // A null string is written as length 0 and reads back as string.Empty.
                VesperFormat.WriteBinString(bw, this.Handle);
                VesperFormat.WriteBinString(bw, this.Description);
                VesperFormat.WriteBinString(bw, this.LayerName);
                VesperFormat.WriteBinString(bw, this.Name);

                // Write child elements
                for (int i = 0; i < this.Elements.Count; i++) {
                    // Children are written inside this chunk, so they count toward this element's
                    // length.
                    this.Elements[i].Write(bw, doublePrecision);
                }
                
                // The length must be patched last, after every child has been written, so the
                // recorded size is complete.
                VesperFormat.WriteChunkLength(bw, doublePrecision, chunkStart);

            } catch (Exception ex) {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            // set the IsWritten property now that the file writing has been completed without exceptiopn
            this.IsWritten = true;

            // FilePosition is assigned only after success, so a failed write leaves any earlier
            // position intact.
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
            // This element owns no lists, so clearing delegates to the base class and then
            // optionally resets the strings.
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
            // This overload uses the current culture implicitly. With string arguments the output
            // does not vary.
            sb.AppendFormat("Handle : {0}\n", this.Handle);
            sb.AppendFormat("Description : {0}\n", this.Description);
            sb.AppendFormat("Layer Name : {0}\n", this.LayerName);
            sb.AppendFormat("Name : {0}\n", this.Name);

            return sb.ToString();
        }
        #endregion

        #endregion

    }
}
