/*
 * Holds one profile's header values and three owned lists (PVIs, station samples and typed profile
 * entities), and moves all of it through a binary stream. Read and Write first delegate to the
 * base item. They then handle the scalar fields and two enum names stored as strings, followed by
 * each list as an Int32 count and its elements. Each entity also carries a leading type-name
 * string, so Read can construct the matching subclass. The constructor and Clear(true) restore
 * defaults through Initialize, Clear(false) and Dispose only empty data, and AsText renders the
 * same state for inspection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Civil
{
    /// <summary>
    /// An instance of a profile in a C3D drawing of version 2022 and later
    /// </summary>
    public class CivProfile : CivItem
    {
        #region Overrides -----------------------------------------------------

        /// <summary>
        /// A fixed tag reported to the shared item code; every instance reports Profile whatever
        /// its contents.
        /// </summary>
        public override CivItemType ItemType => CivItemType.Profile;

        /// <summary>
        /// Both names take a localized format string and insert Head.Name as argument {0}, so the
        /// resource text decides the wording around the name.
        /// </summary>
        public override string FullName => 
            string.Format(Localizer.Get("RefNameFullCivilProfile"), Head.Name);

        public override string ShortName => 
            string.Format(Localizer.Get("RefNameShortCivilProfile"), Head.Name);

        /// <summary>
        /// Fixed at true, so this item reports itself as visualizable even when its entity list is
        /// empty.
        /// </summary>
        public override bool CanVisualize => true;

        #endregion

        #region Types ---------------------------------------------------------

        /// <summary>
        /// The type of profile.
        /// </summary>
        public CivProfileType ProfileType { get; set; }

        /// <summary>
        /// The mode by which profile is updated.
        /// </summary>
        public CivProfileUpdateType UpdateMode { get; set; }

        #endregion

        #region Fields --------------------------------------------------------

        /// <summary>
        /// The handle of the alignment
        /// </summary>
        public long AlignmentHandle { get; set; }

        /// <summary>
        /// The handle of the data source used to generate the profile
        /// </summary>
        public long DataSourceHandle { get; set; }

        /// <summary>
        /// The handle of the parent design set
        /// </summary>
        public long DesignCheckSetHandle { get; set; }

        /// <summary>
        /// Minimum elevation
        /// </summary>
        public double MinElevation { get; set; }

        /// <summary>
        /// maximum elevation
        /// </summary>
        public double MaxElevation { get; set; }

        /// <summary>
        /// StartingStation
        /// </summary>
        public double StartingStation { get; set; }

        /// <summary>
        /// EndingStation
        /// </summary>
        public double EndingStation { get; set; }

        /// <summary>
        /// Length
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// Offset
        /// </summary>
        public double Offset { get; set; }

        /// <summary>
        /// IsEditable?
        /// </summary>
        public bool IsEditable { get; set; }
        
        /// <summary>
        /// PlineGen
        /// </summary>
        public bool PlineGen { get; set; }

        /// <summary>
        /// DesignSpeedBased
        /// </summary>
        public bool DesignSpeedBased { get; set; }

        /// <summary>
        /// UseDesignCheckSet
        /// </summary>
        public bool UseDesignCheckSet { get; set; }

        /// <summary>
        /// UseDesignCriteriaFile
        /// </summary>
        public bool UseDesignCriteriaFile { get; set; }

        /// <summary>
        /// Style Name
        /// </summary>
        public string StyleName { get; set; }

        /// <summary>
        /// DesignCheckSetName
        /// </summary>
        public string DesignCheckSetName { get; set; }

        #endregion

        #region Properties ----------------------------------------------------

        /// <summary>
        /// The profile entities
        /// </summary>
        private readonly List<CivProfileEntity> _entities = new List<CivProfileEntity>();
        /// <summary>
        /// Returns the internal list itself rather than a copy, so additions or removals by callers
        /// change what Write serializes and what AsText counts.
        /// </summary>
        public IList<CivProfileEntity> Entities => _entities;

        /// <summary>
        /// PVI's
        /// </summary>
        private readonly List<CivProfilePVI> _PVIs = new List<CivProfilePVI>();
        /// <summary>
        /// The same live-list exposure as Entities; in the stream the PVIs come before the station
        /// samples and the entities.
        /// </summary>
        public IList<CivProfilePVI> PVIs => _PVIs;

        /// <summary>
        /// The station samples
        /// </summary>
        private readonly List<CivAlignmentStationSample> _stationSamples = new List<CivAlignmentStationSample>();
        /// <summary>
        /// Also a live list; Read appends to it rather than replacing its contents.
        /// </summary>
        public IList<CivAlignmentStationSample> StationSamples => _stationSamples;

        #endregion

        #region Constructors --------------------------------------------------

        /// <summary>
        /// A basic contstructor.
        /// </summary>
        public CivProfile()
        {
            // Sets every header field to its default and chains into the base initialization, so a
            // fresh instance is ready for Read with no separate setup call.
            Initialize();
        }

        #endregion

        #region Initialization ------------------------------------------------

        /// <summary>
        /// Resets only scalar, string and enum fields and leaves the three lists alone, which is
        /// why Clear empties them itself before it reaches this method.
        /// </summary>
        private void Initialize()
        {
            ProfileType = CivProfileType.Undefined;
            UpdateMode = CivProfileUpdateType.Undefined;
            AlignmentHandle = 0;
            // The data source handle defaults to -1, while the alignment and design check set
            // handles default to 0; Read overwrites all three.
            DataSourceHandle = -1;
            DesignCheckSetHandle = 0;
            MinElevation = 0;
            MaxElevation = 0;
            StartingStation = 0.0;
            EndingStation = 0.0;
            Length = 0.0;
            Offset = 0.0;
            IsEditable = false;
            PlineGen = false;
            DesignSpeedBased = false;
            UseDesignCheckSet = false;
            UseDesignCriteriaFile = false;
            // Both strings default to null, and AsText's AppendFormat prints a null argument as
            // empty text.
            StyleName = null;
            DesignCheckSetName = null;

            // WARNING: ORDER IS IMPORTANT!
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        /// <summary>
        /// Only forwards to the base; both Initialize and ClearReconstructedData(true) reach the
        /// base reconstructed-data defaults through it.
        /// </summary>
        private void InitializeReconstructedData()
        {
            base.InitializeReconstructedData();
        }

        /// <summary>
        /// Only forwards to the base; both Initialize and ClearProcessData(true) reach the base
        /// process-data defaults through it.
        /// </summary>
        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        #endregion

        #region Clearing and disposal -----------------------------------------

        /// <summary>
        /// The Disposed flag turns a second call into a no-op. When disposing is false, nothing is
        /// cleared and the instance is only marked as disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    // Passes false, so the lists and base data are emptied without restoring any
                    // header defaults.
                    Clear(false);
                }
                Disposed = true;
            }
        }

        /// <summary>
        /// Empties the lists first, then the reconstructed and process data. With initialize true,
        /// Initialize then restores the header defaults, and the lists stay empty because
        /// Initialize never refills them. base.Clear runs last with the same flag.
        /// </summary>
        public override void Clear(bool initialize)
        {
            _entities.Clear();
            _PVIs.Clear();
            _stationSamples.Clear();
            ClearReconstructedData(initialize);
            ClearProcessData(initialize);
            if (initialize)
            {
                Initialize();
            }
            base.Clear(initialize);
        }

        /// <summary>
        /// With initialize true, this class's defaults are set before the base clears its own
        /// reconstructed data.
        /// </summary>
        public override void ClearReconstructedData(bool initialize)
        {
            if (initialize)
            {
                InitializeReconstructedData();
            }
            base.ClearReconstructedData(initialize);
        }

        /// <summary>
        /// Follows the same pattern as ClearReconstructedData: this class's defaults come first,
        /// then the base clear.
        /// </summary>
        public override void ClearProcessData(bool initialize)
        {
            if (initialize)
            {
                InitializeProcessData();
            }
            base.ClearProcessData(initialize);
        }

        #endregion

        #region Reading and writing -------------------------------------------

        /// <summary>
        /// The field order here must match Write exactly, because nothing in the stream marks field
        /// boundaries. A field added to one method but not the other shifts every later value. The
        /// lists are appended to, so reading into an instance that already holds items keeps the
        /// old items ahead of the new ones. A stream that ends early makes BinaryReader throw
        /// EndOfStreamException and leaves the profile partly filled.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            // Call the CivItem's read routine.
            base.Read(br, parameters, parent);

            // Read all data.
            AlignmentHandle = br.ReadInt64();
            DataSourceHandle = br.ReadInt64();
            DesignCheckSetHandle = br.ReadInt64();
            MinElevation = br.ReadDouble();
            MaxElevation = br.ReadDouble();
            StartingStation = br.ReadDouble();
            EndingStation = br.ReadDouble();
            Length = br.ReadDouble();
            Offset = br.ReadDouble();
            IsEditable = br.ReadBoolean();
            PlineGen = br.ReadBoolean();
            DesignSpeedBased = br.ReadBoolean();
            UseDesignCheckSet = br.ReadBoolean();
            UseDesignCriteriaFile = br.ReadBoolean();
            StyleName = IoHelper.ReadString(br);
            DesignCheckSetName = IoHelper.ReadString(br);

            // Read the enums.
            ProfileType = (CivProfileType)Enum.Parse(typeof(CivProfileType), IoHelper.ReadString(br));
            // Enums are stored by member name, so renaming a member breaks reading of data written
            // before the rename; Enum.Parse throws ArgumentException for a name it does not know.
            UpdateMode = (CivProfileUpdateType)Enum.Parse(typeof(CivProfileUpdateType), IoHelper.ReadString(br));

            // Read PVI's
            int count = br.ReadInt32();
            // A count of 0 leaves the list unchanged, and a negative count skips the loop too,
            // because the condition fails at once.
            for (int i = 0; i < count; i++)
            {
                // Each PVI starts from its constructor defaults and then has all its fields
                // overwritten from the stream.
                CivProfilePVI pvi = new CivProfilePVI();
                pvi.Read(br);
                _PVIs.Add(pvi);
            }

            // Read the station samples.
            count = br.ReadInt32();
            // The station samples follow the PVIs, reusing the same count variable.
            for (int i = 0; i < count; i++)
            {
                CivAlignmentStationSample sample = new CivAlignmentStationSample();
                sample.Read(br);
                _stationSamples.Add(sample);
            }

            // Read the entities.
            count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                CivProfileEntity entity = null;
                string eType = IoHelper.ReadString(br);
                // The type tag written before each entity chooses the subclass. For example, the
                // name "Tangent" creates a CivProfileEntityTangent, whose Read consumes the common
                // fields plus five more doubles. Enum.Parse is case-sensitive here and throws for
                // names it does not know.
                CivProfileEntityType type = (CivProfileEntityType)Enum.Parse(typeof(CivProfileEntityType), eType);
                switch (type)
                {
                    case CivProfileEntityType.Circular:
                        entity = new CivProfileEntityCircular();
                        break;
                    case CivProfileEntityType.ParabolaAsymmetric:
                        entity = new CivProfileEntityParabolaAsymmetric();
                        break;
                    case CivProfileEntityType.ParabolaSymmetric:
                        entity = new CivProfileEntityParabolaSymmetric();
                        break;
                    case CivProfileEntityType.Tangent:
                        entity = new CivProfileEntityTangent();
                        break;
                    // Any type without its own case, such as Undefined, gets the base entity,
                    // whose Read consumes only the common fields.
                    default:
                        entity = new CivProfileEntity();
                        break;
                }
                // Read is virtual, so the subclass override runs and consumes exactly the bytes
                // its Write produced.
                entity.Read(br);
                _entities.Add(entity);
            }
        }

        /// <summary>
        /// Mirrors Read field for field; any change in order or type here must be made there as
        /// well.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            // Call CivItem's write routine.
            base.Write(bw);

            // Write all data.
            bw.Write(AlignmentHandle);
            bw.Write(DataSourceHandle);
            bw.Write(DesignCheckSetHandle);
            bw.Write(MinElevation);
            bw.Write(MaxElevation);
            bw.Write(StartingStation);
            bw.Write(EndingStation);
            bw.Write(Length);
            bw.Write(Offset);
            bw.Write(IsEditable);
            bw.Write(PlineGen);
            bw.Write(DesignSpeedBased);
            bw.Write(UseDesignCheckSet);
            bw.Write(UseDesignCriteriaFile);
            IoHelper.Write(bw, StyleName);
            IoHelper.Write(bw, DesignCheckSetName);
            // Both enums are written by name through ToString, to match the Enum.Parse calls in
            // Read.
            IoHelper.Write(bw, ProfileType.ToString());
            IoHelper.Write(bw, UpdateMode.ToString());

            // Write the PVI's.
            bw.Write(_PVIs.Count);
            foreach (CivProfilePVI pvi in _PVIs)
            {
                pvi.Write(bw);
            }

            // Write the station samples.
            bw.Write(_stationSamples.Count);
            foreach (CivAlignmentStationSample sample in _stationSamples)
            {
                sample.Write(bw);
            }

            // Write the entities.
            bw.Write(_entities.Count);
            foreach (CivProfileEntity entity in _entities)
            {
                // The name comes from the entity's virtual EntityType, so a plain CivProfileEntity
                // writes "Undefined" and is read back as a base entity.
                IoHelper.Write(bw, entity.EntityType.ToString());
                entity.Write(bw);
            }
        }

        #endregion

        #region As Text -------------------------------------------------------

        /// <summary>
        /// Lists the entities first even though the stream stores the PVIs first; the order here
        /// has no effect on serialization.
        /// </summary>
        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText());
            sb.Append("\n--- Item Data ---\n");
            sb.AppendFormat("# Entities            : {0}\n", _entities.Count);
            sb.AppendFormat("# Station Samples     : {0}\n", _stationSamples.Count);
            sb.AppendFormat("# PVI's               : {0}\n", _PVIs.Count);
            sb.AppendFormat("ProfileType           : {0}\n", ProfileType);
            sb.AppendFormat("UpdateMode            : {0}\n", UpdateMode);
            sb.AppendFormat("AlignmentHandle       : {0}\n", AlignmentHandle);
            sb.AppendFormat("DataSourceHandle      : {0}\n", DataSourceHandle);
            sb.AppendFormat("DesignCheckSetHandle  : {0}\n", DesignCheckSetHandle);
            sb.AppendFormat("Elevation Min/Max     : {0} / {1}\n", MinElevation, MaxElevation);
            sb.AppendFormat("Station Start/End     : {0} / {1}\n", StartingStation, EndingStation);
            sb.AppendFormat("IsEditable            : {0}\n", IsEditable);
            sb.AppendFormat("PlineGen              : {0}\n", PlineGen);
            sb.AppendFormat("StyleName             : {0}\n", StyleName);
            sb.AppendFormat("DesignSpeedBased      : {0}\n", DesignSpeedBased);
            sb.AppendFormat("DesignCheckSetName    : {0}\n", DesignCheckSetName);
            sb.AppendFormat("UseDesignCheckSet     : {0}\n", UseDesignCheckSet);
            sb.AppendFormat("UseDesignCriteriaFile : {0}\n", UseDesignCriteriaFile);
            if (_entities.Count > 0)
            {
                int i = 0;
                foreach (CivProfileEntity entity in _entities)
                {
                    // i is the position in the list; each entity prints its own EntityId inside
                    // its text.
                    sb.AppendFormat("\n--- Entity (index {0} - this is not the ID!) ---\n", i);
                    sb.Append(entity.AsText());
                    i++;
                }
            }
            if (_PVIs.Count > 0)
            {
                int i = 0;
                foreach (CivProfilePVI pvi in _PVIs)
                {
                    sb.AppendFormat("\n--- PVI {0} ---\n", i);
                    sb.Append(pvi.AsText());
                    i++;
                }
            }
            if (_stationSamples.Count > 0)
            {
                // All samples share one header, and each is prefixed by its bracketed list index.
                sb.Append("\n--- Station Samples ---\n");
                int i = 0;
                foreach (CivAlignmentStationSample sample in _stationSamples)
                {
                    sb.AppendFormat("[{0}]\n", i);
                    sb.Append(sample.AsText());
                    i++;
                }
            }
            return sb.ToString();
        }

        #endregion
    }
}
