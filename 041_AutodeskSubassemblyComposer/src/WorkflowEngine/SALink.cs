

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Thin wrapper over a link id. Every member looks the link up again in the running workflow
    /// host's geometry, so nothing is cached and each value reflects the geometry at the time of
    /// the call. Failures are logged to ApiErrorCollection under the link id and a default is
    /// returned, so the workflow is never interrupted.
    /// </summary>
    public class SALink
    {
        /// <summary>
        /// The only state. Because lookups happen on each access, the wrapper can exist before the
        /// link it names has been created.
        /// </summary>
        internal string mLinkId;

        public double Slope
        {
            get
            {
                try
                {
                    // The lookup is repeated on every get instead of being stored. A link added or
                    // changed later in the run is therefore seen here.
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        // A missing link is turned into an exception so that it goes through the
                        // same logging path as a lookup that throws.
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                    }
                    return l.Slope;
                }
                catch (System.Exception e)
                {
                    // The error is keyed by link id, and the detail reads like "L1 : <message>".
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    // A workflow cannot tell this 0 from a truly flat link. Checking IsValid first
                    // separates the two cases.
                    return 0;
                }
            }
        }

        /// <summary>
        /// Return the Length of the link.
        /// </summary>
        /// <returns>length</returns>
        public double Length
        {
            get
            {
                try
                {
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                    }
                    return l.Length;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Calculate x length.
        /// </summary>
        /// <returns>xlength</returns>
        public double XLength
        {
            get
            {
                try
                {
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                    }
                    return l.XLength;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Calculate y length.
        /// </summary>
        /// <returns>ylength</returns>
        public double YLength
        {
            get
            {
                try
                {
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                    }
                    return l.YLength;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Gets the start point of the link.
        /// </summary>
        public SAPoint StartPoint
        {
            get
            {
                try
                {
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                    }
                    // This wraps the point's geometry id rather than copying its coordinates, so
                    // later reads of the SAPoint follow the current geometry.
                    return new SAPoint(l.StartPoint.GeometryId);
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    // On failure this builds a point id from the link id, such as "L1.StartPoint".
                    // Reading that point repeats the lookup and logs again if no such point
                    // exists.
                    return new SAPoint(mLinkId + ".StartPoint");
                }
            }
        }

        /// <summary>
        /// Gets the end point of the link.
        /// </summary>
        public SAPoint EndPoint
        {
            get
            {
                try
                {
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                    }
                    return new SAPoint(l.EndPoint.GeometryId);
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    // Same fallback as StartPoint, using the ".EndPoint" suffix.
                    return new SAPoint(mLinkId + ".EndPoint");
                }
            }
        }

        /// <summary>
        /// Returns the largest Y-value of the link.  This is used to compare links.
        /// </summary>
        /// <returns>largest Y-value</returns>
        public double MaxY
        {
            get
            {
                try
                {
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                    }
                    return l.MaxY;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns the smallest Y-value of the link.  This is used to compare links.
        /// </summary>
        /// <returns>smallest Y-value</returns>
        public double MinY
        {
            get
            {
                try
                {
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                    }
                    return l.MinY;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Get highest Y-Intercept value for all points for specified slope
        /// </summary>
        /// <param name="slope">The specified slope</param>
        /// <returns>highest Y-Intercept value</returns>
        public double MaxInterceptY(double slope)
        {
            try
            {
                Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                if (l == null)
                {
                    throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                }
                // The slope is passed to the link unchanged. A lookup failure gives 0, like the
                // properties do.
                return l.MaxInterceptY(slope);
            }
            catch (System.Exception e)
            {
                var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                ApiErrorCollection.AddError(mLinkId, detailString);
                return 0;
            }
        }

        /// <summary>
        /// Get lowest Y-Intercept value for all points for specified slope
        /// </summary>
        /// <param name="slope">The specified slope</param>
        /// <returns>lowest Y-Intercept value</returns>
        public double MinInterceptY(double slope)
        {
            try
            {
                Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                if (l == null)
                {
                    throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                }
                return l.MinInterceptY(slope);
            }
            catch (System.Exception e)
            {
                var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                ApiErrorCollection.AddError(mLinkId, detailString);
                return 0;
            }
        }

        /// <summary>
        /// Get Slope for an average line of the link
        /// </summary>
        public double LinearRegressionSlope
        {
            get
            {
                try
                {
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                    }
                    return l.LinearRegressionSlope;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Intercept of the average line whose slope is LinearRegressionSlope. It returns 0 on
        /// failure.
        /// </summary>
        public double LinearRegressionInterceptY
        {
            get
            {
                try
                {
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mLinkId));
                    }
                    return l.LinearRegressionInterceptY;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    return 0;
                }
            }
        }

        /// <summary>
        /// A link that does not exist gives false without an error entry. Only a lookup that throws
        /// is logged. Checking this first avoids the log entries the other members would add.
        /// </summary>
        public bool IsValid
        {
            get
            {
                try
                {
                    Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                    if (l == null)
                    {
                        return false;
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                    ApiErrorCollection.AddError(mLinkId, detailString);
                    return false;
                }
            }
        }

        /// <summary>
        /// Checks if the current link has an intersection with the specified other link.
        /// If extendLink is true then the intersection may be with the extension of the segment.  If false then
        /// the intersection must be with the segment.
        /// </summary>
        /// <param name="SALink2">Args link2 to test for intersection</param>
        /// <param name="extendLink1">If true, then we'll attempt to find an intersection with the extension of this link (beginning to end).  If false then the intersection must be with only this link.</param>
        /// <param name="extendLink2">If true, then we'll attempt to find an intersection with the extension of link2 (beginning to end).  If false then the intersection must be with only link2.</param>
        /// <returns>Whether the current link instersects with link2</returns>
        public bool HasIntersection(SALink SALink2, bool extendLink1 = false, bool extendLink2 = false)
        {
            try
            {
                Link l = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(mLinkId);
                // A null SALink2 throws here. That is caught, logged under this link's id, and
                // gives false.
                Link l2 = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLink(SALink2.mLinkId);
                // Unlike the numeric members, a missing link on either side returns false quietly,
                // with nothing logged.
                if (l == null || l2 == null)
                {
                    return false;
                }
                // With both flags false, only the two segments themselves count. Each flag lets
                // the matching link be extended beyond its end points.
                return l.HasIntersection(l2, extendLink1, extendLink2);
            }
            catch (System.Exception e)
            {
                var detailString = string.Format("{0} : {1}", mLinkId, e.Message);
                ApiErrorCollection.AddError(mLinkId, detailString);
                return false;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="linkId">Id of the link</param>
        public SALink(string linkId)
        {
            // The id is not checked. A null or unknown id only shows up at the first member
            // access, as a logged error and a default value.
            mLinkId = linkId;
        }
    }
}
