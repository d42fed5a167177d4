using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>Represents an shape element.</summary>
    public class VesperShape : VesperElement
    {
        /// <summary>Gets the type of the element.</summary>
        public override VesperElementType ElementType
        {
            get
            {
                return VesperElementType.Shape;
            }
        }

        /// <summary>Gets the element version.</summary>
        public override int ElementVersion
        {
            get
            {
                return 1;
            }
        }

        /// <summary>Gets the AllowIndividualReading flag, which indicates whether the element can be read in individually..</summary>
        public override bool AllowIndividualReading
        {
            get
            {
                return true;
            }
        }

        /// <summary>Gets the AllowSelection flag, which indicates whether the element can provide an id and/or name to be used in a selector control.</summary>
        public override bool AllowSelection
        {
            get
            {
                return true;
            }
        }

        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }

        /// <summary>Contains the splines in the shape.</summary>
        public IList<VesperSpline> Splines { get { return _splines; } }

        /// <summary>Gets the total knot count.</summary>
        public int TotalKnotCount
        {
            get
            {
                // Sum of knots over all splines. For example, splines with 3 and 5 knots give 8.
                // No splines give 0.
                int count = 0;

                for (int i = 0; i < this._splines.Count; i++)
                {
                    count += this._splines[i].Knots.Count;
                }

                return count;
            }
        }

        /// <summary>
        /// Read only. Read adds splines to this list and Clear empties it.
        /// </summary>
        private readonly List<VesperSpline> _splines = new List<VesperSpline>();

        /// <summary>Initializes a new instance of the <see cref="VesperShape"/> class.</summary>
        public VesperShape()
        {
            this.Initialize();
        }

        private void Initialize()
        {
            this.Name = string.Empty;
        }

        /// <summary>Reads the element from the stream provided with doubles.</summary>
        /// <param name="br">The stream reader.</param>
        public override void Read(BinaryReader br)
        {
            this.Read(br, true);
        }

        /// <summary>Reads the specified binary reader.</summary>
        /// <param name="br">The br.</param>
        /// <param name="doublePrecision">if set to <c>true</c> [double precision].</param>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            try
            {
                // Reading starts at FilePosition, the chunk start stored by Write.
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);
                VesperFormat.ReadChunkLength(br, doublePrecision);

                this.Name = VesperFormat.ReadBinString(br);

                int numberOfSplines = br.ReadInt32();
                // Each spline is stored as an Int32 knot count, then the closed flag, then the
                // knots. A zero spline count leaves the list unchanged.
                for (int cnt = 0; cnt < numberOfSplines; cnt++)
                {
                    VesperSpline spline = new VesperSpline();

                    int numberOfKnots = br.ReadInt32();
                    // The closed flag sits between the knot count and the knots. It must be read
                    // here to keep the stream aligned.
                    spline.IsClosed = br.ReadBoolean();

                    VesperFormat.Read(br, spline.Knots, numberOfKnots, doublePrecision);
                    // Splines are added after any already held, so reading twice without Clear
                    // gives duplicates.
                    this._splines.Add(spline);
                }

                for (int i = 0; i < this.Elements.Count; i++)
                {
                    this.Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped as a FileIO VesperException, and IsRead stays unchanged.
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            this.IsRead = true;
        }

        /// <summary>
        /// Writes the element to the specified binary writer.
        /// </summary>
        /// <param name="bw">The BinaryWriter.</param>
        public override void Write(BinaryWriter bw)
        {
            this.Write(bw, true);
        }

        /// <summary>
        /// Writes the specified binary writer.
        /// </summary>
        /// <param name="bw">The binary writer.</param>
        /// <param name="doublePrecision">if set to <c>true</c> [double precision].</param>
        /// <exception cref="VesperException">ExceptionWritingElement</exception>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            long chunkPos = -1;

            try
            {
                chunkPos = VesperFormat.WriteChunkHead(bw, doublePrecision);

                VesperFormat.WriteBinString(bw, this.Name);
                // The spline count is written first, then each spline's header and knots, in the
                // same layout Read expects.
                bw.Write(this._splines.Count);

                for (int i = 0; i < this._splines.Count; i++)
                {
                    // The knot count is written before IsClosed, mirroring Read.
                    bw.Write(this._splines[i].Knots.Count);
                    bw.Write(this._splines[i].IsClosed);
                    VesperFormat.Write(bw, this._splines[i].Knots, doublePrecision);
                }

                for (int i = 0; i < this.Elements.Count; i++)
                {
                    this.Elements[i].Write(bw, doublePrecision);
                }

                // Called after the children so the chunk length covers them too.
                VesperFormat.WriteChunkLength(bw, doublePrecision, chunkPos);
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            this.IsWritten = true;
            this.FilePosition = chunkPos;
        }

        /// <summary>Clears the element, indicating whether to initialize and/or remove elements.</summary>
        /// <param name="initialize">if set to <c>true</c> [initialize].</param>
        /// <param name="removeElements">if set to <c>true</c> [remove elements].</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            for (int i = 0; i < this._splines.Count; i++)
            {
                // Each spline is emptied before the list itself is cleared. The same initialize
                // flag also resets their closed state.
                this._splines[i].Clear(initialize);
            }

            this._splines.Clear();

            base.Clear(initialize, removeElements);

            if (initialize)
            {
                this.Initialize();
            }
        }

        /// <summary>
        /// Gets the entire element as a string, including derived classes and all child elements.
        /// </summary>
        /// <returns>The entire element as a string, including derived classes and all child elements.</returns>
        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsString());

            sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", this.Name);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Number of Splines : {0}\n", this._splines.Count);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Total Knot Count : {0}\n", this.TotalKnotCount);

            for (int i = 0; i < this._splines.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "\n--- Spline # {0} ---\n", i);
                sb.AppendFormat(CultureInfo.CurrentCulture, "IsClosed : {0}\n", this._splines[i].IsClosed);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Knots : {0}\n\n", this._splines[i].Knots.Count);

                for (int j = 0; j < this._splines[i].Knots.Count; j++)
                {
                    // Every knot is expected to hold at least three points, indexed 0 to 2, or
                    // this line throws.
                    sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}/{2} : {3}, {4}, {5} ({6}, {7}, {8} - {9}, {10}, {11})\n",
                        j,
                        this._splines[i].Knots[j].KnotType,
                        this._splines[i].Knots[j].LineType,
                        this._splines[i].Knots[j].Points[0].X,
                        this._splines[i].Knots[j].Points[0].Y,
                        this._splines[i].Knots[j].Points[0].Z,
                        this._splines[i].Knots[j].Points[1].X,
                        this._splines[i].Knots[j].Points[1].Y,
                        this._splines[i].Knots[j].Points[1].Z,
                        this._splines[i].Knots[j].Points[2].X,
                        this._splines[i].Knots[j].Points[2].Y,
                        this._splines[i].Knots[j].Points[2].Z);
                }
            }

            return sb.ToString();
        }
    }
}
