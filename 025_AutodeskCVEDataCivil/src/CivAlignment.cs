/*
 * Holds one civil alignment: its scalar settings, design speeds, offset-alignment handles,
 * profiles, sample line groups, station samples and a list of geometric entities whose concrete
 * class depends on their type. Read and Write stream all of this through a
 * BinaryReader/BinaryWriter in one fixed order, so the two methods must always be changed
 * together. Clear and Dispose empty the lists, and Clear can also rerun the Initialize chain,
 * which resets this class's values before calling the base class. The station samples drive most
 * derived results: IsClosed, ComputeBoundary, the sample lookups and AsVesper, which turns
 * samples, design speeds and profiles into a Vesper alignment tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using Autodesk.CVE.Data.Vesper;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Alignment item whose collections are exposed through getters over private readonly lists, so
	/// callers can change the contents but can never swap a list for another one.
	/// </summary>
	public class CivAlignment : CivItem
	{
		#region Properties
		
		// Overrides
        public override CivItemType ItemType { get { return CivItemType.Alignment; } }
        /// <summary>
        /// Both names fill a localized format string with Head.Name, so each localized format must
        /// contain a {0} placeholder.
        /// </summary>
        public override string FullName { get { return string.Format(Localizer.Get("RefNameFullCivilAlignment"), Head.Name); } }
        public override string ShortName { get { return string.Format(Localizer.Get("RefNameShortCivilAlignment"), Head.Name); } }
        public override bool CanVisualize { get { return true; } }

        /// <summary>
        /// These getters hand out the backing lists themselves, so anything a caller adds here is
        /// what Write later serializes; Entities is typed as List rather than IList.
        /// </summary>
        public IList<string> ProfileNames { get { return _profileNames; } }
		public List<CivAlignmentEntity> Entities { get { return _entities; } }
        public IList<CivDesignSpeed> DesignSpeeds { get { return _designSpeeds; } }
        public IList<CivProfile> Profiles { get { return _profiles; } }
        public IList<long> StaticChildOffsetAlignmentHandles { get { return _staticChildOffsetAlignmentHandles; } }
        public IList<long> DynamicChildOffsetAlignmentHandles { get { return _dynamicChildOffsetAlignmentHandles; } }
        public IList<CivSamplelineGroup> SampleLineGroups { get { return _sampleLineGroups; } }
        public IList<CivAlignmentStationSample> StationSamples { get { return _stationSamples; } }
        		
		// Properties
        
        public CivOffsetAlignmentInfo OffsetAlignmentInfo { get; private set; }

        public CivAlignmentType AlignmentType { get; set; }
        public CivAlignmentCreationType AlignmentCreationType { get; set; }
        public bool IsSiteless { get; set; }
        public bool HasRoundabout { get; set; }
        public bool IsOffsetAlignment { get; set; }
        public bool IsReferenceObject { get; set; }
        public bool UseDesignCheckSet { get; set; }
        public bool UseDesignCriteriaFile { get; set; }
        public bool UseDesignSpeed { get; set; }
        public long SiteHandle { get; set; }
        public long DesignCheckSetHandle { get; set; }
        public double StartingStation { get; set; }
        public double EndingStation { get; set; }
        public double Length { get; set; }
        public double StationIndexIncrement { get; set; }
        public double ReferencePointStation { get; set; }
        public Vec2D ReferencePoint { get; set; }
        public string StyleName { get; set; }
        public string CriteriaFileName { get; set; }
        public string DesignCheckSetName { get; set; }
        /// <summary>
        /// True only when there are at least two station samples and the first and last coordinates
        /// compare equal; with one sample, or with ends that differ even slightly, it is false.
        /// </summary>
        public bool IsClosed 
        {
			get 
			{
				// A single sample would trivially equal itself, so fewer than two samples counts
				// as open.
				if (_stationSamples.Count <= 1) { return false; }
				// Uses the coordinate type's == operator, so the ends must match exactly rather
				// than within a tolerance.
				if (_stationSamples[0].Coordinate == _stationSamples[_stationSamples.Count - 1].Coordinate) { return true; }
				return false;
			}
		}

        #region Linkages

        /// <summary>
        /// Link to the owning site that is reset to null by InitializeReconstructedData and is not
        /// part of Read/Write; AsText and AsVesper dereference it whenever IsSiteless is false.
        /// </summary>
        public CivSite FromSite { get; set; }

        #endregion

        #region Internal Data

        /// <summary>
        /// Backing lists are readonly and are emptied in place by Clear, so references handed out
        /// by the getters stay valid after a Clear.
        /// </summary>
        private readonly List<string> _profileNames = new();
        private readonly List<CivAlignmentEntity> _entities = new();
        private readonly List<CivDesignSpeed> _designSpeeds = new();
        private readonly List<CivProfile> _profiles = new();
        private readonly List<long> _staticChildOffsetAlignmentHandles = new();
        private readonly List<long> _dynamicChildOffsetAlignmentHandles = new();
        private readonly List<CivSamplelineGroup> _sampleLineGroups = new();
        private readonly List<CivAlignmentStationSample> _stationSamples = new();

        #endregion

        #endregion

        #region Life Cycle

        /// <summary>
        /// OffsetAlignmentInfo must exist before Initialize runs, because Initialize calls its
        /// Initialize method.
        /// </summary>
        public CivAlignment()
        {
			OffsetAlignmentInfo = new CivOffsetAlignmentInfo();
			Initialize();
		}

        /// <summary>
        /// Resets every scalar setting to its default, then the offset info, reconstructed data and
        /// process data, and calls the base Initialize last.
        /// </summary>
        private void Initialize()
        {
            AlignmentType = CivAlignmentType.Undefined;
            AlignmentCreationType = CivAlignmentCreationType.Undefined;
            IsSiteless = false;
            HasRoundabout = false;
            IsOffsetAlignment = false;
            IsReferenceObject = false;
            UseDesignCheckSet = false;
            UseDesignCriteriaFile = false;
            UseDesignSpeed = false;
            StartingStation = 0.0;
            EndingStation = 0.0;
            Length = 0.0;
            SiteHandle = 0;
            DesignCheckSetHandle = 0;
            StationIndexIncrement = 0.0;
            ReferencePointStation = 0.0;
            ReferencePoint = Vec2D.Zero;
            StyleName = null;
            CriteriaFileName = null;
            DesignCheckSetName = null;

            OffsetAlignmentInfo.Initialize();

            InitializeReconstructedData();
            InitializeProcessData();
            
            base.Initialize();
        }
        
        /// <summary>
        /// Drops the site link before letting the base class reset its own reconstructed data.
        /// </summary>
        private void InitializeReconstructedData()
        {
			FromSite = null;

			base.InitializeReconstructedData();
		}

        /// <summary>
        /// Adds no process data of its own and only forwards to the base class, so ClearProcessData
        /// still has a hook to call.
        /// </summary>
        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        /// <summary>
        /// The Disposed flag makes a second call do nothing. On the managed path each profile is
        /// disposed first, then Clear(false) empties all lists without resetting the scalars;
        /// Disposed is set even when disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (!Disposed)
			{
				if (disposing)
				{
                    foreach (CivProfile profile in _profiles) { profile.Dispose(); }
                    Clear(false);
                }

                Disposed = true;
			}
		}

        /// <summary>
        /// Empties every list; entities are cleared first so their sub-entities are released too.
        /// Profiles are only removed here, while Dispose disposes them before calling this method.
        /// With initialize true the scalars are reset through Initialize, and the base class is
        /// cleared last.
        /// </summary>
        public override void Clear(bool initialize)
        {
			_designSpeeds.Clear();
            _profiles.Clear();
            _staticChildOffsetAlignmentHandles.Clear();
            _dynamicChildOffsetAlignmentHandles.Clear();
            _sampleLineGroups.Clear();

            _profileNames.Clear();

            _stationSamples.Clear();

            // Each entity's Clear empties its sub-entity list before the entity list itself is
            // dropped.
            foreach (CivAlignmentEntity entity in Entities)
			{
				entity.Clear();
			}
			_entities.Clear();

			ClearReconstructedData(initialize);
            ClearProcessData(initialize);

			// Initialize itself calls InitializeReconstructedData, InitializeProcessData and
			// base.Initialize, so with initialize true those resets run again after the two Clear
			// calls above.
			if (initialize) { Initialize(); }
			base.Clear(initialize);
		}

        /// <summary>
        /// With initialize false only the base class handles the call and FromSite keeps its value.
        /// </summary>
        public override void ClearReconstructedData(bool initialize)
		{
            if (initialize) { InitializeReconstructedData(); }
			base.ClearReconstructedData(initialize);
		}
        
        /// <summary>
        /// Forwards to the base class; InitializeProcessData adds nothing here.
        /// </summary>
        public override void ClearProcessData(bool initialize)
        {
            if (initialize) { InitializeProcessData(); }
	    base.ClearProcessData(initialize);
        }
        
        #endregion
        
        #region I/O

        /// <summary>
        /// Reads the base data first, then every field in exactly the order Write emits it. Items
        /// are appended to the lists, so the instance should be new or cleared beforehand,
        /// otherwise the old and new contents are mixed.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);

            IsSiteless = br.ReadBoolean();
            HasRoundabout = br.ReadBoolean();
            IsOffsetAlignment = br.ReadBoolean();
            IsReferenceObject = br.ReadBoolean();
            UseDesignCheckSet = br.ReadBoolean();
            UseDesignCriteriaFile = br.ReadBoolean();
            UseDesignSpeed = br.ReadBoolean();
            SiteHandle = br.ReadInt64();
            DesignCheckSetHandle = br.ReadInt64();
            StartingStation = br.ReadDouble();
            EndingStation = br.ReadDouble();
            Length = br.ReadDouble();
            StationIndexIncrement = br.ReadDouble();
            ReferencePointStation = br.ReadDouble();
            // The point and the three names go through IoHelper, which Write also uses for them,
            // so both sides share one encoding.
            ReferencePoint = IoHelper.ReadVec2D(br);
            StyleName = IoHelper.ReadString(br);
            CriteriaFileName = IoHelper.ReadString(br);
            DesignCheckSetName = IoHelper.ReadString(br);
            // Enum values are stored as their names; Enum.Parse throws if the stored name is not a
            // member of the current enum.
            AlignmentType = (CivAlignmentType)Enum.Parse(typeof(CivAlignmentType), IoHelper.ReadString(br));
            AlignmentCreationType = (CivAlignmentCreationType)Enum.Parse(typeof(CivAlignmentCreationType), IoHelper.ReadString(br));

            OffsetAlignmentInfo.Read(br);

            // The design speeds and both handle lists use IoHelper's list helpers in the same
            // order as Write.
            IoHelper.Read(br, _designSpeeds);
            IoHelper.Read(br, _staticChildOffsetAlignmentHandles);
            IoHelper.Read(br, _dynamicChildOffsetAlignmentHandles);
            
			#region Read/create profile objects

			// Read all the profiles from the input collection
			int count = br.ReadInt32();

			// Each collection is an Int32 count followed by its items; a count of zero leaves the
			// list empty and the reader moves on to the next count.
			for (int i = 0; i < count; i++)
			{
                var profile = new CivProfile();
                // Only profiles receive the export parameters and this alignment as their parent;
                // the other collections read from the stream alone.
                profile.Read(br, parameters, this);
                _profiles.Add(profile);
			}

            #endregion

			#region Read/create sample line objects

			// Read all the sample lines from the input collection
			count = br.ReadInt32();

			for (int i = 0; i < count; ++i)
			{
                var group = new CivSamplelineGroup();
                group.Read(br);
                _sampleLineGroups.Add(group);
            }

            #endregion

            #region Read/create station sample objects

            // Read all the station samples from the input collection
            count = br.ReadInt32();

			for (int i = 0; i < count; ++i)
			{
				var sample = new CivAlignmentStationSample();
				sample.Read(br);
                _stationSamples.Add(sample);
            }
				
			#endregion

			#region Read/create the entity objects

			// Read all the entities from the input collection
			count = br.ReadInt32();

			for (int i = 0; i < count; ++i)
			{
                // The entity's type name is stored before its data and picks the subclass whose
                // Read consumes the rest. Names without a case, such as Undefined, fall back to
                // the base entity class. A new entity type needs a case here, and Write must emit
                // the same name.
                CivAlignmentEntity entity = (CivAlignmentEntityType)Enum.Parse(typeof(CivAlignmentEntityType), IoHelper.ReadString(br)) switch
                {
                    CivAlignmentEntityType.Arc                     => new CivAlignmentEntityArc(),
                    CivAlignmentEntityType.CurveSpiral             => new CivAlignmentEntityCS(),
                    CivAlignmentEntityType.CurveSpiralSpiral       => new CivAlignmentEntityCSS(),
                    CivAlignmentEntityType.Line                    => new CivAlignmentEntityLine(),
                    CivAlignmentEntityType.LineSpiral              => new CivAlignmentEntityTS(),
                    CivAlignmentEntityType.Spiral                  => new CivAlignmentEntitySpiral(),
                    CivAlignmentEntityType.SpiralCurve             => new CivAlignmentEntitySC(),
                    CivAlignmentEntityType.SpiralCurveSpiral       => new CivAlignmentEntitySCS(),
                    CivAlignmentEntityType.SpiralCurveSpiralCurveSpiral => new CivAlignmentEntitySCSCS(),
                    CivAlignmentEntityType.SpiralCurveSpiralSpiralCurveSpiral => new CivAlignmentEntitySCSSCS(),
                    CivAlignmentEntityType.SpiralLine => new CivAlignmentEntityST(),
                    CivAlignmentEntityType.SpiralSpiral => new CivAlignmentEntitySS(),
                    CivAlignmentEntityType.SpiralSpiralCurve => new CivAlignmentEntitySSC(),
                    CivAlignmentEntityType.SpiralSpiralCurveSpiralSpiral => new CivAlignmentEntitySSCSS(),
                    CivAlignmentEntityType.SpiralLineSpiral => new CivAlignmentEntitySTS(),
                    CivAlignmentEntityType.CurveLineCurve => new CivAlignmentEntityCTC(),
                    CivAlignmentEntityType.CurveCurveReverseCurve => new CivAlignmentEntityCCRC(),
                    CivAlignmentEntityType.CurveReverseCurve => new CivAlignmentEntityCRC(),
                    CivAlignmentEntityType.MultipleSegments => new CivAlignmentEntityMultipleSegments(),
                    _ => new CivAlignmentEntity()
                };

                // The entity reads its own data right after its type name, so the stream stays
                // aligned for the next entry.
                entity.Read(br);
                _entities.Add(entity);
            }
			#endregion
		}

		/// <summary>
		/// Writes the base data first, then the fields in exactly the order Read expects; any field
		/// added, removed or moved here must be mirrored in Read.
		/// </summary>
		public override void Write(BinaryWriter bw)
		{
            base.Write(bw);

            bw.Write(IsSiteless);
            bw.Write(HasRoundabout);
            bw.Write(IsOffsetAlignment);
            bw.Write(IsReferenceObject);
            bw.Write(UseDesignCheckSet);
            bw.Write(UseDesignCriteriaFile);
            bw.Write(UseDesignSpeed);
            bw.Write(SiteHandle);
            bw.Write(DesignCheckSetHandle);
            bw.Write(StartingStation);
            bw.Write(EndingStation);
            bw.Write(Length);
            bw.Write(StationIndexIncrement);
            bw.Write(ReferencePointStation);
            IoHelper.Write(bw, ReferencePoint);
            IoHelper.Write(bw, StyleName);
            IoHelper.Write(bw, CriteriaFileName);
            IoHelper.Write(bw, DesignCheckSetName);
            // Enums are written as their ToString names so Read can parse them back; renaming an
            // enum member makes previously written data unreadable.
            IoHelper.Write(bw, AlignmentType.ToString());
            IoHelper.Write(bw, AlignmentCreationType.ToString());

            OffsetAlignmentInfo.Write(bw);

            // The helpers write each list in the form IoHelper.Read expects on the reading side.
            IoHelper.Write(bw, _designSpeeds);
            IoHelper.Write(bw, _staticChildOffsetAlignmentHandles);
            IoHelper.Write(bw, _dynamicChildOffsetAlignmentHandles);
			
			#region Write all profile objects
			
			// Write the number of profiles to the output file
			bw.Write(_profiles.Count);

			// Write all the profiles to the output file
			foreach (CivProfile profile in _profiles)
			{
                profile.Write(bw);
            }

			#endregion

			#region Write all the sample line objects

			// Write the number of sample lines to the output file
			bw.Write(_sampleLineGroups.Count);

			// Write all the sample lines to the output file
			foreach (var group in _sampleLineGroups)
			{
				group.Write(bw);
			}

			#endregion

			#region Write all the station sample objects
			
			// Write the number of station samples to the output file
			bw.Write(_stationSamples.Count);

			// Write all the station samples to the output file
			foreach (var sample in _stationSamples)
			{
				sample.Write(bw);
			}
				
			#endregion
				
			#region Write all the entity objects

			// Write the number of entities to the output file
			bw.Write(_entities.Count);

			// Write all the entities to the output file
			foreach (var entity in _entities)
			{
				// The type name must come before the entity body because Read uses it to choose
				// the subclass before reading the body.
				IoHelper.Write(bw, entity.EntityType.ToString());
				entity.Write(bw);
			}
            #endregion
        }
        #endregion

        #region Common

        /// <summary>
        /// Stores the result in Boundary as well as returning it: null when there are no station
        /// samples, otherwise a box grown by applying every sample coordinate. For example, samples
        /// at (0,0), (10,5) and (4,-2) give a boundary that encloses all three points.
        /// </summary>
        public override Boundary ComputeBoundary()
		{
			if (_stationSamples.Count == 0)
			{
				Boundary = null;
			}
			else
			{
				Boundary = new Boundary();

				// Push all points on the alignment to the boundary object
				foreach (var p in _stationSamples)
				{
					Boundary.Apply(p.Coordinate);
				}
			}

			return Boundary;
		}

		/// <summary>
		/// Returns the first entity whose EntityId matches, or null when there is none; if ids
		/// repeat, later matches are never returned.
		/// </summary>
		public CivAlignmentEntity GetEntityById(long id)
		{
		    return _entities.FirstOrDefault(entity => entity.EntityId == id);
		}

        /// <summary>
        /// Matches the station with exact double equality, so a station computed by arithmetic that
        /// differs in the last bit returns null.
        /// </summary>
        public CivAlignmentStationSample GetSampleAtStation(double station)
        {
	        return _stationSamples.FirstOrDefault(sample => sample.Station == station);
        }
        
        /// <summary>
        /// Returns the first sample in list order with a strictly greater station, or null when
        /// none lies beyond it; this is the next station only when the samples are in increasing
        /// station order.
        /// </summary>
        public CivAlignmentStationSample GetSampleAfterStation(double station)
        {
	        return _stationSamples.FirstOrDefault(sample => sample.Station > station);
	    }

		#endregion

		#region Conversions

		/// <summary>
		/// Provides a printout of the data contained in this alignment object
		/// </summary>
		/// <returns>
		/// A <code>string</code> containing the printout of this alignment
		/// </returns>
		public override string AsText()
        {
            // Builds a printout: counts and scalar values first, then optional sections for offset
            // info, design speeds, sample line groups, entities and station samples, each skipped
            // when empty.
            var sb = new StringBuilder();

			sb.Append(base.AsText() + "\n--- Item Data ---\n");
            sb.AppendFormat("# Station Samples     : {0}\n", _stationSamples.Count);
			sb.AppendFormat("# Entities            : {0}\n", _entities.Count);
			sb.AppendFormat("# Profiles            : {0}\n", _profiles.Count);
            sb.AppendFormat("# Sample Line Groups  : {0}\n", _sampleLineGroups.Count);
            sb.AppendFormat("# SChild OffAlgn IDs  : {0}\n", _staticChildOffsetAlignmentHandles.Count);
            sb.AppendFormat("# DChild OffAlgn IDs  : {0}\n", _dynamicChildOffsetAlignmentHandles.Count);

            sb.AppendFormat("AlignmentType         : {0}\n", AlignmentType);
            sb.AppendFormat("AlignmentCreationType : {0}\n", AlignmentCreationType);
            sb.AppendFormat("UseDesignCheckSet     : {0}\n", UseDesignCheckSet);
            sb.AppendFormat("UseDesignCriteria     : {0}\n", UseDesignCriteriaFile);
            sb.AppendFormat("UseDesignSpeed        : {0}\n", UseDesignSpeed);
            sb.AppendFormat("IsSiteless            : {0}\n", IsSiteless);
            // The site lines are printed only for sited alignments and read FromSite.Head.Name, so
            // FromSite must already be linked when IsSiteless is false.
            if (!IsSiteless)
            {
                sb.AppendFormat("Site Parent           : {0}\n", FromSite.Head.Name);
                sb.AppendFormat("Site Handle           : {0}\n", SiteHandle);
            }
            sb.AppendFormat("DesignCheckSetHandle  : {0}\n", DesignCheckSetHandle);
            sb.AppendFormat("HasRoundabout         : {0}\n", HasRoundabout);
            sb.AppendFormat("IsOffsetAlignment     : {0}\n", IsOffsetAlignment);
            sb.AppendFormat("IsReferenceObject     : {0}\n", IsReferenceObject);
            sb.AppendFormat("Station Start/End     : {0} / {1}\n", StartingStation, EndingStation);
            sb.AppendFormat("Length                : {0}\n", Length);
            sb.AppendFormat("StationIndexIncrement : {0}\n", StationIndexIncrement);
            sb.AppendFormat("ReferencePointStation : {0}\n", ReferencePointStation);
            sb.AppendFormat("ReferencePoint        : {0}\n", ReferencePoint);
            sb.AppendFormat("StyleName             : {0}\n", StyleName);
            sb.AppendFormat("CriteriaFilename      : {0}\n", CriteriaFileName);
            sb.AppendFormat("DesignCheckSetName    : {0}\n", DesignCheckSetName);

            if (IsOffsetAlignment) { sb.Append(OffsetAlignmentInfo.AsText()); }
            
            if (_designSpeeds.Count != 0)
            {
                sb.Append("\n--- Design Speeds ---\n");
                for (int i = 0; i < _designSpeeds.Count; i++)
                {
                    // Each design speed prints as its list index followed by station, value, speed
                    // number and comment.
                    sb.AppendFormat("[{0}] {1}, {2}, {3}, {4}\n", i, 
                                                              _designSpeeds[i].Station, 
                                                              _designSpeeds[i].Value, 
                                                              _designSpeeds[i].SpeedNumber, 
                                                              _designSpeeds[i].Comment);
                }
            }

            if (_sampleLineGroups.Count != 0)
            {
                for (int groupIdx = 0; groupIdx < _sampleLineGroups.Count; groupIdx++)
                {
                    // The group's own Index property is printed next to its list position because
                    // the two need not match.
                    sb.AppendFormat("\n--- Sample Line Group {0} (index {1}) ---\n", groupIdx, _sampleLineGroups[groupIdx].Index);
               
                    sb.AppendFormat("# Lines        : {0}\n", _sampleLineGroups[groupIdx].SampleLines.Count);
                    sb.AppendFormat("Name           : {0}\n", _sampleLineGroups[groupIdx].Name);
                    sb.AppendFormat("DisplayName    : {0}\n", _sampleLineGroups[groupIdx].DisplayName);
                    sb.AppendFormat("Description    : {0}\n", _sampleLineGroups[groupIdx].Description);

                    for (int lineIdx = 0; lineIdx < _sampleLineGroups[groupIdx].SampleLines.Count; lineIdx++)
                    {
                        sb.AppendFormat("\n   --- Sample Line {0} @ Station {1} (index {2}) ---\n", lineIdx, _sampleLineGroups[groupIdx].SampleLines[lineIdx].Station, _sampleLineGroups[groupIdx].SampleLines[lineIdx].Index);

                        sb.AppendFormat("   # Vertices  : {0}\n", _sampleLineGroups[groupIdx].SampleLines[lineIdx].Vertices.Count);
                        sb.AppendFormat("   Name        : {0}\n", _sampleLineGroups[groupIdx].SampleLines[lineIdx].Name);
                        sb.AppendFormat("   DisplayName : {0}\n", _sampleLineGroups[groupIdx].SampleLines[lineIdx].DisplayName);
                        sb.AppendFormat("   Description : {0}\n", _sampleLineGroups[groupIdx].SampleLines[lineIdx].Description);

                        for (int vtxIdx = 0; vtxIdx < _sampleLineGroups[groupIdx].SampleLines[lineIdx].Vertices.Count; vtxIdx++)
                        {
                            sb.AppendFormat("   [{0}] {1}\n", vtxIdx, _sampleLineGroups[groupIdx].SampleLines[lineIdx].Vertices[vtxIdx]);
                        }
                    }
                }
            }
            
            if (_entities.Count != 0)
            {
                int i = 0;
                foreach (CivAlignmentEntity entity in _entities)
                {
                    // The printed index is the entity's position in the list; use EntityId for
                    // links such as EntityBefore and EntityAfter.
                    sb.AppendFormat("\n--- Entity (index {0} - this is not the ID!) ---\n", i);
                    sb.Append(entity.AsText());
                    i++;
                }
            }

            if (_stationSamples.Count != 0)
            {
                sb.Append("\n--- Station Samples ---\n");
                var i = 0;
                foreach (CivAlignmentStationSample sample in _stationSamples)
                {
                    sb.AppendFormat("[{0}]\n", i);
                    sb.Append(sample.AsText());
                    i++;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns null when there are no station samples. Otherwise it builds an alignment holding
        /// one point per sample and a single Civil 3D alignment tag that carries the design speeds
        /// and one profile tag per profile.
        /// </summary>
        public VesperAlignment AsVesper()
		{
			if (_stationSamples.Count == 0) { return null; }

            var alignment = new VesperAlignment()
            {
                Name = Head.Name,
                NumberOfEntities = _entities.Count,
                StartStation = StartingStation,
                EndStation = EndingStation,
            };

            foreach (var sample in _stationSamples)
            {
                // Each sample's coordinate is converted into a Vec3D, and its sub-entity type is
                // stored as the number given by AsUniqueNumber.
                alignment.Points.Add(new VesperAlignmentPointData(new Vec3D(sample.Coordinate),
                    sample.Station,
                    sample.AlignmentRadius,
                    sample.Bearing,
                    sample.AlignmentSubEntityType.AsUniqueNumber(),
                    sample.IsAlignmentSubEntityStartOrEnd
                ));
            }

            // Siteless alignments send empty strings for the site name and handle instead of
            // reading FromSite.
            var siteName = string.Empty;
            var siteHandle = string.Empty;
            if (!IsSiteless)
            {
                siteName = FromSite.Head.Name;
                siteHandle = FromSite.Head.UniqueHandleAsHexString;
            }

            // The alignment tag receives Head.UniqueHandle directly, while the site handle is sent
            // in its hex string form.
            var handleString = Head.UniqueHandle;
            var v3DAlignment = new VesperTagCivil3DAlignment(Head.Name,
                Head.Description,
                handleString,
                Head.LayerName,
                siteName,
                siteHandle,
                _entities.Count,
                AlignmentType.AsUniqueNumber(),
                IsOffsetAlignment,
                UseDesignSpeed,
                StartingStation,
                EndingStation,
                Length,
                Root.Parameters.AlignmentIntervalTangent,
                Root.Parameters.AlignmentIntervalCurve,
                Root.Parameters.AlignmentIntervalSpiral
            );

            // The design speeds are attached to the alignment tag, not to the top-level alignment.
            foreach (var designSpeed in _designSpeeds)
            {
                v3DAlignment.DesignSpeeds.Add(new VesperAlignmentDesignSpeedData(designSpeed.SpeedNumber, designSpeed.Station, designSpeed.Value, designSpeed.Comment));
            }

            alignment.Elements.Add(v3DAlignment);
            
            // Profile tags are nested under the alignment tag, so a consumer finds them one level
            // below the alignment's own elements.
            foreach (var profile in _profiles)
            {
                var vProfile = new VesperTagCivil3DProfile(profile.Head.Name,
                    profile.Entities.Count,
                    profile.StartingStation,
                    profile.EndingStation,
                    profile.Length,
                    profile.Offset
                );

                foreach (var sample in profile.StationSamples)
                {
                    // Profile points carry the alignment fields plus profile radius, grade and
                    // profile entity type, so each profile sample produces one combined point.
                    vProfile.Points.Add(new VesperProfilePointData(new Vec3D(sample.Coordinate),
                        sample.Station,
                        sample.AlignmentRadius,
                        sample.Bearing,
                        sample.AlignmentSubEntityType.AsUniqueNumber(),
                        sample.IsAlignmentSubEntityStartOrEnd,
                        sample.ProfileRadius,
                        sample.Grade,
                        sample.ProfileEntityType.AsUniqueNumber(),
                        sample.IsProfileEntityStartOrEnd
                    ));
                }

                v3DAlignment.Elements.Add(vProfile);
            }

            return alignment;
		}
		#endregion
	}
}
