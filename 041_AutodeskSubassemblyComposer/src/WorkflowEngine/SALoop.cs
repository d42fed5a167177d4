/*
 * Wraps a loop by its id and looks up the loop's end point in the running workflow host's geometry
 * each time the point is read.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class SALoop
    {
        internal string mLoopId;
        /// <summary>
        /// Retrieves the SAPoint object based on the name of loop's end point.<br/>
        /// </summary>
        /// <value>SAPoint object</value>
        public SAPoint EndPoint
        {
            get
            {
                try
                {
                    // If the geometry has no end point for this id, or the lookup throws, the
                    // error is recorded under the loop id and null is returned, so callers have to
                    // check for null rather than catch an exception; each successful read builds a
                    // new SAPoint from the point's geometry id.
                    var oPoint = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry.GetLoopEndPoint(this.mLoopId);
                    if (oPoint == null)
                        throw new InvalidOperationException(string.Format(Resources.ErrorHandling_API_NotCreated, this.mLoopId));
                    return new SAPoint(oPoint.GeometryId);
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("{0} : {1}", this.mLoopId, oEx.Message);
                    ApiErrorCollection.AddError(this.mLoopId, oErrorMsg);
                    return null;
                }
            }
        }

        public SALoop(string loopId)
        {
            this.mLoopId = loopId;
        }
    }
}
