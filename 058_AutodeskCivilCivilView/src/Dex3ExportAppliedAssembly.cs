/*
 * Holds one applied assembly's calculated links, points and shapes together with a collection of
 * applied subassemblies, writes them to a binary stream, reads them back, and renders a text
 * summary. Write emits the element type name, then the base element data, then each list as a
 * 32-bit count followed by its items, and finally the subassembly collection. Read consumes the
 * same sequence in the same order, so any change to one method must be matched in the other. Link
 * lookup by corridor code goes to the subassembly collection rather than to this assembly's own
 * link list.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportAppliedAssembly : Dex3ExportElement
    {
        private readonly Dex3ExportAppliedSubAssemblies appliedSubassemblies = new Dex3ExportAppliedSubAssemblies();
        private readonly List<Dex3ExportCalculatedLink> calculatedLinks = new List<Dex3ExportCalculatedLink>();
        private readonly List<Dex3ExportCalculatedPoint> calculatedPoints = new List<Dex3ExportCalculatedPoint>();
        private readonly List<Dex3ExportCalculatedShape> calculatedShapes = new List<Dex3ExportCalculatedShape>();

        public override Dex3ExportElementType ElementType => Dex3ExportElementType.C3DAppliedAssembly;

        public Dex3ExportAppliedSubAssemblies AppliedSubassemblies {
            get {
                return this.appliedSubassemblies;
            }
        }

        public List<Dex3ExportCalculatedLink> CalculatedLinks {
            get {
                return this.calculatedLinks;
            }
        }

        public List<Dex3ExportCalculatedPoint> CalculatedPoints {
            get {
                return this.calculatedPoints;
            }
        }

        public List<Dex3ExportCalculatedShape> CalculatedShapes {
            get {
                return this.calculatedShapes;
            }
        }

        /// <summary>
        /// Delegates entirely to the subassembly collection, so links held in this assembly's own
        /// calculatedLinks list are never searched here.
        /// </summary>
        public IList<Dex3ExportCalculatedLink> GetCalculatedLinks(string code, bool fromShapes)
        {
            return this.appliedSubassemblies.GetCalculatedLinks(code, fromShapes);
        }

        /// <summary>
        /// Field order is fixed: type name, base data, links, points, shapes, then subassemblies.
        /// Each list is prefixed by its Int32 count so Read knows how many items follow.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            WriteBinString(bw, this.ElementType.ToString());
            base.WriteElementData(bw);
            bw.Write(this.calculatedLinks.Count);
            for (int i = 0; i < this.calculatedLinks.Count; i++)
            {
                this.calculatedLinks[i].Write(bw);
            }
            bw.Write(this.calculatedPoints.Count);
            for (int i = 0; i < this.calculatedPoints.Count; i++)
            {
                this.calculatedPoints[i].Write(bw);
            }
            bw.Write(this.calculatedShapes.Count);
            for (int i = 0; i < this.calculatedShapes.Count; i++)
            {
                this.calculatedShapes[i].Write(bw);
            }
            this.appliedSubassemblies.Write(bw);
        }

        /// <summary>
        /// Items are appended to the existing lists, so reading twice into the same instance
        /// accumulates duplicates rather than replacing them.
        /// </summary>
        public override void Read(BinaryReader br)
        {
            // The type name that Write puts first is read and discarded here; it only advances the
            // stream to the base element data.
            ReadBinString(br);
            base.ReadElementData(br);
            int calculatedLinksCount = br.ReadInt32();
            for (int i = 0; i < calculatedLinksCount; i++)
            {
                Dex3ExportCalculatedLink calculatedLink = new Dex3ExportCalculatedLink();
                calculatedLink.Read(br);
                this.calculatedLinks.Add(calculatedLink);
            }
            int calculatedPointsCount = br.ReadInt32();
            for (int i = 0; i < calculatedPointsCount; i++)
            {
                Dex3ExportCalculatedPoint calculatedPoint = new Dex3ExportCalculatedPoint();
                calculatedPoint.Read(br);
                this.calculatedPoints.Add(calculatedPoint);
            }
            int calculatedShapesCount = br.ReadInt32();
            for (int i = 0; i < calculatedShapesCount; i++)
            {
                Dex3ExportCalculatedShape calculatedShape = new Dex3ExportCalculatedShape();
                calculatedShape.Read(br);
                this.calculatedShapes.Add(calculatedShape);
            }
            this.appliedSubassemblies.Read(br);
        }

        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsString());

            // A zero-object collection reports both counts as a marker text, and neither ObjectIds
            // nor AppliedSubAssemblies is touched in that branch.
            if (this.appliedSubassemblies.IsZeroObject)
            {
                sb.Append("Applied Subassemblies ObjectID's Count : (!) ZERO OBJECT\n");
                sb.Append("Applied Subassemblies Count            : (!) ZERO OBJECT\n");
            }
            else
            {
                // A null ObjectIds array is reported as not extracted rather than as a count of
                // zero.
                if (this.appliedSubassemblies.ObjectIds == null)
                {
                    sb.Append("Applied Subassemblies ObjectID's Count : (Available in API but not extracted)\n");
                }
                else
                {
                    sb.AppendFormat("Applied Subassemblies ObjectID's Count : {0}\n", this.appliedSubassemblies.ObjectIds.Length);
                }
                sb.AppendFormat("Applied Subassemblies Count            : {0}\n", this.appliedSubassemblies.AppliedSubAssemblies.Count);
            }
            sb.AppendFormat("Calculated Links Count                 : {0}\n", this.calculatedLinks.Count);
            sb.AppendFormat("Calculated Points Count                : {0}\n", this.calculatedPoints.Count);
            sb.AppendFormat("Calculated Shapes Count                : {0}\n", this.calculatedShapes.Count);

            // Only points are dumped item by item; links and shapes appear in the summary only as
            // counts.
            sb.AppendFormat("\n--- Calculated Points ---\n");
            for (int i = 0; i < this.calculatedPoints.Count; i++)
            {
                sb.AppendFormat("[{0}]\n", i);
                sb.Append(this.calculatedPoints[i].AsString());
            }

            return sb.ToString();
        }
    }
}
