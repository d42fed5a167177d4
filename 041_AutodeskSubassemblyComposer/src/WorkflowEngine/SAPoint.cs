
/*
 * Wraps a point id and resolves it against the running workflow host's subassembly geometry on
 * every access, so each value reflects the geometry as it stands at that moment. Each property and
 * method catches failures, records an error keyed by this point's id in ApiErrorCollection, and
 * returns 0 or false instead of throwing. X is mirrored for left-side subassemblies, while the
 * other coordinates are passed through unchanged. The id-based DistanceTo and SlopeTo overloads
 * let callers compare against a point without holding an SAPoint.
 */
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class SAPoint
    {
        /// <summary>
        /// The id is the only state kept here, and the point itself is never cached, so a point
        /// created after this wrapper still resolves.
        /// </summary>
        internal string mPointId;

        /// <summary>
        /// Gets the X coordinate of this point.
        /// </summary>
        /// <value>The X coordinate.</value>
        public double X
        {
            get
            {
                try
                {
                    // A null lookup means no point has been created under this id; it is turned
                    // into an exception so the catch below logs it like any other failure.
                    Point p = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetPoint(mPointId);
                    if (p == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mPointId));
                    }
                    double x = p.X;
                    // Only X changes sign with the side, so a stored X of 3.5 reads as -3.5 when
                    // Side is Left and as 3.5 otherwise.
                    if (WorkflowHost.RunningWorkflowHost.Side == SASide.Left)
                        x *= -1;
                    return x;
                }
                catch (System.Exception e)
                {
                    // The detail takes the form "id : message". Because the getter returns 0, a
                    // real zero and a failure look the same to the caller unless it checks the
                    // error collection.
                    var detailString = string.Format("{0} : {1}", mPointId, e.Message);
                    ApiErrorCollection.AddError(mPointId, detailString);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Gets the Y coordinate of this point.
        /// </summary>
        /// <value>The Y coordinate.</value>
        public double Y
        {
            get
            {
                try
                {
                    Point p = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetPoint(mPointId);
                    if (p == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mPointId));
                    }
                    // Y is returned as stored, whatever the side.
                    return p.Y;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mPointId, e.Message);
                    ApiErrorCollection.AddError(mPointId, detailString);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Gets the Offset coordinate of this point.
        /// </summary>
        /// <value>The Offset coordinate.</value>
        public double Offset
        {
            get
            {
                try
                {
                    Point p = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetPoint(mPointId);
                    if (p == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mPointId));
                    }
                    // Offset is not sign-flipped by side the way X is.
                    return p.Offset;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mPointId, e.Message);
                    ApiErrorCollection.AddError(mPointId, detailString);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Gets the Elevation coordinate of this point.
        /// </summary>
        /// <value>The Elevation coordinate.</value>
        public double Elevation
        {
            get
            {
                try
                {
                    Point p = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetPoint(mPointId);
                    if (p == null)
                    {
                        throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mPointId));
                    }
                    // Elevation is returned as stored.
                    return p.Elevation;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mPointId, e.Message);
                    ApiErrorCollection.AddError(mPointId, detailString);
                    return 0;
                }
            }
        }

        public double DistanceTo(SAPoint otherPt)
        {
            // otherPt is dereferenced here, outside the guarded overload, so it must not be null.
            return DistanceTo(otherPt.Id);
        }

        public double DistanceTo(string otherPointId)
        {
            try
            {
                Point p = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetPoint(mPointId);
                if (p == null)
                {
                    // The point itself is checked first, so when both points are missing only this
                    // one is reported.
                    throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mPointId));
                }
                Point other = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetPoint(otherPointId);
                if (other == null)
                {
                    // This error is still logged under this point's id, but the message names the
                    // other id that is missing.
                    throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, otherPointId));
                }

                return p.DistanceTo(other);
            }
            catch (System.Exception e)
            {
                var detailString = string.Format("{0} : {1}", mPointId, e.Message);
                ApiErrorCollection.AddError(mPointId, detailString);
                return 0;
            }
        }

        public double SlopeTo(SAPoint otherPt)
        {
            // As with DistanceTo, otherPt must be non-null before the guarded overload runs.
            return SlopeTo(otherPt.Id);
        }

        public double SlopeTo(string otherPointId)
        {
            try
            {
                Point p = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetPoint(mPointId);
                if (p == null)
                {
                    throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mPointId));
                }
                Point other = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetPoint(otherPointId);
                if (other == null)
                {
                    throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, otherPointId));
                }

                // The slope comes from Point.SlopeTo, taken from this point toward the other.
                return p.SlopeTo(other);
            }
            catch (System.Exception e)
            {
                var detailString = string.Format("{0} : {1}", mPointId, e.Message);
                ApiErrorCollection.AddError(mPointId, detailString);
                return 0;
            }
        }

        public bool IsValid
        {
            get
            {
                try
                {
                    Point p = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetPoint(mPointId);
                    if (p == null)
                    {
                        // A missing point yields false without logging anything; an error is
                        // recorded only when the lookup itself throws.
                        return false;
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    var detailString = string.Format("{0} : {1}", mPointId, e.Message);
                    ApiErrorCollection.AddError(mPointId, detailString);
                    return false;
                }
            }
        }

        public double DistanceToSurface(SurfaceTarget surface)
        {
            try
            {
                Point p = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetPoint(mPointId);
                if (p == null)
                {
                    throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, mPointId));
                }
                // The surface is checked after the point, so a missing point is reported before a
                // null surface.
                if (surface == null)
                {
                    throw new System.InvalidOperationException(Resources.ErrorHandling_API_SurfaceTargetIsInvalid);
                }
                Point surfPt = null;
                try
                {
                    // The surface is sampled at the point's Offset, so X's side negation has no
                    // effect here.
                    surfPt = surface.getPointOnOffset(p.Offset);
                }
                catch
                {
                    // Any failure from the surface lookup is replaced by a message naming the
                    // surface and the offset, and the original exception text is dropped.
                    throw new System.InvalidOperationException(string.Format(Resources.ErrorHandling_API_UnableToGetElevation, surface.Name, p.Offset));
                }
                // A positive result means the point lies above the surface; for example, a point
                // elevation of 105.2 over a surface elevation of 103.0 gives 2.2. A null surfPt
                // throws here and is logged by the outer catch.
                return p.Elevation - surfPt.Elevation;
            }
            catch (System.Exception e)
            {
                var detailString = string.Format("{0} : {1}", mPointId, e.Message);
                ApiErrorCollection.AddError(mPointId, detailString);
                return 0;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pointId">Id of the point</param>
        public SAPoint(string pointId)
        {
            // The id is stored without checking that it exists, so existence is only tested when a
            // value is read; call IsValid to test it directly.
            mPointId = pointId;
        }

        public string Id
        {
            // The DistanceTo and SlopeTo overloads read this raw id to reach their id-based
            // versions.
            get { return mPointId; }
        }

    }
}
