/*
 * Builds and edits a cross-slope correction report for one corridor baseline region. ForceReadRows
 * opens a read transaction and walks every station of the region. For each rehab subassembly named
 * in the region's lane indices it builds a Lane from the applied parameters, places LaneBreakSlope
 * items between consecutive lanes and adds a SingleCrossSlope item at the crown. Each station's
 * SlopeCorrection goes through AddSlopeCorrection, which computes relative gradients against the
 * station before it, and CreateReportDataRows flattens these corrections into table cells. When an
 * accepted slope is edited, the per-lane ValidateAndSetAcceptedSlope updates neighbouring
 * gradients and writes parameter overrides to the corridor, recording the station so
 * ClearOverrideAcceptedSlopeAtStation can later remove those overrides.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>
    /// Serialized under this root element name; WriteXml writes the base region information
    /// followed by one serialized SlopeCorrection for each station that lies in the region's range.
    /// </summary>
    [XmlRoot("CrossSlopeCorrectionRegion")]
    public class RegionReportCrossSlopeCorrection : RegionReportBase
    {
        #region Params

        /// <summary>
        /// Parameter key names looked up on applied subassemblies. DefaultSlope is the key
        /// overwritten for ordinary lanes; crown subassemblies, medians, barriers and curbs use the
        /// Left/Right variants instead.
        /// </summary>
        public static readonly string ParamKeyCrownOffset = "CrownOffset";
        /// <summary>
        /// Of these slope keys, only the shared DefaultSlope key and its Left and Right variants
        /// are used as parameter names in this class, chosen per lane in OverrideAcceptedSlope and
        /// ClearOverrideAcceptedSlopeAtStation.
        /// </summary>
        public static readonly string ParamKeyDefaultSlope = "DefaultSlope";
        public static readonly string ParamKeyDefaultLeftSlope = "LeftDefaultSlope";
        public static readonly string ParamKeyDefaultRightSlope = "RightDefaultSlope";
        /// <summary>
        /// Existing-ground and corrected cross-slope keys follow the same pattern of one shared key
        /// plus a Left and a Right variant.
        /// </summary>
        public static readonly string ParamKeyEGSlope = "EG Slope";
        public static readonly string ParamKeyEGLeftSlope = "Left EG Slope";
        public static readonly string ParamKeyEGRightSlope = "Right EG Slope";
        public static readonly string ParamKeyCorrectedSlope = "Corrected Cross Slope";
        public static readonly string ParamKeyCorrectedLeftSlope = "Left Corrected Cross Slope";
        public static readonly string ParamKeyCorrectedRightSlope = "Right Corrected Cross Slope";

        /// <summary>
        /// Keys for lane layout, profile use, tolerance and overlay depth settings on an applied
        /// subassembly; tolerance comes in the same shared, Left and Right forms as the slope keys.
        /// </summary>
        public static readonly string ParamKeyUseProfileOptions = "UseProfileOptions";
        public static readonly string ParamKeyLeftLaneWidth = "LeftLaneWidth";
        public static readonly string ParamKeyRightLaneWidth = "RightLaneWidth";
        public static readonly string ParamKeySide = "Side"; // it is for cold mill
        public static readonly string ParamKeyIEOLOffset = "IEOLOffset";
        public static readonly string ParamKeyLaneWidth = "LaneWidth";
        public static readonly string ParamKeySlopeTolerance = "SlopeTolerance";
        public static readonly string ParamKeyLeftSlopeTolerance = "LeftSlopeTolerance";
        public static readonly string ParamKeyRightSlopeTolerance = "RightSlopeTolerance";
        public static readonly string ParamKeyOverlayDepth = "OverlayDepth";

        #endregion
        /// <summary>
        /// Stations whose subassembly parameters were overridden by ApplyAcceptedSlopeAtStation,
        /// each recorded once. ClearOverrideAcceptedSlopeAtStation walks this list to remove the
        /// overrides and then empties it, and ForceReadRows replaces it with a new empty list.
        /// </summary>
        private List<double> _overriddenStations ;
        /// <summary>
        /// One entry per region station that produced at least one lane, in the order GetStations
        /// returns them. It stays null until the first read, and ReadRows treats a non-null value
        /// as meaning the rows are already read.
        /// </summary>
        private List<SlopeCorrection> _slopeCorrections;
        /// <summary>
        /// Lane configuration taken from the region in ForceReadRows. NewRehabInfoAtStation
        /// iterates it as well, so that method depends on a read having assigned it first.
        /// </summary>
        private List<LaneInfo> _laneIndices;
        public List<SlopeCorrection> SlopeCorrections => _slopeCorrections;

        public override ReportType ReportType => ReportType.CrossSlopeCorrection;
        /// <summary>
        /// Write-only switch that sets Effective on the SingleCrossSlope of every loaded station.
        /// It iterates SlopeCorrections directly, so rows must have been read before it is set.
        /// </summary>
        public bool SingleCrossSlope
        {
            set
            {
                foreach (var item in SlopeCorrections)
                {
                    item.SingleCrossSlope.Effective = value;
                }
            }
        }
        /// <summary>
        /// Per-station rehab data rebuilt by ForceReadRows. It can hold more entries than
        /// SlopeCorrections, because stations without lanes get an entry here but no correction, so
        /// indices in the two lists need not match.
        /// </summary>
        public List<RehabInfoAtStation> RehabInfoAtStationList = new List<RehabInfoAtStation>();

        /// <summary>
        /// Only stores the region through the base constructor; no corridor data is read until
        /// ReadRows or ForceReadRows runs.
        /// </summary>
        public RegionReportCrossSlopeCorrection(RehabReportRegion rehabBaselineRegion) : base(rehabBaselineRegion)
        {

        }

        /// <summary>
        /// Parameterless constructor that leaves every list except RehabInfoAtStationList unset
        /// until a read runs.
        /// </summary>
        private RegionReportCrossSlopeCorrection()
        {

        }

        /// <summary>
        /// Cached read. After one successful ForceReadRows, even one that ended early with an empty
        /// list, later calls return at once. Callers that need fresh corridor data call
        /// ForceReadRows instead.
        /// </summary>
        protected override void ReadRows()
        {
            if (_slopeCorrections != null)
            {
                return;
            }
            // do our expensive read.
            ForceReadRows();
        }

        /// <summary>
        /// Returns the first stored entry whose station matches through the EqualTo comparison, or
        /// null when no station matches.
        /// </summary>
        public RehabInfoAtStation GetRehabInfoAtStation(double station)
        {
            return RehabInfoAtStationList.FirstOrDefault((p) =>
            {
                return p.AeccStationdata.Station.EqualTo(station);
            });

        }

        /// <summary>
        /// Builds rehab data and linked lanes for any station the same way ForceReadRows does for
        /// region stations. It does not add the result to RehabInfoAtStationList and builds no
        /// SlopeCorrection, so lanes are connected only through PreviousLane. It returns null when
        /// the surface, alignment or profile id is invalid or erased, or when the region has fewer
        /// than two stations. It reads _laneIndices, which ForceReadRows assigns.
        /// </summary>
        internal RehabInfoAtStation NewRehabInfoAtStation(double station)
        {
            // The transaction is only read from and never committed, so disposing it at the end of
            // the block aborts it.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tran = AeccApi.CurDatabase.TransactionManager.StartTransaction())
            {
                ObjectId alignmentId = RehabManager.Instance.CurrentBaseline.getAlignmentID();
                ObjectId tinSurfaceId = RehabManager.Instance.CurrentRegionHasRehab.getTargetSurfaceId();
                ObjectId profileId = RehabManager.Instance.CurrentBaseline.getProfileID();

                Alignment curAlignment = null;
                TinSurface rehabSurface = null;
                Profile curProfile = null;

                if (tinSurfaceId.InvalidOrErased() || alignmentId.InvalidOrErased() || profileId.InvalidOrErased())
                {
                    return null;
                }

                curAlignment = tran.GetObject(alignmentId, OpenMode.ForRead) as Alignment;
                rehabSurface = tran.GetObject(tinSurfaceId, OpenMode.ForRead) as TinSurface;
                curProfile = tran.GetObject(profileId, OpenMode.ForRead) as Profile;

                RehabManager.Instance.ResetCurBaselineRegion(tran);

                AppliedAssemblyCollection curApplyAssemblys = _rehabBaselineRegion.BaselineRegion.AppliedAssemblies;

                List<double> regionStations = _rehabBaselineRegion.GetStations();
                // At least two stations are required because the template collection below is read
                // from the second station, at index 1.
                if (regionStations.Count <= 1)
                {
                    return null;
                }

                RehabInfoAtStation rehabInfoAtStation = new RehabInfoAtStation(new AeccRegionStationData(station, this._rehabBaselineRegion, rehabSurface, curAlignment, curProfile));
                AppliedSubassemblyCollection appliedSubassemblyCollectionTemplate = curApplyAssemblys.GetItemAt(regionStations[1]).GetAppliedSubassemblies();
                // The applied assembly in effect at the requested station supplies the
                // subassemblies; each configured lane picks one of them by its SubAssemblyIndex.
                AppliedSubassemblyCollection appliedSubassemblyCollection = curApplyAssemblys.GetItemAt(station).GetAppliedSubassemblies();

                // looking up the neighbor
                List<Lane> LaneList = new List<Lane>();

                foreach (var laneInfo in _laneIndices)
                {
                    // As in ForceReadRows, a lane whose subassembly the station's assembly lacks is
                    // skipped.
                    if (appliedSubassemblyCollection == null || laneInfo.SubAssemblyIndex >= appliedSubassemblyCollection.Count)
                    {
                        continue;
                    }
                    AppliedSubassembly subassembly = appliedSubassemblyCollection[laneInfo.SubAssemblyIndex];

                    ObjectId subAsmObjectId = subassembly.SubassemblyId;
                    // major bug, settings are not loading for cubcustom corridors
                    if (subAsmObjectId.InvalidOrErased())
                    {
                        continue;
                    }

                    Subassembly defSubassembly = tran.GetObject(subAsmObjectId, OpenMode.ForRead) as Subassembly;

                    // Only subassemblies that SubAssemblyType reports as rehab become lanes; all
                    // others are passed over.
                    SubAssemblyType subassemblyType = new SubAssemblyType(defSubassembly);
                    if (!subassemblyType.IsRehab)
                    {
                        continue;
                    }
                    // The subassembly data is created inside the station's rehab info, with a flag
                    // for the left side. Edge and control points are generated on it before the
                    // Lane object that refers to it exists.
                    var subAssemblyData = rehabInfoAtStation.CreateSubassemblyData(subassembly, subassemblyType.Type, laneInfo.LaneInfoSide == LaneSideType.LeftSide);

                    rehabInfoAtStation.GenerateEdgePointsAndControlPoints(subassembly, subAssemblyData, defSubassembly.ObjectId, laneInfo.LaneInfoSide);

                    // Lane and subassembly data point at each other, and the lane copies side,
                    // profile option, index, tolerance and subassembly position from the
                    // configuration entry.
                    Lane lane = new Lane();
                    subAssemblyData.Lane = lane;
                    lane.RehabSubassemblyData = subAssemblyData;
                    lane.LaneSide = laneInfo.LaneInfoSide;
                    lane.UseProfileOptions = laneInfo.UseProfileOptions;
                    lane.LaneIndex = laneInfo.LaneId;
                    lane.SlopeTolerance = laneInfo.SlopeTolerance;
                    lane.SubAssemblyIndex = laneInfo.SubAssemblyIndex;

                    var parameters = subassembly.Parameters;

                    // IdealSlopeParam
                    IAppliedSubassemblyParam param = parameters.First(p => p.KeyName == laneInfo.IdealSlopeParam);
                    if (param != null)
                    {
                        lane.IdealSlope = (double)param.ValueAsObject;
                    }
                    // OverlaySlopeOptionsParamName
                    param = parameters.First(p => p.KeyName == laneInfo.OverlaySlopeOptionsParamName);
                    if (param != null)
                    {
                        lane.OverlaySlopeOption = (OverlaySlopeOptionType)param.ValueAsObject;
                        // Runs only after OverlaySlopeOption has been set on the lane, and before
                        // the existing and corrected slopes are read.
                        curAlignment.GetSuperelevationAtStation(lane, station);
                    }
                    // ExSlopeParam
                    param = parameters.First(p => p.KeyName == laneInfo.ExSlopeParam);
                    if (param != null)
                    {
                        lane.ExSlope = (double)param.ValueAsObject;
                    }
                    // CorrectedSlopeParam
                    param = parameters.First(p => p.KeyName == laneInfo.CorrectedSlopeParam);
                    if (param != null)
                    {
                        lane.CorrectedCrossSlope = (double)param.ValueAsObject;
                    }
                    // The accepted slope starts out equal to the corrected slope; only a later
                    // edit through ValidateAndSetAcceptedSlope makes the two differ.
                    lane.AcceptedCrossSlope = lane.CorrectedCrossSlope;

                    // Links the new lane to the one added just before it. For indices 1 then 2,
                    // lane 2's PreviousLane becomes lane 1. For 0 then -1, lane 0's PreviousLane
                    // becomes lane -1. For -1 then 0, neither condition holds and no link is made.
                    if (LaneList.Count > 0)
                    {
                        Lane lane0 = LaneList[LaneList.Count - 1];
                        // for break line section 0
                        if (lane.LaneIndex <= 0 && lane0.LaneIndex > lane.LaneIndex)
                        {
                            lane0.PreviousLane = lane;
                        }
                        else if (lane0.LaneIndex >= 0 && lane0.LaneIndex < lane.LaneIndex)
                        {
                            lane.PreviousLane = lane0;
                        }


                    }

                    LaneList.Add(lane);
                }

                return rehabInfoAtStation;
            }
        }

        /// <summary>
        /// Passes the reset on to each stored station's rehab info in list order.
        /// </summary>
        public void ResetRehabInfoLinks()
        {
            foreach (var rehabInfo in RehabInfoAtStationList)
            {
                rehabInfo.ResetRehabInfoLinks();
            }
        }

        /// <summary>
        /// Full re-read. The containers are replaced first, so stale rows vanish even when an
        /// invalid id, an empty assembly collection or a region with fewer than two stations makes
        /// the method return early with no corrections.
        /// </summary>
        protected override void ForceReadRows()
        {
            _slopeCorrections = new List<SlopeCorrection>();
            if (_overriddenStations != null)
            {
                _overriddenStations.Clear();
            }
            _overriddenStations = new List<double>();
            RehabInfoAtStationList.Clear();
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tran = AeccApi.CurDatabase.TransactionManager.StartTransaction())
            {
                ObjectId alignmentId = RehabManager.Instance.CurrentBaseline.getAlignmentID();
                ObjectId tinSurfaceId = RehabManager.Instance.CurrentRegionHasRehab.getTargetSurfaceId();
                ObjectId profileId = RehabManager.Instance.CurrentBaseline.getProfileID();

                Alignment curAlignment = null;
                TinSurface rehabSurface = null;
                Profile curProfile = null;

                if (tinSurfaceId.InvalidOrErased() || alignmentId.InvalidOrErased() || profileId.InvalidOrErased())
                {
                    return;
                }

                curAlignment = tran.GetObject(alignmentId, OpenMode.ForRead) as Alignment;
                rehabSurface = tran.GetObject(tinSurfaceId, OpenMode.ForRead) as TinSurface;
                curProfile = tran.GetObject(profileId, OpenMode.ForRead) as Profile;

                // Called inside the transaction before the region's applied assemblies and
                // stations are read.
                RehabManager.Instance.ResetCurBaselineRegion(tran);

                AppliedAssemblyCollection curApplyAssemblys = _rehabBaselineRegion.BaselineRegion.AppliedAssemblies;
                // A region with no applied assemblies yields no rows.
                if (curApplyAssemblys.Count == 0)
                {
                    return;
                }

                List<double> regionStations = _rehabBaselineRegion.GetStations();

                if (regionStations.Count <= 1)
                {
                    return;
                }

                // Assigned only after the early returns, so a read that stops earlier leaves the
                // previous lane configuration in place.
                _laneIndices = _rehabBaselineRegion.LaneIndices;

                AppliedSubassemblyCollection appliedSubassemblyCollectionTemplate = curApplyAssemblys.GetItemAt(regionStations[1]).GetAppliedSubassemblies();
                // Side presence comes from the configuration, not from each station. It decides
                // where the SingleCrossSlope item is inserted and which side maxima are computed,
                // even at stations where that side's subassembly is skipped.
                bool hasLeftLane = _laneIndices.Any((p) => { return p.LaneInfoSide == LaneSideType.LeftSide; });
                bool hasRightLane = _laneIndices.Any((p) => { return p.LaneInfoSide == LaneSideType.RightSide; });

                // Loop on all regions
                foreach (double station in regionStations)
                {
                    // One correction per station, with its lanes, breaks and single cross slope
                    // kept in LaneAndBreaks in display order.
                    SlopeCorrection slopeCorrection = new SlopeCorrection();

                    slopeCorrection.Station = station;

                    AppliedSubassemblyCollection appliedSubassemblyCollection = curApplyAssemblys.GetItemAt(station).GetAppliedSubassemblies();

                    // Wraps the station with the region, target surface, alignment and profile;
                    // the lanes below add their subassembly data to this object.
                    RehabInfoAtStation rehabInfoAtStation = new RehabInfoAtStation(new AeccRegionStationData(station, this._rehabBaselineRegion, rehabSurface, curAlignment, curProfile));
                    // RehabInfoAtStationList gains an entry for every station, even ones whose row
                    // is later dropped for having no lanes; it is emptied when the read starts.
                    RehabInfoAtStationList.Add(rehabInfoAtStation);

                    // Single cross-slope holder for this station; it is placed into LaneAndBreaks
                    // at the crown position by the branches below.
                    SingleCrossSlope singleCrossSlope = new SingleCrossSlope();
                    // looking up the neighbor
                    foreach (var laneInfo in _laneIndices)
                    {
                        // major bug, settings are not loading for cubcustom corridors
                        if (appliedSubassemblyCollection == null || laneInfo.SubAssemblyIndex >= appliedSubassemblyCollection.Count)
                        {
                            continue;
                        }
                        AppliedSubassembly subassembly = appliedSubassemblyCollection[laneInfo.SubAssemblyIndex];

                        // A subassembly with no links still becomes a lane, but it is flagged
                        // invalid so CreateReportDataRows fills its columns with blanks.
                        bool isValidLaneOrBreak = true;
                        if (subassembly.Links.Count == 0)
                        {
                            isValidLaneOrBreak = false;
                        }

                        ObjectId subAsmObjectId = subassembly.SubassemblyId;

                        // major bug, settings are not loading for cubcustom corridors
                        if (subAsmObjectId.InvalidOrErased())
                        {
                            continue;
                        }

                        Subassembly defSubassembly = tran.GetObject(subAsmObjectId, OpenMode.ForRead) as Subassembly;

                        SubAssemblyType subassemblyType = new SubAssemblyType(defSubassembly);
                        if (!subassemblyType.IsRehab)
                        {
                            continue;
                        }

                        // Same per-lane build as in NewRehabInfoAtStation, with the extra validity
                        // flag set on the lane.
                        var subAssemblyData = rehabInfoAtStation.CreateSubassemblyData(subassembly, subassemblyType.Type, laneInfo.LaneInfoSide == LaneSideType.LeftSide);

                        rehabInfoAtStation.GenerateEdgePointsAndControlPoints(subassembly, subAssemblyData, defSubassembly.ObjectId, laneInfo.LaneInfoSide);

                        Lane lane = new Lane();
                        lane.IsValidLaneOrBreak = isValidLaneOrBreak;

                        subAssemblyData.Lane = lane;
                        lane.RehabSubassemblyData = subAssemblyData;
                        lane.LaneSide = laneInfo.LaneInfoSide;
                        lane.UseProfileOptions = laneInfo.UseProfileOptions;
                        lane.LaneIndex = laneInfo.LaneId;
                        lane.SlopeTolerance = laneInfo.SlopeTolerance;
                        lane.SubAssemblyIndex = laneInfo.SubAssemblyIndex;

                        var parameters = subassembly.Parameters;

                        // IdealSlopeParam
                        IAppliedSubassemblyParam param = parameters.First(p => p.KeyName == laneInfo.IdealSlopeParam);
                        if (param != null)
                        {
                            lane.IdealSlope = (double)param.ValueAsObject;
                        }
                        // OverlaySlopeOptionsParamName
                        param = parameters.First(p => p.KeyName == laneInfo.OverlaySlopeOptionsParamName);
                        if (param != null)
                        {
                            lane.OverlaySlopeOption = (OverlaySlopeOptionType)param.ValueAsObject;
                            curAlignment.GetSuperelevationAtStation(lane, station);
                        }
                        // ExSlopeParam
                        param = parameters.First(p => p.KeyName == laneInfo.ExSlopeParam);
                        if (param != null)
                        {
                            lane.ExSlope = (double)param.ValueAsObject;
                        }
                        // CorrectedSlopeParam
                        param = parameters.First(p => p.KeyName == laneInfo.CorrectedSlopeParam);
                        if (param != null)
                        {
                            lane.CorrectedCrossSlope = (double)param.ValueAsObject;
                        }
                        lane.AcceptedCrossSlope = lane.CorrectedCrossSlope;

                        // Worked layout with both sides configured and lanes read as left index 1,
                        // left 0, right 0, right 1 gives: lane L1, break L1-L0, lane L0, break
                        // L0-R0, single cross slope, lane R0, break R0-R1, lane R1. PreviousLane
                        // links are set in the same way as in NewRehabInfoAtStation.
                        if (slopeCorrection.LaneAndBreaks.Count > 0)
                        {
                            Lane lane0 = slopeCorrection.LaneAndBreaks[slopeCorrection.LaneAndBreaks.Count - 1] as Lane;
                            // The break is built from the last item in the list and the new lane,
                            // and it is added before the new lane.
                            LaneBreakSlope laneBreakSlop = new LaneBreakSlope(lane0, lane);
                            slopeCorrection.LaneAndBreaks.Add(laneBreakSlop);
                            if (hasLeftLane && hasRightLane)
                            {
                                // With both sides present, the single cross slope goes between the
                                // break and the first right-side lane with index 0, which marks
                                // the crown.
                                if ((lane.LaneSide==LaneSideType.RightSide) && (lane.LaneIndex == 0))
                                {
                                    slopeCorrection.LaneAndBreaks.Add(singleCrossSlope);
                                }
                            }
                            // for break line section 0
                            if (lane.LaneIndex <= 0 && lane0.LaneIndex > lane.LaneIndex)
                            {
                                lane0.PreviousLane = lane;
                            }
                            else if (lane0.LaneIndex >= 0 && lane0.LaneIndex < lane.LaneIndex)
                            {
                                lane.PreviousLane = lane0;
                            }
                        }
                        // for center subassemblies sample line 0
                        if (lane.LaneIndex == 0)
                        {
                            if (!hasLeftLane && lane.LaneSide == LaneSideType.RightSide)
                            {
                                slopeCorrection.LaneAndBreaks.Add(singleCrossSlope);
                                slopeCorrection.LaneAndBreaks.Add(lane);
                            }
                            else if (!hasRightLane && lane.LaneSide == LaneSideType.LeftSide)
                            {
                                slopeCorrection.LaneAndBreaks.Add(lane);
                                slopeCorrection.LaneAndBreaks.Add(singleCrossSlope);
                            }
                            else
                            {
                                slopeCorrection.LaneAndBreaks.Add(lane);
                            }
                        }
                        else
                        {
                            slopeCorrection.LaneAndBreaks.Add(lane);

                        }
                    }

                    // The left value is the largest accepted slope among left lanes, with every
                    // other item counting as negative infinity. Left lanes at -2.0 and -2.5 give
                    // -2.0. A station with items but no left lane gets negative infinity.
                    if (hasLeftLane && slopeCorrection.LaneAndBreaks != null && slopeCorrection.LaneAndBreaks.Count > 0)
                    {
                        singleCrossSlope.LeftLaneCrossSlope = slopeCorrection.LaneAndBreaks.Max(p =>
                        {
                            Lane lane = p as Lane;
                            if (lane != null && lane.LaneSide == LaneSideType.LeftSide)
                            {
                                return lane.AcceptedCrossSlope;
                            }

                            return double.NegativeInfinity;
                        });
                    }

                    // Same maximum taken over the right-side lanes.
                    if (hasRightLane && slopeCorrection.LaneAndBreaks != null && slopeCorrection.LaneAndBreaks.Count > 0)
                    {
                        singleCrossSlope.RightLaneCrossSlope = slopeCorrection.LaneAndBreaks.Max(p =>
                        {
                            Lane lane = p as Lane;
                            if (lane != null && lane.LaneSide == LaneSideType.RightSide)
                            {
                                return lane.AcceptedCrossSlope;
                            }

                            return double.NegativeInfinity;
                        });
                    }

                    // The break between the two sides is the absolute sum of the two values, so
                    // -2.0 and -2.0 give 4.0, while 2.0 and -2.0 give 0.
                    if (singleCrossSlope.LeftLaneCrossSlope.HasValue && singleCrossSlope.RightLaneCrossSlope.HasValue)
                    {
                        singleCrossSlope.LaneBreakSlope = System.Math.Abs(singleCrossSlope.LeftLaneCrossSlope.Value + singleCrossSlope.RightLaneCrossSlope.Value);
                    }

                    // Assigned even when neither side has a value, so later code can read
                    // SingleCrossSlope on every stored correction.
                    slopeCorrection.SingleCrossSlope = singleCrossSlope;

                    // Only stations that produced items are stored. AddSlopeCorrection then
                    // computes gradients against the station stored just before it, which may not
                    // be the adjacent region station.
                    if (slopeCorrection.LaneAndBreaks.Count > 0)
                    {
                        AddSlopeCorrection(slopeCorrection);
                    }

                }

            }

        }

        /// <summary>
        /// Rebuilds one row per stored correction. The first cell is the station, followed by cells
        /// for each item in LaneAndBreaks order: eight per lane, one per break and five per single
        /// cross slope. Columns line up across rows only while every station has the same item
        /// order.
        /// </summary>
        protected override void CreateReportDataRows()
        {
            ReportRows.Clear();

            if (SlopeCorrections.Count == 0)
            {
                return;
            }

            foreach (var slopeCorrection in SlopeCorrections)
            {
                BaseRow baseRow = new BaseRow();
                baseRow.station = slopeCorrection.Station;
                baseRow.Cells.Add(new CellData(baseRow.station));
                foreach (var item in slopeCorrection.LaneAndBreaks)
                {

                    Lane lane = item as Lane;
                    LaneBreakSlope laneBreak = item as LaneBreakSlope;
                    SingleCrossSlope singleCrossSlope = item as SingleCrossSlope;
                    // lane
                    if(lane!=null)
                    {
                        // A valid lane fills its eight cells with existing slope, ideal or
                        // superelevation slope, tolerance, difference, corrected slope, relative
                        // gradient, accepted slope and accepted relative gradient. Several cells
                        // also carry a second value paired with the main one.
                        if (lane.IsValidLaneOrBreak)
                        {
                            baseRow.Cells.Add(new CellData(lane.ExSlope));
                            baseRow.Cells.Add(new CellData(lane.IdealSlopeOrSuperelevationSlope));
                            baseRow.Cells.Add(new CellData(lane.SlopeTolerance));
                            baseRow.Cells.Add(new CellData(lane.Difference, lane.SlopeTolerance));
                            baseRow.Cells.Add(new CellData(lane.CorrectedCrossSlope, lane.IdealSlopeOrSuperelevationSlope));
                            double? relativeGrad;
                            double? acceptedSlopeRel;
                            relativeGrad = null;
                            acceptedSlopeRel = null;
                            // skip 1st station.
                            if (ReportRows.Count > 0)
                            {
                                relativeGrad = lane.RelativeGradient;
                                acceptedSlopeRel = lane.AcceptedRelGradient;
                            }
                            baseRow.Cells.Add(new CellData(relativeGrad));
                            baseRow.Cells.Add(new CellData(lane.AcceptedCrossSlope, lane.CorrectedCrossSlope));
                            baseRow.Cells.Add(new CellData(acceptedSlopeRel , relativeGrad));
                        }
                        // skip Invalid lines
                        else
                        {
                            // Eight blank cells, the same count as a valid lane, keep the
                            // following columns aligned.
                            baseRow.Cells.Add(new CellData(null));
                            baseRow.Cells.Add(new CellData(null));
                            baseRow.Cells.Add(new CellData(null));
                            baseRow.Cells.Add(new CellData(null));
                            baseRow.Cells.Add(new CellData(null));
                            baseRow.Cells.Add(new CellData(null));
                            baseRow.Cells.Add(new CellData(null, null));
                            baseRow.Cells.Add(new CellData(null, null));

                        }
                    }
                    // LaneBreakSlope
                    if(laneBreak!=null)
                    {
                        if (laneBreak.IsValidLaneOrBreak)
                        {
                            // One cell per break, holding its current value paired with its
                            // original value.
                            baseRow.Cells.Add(new CellData(laneBreak.LaneBreakSlopeValue, laneBreak.OriginalValue));
                        }
                        // skip Invalid lines
                        else
                        {
                            baseRow.Cells.Add(new CellData(null, null));
                        }
                    }
                    // SingleCrossSlope
                    if (singleCrossSlope!=null)
                    {
                        // Five cells for left slope, left gradient, break slope, right slope and
                        // right gradient, each paired with itself.
                        baseRow.Cells.Add(new CellData(singleCrossSlope.LeftLaneCrossSlope, singleCrossSlope.LeftLaneCrossSlope));
                        baseRow.Cells.Add(new CellData(singleCrossSlope.LeftLaneRelGradient, singleCrossSlope.LeftLaneRelGradient));
                        baseRow.Cells.Add(new CellData(singleCrossSlope.LaneBreakSlope, singleCrossSlope.LaneBreakSlope));
                        baseRow.Cells.Add(new CellData(singleCrossSlope.RightLaneCrossSlope, singleCrossSlope.RightLaneCrossSlope));
                        baseRow.Cells.Add(new CellData(singleCrossSlope.RightLaneRelGradient, singleCrossSlope.RightLaneRelGradient));
                    }

                }

                ReportRows.Add(baseRow);

            }

        }

        /// <summary>
        /// Per-lane edit. It returns false only when no value is given; otherwise it returns true,
        /// even when no station matches. At a matching station it sets the accepted slope and fills
        /// both break cells through out parameters. It then recomputes this row's accepted gradient
        /// against the previous row and the next row's gradient against this one, and writes the
        /// overrides to the corridor. The loop does not stop at a match.
        /// </summary>
        internal bool ValidateAndSetAcceptedSlope(double station, int laneIndexInput, double? formattedValue, AcceptedCrossSlopeChangeRelatedCells changedCells)
        {
            if (!formattedValue.HasValue)
            {
                return false;
            }
            double acceptedSlope = formattedValue.Value;
            SlopeCorrection previousSlopeCorrection = null;
            for (int i = 0; i < SlopeCorrections.Count; i++)
            {
                var slopeCorrection = SlopeCorrections[i];
                if (slopeCorrection.Station.EqualTo(station))
                {
                    Lane currentLane = slopeCorrection.GetLaneBreaksAndSetAcceptedCrossSlope(laneIndexInput,
                        acceptedSlope,
                        out changedCells.previousLaneBreakSlope,
                        out changedCells.nextLaneBreakSlope);

                    if (currentLane != null)
                    {
                        // The old value shown for the edited cell is the lane's corrected slope,
                        // not its previous accepted slope.
                        changedCells.AcceptedCrossSlopeCell.OldCellValue = currentLane.CorrectedCrossSlope;
                        changedCells.AcceptedCrossSlopeCell.CellValue = acceptedSlope;

                        // re-calc currentLane AcceptedRelativeGradient on the previous row
                        if (previousSlopeCorrection != null)
                        {
                            // The lane with the same index on the previous stored row. With
                            // previous accepted -2.0 at 100, new accepted -2.5 at 120 and a 20
                            // gap, the accepted gradient becomes 0.5 / 20 = 0.025.
                            Lane previousLane = previousSlopeCorrection.GetLaneByLaneIndex(laneIndexInput);
                            double stationGap = Math.Abs((previousSlopeCorrection.Station - station));
                            ReCalcAcceptedRelativeGradient(currentLane, previousLane, stationGap, changedCells.AcceptedRelGradientCell);
                        }

                        // re-calc nextLane AcceptedRelativeGradient on the next row
                        SlopeCorrection nextSlopeCorrection = null;
                        if (i + 1 < SlopeCorrections.Count)
                        {
                            nextSlopeCorrection = SlopeCorrections[i + 1];
                        }

                        if (nextSlopeCorrection != null)
                        {
                            Lane nextLane = nextSlopeCorrection.GetLaneByLaneIndex(laneIndexInput);
                            double stationGap = Math.Abs((nextSlopeCorrection.Station - station));
                            // For the next row the roles swap: the next row's lane is treated as
                            // current and the edited lane as previous.
                            ReCalcAcceptedRelativeGradient(nextLane, currentLane, stationGap, changedCells.AcceptedRelGradientCellNextRow);
                        }

                        // Runs after the in-memory cells are updated and opens its own write
                        // transaction on the corridor for this station.
                        ApplyAcceptedSlopeAtStation(station, currentLane, acceptedSlope);

                    }
                }

                previousSlopeCorrection = slopeCorrection;
            }

            return true;
        }

        /// <summary>
        /// Single cross-slope edit for one side. It changes only in-memory values and changed cells
        /// and writes nothing to the corridor. It stops at the first matching station, and it
        /// returns true also when that station has no single cross slope or no station matches.
        /// </summary>
        internal bool ValidateAndSetAcceptedSlope(double station, double? formattedValue, bool leftLaneEdited, AcceptedSingleCrossSlopeChangeRelatedCells changedCells)
        {
            if (!formattedValue.HasValue)
            {
                return false;
            }
            double acceptedSlope = formattedValue.Value;
            SlopeCorrection previousSlopeCorrection = null;
            for (int i = 0; i < SlopeCorrections.Count; i++)
            {
                var slopeCorrection = SlopeCorrections[i];
                if (slopeCorrection.Station.EqualTo(station))
                {
                    if(i>0)
                    {
                        previousSlopeCorrection = SlopeCorrections[i-1];
                    }
                    SingleCrossSlope singleCrossSlope = slopeCorrection.SingleCrossSlope;
                    if(singleCrossSlope==null)
                    {
                        break;
                    }
                    // Old values here come from the Origin properties of the single cross slope,
                    // unlike the per-lane overload, which uses the corrected slope.
                    changedCells.LaneCrossSlopeCell.OldCellValue = leftLaneEdited?slopeCorrection.SingleCrossSlope.OriginLeftLaneCrossSlope:slopeCorrection.SingleCrossSlope.OriginRightLaneCrossSlope;
                    changedCells.LaneCrossSlopeCell.CellValue = acceptedSlope;

                    if (leftLaneEdited)
                    {
                        singleCrossSlope.LeftLaneCrossSlope = acceptedSlope;
                    }
                    else
                    {
                        singleCrossSlope.RightLaneCrossSlope = acceptedSlope;

                    }

                    // The break cell is replaced with a new ChangedCell and recomputed only when
                    // both sides have values; otherwise the caller's cell stays as it was.
                    if (singleCrossSlope.LeftLaneCrossSlope.HasValue)
                    {
                        if (singleCrossSlope.RightLaneCrossSlope.HasValue)
                        {
                            changedCells.LaneBreakSlopeCell = new ChangedCell();
                            changedCells.LaneBreakSlopeCell.OldCellValue = singleCrossSlope.OriginLaneBreakSlope;
                            singleCrossSlope.LaneBreakSlope = Math.Abs(singleCrossSlope.LeftLaneCrossSlope.Value + singleCrossSlope.RightLaneCrossSlope.Value);
                            changedCells.LaneBreakSlopeCell.CellValue = singleCrossSlope.LaneBreakSlope;

                        }
                    }

                    // re-calc currentLane AcceptedRelativeGradient on the previous row
                    if (previousSlopeCorrection != null)
                    {
                        SingleCrossSlope previousSingleCrossSlope = previousSlopeCorrection.SingleCrossSlope;
                        double stationGap = Math.Abs((previousSlopeCorrection.Station - station));


                        // Gradient to the previous row for the edited side. Left -2.0 at 100 and
                        // -2.4 at 120 give 0.4 / 20 = 0.02. Both rows need a value on that side,
                        // because .Value is read directly.
                        if (leftLaneEdited)
                        {
                            changedCells.LaneRelGradientCell.OldCellValue = singleCrossSlope.OriginLeftLaneRelGradient;

                            singleCrossSlope.LeftLaneRelGradient = (Math.Abs(singleCrossSlope.LeftLaneCrossSlope.Value - previousSingleCrossSlope.LeftLaneCrossSlope.Value)) / stationGap;
                            changedCells.LaneRelGradientCell.CellValue = singleCrossSlope.LeftLaneRelGradient;
                        }
                        else
                        {
                            changedCells.LaneRelGradientCell.OldCellValue = singleCrossSlope.OriginRightLaneRelGradient;

                            singleCrossSlope.RightLaneRelGradient = Math.Abs(singleCrossSlope.RightLaneCrossSlope.Value - previousSingleCrossSlope.RightLaneCrossSlope.Value) / stationGap;
                            changedCells.LaneRelGradientCell.CellValue = singleCrossSlope.RightLaneRelGradient;

                        }

                    }

                    // re-calc nextLane AcceptedRelativeGradient on the next row
                    SlopeCorrection nextSlopeCorrection = null;
                    if (i + 1 < SlopeCorrections.Count)
                    {
                        nextSlopeCorrection = SlopeCorrections[i + 1];
                    }

                    if (nextSlopeCorrection != null)
                    {
                        SingleCrossSlope singleCrossSlopeNext = nextSlopeCorrection.SingleCrossSlope;
                        double stationGap = Math.Abs((nextSlopeCorrection.Station - station));

                        // The next row's gradient on the edited side is recomputed against the new
                        // value, and its break slope is refreshed when both of its sides have
                        // values.
                        if (leftLaneEdited)
                        {
                            changedCells.LaneRelGradientCellNextRow.OldCellValue = singleCrossSlopeNext.OriginLeftLaneRelGradient;
                            singleCrossSlopeNext.LeftLaneRelGradient = Math.Abs(singleCrossSlopeNext.LeftLaneCrossSlope.Value - singleCrossSlope.LeftLaneCrossSlope.Value) / stationGap;
                            changedCells.LaneRelGradientCellNextRow.CellValue = singleCrossSlopeNext.LeftLaneRelGradient;

                        }
                        else
                        {
                            changedCells.LaneRelGradientCellNextRow.OldCellValue = singleCrossSlopeNext.OriginRightLaneRelGradient;
                            singleCrossSlopeNext.RightLaneRelGradient = Math.Abs(singleCrossSlopeNext.RightLaneCrossSlope.Value - singleCrossSlope.RightLaneCrossSlope.Value) / stationGap;
                            changedCells.LaneRelGradientCellNextRow.CellValue = singleCrossSlopeNext.RightLaneRelGradient;

                        }
                        if(singleCrossSlopeNext.LeftLaneCrossSlope.HasValue)
                        {
                            if (singleCrossSlopeNext.RightLaneCrossSlope.HasValue)
                            {
                                changedCells.LaneBreakSlopeCellNextRow = new ChangedCell();
                                changedCells.LaneBreakSlopeCellNextRow.OldCellValue = singleCrossSlopeNext.OriginLaneBreakSlope;
                                singleCrossSlopeNext.LaneBreakSlope = Math.Abs(singleCrossSlopeNext.LeftLaneCrossSlope.Value + singleCrossSlopeNext.RightLaneCrossSlope.Value);
                                changedCells.LaneBreakSlopeCellNextRow.CellValue = singleCrossSlopeNext.LaneBreakSlope;

                            }
                        }
                    }
                    break;
                }
                previousSlopeCorrection = slopeCorrection;
            }

            return true;
        }

        /// <summary>
        /// Removes every override written by ApplyAcceptedSlopeAtStation. It locks the active
        /// document, opens the corridor for write and finds the current baseline and region by
        /// name. At each recorded station it clears the ideal-slope and overlay-option overrides of
        /// every lane, then rebuilds the station. The list is emptied only after the commit.
        /// </summary>
        internal void ClearOverrideAcceptedSlopeAtStation()
        {
            using (DocumentLock docLock = Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                using (var transaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    Corridor corridor = transaction.GetObject(RehabManager.Instance.CurrentCorridor.CorridorId, OpenMode.ForWrite) as Corridor;
                    Baseline baseLine = corridor.Baselines[RehabManager.Instance.CurrentBaseline.Name];
                    BaselineRegion baseLineRegion = baseLine.BaselineRegions[RehabManager.Instance.CurrentRegionHasRehab.Name];

                    foreach (var storedStation in this._overriddenStations)
                    {
                        double station = storedStation;

                        // Each recorded station is matched back to its stored correction by
                        // EqualTo to find which lanes and subassembly positions to reset.
                        SlopeCorrection slopeCorrection = SlopeCorrections.First((p) => p.Station.EqualTo(station));

                        foreach (var item in slopeCorrection.LaneAndBreaks)
                        {
                            Lane lane = item as Lane;
                            if (lane == null)
                            {
                                continue;
                            }

                            // Default parameter names, replaced by the side-specific names for the
                            // subassembly types listed below.
                            string keyIdealSlope = ParamKeyDefaultSlope;
                            string overlaySlopeOption = "OverlaySlopeOptions";
                            // Crown subassemblies, medians, barriers and curbs carry separate left
                            // and right parameters, so the key depends on the lane side; other lanes
                            // use the shared keys.
                            if (lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.stConfigurableMedian
                                || lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.stConfigurableBarrier
                                || lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.stCurb
                                || lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.RehabMillCrown
                                || lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.RehabLevelAndMillCrown
                                || lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.RehabLevelCrown)
                            {
                                keyIdealSlope = lane.LaneSide == LaneSideType.LeftSide ? ParamKeyDefaultLeftSlope : ParamKeyDefaultRightSlope;
                                overlaySlopeOption = lane.LaneSide == LaneSideType.LeftSide ? "LeftOverlaySlopeOptions" : "RightOverlaySlopeOptions";
                            }
                            AppliedSubassemblyCollection subassemblies = baseLineRegion.AppliedAssemblies.GetItemAt(station).GetAppliedSubassemblies();
                            // The subassembly is located by the position recorded when the lane
                            // was read, within the collection in effect at this station.
                            AppliedSubassembly appliedsubassembly = subassemblies[lane.SubAssemblyIndex];

                            // Only overridden parameters are cleared, so values never edited keep
                            // their state.
                            AppliedSubassemblyParam<double> param = appliedsubassembly.GetParameter<double>(keyIdealSlope);
                            if (param.IsOverriden)
                            {
                                param.ClearOverride();
                            }
                            AppliedSubassemblyParam<int> param1 = appliedsubassembly.GetParameter<int>(overlaySlopeOption);
                            if (param1.IsOverriden)
                            {
                                param1.ClearOverride();
                            }
                        }

                        // Rebuilds the corridor at this station after all of its lanes are reset.
                        baseLine.UpdateStation(station);
                    }

                    transaction.Commit();
                }
            }

            _overriddenStations.Clear();
        }

        /// <summary>
        /// Appends a correction and, from the second one on, computes its gradients against the
        /// entry just before it. The first entry keeps unset gradients.
        /// </summary>
        private void AddSlopeCorrection(SlopeCorrection slopeCorrection)
        {
            _slopeCorrections.Add(slopeCorrection);
            if (_slopeCorrections.Count > 1)
            {
                int currentIndex = _slopeCorrections.Count - 1;
                RecalculateSlopeCorrection(currentIndex);
            }
        }

        /// <summary>
        /// Position-based comparison: item i of the current row is paired with item i of the
        /// previous row, and only pairs where both items are lanes get a gradient. Corrected -2.0
        /// at 100 and -2.5 at 125 give 0.5 / 25 = 0.02. The accepted gradient starts equal to it.
        /// </summary>
        private void RecalculateSlopeCorrection(int currentIndex)
        {
            if (currentIndex > 0)
            {
                SlopeCorrection slopeCorrectionPrevious = _slopeCorrections[currentIndex - 1];
                SlopeCorrection slopeCorrectionCurrent = _slopeCorrections[currentIndex];
                double stationGap = Math.Abs(slopeCorrectionPrevious.Station - slopeCorrectionCurrent.Station);

                for (int i = 0; (i < slopeCorrectionCurrent.LaneAndBreaks.Count && i < slopeCorrectionPrevious.LaneAndBreaks.Count); i++)
                {
                    var current = slopeCorrectionCurrent.LaneAndBreaks[i] as Lane;
                    var previous = slopeCorrectionPrevious.LaneAndBreaks[i] as Lane;
                    if (current != null && previous != null)
                    {
                        current.RelativeGradient = Math.Abs(current.CorrectedCrossSlope - previous.CorrectedCrossSlope) / stationGap;
                        current.AcceptedRelGradient = current.RelativeGradient;
                    }
                }

                // Single cross-slope gradients are set per side only when both stations have a
                // value on that side.
                SingleCrossSlope singleCrossSlopePrevious= slopeCorrectionPrevious.SingleCrossSlope;
                SingleCrossSlope singleCrossSlopeCurrent= slopeCorrectionCurrent.SingleCrossSlope;

                if (singleCrossSlopePrevious.LeftLaneCrossSlope.HasValue)
                {
                    if( singleCrossSlopeCurrent.LeftLaneCrossSlope.HasValue)
                    {
                        singleCrossSlopeCurrent.LeftLaneRelGradient = Math.Abs(singleCrossSlopeCurrent.LeftLaneCrossSlope.Value - singleCrossSlopePrevious.LeftLaneCrossSlope.Value) / stationGap;
                    }
                }

                if (singleCrossSlopePrevious.RightLaneCrossSlope.HasValue)
                {
                    if (singleCrossSlopeCurrent.RightLaneCrossSlope.HasValue)
                    {
                        singleCrossSlopeCurrent.RightLaneRelGradient = Math.Abs(singleCrossSlopeCurrent.RightLaneCrossSlope.Value - singleCrossSlopePrevious.RightLaneCrossSlope.Value) / stationGap;
                    }
                }

            }

        }

        /// <summary>
        /// Recomputes the accepted gradient from the accepted slopes of two lanes and reports it
        /// with the relative gradient as the old value. If either lane is null, neither the lane
        /// nor the cell changes.
        /// </summary>
        private void ReCalcAcceptedRelativeGradient(Lane laneCurrent, Lane lanePrevious, double stationGap, ChangedCell changedCells)
        {
            if (laneCurrent != null && lanePrevious != null)
            {
                laneCurrent.AcceptedRelGradient = Math.Abs(laneCurrent.AcceptedCrossSlope - lanePrevious.AcceptedCrossSlope) / stationGap;
                changedCells.CellValue = laneCurrent.AcceptedRelGradient;
                changedCells.OldCellValue = laneCurrent.RelativeGradient;
            }
        }

        /// <summary>
        /// Collects the edited lane with its new slope, plus every other lane at the station with
        /// its current accepted slope. This writes the whole station's lanes in one transaction.
        /// Lanes are told apart by reference.
        /// </summary>
        private void ApplyAcceptedSlopeAtStation(double station, Lane laneInput, double acceptedSlope)
        {
            SlopeCorrection slopeCorrection = SlopeCorrections.First((p) => p.Station.EqualTo(station));
            var list = new List<Tuple<Lane, double>>();
            list.Add(new Tuple<Lane, double>(laneInput, acceptedSlope));
            foreach (var lane in slopeCorrection.LaneAndBreaks)
            {
                var currentLane = lane as Lane;
                if (currentLane != null && currentLane!=laneInput)
                {
                    list.Add(new Tuple<Lane, double>(currentLane, currentLane.AcceptedCrossSlope));
                }
            }
            
            OverrideAcceptedSlope(station, list);

            // The exact-equality Contains check stops the same station from being recorded twice.
            if (!_overriddenStations.Contains(station))
            {
                _overriddenStations.Add(station);
            }
        }

        /// <summary>
        /// Writes accepted slopes into the corridor. It locks the active document, opens the
        /// corridor for write, takes the applied subassemblies at the station once, and sets each
        /// lane's slope parameter. It then rebuilds the station and commits, with log lines at the
        /// start and end.
        /// </summary>
        private void OverrideAcceptedSlope(double station, List<Tuple<Lane, double>> acceptedSlopes)
        {
            Utils.WriteLog("OverrideAcceptedSlope start!");
            using (DocumentLock docLock = Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                using (var transaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    Corridor corridor = transaction.GetObject(RehabManager.Instance.CurrentCorridor.CorridorId, OpenMode.ForWrite) as Corridor;
                    Baseline baseLine = corridor.Baselines[RehabManager.Instance.CurrentBaseline.Name];
                    BaselineRegion baseLineRegion = baseLine.BaselineRegions[RehabManager.Instance.CurrentRegionHasRehab.Name];
                    AppliedSubassemblyCollection subassemblies = baseLineRegion.AppliedAssemblies.GetItemAt(station).GetAppliedSubassemblies();

                    foreach (var item in acceptedSlopes)
                    {
                        string keyIdealSlope = ParamKeyDefaultSlope;
                        string overlaySlopeOption = "OverlaySlopeOptions";
                        var lane = item.Item1;
                        // Medians, barriers, curbs and crown subassemblies are written through
                        // side-specific parameter names chosen by the lane side.
                        if (lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.stConfigurableMedian
                            || lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.stConfigurableBarrier
                            || lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.stCurb
                            || lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.RehabMillCrown
                            || lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.RehabLevelAndMillCrown
                            || lane.RehabSubassemblyData.SubAssemblyType == SubAssemblyTypeEnum.RehabLevelCrown)
                        {
                            keyIdealSlope = lane.LaneSide == LaneSideType.LeftSide ? ParamKeyDefaultLeftSlope : ParamKeyDefaultRightSlope;
                            overlaySlopeOption = lane.LaneSide == LaneSideType.LeftSide ? "LeftOverlaySlopeOptions" : "RightOverlaySlopeOptions";
                        }

                        AppliedSubassembly appliedsubassembly = subassemblies[lane.SubAssemblyIndex];

                        double currentslope = item.Item2;
                        // The ideal-slope parameter is written only when the value differs from
                        // the lane's ideal slope or an earlier edit overrode it, so unchanged lanes
                        // get no new override and a lane edited back to its ideal slope keeps no
                        // earlier value.
                        AppliedSubassemblyParam<double> param = appliedsubassembly.GetParameter<double>(keyIdealSlope);
                        if (!DoubleExtensions.EqualTo(lane.IdealSlope, currentslope) || param.IsOverriden)
                        {
                            param.Value = currentslope;
                        }

                        // For lanes whose overlay option is not UseIdealCrossSlope, the overlay
                        // option parameter is also set to the fixed value 5 on every call, with no
                        // check of the current value.
                        if (lane.OverlaySlopeOption != OverlaySlopeOptionType.UseIdealCrossSlope)
                        {

                            AppliedSubassemblyParam<int> param1 = appliedsubassembly.GetParameter<int>(overlaySlopeOption);
                            param1.Value = 5;


                        }

                    }

                    // A single station update after all lanes are written, so the corridor
                    // rebuilds with every new value before the commit.
                    baseLine.UpdateStation(station);
                    transaction.Commit();
                }
            }
            Utils.WriteLog("OverrideAcceptedSlope end!");

        }

        /// <summary>
        /// Iterates SlopeCorrections, so rows must have been read first. A new XmlSerializer is
        /// created for each correction from its runtime type, and stations outside the region's
        /// range are left out.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            WriteXmlBaseInfo(writer);
            foreach (var slopeCorrection in SlopeCorrections)
            {
                if (_rehabBaselineRegion.StationInRange(slopeCorrection.Station))
                {
                    new XmlSerializer(slopeCorrection.GetType()).Serialize(writer, slopeCorrection);
                }
            }
        }

    }
}
