/*
 * Extension helpers over Civil 3D objects: ObjectId liveness tests, rebinding the rehab manager's
 * current region to a freshly opened corridor, surface elevation sampling chosen by the concrete
 * surface type, and filling a lane's superelevation from an alignment. ResetCurBaselineRegion
 * needs an open transaction from the caller. It walks corridor, baseline and region by name and
 * stops quietly at the first lookup that gives null. GetSuperelevationAtStation writes its result
 * into the lane instead of returning it.
 */
using System;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.BrileTra.ViewModel;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.BrileTra
{
    public static class CivilExtensions
    {
        /// <summary>
        /// True when the id is invalid, erased or effectively erased; it is the exact negation of
        /// ValidAndNotEased.
        /// </summary>
        internal static bool InvalidOrErased(this ObjectId obj)
        {
            return !(obj.IsValid == true && obj.IsErased == false &&
                    obj.IsEffectivelyErased == false);
        }

        internal static bool ValidAndNotEased(this ObjectId obj)
        {
            return (obj.IsValid == true && obj.IsErased == false &&
                    obj.IsEffectivelyErased == false);
        }

        /// <summary>
        /// 工程重新装载时，需调用，重新定义当前Region信息
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="transaction"></param>
        internal static void ResetCurBaselineRegion(
            this RehabManager instance,
            Transaction transaction)
        {
            Corridor corridor = 
                transaction.GetObject(
                instance.CurrentCorridor.CorridorId, 
                OpenMode.ForRead) as Corridor;

            if (corridor == null)
                return;

            // Baseline and region are found again by the names the manager stored, not by id.
            Baseline bl = corridor.Baselines[instance.CurrentBaseline.Name];

            if (bl == null)
                return;

            // Without a current region there is nothing to rebind.
            if (instance.CurrentRegionHasRehab == null)
                return;

            BaselineRegion blRegion = bl.BaselineRegions[instance.CurrentRegionHasRehab.Name];

            if (blRegion == null)
                return;

            if (instance.CurrentRegionHasRehab != null)
            {
                // Replaces the region object held by the report with the one opened in this
                // transaction; nothing else on the report changes.
                instance.CurrentRegionHasRehab.BaselineRegion = blRegion;
            }
        }

        /// <summary>
        /// Only TIN and grid surfaces are handled, and any other Surface subtype throws
        /// ArgumentException. The result is the points sampled along the line between the two given
        /// points.
        /// </summary>
        internal static Point3dCollection SampleElevations(this Autodesk.Civil.DatabaseServices.Surface surface,
            Point3d pt1,
            Point3d pt2)
        {
            if (surface is TinSurface)
            {
                TinSurface tin = (TinSurface)surface;

                return tin.SampleElevations(pt1, pt2);
            }
            else if (surface is GridSurface)
            {
                GridSurface grid = (GridSurface)surface;
                return grid.SampleElevations(pt1, pt2);
            }

            throw new ArgumentException("SampleElevations Method");
        }

        internal static void GetSuperelevationAtStation(
            this Alignment alignment,
            Lane lane,
            double station
            )
        {
            try
            {
                // LeftInShoulderCrossSlope is never picked below, so it marks that no overlay
                // slope option matched; in that case the lane's AlignmentSuperelevation is left as
                // it was.
                SuperelevationCrossSegmentType srType = SuperelevationCrossSegmentType.LeftInShoulderCrossSlope;
                // Lane side picks Left or Right and the overlay option picks inside or outside
                // lane; for example, a right lane with OutsideLaneSuperelevation queries
                // RightOutLaneCrossSlope.
                if (lane.LaneSide == LaneSideType.LeftSide)
                {
                    if (lane.OverlaySlopeOption == OverlaySlopeOptionType.InsideLaneSuperelevation)
                    {
                        srType = SuperelevationCrossSegmentType.LeftInLaneCrossSlope;
                    }
                    else if ((lane.OverlaySlopeOption == OverlaySlopeOptionType.OutsideLaneSuperelevation))
                    {
                        srType = SuperelevationCrossSegmentType.LeftOutLaneCrossSlope;
                    }
                }
                else
                {
                    if (lane.OverlaySlopeOption == OverlaySlopeOptionType.InsideLaneSuperelevation)
                    {
                        srType = SuperelevationCrossSegmentType.RightInLaneCrossSlope;
                    }
                    else if ((lane.OverlaySlopeOption == OverlaySlopeOptionType.OutsideLaneSuperelevation))
                    {
                        srType = SuperelevationCrossSegmentType.RightOutLaneCrossSlope;
                    }
                }

                if (srType != SuperelevationCrossSegmentType.LeftInShoulderCrossSlope)
                {
                    lane.AlignmentSuperelevation =
                        alignment.GetCrossSlopeAtStation(station, srType, true);
                }
            }
            catch (Exception ex)
            {
                // If the query fails, the lane's value is cleared to null after logging, so an
                // older superelevation is not kept.
                Utils.WriteExceptionLog("GetSuperelevationAtStation", ex);
                lane.AlignmentSuperelevation =
                  null;
            }
        }
    }
}
