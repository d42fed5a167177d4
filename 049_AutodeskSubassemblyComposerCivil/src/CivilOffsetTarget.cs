/*
 * Wraps a Civil width-offset target so the workflow engine can read its horizontal distance from
 * the alignment at the origin's station. Value computes the distance once through the Civil API
 * and caches it. Offset calls Value, and if anything throws it logs the message under the target's
 * name and returns 0.0.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    internal class CivilOffsetTarget : OffsetTarget
    {
        WidthOffsetTarget _civilOffsetTarget;
        double _value;
        bool _isSetValue;

        public CivilOffsetTarget(string targetName, WidthOffsetTarget civilOffsetTarget)
            : base()
        {
            Name = targetName;
            _civilOffsetTarget = civilOffsetTarget;
            if (_civilOffsetTarget == null)
                IsValid = false;
            else
                IsValid = true;
        }

        public override double Value
        {
            get
            {
                // This class never clears the cache, so every read after the first success returns
                // that value. A failed read leaves _isSetValue false, so the next read tries
                // again.
                if (_isSetValue)
                    return _value;
                else
                {
                    CorridorState corridorState = CivilApplication.ActiveDocument.CorridorState;
                    ObjectId alignmentId = ObjectId.Null;
                    PointInMem pt = new PointInMem();
                    C3DUtility.GetAlignmentAndOrigin(corridorState, ref alignmentId, ref pt);
                    double offset = 0.0;
                    double elevation = 0.0;
                    // The offset and elevation filled in by the call are discarded; only the
                    // returned distance is kept.
                    _value = _civilOffsetTarget.GetDistanceToAlignment(alignmentId, pt.Station, ref offset, ref elevation);
                    _isSetValue = true;
                    return _value;
                }
            }
        }

        public override double Offset
        {
            get
            {
                try
                {
                    return Value;
                }
                catch (System.Exception ex)
                {
                    var errorMessage = string.Format("{0} : {1}", Name, ex.Message);
                    ApiErrorCollection.AddError(Name, errorMessage);
                }
                return 0.0;
            }
        }
    }
}
