/*
 * Wraps one corridor baseline region for rehabilitation reporting. The constructor copies the
 * region's name and station range, precomputes per-station lookups and then runs Build.
 * BuildRegionInfos walks the stations chosen by GetStations once, inside a read transaction. For
 * each station it caches the profile elevation, the station-equation text and the summed Mill,
 * Level and Overlay shape areas in dictionaries keyed by that exact station value. The
 * Get...ByStation accessors read those caches. Region reports are created on first request by
 * GetRegionReport, kept in _regionReports, re-read together by SetReportsRange and written out in
 * list order by WriteXml.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.Runtime;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    [XmlRootAttribute("RehabReportRegion")]
    public partial class RehabReportRegion : IXmlSerializable 
    {
		private RehabReportBaseline _rehabReportBaseline;
		private int _index;
		private string _name;
		private BaselineRegion _baselineRegion;
		/// <summary>
		/// StationInRange tests against these bounds, and SetReportsRange overwrites them, so after
		/// construction they can differ from the region's own start and end.
		/// </summary>
		private double _startStation;
		private double _endStation;
		/// <summary>
		/// When false, GetStations drops every station equal to the region's first sorted station.
		/// </summary>
		private Boolean _includeStart;

        private List<LaneInfo> _laneIndices = new List<LaneInfo>();
        private List<RegionReportBase> _regionReports = new List<RegionReportBase>();

		/// <summary>
		/// Per-station caches filled by BuildRegionInfos. Keys are the exact doubles returned by
		/// GetStations, so a lookup matches only those same values and not nearby stations.
		/// </summary>
		private Dictionary<double, double> _elevations;
		private Dictionary<double, string> _stationEquations; 
		private Dictionary<double, double> _millAreaDict;
		private Dictionary<double, double> _levelAreaDict;
		private Dictionary<double, double> _overlayAreaDict;

        private AssemblyMillAndLevelInfo _assemblyMlInfo;

        private bool _hasRehab;

        #region properties

        public AssemblyMillAndLevelInfo AssemblyMlInfo
        {
            get
            {
                return _assemblyMlInfo;
            }
        }

        public List<LaneInfo> LaneIndices
        {
            get 
            { 
                return _laneIndices;
            }

            set 
            { 
                _laneIndices = value;
            }
        }

        public RehabReportBaseline RehabReportBaseline 
        { 
            get
            {
                return _rehabReportBaseline;
            }
        }
        
        public string BaselineName
        {
			get
			{
                return _rehabReportBaseline.Name;
			}
        }

		public string CorridorName
		{
			get
			{
                return _rehabReportBaseline.RehabReportCorridor.Name;
			}
		}

        public Autodesk.Civil.DatabaseServices.BaselineRegion BaselineRegion
        {
            get 
            { 
                return _baselineRegion;
            }

            set 
            {
                _baselineRegion = value;
            }
        }

        public string Name
        {
            get 
            { 
                return _name;
            }
        }

        public double StartStation 
        { 
            get
            {
                return _startStation;
            }
        }

        public double EndStation 
        { 
            get
            {
                return _endStation;
            }    
        }

        public RegionReportCrossSlopeCorrection RegionReportCrossSlopeCorrection
        {
            get 
            {
                // GetRegionReport creates the cross-slope report if none exists yet, so reading
                // this property can add an entry to RegionReports.
                return (GetRegionReport(ReportType.CrossSlopeCorrection) as RegionReportCrossSlopeCorrection);
            }
        }

        /// <summary>
        /// Returns the applied assembly that the cross-slope report holds for the station, or null
        /// when that report has no info there.
        /// </summary>
        private AppliedAssembly GetAppliedAssemblyAtStation(double station)
        {
            RehabInfoAtStation info = RegionReportCrossSlopeCorrection.GetRehabInfoAtStation(station);
            if (info != null)
			{
			    return info.AeccStationdata.AppliedAssembly;
            }
            return null;
        }

        public AppliedAssemblyCollection  RegionAppliedAssemblies
        {
            get
            {
                return _baselineRegion.AppliedAssemblies;
            }
        }

        #endregion

        #region Constructors

        public RehabReportRegion(RehabReportBaseline rehabReportBaseline, BaselineRegion baselineRegion, int index, Boolean bInculdStart)
        {
			// These assignments must come before BuildRegionInfos, which reads _baselineRegion and
			// _includeStart through GetStations and reads the baseline's alignment and profile
			// ids.
			_rehabReportBaseline = rehabReportBaseline;
			_index = index;
			_baselineRegion = baselineRegion;
			_name = _baselineRegion.Name;
			_startStation = baselineRegion.StartStation;
			_endStation = baselineRegion.EndStation;
			_includeStart = bInculdStart;
			BuildRegionInfos();
            Build();
        }

		private RehabReportRegion()
		{
		}
		#endregion

		#region Public Functions

        public List<RegionReportBase> RegionReports
        {
            get 
            { 
                return _regionReports;
            }
        }

        /// <summary>
        /// Only reports already in _regionReports receive the new range; each of them then re-reads
        /// its data.
        /// </summary>
        public void SetReportsRange(double startStation, double endStation)
        {
            _startStation = startStation;
            _endStation = endStation;
            foreach (RegionReportBase rr in _regionReports)
            {
                rr.StationRangeStart = startStation;
                rr.StationRangeEnd = endStation;
            }
            ReloadReportsAndReadData();
        }

        /// <summary>
        /// Returns the first id of the first surface-type target that has any ids, or ObjectId.Null
        /// when no such target exists.
        /// </summary>
        public ObjectId getTargetSurfaceId()
        {
            foreach (SubassemblyTargetInfo targetInfo in _baselineRegion.GetTargets())
            {
                if (targetInfo.TargetType == SubassemblyLogicalNameType.Surface)
                {
                    if (targetInfo.TargetIds.Count > 0)
                    {
                        return targetInfo.TargetIds[0];
                    }
                }
            }
            return ObjectId.Null;   
        }

        public string getTargetSurfaceName()
        {
            ObjectId surfaceId = getTargetSurfaceId();
            // Reads the name of the surface found by getTargetSurfaceId inside its own read
            // transaction, opened for read only.
            using (Transaction tx = AeccApi.CurDatabase.TransactionManager.StartTransaction())
            {    
                return(tx.GetObject(surfaceId, OpenMode.ForRead) as TinSurface).Name;
            }  
        }
        
        public double GetElevationByStation(double st)
        {
			double dResult;
            // Two conditions must hold: the station lies within the baseline profile's range, and
            // it matches a cached key exactly. For example, a station one rounding step off a
            // region station returns 0.0 even when it lies inside the profile.
            if (StationInProfileRange(st) && _elevations.TryGetValue(st, out dResult))
            {
                return dResult;
            }
			return 0.0;
        }

		public string GetStationEquationStringByRawStation(double st)
		{
			string ret;
			if (StationInProfileRange(st) && _stationEquations.TryGetValue(st, out ret))
			{
				return ret;
			}
			// An empty string stands for a station that is outside the profile or is not cached.
			return "";
		}

		public double GetMillAreaByStation(double st)
		{
			double dResult;
			if( StationInProfileRange(st) && _millAreaDict.TryGetValue( st, out dResult ) )
			{
				return dResult;
			}
			return 0.0;
		}

		public double GetLevelAreaByStation(double st)
		{
			double dResult;
			if( StationInProfileRange(st) && _levelAreaDict.TryGetValue( st, out dResult))
			{
				return dResult;
			}
			return 0.0;
		}

		public double GetOverlayAreaByStation(double st)
		{
			double dResult;
			if( StationInProfileRange(st) && _overlayAreaDict.TryGetValue( st, out dResult))
			{
				return dResult;
			}
			return 0.0;
		}

		#endregion

		#region Private Functions

        private void BuildRegionInfos()
        {
			// New dictionaries on each call mean a rebuild starts empty. Add throws if GetStations
			// returns the same station twice.
			_elevations = new Dictionary<double, double>();
			_stationEquations = new Dictionary<double, string>();
			_millAreaDict = new Dictionary<double, double>();
			_levelAreaDict = new Dictionary<double, double>();
			_overlayAreaDict = new Dictionary<double, double>();

			using (Transaction tx = AeccApi.CurDatabase.TransactionManager.StartTransaction())
			{

				Alignment alignment = tx.GetObject(_rehabReportBaseline.getAlignmentID(), OpenMode.ForRead) as Alignment;
				Profile profile = tx.GetObject(_rehabReportBaseline.getProfileID(), OpenMode.ForRead) as Profile;


				AppliedAssemblyCollection appliedAssemblyCollection = _baselineRegion.AppliedAssemblies;

				List<double> stations = GetStations();
				foreach (double element in stations)
				{
					double Elevation = 0;
					string sStationEquationString;
					
					// Elevation stays 0 when ElevationAt throws, so a failed profile lookup is
					// stored as a zero elevation instead of stopping the loop.
					try
					{
						Elevation = profile.ElevationAt(element);
					}
					catch
					{
					}
					_elevations.Add(element, Elevation);
					sStationEquationString = alignment.GetStationStringWithEquations(element);
					_stationEquations.Add(element, sStationEquationString);

					// GetItemAt picks the applied assembly for this station, and its Mill, Level
					// and Overlay shape areas are summed separately.
					AppliedAssembly assembly = appliedAssemblyCollection.GetItemAt(element);
					double millArea = GetAssemblyAreaByCode(assembly, "Mill");
					double levelArea = GetAssemblyAreaByCode(assembly, "Level");
					double overlayArea = GetAssemblyAreaByCode(assembly, "Overlay");

					_millAreaDict.Add(element, millArea);
					_levelAreaDict.Add(element, levelArea);
					_overlayAreaDict.Add(element, overlayArea);
				}
				
			}
        }

        private double GetAssemblyAreaByCode(AppliedAssembly assembly, string sCode)
		{
			// Sums the Area of every calculated shape carrying the code, and a null or empty
			// collection gives 0.0. For example, two Mill shapes of 0.4 and 0.6 give 1.0.
			CalculatedShapeCollection calculatedShapeCollection = assembly.get_ShapesByCode(sCode);
			if (null == calculatedShapeCollection)
			{
				return 0.0;
			}
			if (calculatedShapeCollection.Count == 0)
			{
				return 0.0;
			}

			IEnumerable<double> areaList = from p in calculatedShapeCollection select p.Area;

			return areaList.Sum();
        }

        public bool StationInRange(double st)
        {
            

            // Inclusive test using the station comparisons from DoubleExtensions, so both range
            // ends count as inside.
            return DoubleExtensions.StationGreaterEqualThan(st, _startStation) &&
                DoubleExtensions.StationGreaterEqualThan(_endStation, st);
        }
        
        public void Build()
        {
            ParseAssemblyLaneInfos();
        }

		#endregion

        #region Region Reporting Functions

        internal void ReloadReportsAndReadData()
        {
            // Each report re-reads its data in list order; SetReportsRange calls this after
            // updating every report's range.
            foreach (RegionReportBase rr in _regionReports)
            {
                rr.ReadData();
            }
        }

        internal RegionReportBase GetRegionReport(ReportType reportType)
        {
            // Returns the first stored report of the type, otherwise hands off to
            // CreateRegionReport. For types that method does not build, every call returns null
            // and nothing is stored.
            foreach (RegionReportBase rr in _regionReports)
            {
                if (rr.ReportType == reportType)
                {
                    return rr;
                }
            }

            return CreateRegionReport(reportType);
        }

        //return list of lane edges
        internal Dictionary<int, double> GetEdgePointsListAtStation(double st)
        {
            // Collects distinct baseline offsets (the Y of StationOffsetElevationToBaseline) of
            // EOV_Overlay points, then of Crown_Overlay points. It sorts them ascending and
            // numbers them from 0, and returns null when no applied assembly is found. For
            // example, offsets 3.6, -3.6, 0, 3.6 give {0:-3.6, 1:0, 2:3.6}.
            List<double> edgePoints = new List<double>();
            Dictionary<int, double> lanesList = new Dictionary<int, double>();
            AppliedAssembly appliedAssembly = GetAppliedAssemblyAtStation(st);
            if (appliedAssembly == null)
            {
                return null;
            }
            CalculatedPointCollection pointsOfOverlay = appliedAssembly.GetPointsByCode("EOV_Overlay");
            CalculatedPointCollection pointsOfLevel = appliedAssembly.GetPointsByCode("Crown_Overlay");
                
            foreach (CalculatedPoint pt in pointsOfOverlay)
            {
                Point3d ibp = pt.StationOffsetElevationToBaseline;
                // The first point is added without a check; later points are skipped when
                // IsExisted finds an offset equal within tolerance.
                if (edgePoints.Count == 0)
                {
                    edgePoints.Add(ibp.Y);
                    continue;
                }
                if (!IsExisted(edgePoints, ibp.Y))
                {
                    edgePoints.Add(ibp.Y);
                }
            }

            foreach (CalculatedPoint pt in pointsOfLevel)
            {
                Point3d ibp = pt.StationOffsetElevationToBaseline;
                if (edgePoints.Count == 0)
                {
                    edgePoints.Add(ibp.Y);
                    continue;
                }
                if (!IsExisted(edgePoints, ibp.Y))
                {
                    edgePoints.Add(ibp.Y);
                }
            }
            edgePoints.Sort();
            for (int i = 0; i < edgePoints.Count; i++)
            {
                double edge = edgePoints[i];
                lanesList.Add(i, edge);
            }
            
            return lanesList;
        }

        internal double GetMinLaneWidths()
        {
            // Enumerable.Min throws on an empty sequence, so an empty lane list returns 0.0 first.
            if (_laneIndices.Count == 0)
            {
                return 0.0;
            }
            return _laneIndices.Min(p => p.LaneWidth);
        }

        private RegionReportBase CreateRegionReport(ReportType reportType)
        {
            // Only cross-slope and milling-and-leveling reports are built and stored; vertical
            // adjustment and any other type return null and add nothing.
            switch (reportType)
            {
                case ReportType.CrossSlopeCorrection:
                    RegionReportBase rrC = new RegionReportCrossSlopeCorrection(this);
                    _regionReports.Add(rrC);
                    return rrC;
                case ReportType.VerticalAdjustment:
                    return null;
                case ReportType.MillingAndLeveling:
                    RegionReportBase rtM = new RegionReportMillandLevel(this);
                    _regionReports.Add(rtM);
                    return rtM;
                default:
                    return null;
            }
        }

        private bool IsExisted(List<double> edgePoints, double dOffset)
        {
            // Linear scan using DoubleExtensions.EqualTo, so offsets that are near-equal count as
            // duplicates.
            foreach (double i in edgePoints)
            {
                if (DoubleExtensions.EqualTo(i, dOffset))
                {
                    return true;
                }
            }
            return false;
        }

		private bool StationInProfileRange(double st)
		{
            // Inclusive against the baseline profile's starting and ending stations, not against
            // the region range held in _startStation and _endStation.
            return (DoubleExtensions.StationGreaterEqualThan(st, _rehabReportBaseline.BaselineProfile.StartingStation) &&
                DoubleExtensions.StationGreaterEqualThan(_rehabReportBaseline.BaselineProfile.EndingStation, st));
        }
		public List<double> GetStations()
		{
			// Keeps the region's sorted stations that fall inside the profile range. When
			// _includeStart is false, it also drops those equal to the first sorted station. An
			// empty station list yields an empty result without indexing stations[0].
			List<double> retList = new List<double>();

			var stations = _baselineRegion.SortedStations();
			
			foreach (double element in stations)
			{
				if (!_includeStart && DoubleExtensions.EqualTo(element, stations[0]))
				{
					continue;
				}
				if (!StationInProfileRange(element))
				{
					continue;
				}
				retList.Add(element);
			}
			return retList;
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			// Reading is not supported; WriteXml is the only serialization direction.
			throw new NotSupportedException();
		}

		public void WriteXml(XmlWriter writer)
		{
            // Writes the Name attribute, then serializes each report with a serializer built for
            // its runtime type. Any exception is logged and swallowed, so output can end after
            // some reports.
            try
            {
                writer.WriteAttributeString("Name", this.Name);

                foreach (RegionReportBase rep in RegionReports)
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(rep.GetType());
                    xmlSerializer.Serialize(writer, rep);
                }
            }
            catch (System.Exception ex)
            {
                Utils.WriteExceptionLog("RehabReportRegion.WriteXml", ex);
            }
		}

        #endregion

        public bool HasRehab
        {
            get { return _hasRehab; }
        }
    }
}
