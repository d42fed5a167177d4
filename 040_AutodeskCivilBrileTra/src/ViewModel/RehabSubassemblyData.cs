/*
 * Holds one rehab subassembly at a station: its overlay and datum links, their versions adjusted
 * to the lane's accepted cross slope, its overlay offset range, and its edge and control points.
 * The level and mill depth methods use the slope-adjusted links, so they return null until
 * RecalculateOverlayLinkByAcceptedCrossSlope has run. Lane supplies the slopes and options and
 * must be set before any member that reads it is used.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    public class RehabSubassemblyData
    {
        public BaseBaseline baselineHookedTo;
        public ObjectId subassemblyId;

        public List<RehabShapeData> shapes;

        public Lane Lane;
        public SubAssemblyTypeEnum SubAssemblyType;

        public RehabSubassemblyData(SubAssemblyTypeEnum subAssemblyType)
        {
            SubAssemblyType = subAssemblyType;
        } 

        /// <summary>
        /// Follows the lane chain back one step; the first lane has no previous lane and gives
        /// null.
        /// </summary>
        RehabSubassemblyData PreviousRehabSubassemblyData
        {
            get
            {
                if (Lane.PreviousLane == null)
                {
                    return null;
                }
                else
                {
                    return Lane.PreviousLane.RehabSubassemblyData;
                }
            }
        }
        public string CrossSlope
        {
            get
            {
                // Shows the lane's corrected cross slope, which is not the accepted slope used by
                // the recalculated links.
                return new AeccReportSlopeCellFormatter("").AsString(Lane.CorrectedCrossSlope);
            }
        }

        public double AcceptedCrossSlope => Lane.AcceptedCrossSlope;

        public UseProfileOptions UseProfileOptions => Lane.UseProfileOptions;

        public SALink OverlayLink { get; set; }
        public SALink OverlayLinkByAcceptedCrossSlope { get; set; }
        public SALink DatumLink { get; set; }
        public SALink DatumLinkByAcceptedCrossSlope { get; set; }
        public List<EdgePoint> EdgePoints { get; set; }
        public List<HighLowPoint> HighLowPoints { get; set; }

        /// <summary>
        /// Vertical shift of the overlay's end point caused by applying the accepted cross slope,
        /// or zero while either link is missing.
        /// </summary>
        public double ElevationChangeOfEndPoint
        {
            get
            {
                if (OverlayLinkByAcceptedCrossSlope == null || OverlayLink == null)
                {
                    return 0;
                }

                return OverlayLinkByAcceptedCrossSlope.EndPoint.Elevation - OverlayLink.EndPoint.Elevation;
            }
        }

        public double MinOffset { get; internal set; }
        public double MaxOffset { get; internal set; }
        /// <summary>
        /// Both ends of the range are included. When there is no overlay link, the range is zero to
        /// zero.
        /// </summary>
        public bool OffsetInLink(double offset)
        {
          return  offset.GreaterEqualThan(MinOffset) && offset.LessEqualThan(MaxOffset);
        }

        /// <summary>
        /// Rebuilds both slope-adjusted links from the current Lane.AcceptedCrossSlope, so it must
        /// run again after that slope changes. A missing source link leaves its adjusted link null.
        /// </summary>
        public void RecalculateOverlayLinkByAcceptedCrossSlope()
        {
            if (OverlayLink==null) 
            {
                OverlayLinkByAcceptedCrossSlope = null;
            }
            else
            {
                OverlayLinkByAcceptedCrossSlope = new SALink(OverlayLink, Lane.AcceptedCrossSlope);
            }
            if (DatumLink != null)
            {
                DatumLinkByAcceptedCrossSlope = new SALink(DatumLink, Lane.AcceptedCrossSlope);
            }
            else
            {
                DatumLinkByAcceptedCrossSlope = null;
            }
        }

        /// <summary>
        /// Level-only types return the overlay minus the ground. Level-and-mill types return the
        /// overlay minus the datum. Mill-only types have no level and return null. Example: overlay
        /// 0.30, datum 0.10 and ground 0.05 give 0.25 for a level type and 0.20 for level-and-mill.
        /// </summary>
        internal double? LevelElevation(double dOffset, double egSurfaceEle, out double? absLevelElevation)
        {
            absLevelElevation = null;
            switch (SubAssemblyType)
            {
                case SubAssemblyTypeEnum.RehabLevel:
                case SubAssemblyTypeEnum.RehabLevelCrown:
                    if (OverlayLinkByAcceptedCrossSlope == null)
                    {
                        return null;
                    }

                    absLevelElevation = OverlayLinkByAcceptedCrossSlope.GetElevation(dOffset);
                    return OverlayLinkByAcceptedCrossSlope.GetElevation(dOffset) - egSurfaceEle;
                case SubAssemblyTypeEnum.RehabMill:
                case SubAssemblyTypeEnum.RehabMillCrown:
                    return null;
                case SubAssemblyTypeEnum.RehabLevelAndMill:
                case SubAssemblyTypeEnum.RehabLevelAndMillCrown:
                    if (this.OverlayLinkByAcceptedCrossSlope == null || this.DatumLinkByAcceptedCrossSlope == null)
                    {
                        return null;
                    }

                    absLevelElevation = OverlayLinkByAcceptedCrossSlope.GetElevation(dOffset);
                    // Level depth here is measured to the datum, not the ground.
                    return OverlayLinkByAcceptedCrossSlope.GetElevation(dOffset) - DatumLinkByAcceptedCrossSlope.GetElevation(dOffset);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Mill-only types return the overlay minus the ground. Level-and-mill types return the
        /// datum minus the ground, with the datum as the milled surface. Example: datum 0.10 and
        /// ground 0.05 give 0.05 for level-and-mill.
        /// </summary>
        internal double? MillElevation(double dOffset, double egSurfaceEle, out double? absMillElevation)
        {
            absMillElevation = null;
            switch (SubAssemblyType)
            {
                case SubAssemblyTypeEnum.RehabLevel:
                case SubAssemblyTypeEnum.RehabLevelCrown:
                    return null;
                case SubAssemblyTypeEnum.RehabMill:
                case SubAssemblyTypeEnum.RehabMillCrown:
                    if (OverlayLinkByAcceptedCrossSlope == null)
                    {
                        return null;
                    }
                    absMillElevation = OverlayLinkByAcceptedCrossSlope.GetElevation(dOffset);
                    return  OverlayLinkByAcceptedCrossSlope.GetElevation(dOffset) - egSurfaceEle;                     
                case SubAssemblyTypeEnum.RehabLevelAndMill:
                case SubAssemblyTypeEnum.RehabLevelAndMillCrown:
                    if (DatumLinkByAcceptedCrossSlope == null) 
                    {
                        return null;
                    }
                    absMillElevation = DatumLinkByAcceptedCrossSlope.GetElevation(dOffset);
                    return DatumLinkByAcceptedCrossSlope.GetElevation(dOffset) - egSurfaceEle;
                default:
                    return null;
            }
        }
    }
}
