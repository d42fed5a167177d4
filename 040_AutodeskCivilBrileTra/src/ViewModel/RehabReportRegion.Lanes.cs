using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    public partial class RehabReportRegion
    {
        /// <summary>
        /// Reads the lanes of the region from the assembly applied at its first station: one lane
        /// for each one-side overlay subassembly, a left and a right lane for each crown one, with
        /// the parameter keys each kind keeps its slopes under. Lanes are listed from the outermost
        /// left to the outermost right; left lane ids descend toward 0 at the crown and right lane
        /// ids ascend from 0. The region has rehab when it has a lane.
        /// </summary>
        private void ParseAssemblyLaneInfos()
        {
            _laneIndices = new List<LaneInfo>();
            _hasRehab = false;

            List<double> stations = GetStations();
            if (stations.Count == 0)
            {
                return;
            }

            List<LaneInfo> lanes = new List<LaneInfo>();
            using (Transaction tx = AeccApi.CurDatabase.TransactionManager.StartTransaction())
            {
                AppliedSubassemblyCollection subassemblies = _baselineRegion.AppliedAssemblies.GetItemAt(stations[0]).GetAppliedSubassemblies();
                for (int index = 0; index < subassemblies.Count; index++)
                {
                    AppliedSubassembly applied = subassemblies[index];
                    if (applied.SubassemblyId.InvalidOrErased())
                    {
                        continue;
                    }
                    Subassembly subassembly = tx.GetObject(applied.SubassemblyId, OpenMode.ForRead) as Subassembly;
                    if (subassembly == null)
                    {
                        continue;
                    }
                    SubAssemblyType type = new SubAssemblyType(subassembly);
                    if (!type.IsRehab)
                    {
                        continue;
                    }

                    IList<IAppliedSubassemblyParam> parameters = applied.Parameters;
                    double origin = applied.OriginStationOffsetElevationToBaseline.Y;
                    bool crown = type.Type == SubAssemblyTypeEnum.RehabLevelCrown
                        || type.Type == SubAssemblyTypeEnum.RehabMillCrown
                        || type.Type == SubAssemblyTypeEnum.RehabLevelAndMillCrown;

                    if (crown)
                    {
                        lanes.Add(NewLaneInfo(parameters, index, LaneSideType.LeftSide, origin,
                            SAConstStrings.ParamKeyDefaultLeftSlope, SAConstStrings.ParamKeyLeftOverlaySlopeOptions,
                            SAConstStrings.ParamKeyEGLeftSlope, SAConstStrings.ParamKeyCorrectedLeftSlope,
                            SAConstStrings.ParamKeyLeftLaneWidth, SAConstStrings.ParamKeyLeftSlopeTolerance));
                        lanes.Add(NewLaneInfo(parameters, index, LaneSideType.RightSide, origin,
                            SAConstStrings.ParamKeyDefaultRightSlope, SAConstStrings.ParamKeyRightOverlaySlopeOptions,
                            SAConstStrings.ParamKeyEGRightSlope, SAConstStrings.ParamKeyCorrectedRightSlope,
                            SAConstStrings.ParamKeyRightLaneWidth, SAConstStrings.ParamKeyRightSlopeTolerance));
                    }
                    else
                    {
                        // The Side parameter is 0 for right and 1 for left; without it the side
                        // of the baseline the subassembly is hooked on decides.
                        double? side = ParamValue(parameters, SAConstStrings.ParamKeySide);
                        LaneSideType laneSide = side.HasValue
                            ? (side.Value == 1.0 ? LaneSideType.LeftSide : LaneSideType.RightSide)
                            : (origin < 0.0 ? LaneSideType.LeftSide : LaneSideType.RightSide);
                        lanes.Add(NewLaneInfo(parameters, index, laneSide, origin,
                            SAConstStrings.ParamKeyDefaultSlope, SAConstStrings.ParamKeyOverlaySlopeOptions,
                            SAConstStrings.ParamKeyEGSlope, SAConstStrings.ParamKeyCorrectedSlope,
                            SAConstStrings.ParamKeyLaneWidth, SAConstStrings.ParamKeySlopeTolerance));
                    }
                }
            }

            // Outermost left first: a left lane lies further out the smaller its offset.
            List<LaneInfo> left = lanes.Where(l => l.LaneInfoSide == LaneSideType.LeftSide).OrderBy(l => l.Offset).ToList();
            List<LaneInfo> right = lanes.Where(l => l.LaneInfoSide == LaneSideType.RightSide).OrderBy(l => l.Offset).ToList();
            for (int i = 0; i < left.Count; i++)
            {
                left[i].LaneId = left.Count - 1 - i;
            }
            for (int i = 0; i < right.Count; i++)
            {
                right[i].LaneId = i;
            }

            _laneIndices.AddRange(left);
            _laneIndices.AddRange(right);
            _hasRehab = _laneIndices.Count > 0;
        }

        /// <summary>
        /// A lane's offset is that of its outer edge: the subassembly origin moved by the lane
        /// width toward the lane's side.
        /// </summary>
        private static LaneInfo NewLaneInfo(IList<IAppliedSubassemblyParam> parameters, int subassemblyIndex,
            LaneSideType side, double origin, string idealSlopeKey, string overlaySlopeOptionsKey,
            string exSlopeKey, string correctedSlopeKey, string laneWidthKey, string slopeToleranceKey)
        {
            double width = ParamValue(parameters, laneWidthKey) ?? 0.0;
            double? useProfile = ParamValue(parameters, SAConstStrings.ParamKeyUseProfileOptions);
            return new LaneInfo
            {
                SubAssemblyIndex = subassemblyIndex,
                LaneInfoSide = side,
                LaneWidth = width,
                Offset = side == LaneSideType.LeftSide ? origin - width : origin + width,
                SlopeTolerance = ParamValue(parameters, slopeToleranceKey) ?? 0.0,
                UseProfileOptions = (UseProfileOptions)(int)(useProfile ?? 0.0),
                IdealSlopeParam = idealSlopeKey,
                OverlaySlopeOptionsParamName = overlaySlopeOptionsKey,
                ExSlopeParam = exSlopeKey,
                CorrectedSlopeParam = correctedSlopeKey,
            };
        }

        /// <summary>The number a parameter holds, or null when the subassembly has no such number.</summary>
        private static double? ParamValue(IList<IAppliedSubassemblyParam> parameters, string key)
        {
            IAppliedSubassemblyParam param = parameters.FirstOrDefault(p => p.KeyName == key);
            if (param == null || !(param.ValueAsObject is IConvertible) || param.ValueAsObject is string)
            {
                return null;
            }
            return Convert.ToDouble(param.ValueAsObject);
        }
    }
}
