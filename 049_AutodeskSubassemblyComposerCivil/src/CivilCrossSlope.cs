/*
 * Reports the superelevation cross slope of one road segment at the corridor's current position,
 * asking the Civil API on every read with nothing cached. GetSlope gets the alignment and origin
 * from the active corridor state, opens the alignment for read and queries it at the origin's
 * station; Slope returns that number and IsDefined turns a failed query into false.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    internal class CivilCrossSlope : ICrossSlope
    {
        CrossSegmentType _crossSegment;

        public CivilCrossSlope(CrossSegmentType segmentType)
        {
            this._crossSegment = segmentType;
        }

        public CrossSegmentType CrossSegmentType
        {
            get { return _crossSegment; }          
        }

        public double Slope
        {
            get { return GetSlope(); }
        }

        public bool IsDefined
        {
            get
            {
                // Only InvalidOperationException counts as undefined; any other exception passes
                // out of IsDefined, such as the ArgumentOutOfRangeException thrown when the
                // segment type has no Civil mapping.
                bool hasDefined = true;
                try
                {
                    GetSlope();
                }
                catch (InvalidOperationException)
                {
                    hasDefined = false;
                }
                return hasDefined;
            }
        }

        private double GetSlope()
        {
            ObjectId alignmentId = ObjectId.Null;
            PointInMem pt = new PointInMem();
            C3DUtility.GetAlignmentAndOrigin(CivilApplication.ActiveDocument.CorridorState, ref alignmentId, ref pt);
            Alignment alignment = HostApplicationServices.WorkingDatabase.TransactionManager.GetObject(alignmentId, OpenMode.ForRead, false) as Alignment;
            return alignment.GetCrossSlopeAtStation(pt.Station, _crossSegment.ToCivilSegmentType(), true);
        }
    }
}
