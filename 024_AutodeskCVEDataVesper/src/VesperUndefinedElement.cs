using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>Represents a placeholder undefined element.</summary>
    public class VesperUndefinedElement : VesperElement
    {
        /// <summary>Gets the type of the element.</summary>
        public override VesperElementType ElementType
        {
            get
            {
                // Placeholder type. It cannot be read alone or offered for selection.
                return VesperElementType.Undefined;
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
                return false;
            }
        }

        /// <summary>Gets the AllowSelection flag, which indicates whether the element can provide an id and/or name to be used in a selector control.</summary>
        public override bool AllowSelection
        {
            get
            {
                return false;
            }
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
                // The chunk body is skipped. Only the length and the child elements are read.
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);
                VesperFormat.ReadChunkLength(br, doublePrecision);

                for (int i = 0; i < this.Elements.Count; i++)
                {
                    this.Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            // Set only when the children were read without error.
            this.IsRead = true;
        }

        /// <summary>Writes the element to the specified binary writer.</summary>
        /// <param name="bw">The BinaryWriter.</param>
        public override void Write(BinaryWriter bw)
        {
            // Write with either precision outputs nothing, so IsWritten and FilePosition are never
            // updated by it.
            this.Write(bw, true);
        }

        /// <summary>Writes the specified binary writer.</summary>
        /// <param name="bw">The binary writer.</param>
        /// <param name="doublePrecision">if set to <c>true</c> [double precision].</param>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
        }

        /// <summary>Clears the element, indicating whether to initialize and/or remove elements.</summary>
        /// <param name="initialize">if set to <c>true</c> [initialize].</param>
        /// <param name="removeElements">if set to <c>true</c> [remove elements].</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            base.Clear(initialize, removeElements);
        }

        /// <summary>Gets the entire element as a string, including derived classes and all child elements.</summary>
        /// <returns>The entire element as a string, including derived classes and all child elements.</returns>
        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsString());

            return sb.ToString();
        }
    }
}
