/*
 * Wraps a Civil slope-elevation target so the workflow engine can read its elevation at the
 * current corridor station. Value asks the Civil target once and caches the answer. Elevation
 * calls Value, and if anything throws it records an error under the target's name and returns 0.0.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    internal class CivilElevationTarget : ElevationTarget
    {
        SlopeElevationTarget _civilElevationTarget;
        double _value;
        bool _isSetValue;

        public CivilElevationTarget(string targetName, SlopeElevationTarget civilElevationTarget)
            : base()
        {
            Name = targetName;
            _civilElevationTarget = civilElevationTarget;
            if (_civilElevationTarget == null)
                IsValid = false;
            else
                IsValid = true;
        }

        public override double Value
        {
            get
            {
                // No member here clears _isSetValue, so after the first successful read every
                // later call returns that same number. A read that throws leaves the flag false,
                // and the next call tries again.
                if (_isSetValue)
                    return _value;
                else
                {
                    CorridorState corridorState = CivilApplication.ActiveDocument.CorridorState;
                    ObjectId alignmentId = ObjectId.Null;
                    PointInMem pt = new PointInMem();
                    C3DUtility.GetAlignmentAndOrigin(corridorState, ref alignmentId, ref pt);
                    // The station comes from CurrentStation, not from the origin point filled in
                    // above, and the side is always Left.
                    _value = _civilElevationTarget.GetElevation(alignmentId, corridorState.CurrentStation, AlignmentSide.Left);
                    _isSetValue = true;
                    return _value;
                }
            }
        }

        public override double Elevation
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
