using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// This class is the cant information of current baseline position.
    /// </summary>
    public static class Cant
    {
        /// <summary>
        /// Gets the design pivot type of the cant.
        /// </summary>
        /// <returns>
        /// 0 : Left rail
        /// 1 : Middle of track
        /// 2 : Right rail
        /// </returns>
        public static int PivotType
        {
            // Every Cant getter records failures in ApiErrorCollection under its own name and
            // returns a default instead of throwing.
            get
            {
                try
                {
                    // Failure returns 0, which is also the left rail pivot code.
                    return (int)WorkflowHost.RunningWorkflowHost.CantInfo.PivotType;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Cant.PivotType : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Cant.PivotType", oErrorMsg);
                    return 0;
                }
            }
        }
        /// <summary>
        /// The left rail's delta elevation against the main alignment's pivot point.
        /// </summary>
        /// <returns>A number in in current unit of measurement.</returns>
        public static double LeftRailDeltaElevation
        {
            get
            {
                // Failure returns 0, which means no elevation difference.
                try
                {
                    return WorkflowHost.RunningWorkflowHost.CantInfo.LeftRailDeltaElevation;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Cant.LeftRailDeltaElevation : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Cant.LeftRailDeltaElevation", oErrorMsg);
                    return 0;
                }
            }
        }
        /// <summary>
        /// The right rail's delta elevation against the main alignment's pivot point.
        /// </summary>
        /// <returns>A number in in current unit of measurement.</returns>
        public static double RightRailDeltaElevation
        {
            get
            {
                try
                {
                    return WorkflowHost.RunningWorkflowHost.CantInfo.RightRailDeltaElevation;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Cant.RightRailDeltaElevation : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Cant.RightRailDeltaElevation", oErrorMsg);
                    return 0;
                }
            }
        }
        /// <summary>
        /// The distance between left and right rails.
        /// </summary>
        /// <returns>A number in current unit of measurement.</returns>
        public static double TrackWidth
        {
            get
            {
                // Failure returns 0; check IsDefined or the error list before dividing by the
                // track width.
                try
                {
                    return WorkflowHost.RunningWorkflowHost.CantInfo.TrackWidth;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Cant.TrackWidth : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Cant.TrackWidth", oErrorMsg);
                    return 0;
                }
            }
        }
        /// <summary>
        /// This tells if the cant information is defined for currrent baseline position.
        /// </summary>
        public static bool IsDefined
        {
            get
            {
                // Failure returns false, so a read error looks the same as cant not being defined
                // here.
                try
                {
                    return WorkflowHost.RunningWorkflowHost.CantInfo.IsDefined;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("Cant.IsDefined : {0}", oEx.Message);
                    ApiErrorCollection.AddError("Cant.IsDefined", oErrorMsg);
                    return false;
                }
            }
        }
    }
}
