using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Civil
{
    /// <summary>
    /// A point of vertical intersection (PVI) of a profile.
    /// </summary>
    public class CivProfilePVI 
    {
        #region Member Variables ----------------------------------------------

        /// <summary>
        /// The type of profile PVI
        /// </summary>
        public CivProfileEntityType PVIType { get; set; }

        /// <summary>
        /// EntityBefore
        /// </summary>
        public long EntityBefore { get; set; }

        /// <summary>
        /// EntityAfter
        /// </summary>
        public long EntityAfter { get; set; }

        /// <summary>
        /// The ID of the related vertical curve (only in some cases)
        /// </summary>
        public long VerticalCurveEntityId { get; set; }

        /// <summary>
        /// Station
        /// </summary>
        public double Station { get; set; }

        /// <summary>
        /// Elevation
        /// </summary>
        public double Elevation { get; set; }

        /// <summary>
        /// GradeIn
        /// </summary>
        public double GradeIn { get; set; }

        /// <summary>
        /// GradeOut
        /// </summary>
        public double GradeOut { get; set; }

        /// <summary>
        /// HeadlightSightDistance
        /// </summary>
        public double HeadlightSightDistance { get; set; }

        /// <summary>
        /// PassingSightDistance
        /// </summary>
        public double PassingSightDistance { get; set; }

        /// <summary>
        /// StoppingSightDistance
        /// </summary>
        public double StoppingSightDistance { get; set; }

        #endregion

        #region Constructors --------------------------------------------------

        /// <summary>
        /// A basic constructor
        /// </summary>
        public CivProfilePVI()
        {
            // The link ids, the grades and the sight distances start at -1, while Station and
            // Elevation start at 0. A default PVI writes these values as they are.
            EntityBefore = -1;
            EntityAfter = -1;
            GradeIn = -1.0;
            GradeOut = -1.0;
            VerticalCurveEntityId = -1;
            HeadlightSightDistance = -1.0;
            PassingSightDistance = -1.0;
            StoppingSightDistance = -1.0;
            // The PVI type uses the same enum as the entity type tags.
            PVIType = CivProfileEntityType.Undefined;
        }

        #endregion

        #region Reading and writing -------------------------------------------

        /// <summary>
        /// Reads this PVI from the given binary reader.
        /// </summary>
        /// <param name="br">The binary reader from which to read</param>
        public void Read(BinaryReader br)
        {
            // A PVI has no leading type tag or failure flag. The type name is stored last, after
            // three Int64 values and seven doubles.
            EntityBefore = br.ReadInt64();
            EntityAfter = br.ReadInt64();
            VerticalCurveEntityId = br.ReadInt64();
            Station = br.ReadDouble();
            Elevation = br.ReadDouble();
            GradeIn = br.ReadDouble();
            GradeOut = br.ReadDouble();
            HeadlightSightDistance = br.ReadDouble();
            PassingSightDistance = br.ReadDouble();
            StoppingSightDistance = br.ReadDouble();
            // Enum.Parse throws if the stored name is not a member of CivProfileEntityType.
            PVIType = (CivProfileEntityType)System.Enum.Parse(typeof(CivProfileEntityType),
                IoHelper.ReadString(br));
        }

        /// <summary>
        /// Writes this PVI to the given binary writer.
        /// </summary>
        /// <param name="bw">The binary writer to which to write</param>
        public void Write(BinaryWriter bw)
        {
            // This is the same order as Read. CivProfile writes these records with no per-record
            // prefix.
            bw.Write(EntityBefore);
            bw.Write(EntityAfter);
            bw.Write(VerticalCurveEntityId);
            bw.Write(Station);
            bw.Write(Elevation);
            bw.Write(GradeIn);
            bw.Write(GradeOut);
            bw.Write(HeadlightSightDistance);
            bw.Write(PassingSightDistance);
            bw.Write(StoppingSightDistance);
            IoHelper.Write(bw, PVIType.ToString());
        }

        #endregion

        #region AsText --------------------------------------------------------

        public string AsText()
        {
            var sb = new StringBuilder();
            // This is a report only. Its line order does not follow the stream order.
            sb.AppendFormat("PVIType               : {0}\n", PVIType);
            sb.AppendFormat("VerticalCurveEntityId : {0}\n", VerticalCurveEntityId);
            sb.AppendFormat("EntityId Before/After : {0} / {1}\n", EntityBefore, EntityAfter);
            sb.AppendFormat("Station / Elevation   : {0} / {1}\n", Station, Elevation);
            sb.AppendFormat("Grade In/Out          : {0} / {1}\n", GradeIn, GradeOut);
            sb.AppendFormat("HeadlightSightDist    : {0}\n", HeadlightSightDistance);
            sb.AppendFormat("PassingSightDist      : {0}\n", PassingSightDistance);
            sb.AppendFormat("StoppingSightDist     : {0}\n", StoppingSightDistance);

            return sb.ToString();
        }

        #endregion
    }
}
