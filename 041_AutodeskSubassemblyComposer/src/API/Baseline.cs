using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// It serves as the geometry/template creation context.<br/>
    /// In alignment mode, the properties are inferred from the design alignment.
    /// </summary>
    public class Baseline
    {
        /// <summary>
        /// The station value of the current geometry creation location.
        /// </summary>
        /// <returns>A number in current unit of measurement.</returns>
        public static double Station
        {
            // The getter never throws; a missing running host or baseline info is recorded in
            // ApiErrorCollection and 0 is returned, so a 0 here can mean either a real station or
            // a failure.
            get
            {
                try
                {
                    return WorkflowHost.RunningWorkflowHost.BaseLineInfo.Station;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Baseline.Station : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Baseline.Station", oErrorMsg);
                    return 0;
                }
            }
        }
        /// <summary>
        /// The elevation of pivot point.
        /// </summary>
        /// <returns>A number in current unit of measurement.</returns>
        public static double Elevation
        {
            get
            {
                // As with Station, a failure returns 0, which can't be told apart from a real zero
                // elevation without checking ApiErrorCollection.
                try
                {
                    return WorkflowHost.RunningWorkflowHost.BaseLineInfo.Elevation;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Baseline.Elevation : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Baseline.Elevation", oErrorMsg);
                    return 0;
                }
            }
        }
        /// <summary>
        /// Baseline.RegionStart tracks the region of the disjointed baseline traveresed.<br/>
        /// The region is a closed interval.<br/>
        /// Most often in a disconnected baseline, each crosssection needs to have its separate template for a smooth transition purpose.<br/>
        /// Simple geometries likes side slopes and side widths can sometimes have a unified template regardless of the location.<br/>
        /// For example, if the baseline has regionStart at 100.00 and regionEnd at 200.00, it means the following crosssections are associated with region 100.00 to 200.00: 100.00, 120.00, 130.00, 155.00, 180.00, 200.00
        /// </summary>
        /// <returns>A number in current unit of measurement.</returns>
        public static double RegionStart
        {
            get
            {
                // Failure returns 0, which is also a valid station, so check ApiErrorCollection
                // before trusting it.
                try
                {
                    return WorkflowHost.RunningWorkflowHost.BaseLineInfo.RegionStart;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Baseline.RegionStart : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Baseline.RegionStart", oErrorMsg);
                    return 0;
                }
            }
        }
        /// <summary>
        /// Baseline.RegionEnd tracks the region of the disjointed baseline traveresed.<br/>
        /// The region is a closed interval.<br/>
        /// Most often in a disconnected baseline, each crosssection needs to have its separate template for a smooth transition purpose.<br/>
        /// Simple geometries likes side slopes and side widths can sometimes have a unified template regardless of the location.<br/>
        /// For example, if the baseline has regionStart at 100.00 and regionEnd at 200.00, it means the following crosssections are associated with region 100.00 to 200.00: 100.00, 120.00, 130.00, 155.00, 180.00, 200.00
        /// </summary>
        /// <returns>A number in current unit of measurement.</returns>
        public static double RegionEnd
        {
            get
            {
                // Failure returns 0; a region of 0 to 0 after a failed read does not mean an empty
                // region.
                try
                {
                    return WorkflowHost.RunningWorkflowHost.BaseLineInfo.RegionEnd;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Baseline.RegionEnd : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Baseline.RegionEnd", oErrorMsg);
                    return 0;
                }
            }
        }
        /// <summary>
        /// Baseline.Grade tracks the height change of the elevated baseline in road design.<br/>
        /// Though this value seems to be redundant to "Baseline.Elevation", it has specific meaning in road design such that the elevation is in subgrade level while the grade is in finished surface level.<br/>
        /// By looking at the grade value, one should know a road grade is going uphill, downhill or is flat.<br/>
        /// Most of the time, the grade is dealt internally in alignment design. And for most of the subassemblies, the grade is not something to be concerned of.<br/>
        /// However, for special cases likes a parametrized parapet, one might want to compensate the height of the parapet by the grade of the road.
        /// </summary>
        /// <returns>A number in current unit of measurement.</returns>
        public static double Grade
        {
            get
            {
                // Failure returns 0, which reads the same as a flat grade.
                try
                {
                    return WorkflowHost.RunningWorkflowHost.BaseLineInfo.Grade;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Baseline.Grade : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Baseline.Grade", oErrorMsg);
                    return 0;
                }
            }
        }
        /// <summary>
        /// This value tells if next geometry creation context will be more toward left or right side. It will be 0 if next geometry creation context will be more at the central location. 
        /// </summary>
        public static int TurnDirection
        {
            get
            {
                // The host value is cast to int; on failure 0 is returned, which is the same as
                // the central direction.
                try
                {
                    return (int)WorkflowHost.RunningWorkflowHost.BaseLineInfo.TurnDirection;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Baseline.TurnDirection : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Baseline.TurnDirection", oErrorMsg);
                    return 0;
                }
            }
        }
    }
}
