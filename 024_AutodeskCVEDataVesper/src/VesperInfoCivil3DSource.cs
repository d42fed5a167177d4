namespace Autodesk.CVE.Data.Vesper {
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;

    /// <summary>
    /// This class is a Vesper file container element utilized to save and retrieve
    /// properties of the linked Civil 3D drawing.
    /// </summary>
    public class VesperInfoCivil3DSource : VesperElement {
        #region PROPERTIES

        #region PROPERTY - ElementType
        public override VesperElementType ElementType {
            get { return VesperElementType.InfoCivil3DSource; }
        }
        #endregion

        #region PROPERTY - ElementVersion
        public override int ElementVersion {
            get { return 1; }
        }
        #endregion

        #region PROPERTY - AllowIndividualReading
        public override bool AllowIndividualReading {
            // Individual reading is allowed because Read seeks to FilePosition itself rather than
            // relying on the stream position.
            get { return true; }
        }
        #endregion

        #region PROPERTY - AllowSelection
        /// <summary>
        /// This element cannot be selected.
        /// </summary>
        public override bool AllowSelection {
            get { return false; }
        }
        #endregion

        #region PROPERTY - DrawingFileName
        public string DrawingFileName { get; set; }
        #endregion

        #region PROPERTY - DrawingFilePath
        public string DrawingFilePath { get; set; }
        #endregion

        #region PROPERTY - ApplicationVersion;
        public string ApplicationVersion { get; set; }
        #endregion

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VesperInfoCivil3DSource()
            : base() {
            // Initialize makes all three strings empty, so a default instance writes three
            // zero-length strings.
            Initialize();
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperInfoCivil3DSource(string drawingFileName, string drawingFilePath, string applicationVersion)
            : this() {
            // Because this() runs Initialize first, null arguments replace the empty defaults with
            // null. WriteBinString writes those nulls as empty strings.
            this.DrawingFileName = drawingFileName;
            this.DrawingFilePath = drawingFilePath;
            this.ApplicationVersion = applicationVersion;
        }

        #endregion

        #region METHODS

        #region METHOD - Initialize
        /// <summary>
        /// Initializes utility fields for this class.
        /// </summary>
        private void Initialize() {
            this.DrawingFileName = string.Empty;
            this.DrawingFilePath = string.Empty;
            this.ApplicationVersion = string.Empty;
        }
        #endregion

        #region Read
        /// <summary>
        /// Reads in the element from the Vesper file.
        /// </summary>
        /// <param name="br">The current BinaryReader instance.</param>
        public override void Read(BinaryReader br) {
            // The parameterless read always assumes the 8-byte chunk length of double precision.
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
            // A FilePosition that does not point at this element's chunk head makes every string
            // length read wrong. That throws, or the read yields garbage.
            try {
                // move cursor to element starting position
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);

                // read in chunk header information
                VesperFormat.ReadChunkLength(br, doublePrecision);
                // Read order (file name, path, version) must match Write. Swapping two lines
                // silently exchanges the values.
                this.DrawingFileName = VesperFormat.ReadBinString(br);
                this.DrawingFilePath = VesperFormat.ReadBinString(br);
                this.ApplicationVersion = VesperFormat.ReadBinString(br);

                // Read child elements
                for (int i = 0; i < this.Elements.Count; i++) {
                    // Children are read after the strings, but each child seeks to its own stored
                    // position.
                    this.Elements[i].Read(br, doublePrecision);
                }

            } catch (Exception ex) {
                // Failures are wrapped with the element type. IsRead is set only when no exception
                // occurred.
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
            // Before the head is written, the chunk start is -1. If writing fails, the exception
            // is rethrown and this value is never used.
            long chunkStart = -1;
            try {
                // store position in file of present chunk's head, to be used for 
                // entering the chunk length later
                chunkStart = VesperFormat.WriteChunkHead(bw, doublePrecision);
                
                // Each string costs 4 bytes of prefix, its encoded characters, and 1 terminator
                // byte. An empty path therefore takes 5 bytes.
                VesperFormat.WriteBinString(bw, this.DrawingFileName);
                VesperFormat.WriteBinString(bw, this.DrawingFilePath);
                VesperFormat.WriteBinString(bw, this.ApplicationVersion);

                // Write child elements
                for (int i = 0; i < this.Elements.Count; i++) {
                    this.Elements[i].Write(bw, doublePrecision);
                }
                
                // The patch seeks back to the placeholder and returns to the end. This requires a
                // seekable stream.
                VesperFormat.WriteChunkLength(bw, doublePrecision, chunkStart);

            } catch (Exception ex) {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            // set the IsWritten property now that the file writing has been completed without exceptiopn
            this.IsWritten = true;

            // After a successful write, FilePosition points at the length placeholder, which is
            // where Read expects to start.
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
            // Only the base class state and, optionally, the strings are reset. The element holds
            // no collections of its own.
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
            sb.AppendFormat("Drawing File : {0}\n", this.DrawingFileName);
            sb.AppendFormat("Drawing Path : {0}\n", this.DrawingFilePath);
            // The label reads "C3D Version" but prints ApplicationVersion, whatever string was
            // stored.
            sb.AppendFormat("C3D Version : {0}\n", this.ApplicationVersion);

            return sb.ToString();
        }
        #endregion

        #endregion
    }
}
