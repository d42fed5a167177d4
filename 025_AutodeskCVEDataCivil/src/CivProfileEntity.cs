/*
 * Models the pieces of a profile as one base class holding the fields every piece shares, plus
 * four subclasses (circular, asymmetric parabola, symmetric parabola and tangent) that add their
 * own geometry. Each type names itself through the virtual EntityType. The owning profile writes
 * that name as a tag, so it can create the right class when reading back. Read and Write are
 * virtual, and each override calls the base first, so the stream holds the common block followed
 * by the subclass block in a fixed order. AsText likewise prints the common lines and then the
 * subclass lines.
 */
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Civil
{
    /// <summary>
    /// A generic profile entity.  This serves as the base class for
    /// other profile entities and holds the properties that are common
    /// to all of them.
    /// </summary>
    public class CivProfileEntity
    {
        #region Properties ----------------------------------------------------

        /// <summary>
        /// The profile entity type
        /// </summary>
        public virtual CivProfileEntityType EntityType => CivProfileEntityType.Undefined;

        #endregion

        #region Member Variables ----------------------------------------------

        /// <summary>
        /// In certain cases extraction of this entity has failed.
        /// </summary>
        public bool ExtractionFailed { get; set; }

        /// <summary>
        /// EntityId
        /// </summary>
        public long EntityId { get; set; }

        /// <summary>
        /// EntityBefore
        /// </summary>
        public long EntityBefore { get; set; }

        /// <summary>
        /// EntityAfter
        /// </summary>
        public long EntityAfter { get; set; }

        /// <summary>
        /// Constraint1
        /// </summary>
        public CivProfileEntityConstraintType Constraint1 { get; set; }

        /// <summary>
        /// Constraint2
        /// </summary>
        public CivProfileEntityVerticalConstraintType Constraint2 { get; set; }

        /// <summary>
        /// StartStation
        /// </summary>
        public double StartStation { get; set; }

        /// <summary>
        /// EndStation
        /// </summary>
        public double EndStation { get; set; }

        /// <summary>
        /// StartElevation
        /// </summary>
        public double StartElevation { get; set; }

        /// <summary>
        /// EndElevation
        /// </summary>
        public double EndElevation { get; set; }

        /// <summary>
        /// MinimumKValueHSD
        /// </summary>
        public double MinimumKValueHSD { get; set; }

        /// <summary>
        /// MinimumKValuePSD
        /// </summary>
        public double MinimumKValuePSD { get; set; }

        /// <summary>
        /// MinimumKValueSSD
        /// </summary>
        public double MinimumKValueSSD { get; set; }

        /// <summary>
        /// HighestDesignSpeed
        /// </summary>
        public double HighestDesignSpeed { get; set; }

        /// <summary>
        /// Length
        /// </summary>
        public double Length { get; set; }

        #endregion

        #region Constructors --------------------------------------------------

        /// <summary>
        /// A basic constructor
        /// </summary>
        public CivProfileEntity()
        {
            // Sets the link and constraint defaults; every other numeric field keeps its zero
            // default until Read.
            Initialize();
        }

        #endregion

        #region Initialization ------------------------------------------------

        /// <summary>
        /// EntityId is not set here, so it stays 0 until read, while EntityBefore and EntityAfter
        /// start at -1.
        /// </summary>
        private void Initialize()
        {
            EntityBefore = -1;
            EntityAfter = -1;
            // Undefined survives only on an entity that is built but never read, because Read
            // always overwrites both constraints.
            Constraint1 = CivProfileEntityConstraintType.Undefined;
            Constraint2 = CivProfileEntityVerticalConstraintType.Undefined;
        }

        #endregion

        #region Reading and writing -------------------------------------------

        /// <summary>
        /// Reads this profile entity from the given binary reader.
        /// </summary>
        /// <param name="br">The binary reader from which to read</param>
        public virtual void Read(BinaryReader br)
        {
            // Read flags and all data.
            ExtractionFailed = br.ReadBoolean();
            // The failure flag is read first, yet the full block of values still follows it, so a
            // failed entity takes the same number of bytes as a good one.
            EntityId = br.ReadInt64();
            EntityBefore = br.ReadInt64();
            EntityAfter = br.ReadInt64();
            // Nine doubles follow in a fixed sequence: the two stations, the two elevations, the
            // three minimum K values, the design speed and then the length.
            StartStation = br.ReadDouble();
            EndStation = br.ReadDouble();
            StartElevation = br.ReadDouble();
            EndElevation = br.ReadDouble();
            MinimumKValueHSD = br.ReadDouble();
            MinimumKValuePSD = br.ReadDouble();
            MinimumKValueSSD = br.ReadDouble();
            HighestDesignSpeed = br.ReadDouble();
            Length = br.ReadDouble();
            // Both constraint enums are stored by member name after the doubles. Enum.Parse throws
            // ArgumentException for a name missing from the enum, and that stops the whole profile
            // read.
            Constraint1 = (CivProfileEntityConstraintType)System.Enum.Parse(typeof(CivProfileEntityConstraintType), IoHelper.ReadString(br));
            Constraint2 = (CivProfileEntityVerticalConstraintType)System.Enum.Parse(typeof(CivProfileEntityVerticalConstraintType), IoHelper.ReadString(br));
        }

        /// <summary>
        /// Writes the geometry to the given binary writer.
        /// </summary>
        /// <param name="bw">The binary writer to which to write</param>
        public virtual void Write(BinaryWriter bw)
        {
            // The order must match Read one for one: the failure flag, three Int64 ids, nine
            // doubles and two enum names.
            bw.Write(ExtractionFailed);
            bw.Write(EntityId);
            bw.Write(EntityBefore);
            bw.Write(EntityAfter);
            bw.Write(StartStation);
            bw.Write(EndStation);
            bw.Write(StartElevation);
            bw.Write(EndElevation);
            bw.Write(MinimumKValueHSD);
            bw.Write(MinimumKValuePSD);
            bw.Write(MinimumKValueSSD);
            bw.Write(HighestDesignSpeed);
            bw.Write(Length);
            // Writing the name rather than the numeric value keeps stored data readable after enum
            // members are reordered, but not after one is renamed.
            IoHelper.Write(bw, Constraint1.ToString());
            IoHelper.Write(bw, Constraint2.ToString());
        }

        #endregion

        #region AsText --------------------------------------------------------

        /// <summary>
        /// A failed entity returns only the banner. The subclass overrides still append their own
        /// lines after base.AsText(), so a failed circular entity prints the banner followed by its
        /// curve fields.
        /// </summary>
        public virtual string AsText()
        {
            if (ExtractionFailed)
            {
                // No EntityType line goes with the banner, so only the subclass lines that follow
                // hint at which kind of entity failed.
                return "   ***** EXTRACTION FAILED ON THIS SUBENTITY *****\n";
            }

            var sb = new StringBuilder();
            // EntityType is virtual, so a subclass instance prints its own type here.
            sb.AppendFormat("EntityType            : {0}\n", EntityType);
            // EntityBefore and EntityAfter show -1 when they were never read from a stream, as set
            // by Initialize.
            sb.AppendFormat("EntityId/Before/After : {0} / {1} / {2}\n", EntityId, EntityBefore, EntityAfter);
            sb.AppendFormat("Constraint1           : {0}\n", Constraint1);
            sb.AppendFormat("Constraint2           : {0}\n", Constraint2);
            sb.AppendFormat("Start/End Station     : {0} / {1}\n", StartStation, EndStation);
            sb.AppendFormat("Start/End Elevation   : {0} / {1}\n", StartElevation, EndElevation);
            sb.AppendFormat("MinimumKValueHSD      : {0}\n", MinimumKValueHSD);
            sb.AppendFormat("MinimumKValuePSD      : {0}\n", MinimumKValuePSD);
            sb.AppendFormat("MinimumKValueSSD      : {0}\n", MinimumKValueSSD);
            // Length is printed before HighestDesignSpeed, while the stream stores them the other
            // way round; display order has no effect on reading.
            sb.AppendFormat("Length                : {0}\n", Length);
            sb.AppendFormat("HighestDesignSpeed    : {0}\n", HighestDesignSpeed);

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// A circular profile entity.
    /// </summary>
    public class CivProfileEntityCircular : CivProfileEntity
    {
        #region Properties ----------------------------------------------------

        /// <summary>
        /// The owning profile writes this name ahead of the entity's data and maps it back to this
        /// class when reading.
        /// </summary>
        public override CivProfileEntityType EntityType => CivProfileEntityType.Circular;

        #endregion

        #region Member variables ----------------------------------------------

        /// <summary>
        /// Radius
        /// </summary>
        public double Radius { get; set; }

        /// <summary>
        /// KValue
        /// </summary>
        public double KValue { get; set; }

        /// <summary>
        /// MValue
        /// </summary>
        public double MValue { get; set; }

        /// <summary>
        /// GradeIn
        /// </summary>
        public double GradeIn { get; set; }
        
        /// <summary>
        /// GradeOut
        /// </summary>
        public double GradeOut { get; set; }

        /// <summary>
        /// GradeChange
        /// </summary>
        public double GradeChange { get; set; }

        /// <summary>
        /// HighLowPointStation
        /// </summary>
        public double HighLowPointStation { get; set; }

        /// <summary>
        /// HighLowPointElevation
        /// </summary>
        public double HighLowPointElevation { get; set; }

        /// <summary>
        /// PVIStation
        /// </summary>
        public double PVIStation { get; set; }

        /// <summary>
        /// PVIElevation
        /// </summary>
        public double PVIElevation { get; set; }

        /// <summary>
        /// TangentOffsetAtPVI
        /// </summary>
        public double TangentOffsetAtPVI { get; set; }
        
        /// <summary>
        /// The type of curve
        /// </summary>
        public CivProfileEntityVerticalCurveType CurveType { get; set; }

        #endregion

        #region Constructors --------------------------------------------------

        /// <summary>
        /// A basic constructor
        /// </summary>
        public CivProfileEntityCircular()
        {
            // Adds only the curve type default; the base constructor has already set the links and
            // constraints.
            Initialize();
        }

        #endregion

        #region Initialization ------------------------------------------------

        /// <summary>
        /// CurveType is the only subclass field given an explicit default; the doubles start at 0.
        /// </summary>
        private void Initialize()
        {
            CurveType = CivProfileEntityVerticalCurveType.Undefined;
        }

        #endregion

        #region Reading and writing -------------------------------------------

        /// <summary>
        /// Consumes the common block through base.Read, then eleven doubles and one enum name;
        /// Write emits the same sequence.
        /// </summary>
        public override void Read(BinaryReader br)
        {
            // Call base type's method first
            base.Read(br);

            // Read data.
            Radius = br.ReadDouble();
            KValue = br.ReadDouble();
            MValue = br.ReadDouble();
            GradeIn = br.ReadDouble();
            GradeOut = br.ReadDouble();
            GradeChange = br.ReadDouble();
            HighLowPointStation = br.ReadDouble();
            HighLowPointElevation = br.ReadDouble();
            PVIStation = br.ReadDouble();
            PVIElevation = br.ReadDouble();
            TangentOffsetAtPVI = br.ReadDouble();
            // The curve type comes last, after all the geometry doubles, and is parsed by name
            // like the base constraints.
            CurveType = (CivProfileEntityVerticalCurveType)System.Enum.Parse(typeof(CivProfileEntityVerticalCurveType),
                IoHelper.ReadString(br));
        }

        /// <summary>
        /// Any field added here must be added at the same position in Read, or every later value in
        /// the profile's stream is read from the wrong bytes.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            // Call base type's method first
            base.Write(bw);

            // Write data.
            bw.Write(Radius);
            bw.Write(KValue);
            bw.Write(MValue);
            bw.Write(GradeIn);
            bw.Write(GradeOut);
            bw.Write(GradeChange);
            bw.Write(HighLowPointStation);
            bw.Write(HighLowPointElevation);
            bw.Write(PVIStation);
            bw.Write(PVIElevation);
            bw.Write(TangentOffsetAtPVI);
            IoHelper.Write(bw, CurveType.ToString());
        }

        #endregion

        #region As Text --------------------------------------------------------

        /// <summary>
        /// base.AsText() supplies the common lines, or only the banner for a failed entity, and the
        /// lines below are added in either case.
        /// </summary>
        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText());
            sb.AppendFormat("CurveType             : {0}\n", CurveType);
            sb.AppendFormat("Radius                : {0}\n", Radius);
            sb.AppendFormat("K / M                 : {0} / {1}\n", KValue, MValue);
            sb.AppendFormat("Grade In/Out          : {0} / {1}\n", GradeIn, GradeOut);
            sb.AppendFormat("Grade Change          : {0}\n", GradeChange);
            sb.AppendFormat("HL Point Station/Elev : {0} / {1}\n", HighLowPointStation, HighLowPointElevation);
            // The PCI line prints PVIStation and PVIElevation.
            sb.AppendFormat("PCI Station/Elev      : {0} / {1}\n", PVIStation, PVIElevation);
            sb.AppendFormat("TangentOffsetAtPVI    : {0}\n", TangentOffsetAtPVI);
            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// An asymmetric parabolic profile entity.
    /// </summary>
    public class CivProfileEntityParabolaAsymmetric : CivProfileEntity
    {
        #region Properties ----------------------------------------------------

        /// <summary>
        /// Returning ParabolaAsymmetric makes the profile's Read construct this class for entities
        /// tagged with that name.
        /// </summary>
        public override CivProfileEntityType EntityType => CivProfileEntityType.ParabolaAsymmetric;

        #endregion

        #region Member variables ----------------------------------------------

        /// <summary>
        /// KValue
        /// </summary>
        public double KValue { get; set; }

        /// <summary>
        /// AsymmetricLength1
        /// </summary>
        public double AsymmetricLength1 { get; set; }

        /// <summary>
        /// AsymmetricLength2
        /// </summary>
        public double AsymmetricLength2 { get; set; }

        /// <summary>
        /// GradeIn
        /// </summary>
        public double GradeIn { get; set; }

        /// <summary>
        /// GradeOut
        /// </summary>
        public double GradeOut { get; set; }

        /// <summary>
        /// GradeChange
        /// </summary>
        public double GradeChange { get; set; }

        /// <summary>
        /// HighLowPointStation
        /// </summary>
        public double HighLowPointStation { get; set; }

        /// <summary>
        /// HighLowPointElevation
        /// </summary>
        public double HighLowPointElevation { get; set; }

        /// <summary>
        /// PVIStation
        /// </summary>
        public double PVIStation { get; set; }

        /// <summary>
        /// PVIElevation
        /// </summary>
        public double PVIElevation { get; set; }

        /// <summary>
        /// TangentOffsetAtPVI
        /// </summary>
        public double TangentOffsetAtPVI { get; set; }

        /// <summary>
        /// The type of curve
        /// </summary>
        public CivProfileEntityVerticalCurveType CurveType { get; set; }

        #endregion

        #region Constructors --------------------------------------------------

        /// <summary>
        /// A basic constructor
        /// </summary>
        public CivProfileEntityParabolaAsymmetric()
        {
            // Adds only the curve type default on top of the base constructor's link and
            // constraint defaults.
            Initialize();
        }

        #endregion

        #region Initialization ------------------------------------------------

        /// <summary>
        /// As in the circular type, only CurveType gets an explicit default here.
        /// </summary>
        private void Initialize()
        {
            CurveType = CivProfileEntityVerticalCurveType.Undefined;
        }

        #endregion

        #region Reading and writing -------------------------------------------

        /// <summary>
        /// After the common block come eleven doubles (KValue, the two asymmetric lengths, the
        /// grades, the high/low point, the PVI values and the tangent offset) and then the curve
        /// type name.
        /// </summary>
        public override void Read(BinaryReader br)
        {
            // Call base type's method first
            base.Read(br);

            // Read data.
            KValue = br.ReadDouble();
            // The two asymmetric lengths are read as 1 then 2, matching the order in Write.
            AsymmetricLength1 = br.ReadDouble();
            AsymmetricLength2 = br.ReadDouble();
            GradeIn = br.ReadDouble();
            GradeOut = br.ReadDouble();
            GradeChange = br.ReadDouble();
            HighLowPointStation = br.ReadDouble();
            HighLowPointElevation = br.ReadDouble();
            PVIStation = br.ReadDouble();
            PVIElevation = br.ReadDouble();
            TangentOffsetAtPVI = br.ReadDouble();
            CurveType = (CivProfileEntityVerticalCurveType)System.Enum.Parse(typeof(CivProfileEntityVerticalCurveType),
                IoHelper.ReadString(br));
        }

        /// <summary>
        /// Mirrors Read; the field sequence and count must stay the same in both methods.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            // Call base type's method first
            base.Write(bw);

            // Write data.
            bw.Write(KValue);
            bw.Write(AsymmetricLength1);
            bw.Write(AsymmetricLength2);
            bw.Write(GradeIn);
            bw.Write(GradeOut);
            bw.Write(GradeChange);
            bw.Write(HighLowPointStation);
            bw.Write(HighLowPointElevation);
            bw.Write(PVIStation);
            bw.Write(PVIElevation);
            bw.Write(TangentOffsetAtPVI);
            IoHelper.Write(bw, CurveType.ToString());
        }

        #endregion

        #region As Text --------------------------------------------------------

        /// <summary>
        /// The same layout as the circular text, but with K alone instead of Radius and K/M, plus
        /// the two asymmetric lengths.
        /// </summary>
        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText());
            sb.AppendFormat("CurveType             : {0}\n", CurveType);
            sb.AppendFormat("K                     : {0}\n", KValue);
            sb.AppendFormat("AsymmetricLength 1/2  : {0} / {1}\n", AsymmetricLength1, AsymmetricLength2);
            sb.AppendFormat("Grade In/Out          : {0} / {1}\n", GradeIn, GradeOut);
            sb.AppendFormat("Grade Change          : {0}\n", GradeChange);
            sb.AppendFormat("HL Point Station/Elev : {0} / {1}\n", HighLowPointStation, HighLowPointElevation);
            sb.AppendFormat("PCI Station/Elev      : {0} / {1}\n", PVIStation, PVIElevation);
            sb.AppendFormat("TangentOffsetAtPVI    : {0}\n", TangentOffsetAtPVI);
            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// A symmetric parabolic profile entity.
    /// </summary>
    public class CivProfileEntityParabolaSymmetric : CivProfileEntity
    {
        #region Properties ----------------------------------------------------

        /// <summary>
        /// Returning ParabolaSymmetric makes the profile's Read construct this class for entities
        /// tagged with that name.
        /// </summary>
        public override CivProfileEntityType EntityType => CivProfileEntityType.ParabolaSymmetric;

        #endregion

        #region Member variables ----------------------------------------------

        /// <summary>
        /// Radius
        /// </summary>
        public double Radius { get; set; }

        /// <summary>
        /// KValue
        /// </summary>
        public double KValue { get; set; }

        /// <summary>
        /// MValue
        /// </summary>
        public double MValue { get; set; }

        /// <summary>
        /// GradeIn
        /// </summary>
        public double GradeIn { get; set; }
        
        /// <summary>
        /// GradeOut
        /// </summary>
        public double GradeOut { get; set; }

        /// <summary>
        /// GradeChange
        /// </summary>
        public double GradeChange { get; set; }

        /// <summary>
        /// GradeAtThroughPoint1
        /// </summary>
        public double GradeAtThroughPoint1 { get; set; }
        
        /// <summary>
        /// GradeAtThroughPoint2
        /// </summary>
        public double GradeAtThroughPoint2 { get; set; }

        /// <summary>
        /// HighLowPointStation
        /// </summary>
        public double HighLowPointStation { get; set; }

        /// <summary>
        /// HighLowPointElevation
        /// </summary>
        public double HighLowPointElevation { get; set; }

        /// <summary>
        /// PVIStation
        /// </summary>
        public double PVIStation { get; set; }

        /// <summary>
        /// PVIElevation
        /// </summary>
        public double PVIElevation { get; set; }

        /// <summary>
        /// TangentOffsetAtPVI
        /// </summary>
        public double TangentOffsetAtPVI { get; set; }

        /// <summary>
        /// ThroughPoint1Station
        /// </summary>
        public double ThroughPoint1Station { get; set; }

        /// <summary>
        /// ThroughPoint1Elevation
        /// </summary>
        public double ThroughPoint1Elevation { get; set; }

        /// <summary>
        /// ThroughPoint2Station
        /// </summary>
        public double ThroughPoint2Station { get; set; }

        /// <summary>
        /// ThroughPoint2Elevation
        /// </summary>
        public double ThroughPoint2Elevation { get; set; }

        /// <summary>
        /// ThroughPoint3Station
        /// </summary>
        public double ThroughPoint3Station { get; set; }

        /// <summary>
        /// ThroughPoint3Elevation
        /// </summary>
        public double ThroughPoint3Elevation { get; set; }
        
        /// <summary>
        /// The type of curve
        /// </summary>
        public CivProfileEntityVerticalCurveType CurveType { get; set; }

        #endregion

        #region Constructors --------------------------------------------------

        /// <summary>
        /// A basic constructor
        /// </summary>
        public CivProfileEntityParabolaSymmetric()
        {
            // Adds only the curve type default on top of the base constructor's defaults.
            Initialize();
        }

        #endregion

        #region Initialization ------------------------------------------------

        /// <summary>
        /// Only CurveType gets an explicit default; the nineteen doubles start at 0.
        /// </summary>
        private void Initialize()
        {
            CurveType = CivProfileEntityVerticalCurveType.Undefined;
        }

        #endregion

        #region Reading and writing -------------------------------------------

        /// <summary>
        /// After the common block come nineteen doubles and then the curve type name, the largest
        /// block of the four subclasses.
        /// </summary>
        public override void Read(BinaryReader br)
        {
            // Call base type's method first
            base.Read(br);

            // Read data.
            Radius = br.ReadDouble();
            KValue = br.ReadDouble();
            MValue = br.ReadDouble();
            GradeIn = br.ReadDouble();
            GradeOut = br.ReadDouble();
            GradeChange = br.ReadDouble();
            GradeAtThroughPoint1 = br.ReadDouble();
            GradeAtThroughPoint2 = br.ReadDouble();
            HighLowPointStation = br.ReadDouble();
            HighLowPointElevation = br.ReadDouble();
            PVIStation = br.ReadDouble();
            PVIElevation = br.ReadDouble();
            TangentOffsetAtPVI = br.ReadDouble();
            // The three through-point stations come first as a group, followed by the three
            // elevations, rather than station/elevation pairs. Write keeps the same grouping. If
            // only one method used pairs, the TP1 elevation would be read into
            // ThroughPoint2Station.
            ThroughPoint1Station = br.ReadDouble();
            ThroughPoint2Station = br.ReadDouble();
            ThroughPoint3Station = br.ReadDouble();
            ThroughPoint1Elevation = br.ReadDouble();
            ThroughPoint2Elevation = br.ReadDouble();
            ThroughPoint3Elevation = br.ReadDouble();
            CurveType = (CivProfileEntityVerticalCurveType)System.Enum.Parse(typeof(CivProfileEntityVerticalCurveType),
                IoHelper.ReadString(br));
        }

        /// <summary>
        /// Mirrors Read, including the grouped through-point stations followed by the elevations.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            // Call base type's method first
            base.Write(bw);

            // Write data.
            bw.Write(Radius);
            bw.Write(KValue);
            bw.Write(MValue);
            bw.Write(GradeIn);
            bw.Write(GradeOut);
            bw.Write(GradeChange);
            bw.Write(GradeAtThroughPoint1);
            bw.Write(GradeAtThroughPoint2);
            bw.Write(HighLowPointStation);
            bw.Write(HighLowPointElevation);
            bw.Write(PVIStation);
            bw.Write(PVIElevation);
            bw.Write(TangentOffsetAtPVI);
            bw.Write(ThroughPoint1Station);
            bw.Write(ThroughPoint2Station);
            bw.Write(ThroughPoint3Station);
            bw.Write(ThroughPoint1Elevation);
            bw.Write(ThroughPoint2Elevation);
            bw.Write(ThroughPoint3Elevation);
            IoHelper.Write(bw, CurveType.ToString());
        }

        #endregion

        #region As Text --------------------------------------------------------

        /// <summary>
        /// Prints the through points as station/elevation pairs even though they are stored
        /// grouped; display order has no effect on reading.
        /// </summary>
        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText());
            sb.AppendFormat("CurveType             : {0}\n", CurveType);
            sb.AppendFormat("Radius                : {0}\n", Radius);
            sb.AppendFormat("K / M                 : {0} / {1}\n", KValue, MValue);
            sb.AppendFormat("Grade In/Out          : {0} / {1}\n", GradeIn, GradeOut);
            sb.AppendFormat("Grade Change          : {0}\n", GradeChange);
            sb.AppendFormat("Grade At TP 1 / 2     : {0} / {1}\n", GradeAtThroughPoint1, GradeAtThroughPoint2);
            sb.AppendFormat("HL Point Station/Elev : {0} / {1}\n", HighLowPointStation, HighLowPointElevation);
            sb.AppendFormat("PCI Station/Elev      : {0} / {1}\n", PVIStation, PVIElevation);
            sb.AppendFormat("TangentOffsetAtPVI    : {0}\n", TangentOffsetAtPVI);
            sb.AppendFormat("TP1 Station/Elevation : {0} / {1}\n", ThroughPoint1Station, ThroughPoint1Elevation);
            sb.AppendFormat("TP2 Station/Elevation : {0} / {1}\n", ThroughPoint2Station, ThroughPoint2Elevation);
            sb.AppendFormat("TP3 Station/Elevation : {0} / {1}\n", ThroughPoint3Station, ThroughPoint3Elevation);
            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// A tangent profile entity.
    /// </summary>
    public class CivProfileEntityTangent : CivProfileEntity
    {
        #region Properties ----------------------------------------------------

        /// <summary>
        /// Returning Tangent makes the profile's Read construct this class. This type declares no
        /// constructor, so only the base defaults (-1 links, Undefined constraints) apply before
        /// Read.
        /// </summary>
        public override CivProfileEntityType EntityType => CivProfileEntityType.Tangent;

        #endregion

        #region Member variables ----------------------------------------------

        /// <summary>
        /// Grade
        /// </summary>
        public double Grade { get; set; }

        /// <summary>
        /// ThroughPoint1Station
        /// </summary>
        public double ThroughPoint1Station { get; set; }

        /// <summary>
        /// ThroughPoint2Station
        /// </summary>
        public double ThroughPoint2Station { get; set; }

        /// <summary>
        /// ThroughPoint1Elevation
        /// </summary>
        public double ThroughPoint1Elevation { get; set; }

        /// <summary>
        /// ThroughPoint2Elevation
        /// </summary>
        public double ThroughPoint2Elevation { get; set; }

        #endregion

        #region Reading and writing -------------------------------------------

        /// <summary>
        /// After the common block come exactly five doubles and no enum, the shortest block among
        /// the four subclasses.
        /// </summary>
        public override void Read(BinaryReader br)
        {
            // Call base type's method first
            base.Read(br);

            // Read data.
            Grade = br.ReadDouble();
            // The stations are grouped before the elevations, as in the symmetric parabola, and
            // Write keeps the same grouping.
            ThroughPoint1Station = br.ReadDouble();
            ThroughPoint2Station = br.ReadDouble();
            ThroughPoint1Elevation = br.ReadDouble();
            ThroughPoint2Elevation = br.ReadDouble();
        }

        /// <summary>
        /// Mirrors Read: the grade, then the two stations, then the two elevations.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            // Call base type's method first
            base.Write(bw);

            // Write data.
            bw.Write(Grade);
            bw.Write(ThroughPoint1Station);
            bw.Write(ThroughPoint2Station);
            bw.Write(ThroughPoint1Elevation);
            bw.Write(ThroughPoint2Elevation);
        }

        #endregion

        #region As Text --------------------------------------------------------

        /// <summary>
        /// Prints each through point as a station/elevation pair, after the common lines or the
        /// failure banner.
        /// </summary>
        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText());
            sb.AppendFormat("Grade                 : {0}\n", Grade);
            sb.AppendFormat("TP1 Station/Elevation : {0} / {1}\n", ThroughPoint1Station, ThroughPoint1Elevation);
            sb.AppendFormat("TP2 Station/Elevation : {0} / {1}\n", ThroughPoint2Station, ThroughPoint2Elevation);
            return sb.ToString();
        }

        #endregion
    }
}
