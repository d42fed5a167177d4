using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>Represents a 3D points element.</summary>
    public class VesperPoints3D : VesperElement
    {
        /// <summary>Gets the type of the element.</summary>
        public override VesperElementType ElementType
        {
            get
            {
                // Fixed type tag for a plain 3D point list element.
                return VesperElementType.Points3D;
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

        /// <summary>Gets the 3D points.</summary>
        public IList<Vec3D> Points { get { return _points; } }

        /// <summary>
        /// Read only, so the instance never changes. Callers edit it through Points.
        /// </summary>
        private readonly List<Vec3D> _points = new List<Vec3D>();

        /// <summary>Initializes a new instance of the <see cref="VesperPoints3D"/> class.</summary>
        public VesperPoints3D()
        {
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
                // Reading always starts at FilePosition, which Write sets to the chunk start.
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);
                VesperFormat.ReadChunkLength(br, doublePrecision);

                // An Int32 count comes before the points. A zero count reads no points.
                int numberOfPointss = br.ReadInt32();
                // New points are added after any already in the list.
                VesperFormat.Read(br, this._points, numberOfPointss, doublePrecision);

                // Child elements are read after the points, matching the order of Write.
                for (int i = 0; i < this.Elements.Count; i++)
                {
                    this.Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped as a FileIO VesperException, and IsRead is not set.
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            this.IsRead = true;
        }

        /// <summary>Writes the element to the specified binary writer.</summary>
        /// <param name="bw">The BinaryWriter.</param>
        public override void Write(BinaryWriter bw)
        {
            this.Write(bw, true);
        }

        /// <summary>Writes the specified binary writer.</summary>
        /// <param name="bw">The binary writer.</param>
        /// <param name="doublePrecision">if set to <c>true</c> [double precision].</param>
        /// <exception cref="VesperException">ExceptionWritingElement.</exception>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            long chunkPos = -1;

            try
            {
                // The head position is kept so the length can be filled in once the whole chunk,
                // children included, is written.
                chunkPos = VesperFormat.WriteChunkHead(bw, doublePrecision);

                // The count is written first so Read knows how many points follow.
                bw.Write(this._points.Count);
                VesperFormat.Write(bw, this._points, doublePrecision);

                for (int i = 0; i < this.Elements.Count; i++)
                {
                    this.Elements[i].Write(bw, doublePrecision);
                }

                VesperFormat.WriteChunkLength(bw, doublePrecision, chunkPos);
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            this.IsWritten = true;
            // FilePosition is updated only after a full write, so Read finds this chunk.
            this.FilePosition = chunkPos;
        }

        /// <summary>Clears the element, indicating whether to initialize and/or remove elements.</summary>
        /// <param name="initialize">if set to <c>true</c> [initialize].</param>
        /// <param name="removeElements">if set to <c>true</c> [remove elements].</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            // This element has no other state to reset, so initialize only matters to the base
            // class.
            this._points.Clear();

            base.Clear(initialize, removeElements);
        }

        /// <summary>Gets the entire element as a string, including derived classes and all child elements.</summary>
        /// <returns>The entire element as a string, including derived classes and all child elements.</returns>
        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsString());

            for (int i = 0; i < this._points.Count; i++)
            {
                // Only X, Y and Z of each point are printed, using the current culture's number
                // format.
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}\n",
                    i,
                    this._points[i].X,
                    this._points[i].Y,
                    this._points[i].Z);
            }

            return sb.ToString();
        }
    }
}
