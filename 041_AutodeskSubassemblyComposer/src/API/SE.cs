using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// This class is the superelevation information of current baseline position.
    /// </summary>
    public static class SE
    {
        /// <summary>
        /// This tells if the left inside lane has superelevation defined in current superelevation situation under current baseline position
        /// </summary>
        public static bool HasLeftLI { get { return IsDefined(CrossSegmentType.LeftInsideLane); } }

        /// <summary>
        /// This tells if the left outside lane has superelevation defined in current superelevation situation under current baseline position
        /// </summary>
        public static bool HasLeftLO { get { return IsDefined(CrossSegmentType.LeftOutsideLane); } }

        /// <summary>
        /// This tells if the left inside shoulder has superelevation defined in current superelevation situation under current baseline position
        /// </summary>
        public static bool HasLeftSI { get { return IsDefined(CrossSegmentType.LeftInsideShoulder); } }

        /// <summary>
        /// This tells if the left outside shoulder has superelevation defined in current superelevation situation under current baseline position
        /// </summary>
        public static bool HasLeftSO { get { return IsDefined(CrossSegmentType.LeftOutsideShoulder); } }

        /// <summary>
        /// This tells if the right inside lane has superelevation defined in current superelevation situation under current baseline position
        /// </summary>
        public static bool HasRightLI { get { return IsDefined(CrossSegmentType.RightInsideLane); } }

        /// <summary>
        /// This tells if the right outside lane has superelevation defined in current superelevation situation under current baseline position
        /// </summary>
        public static bool HasRightLO { get { return IsDefined(CrossSegmentType.RightOutsideLane); } }

        /// <summary>
        /// This tells if the right inside shoulder has superelevation defined in current superelevation situation under current baseline position
        /// </summary>
        public static bool HasRightSI { get { return IsDefined(CrossSegmentType.RightInsideShoulder); } }

        /// <summary>
        /// This tells if the right outside shoulder has superelevation defined in current superelevation situation under current baseline position
        /// </summary>
        public static bool HasRightSO { get { return IsDefined(CrossSegmentType.RightOutsideShoulder); } }
        /// <summary>
        /// The superelevation value of left inside lane in current superelevation situation under current baseline position.
        /// </summary>
        /// <returns>A number in decimal.</returns>
        public static double LeftLI { get { return GetSESlope(CrossSegmentType.LeftInsideLane); } }

        /// <summary>
        /// The superelevation value of left outside lane in current superelevation situation under current baseline position.
        /// </summary>
        /// <returns>A number in decimal.</returns>
        public static double LeftLO { get { return GetSESlope(CrossSegmentType.LeftOutsideLane); } }

        /// <summary>
        /// The superelevation value of left inside shoulder in current superelevation situation under current baseline position.
        /// </summary>
        /// <returns>A number in decimal.</returns>
        public static double LeftSI { get { return GetSESlope(CrossSegmentType.LeftInsideShoulder); } }

        /// <summary>
        /// The superelevation value of left outside shoulder in current superelevation situation under current baseline position.
        /// </summary>
        /// <returns>A number in decimal.</returns>
        public static double LeftSO { get { return GetSESlope(CrossSegmentType.LeftOutsideShoulder); } }

        /// <summary>
        /// The superelevation value of right inside lane in current superelevation situation under current baseline position.
        /// </summary>
        /// <returns>A number in decimal.</returns>
        public static double RightLI { get { return GetSESlope(CrossSegmentType.RightInsideLane); } }

        /// <summary>
        /// The superelevation value of right outside lane in current superelevation situation under current baseline position.
        /// </summary>
        /// <returns>A number in decimal.</returns>
        public static double RightLO { get { return GetSESlope(CrossSegmentType.RightOutsideLane); } }

        /// <summary>
        /// The superelevation value of right inside shoulder in current superelevation situation under current baseline position.
        /// </summary>
        /// <returns>A number in decimal.</returns>
        public static double RightSI { get { return GetSESlope(CrossSegmentType.RightInsideShoulder); } }

        /// <summary>
        /// The superelevation value of right outside shoulder in current superelevation situation under current baseline position.
        /// </summary>
        /// <returns>A number in decimal.</returns>
        public static double RightSO { get { return GetSESlope(CrossSegmentType.RightOutsideShoulder); } }

        /// <summary>
        /// An undefined slope is turned into an exception so it is recorded the same way as a
        /// lookup failure; callers always get 0 instead and never see the exception.
        /// </summary>
        private static double GetSESlope(CrossSegmentType SEType)
        {
            try
            {
                var oSlopeObject = Superelevation.Data.GetSlopeAt(SEType);
                if (oSlopeObject.IsDefined)
                    return oSlopeObject.Slope;
                else
                    throw new InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotDefined, SEType.ToString()));
            }
            catch (Exception oEx)
            {
                string oErrorMsg = string.Format("SE : {0} : {1}", SEType.ToString(), oEx.Message);
                // Errors are keyed by the segment type name, so repeated reads of one segment only
                // add one entry per distinct message.
                ApiErrorCollection.AddError(SEType.ToString(), oErrorMsg);
                return 0;
            }
        }

        /// <summary>
        /// Unlike GetSESlope, an undefined slope is not an error here; only a failed lookup is
        /// recorded, and it returns false.
        /// </summary>
        private static bool IsDefined(CrossSegmentType SEType)
        {
            try
            {
                var oSlopeObject = Superelevation.Data.GetSlopeAt(SEType);
                if (oSlopeObject.IsDefined)
                    return true;
                else
                    return false;
            }
            catch (Exception oEx)
            {
                string oErrorMsg = string.Format("SE : {0} : {1}", SEType.ToString(), oEx.Message);
                ApiErrorCollection.AddError(SEType.ToString(), oErrorMsg);
                return false;
            }
        }
    }
}
