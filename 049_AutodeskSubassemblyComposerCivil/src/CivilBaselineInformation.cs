/*
 * Exposes the corridor's current baseline position to the workflow engine. Station and region
 * bounds are copied from the corridor state at construction. Profile elevation and grade are read
 * only on first access and then cached. The cache is never refreshed, so later reads return the
 * values for whichever station was current at that first access. The setters throw
 * NotImplementedException.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    public class CivilBaselineInformation : BaselineInformation
    {
        private CorridorState _rwState;

        private double _elevation;
        /// <summary>
        /// Each cached value has its own flag because 0 is a valid elevation or grade and cannot
        /// mark a value as not yet read.
        /// </summary>
        private bool _elevationHasCalculated;

        private double _grade;
        private bool _gradeHasCalculated;

        private TurnDirection _turnDirection;
        private bool _turnDirectionHasCalculated;

        #region constructor
        public CivilBaselineInformation(CorridorState rwState)
        {
            this._rwState = rwState;
            // These are captured once here and do not follow later changes to the corridor state.
            this.Station = this._rwState.CurrentStation;
            this.RegionStart = this._rwState.CurrentRegionStartStation;
            this.RegionEnd = this._rwState.CurrentRegionEndStation;

            this._elevation = 0;
            this._grade = 0;
            this._turnDirection = TurnDirection.TurnLeft;

            this._elevationHasCalculated = false;
            this._gradeHasCalculated = false;
            this._turnDirectionHasCalculated = false;
        }
        #endregion


        public override double Elevation
        {
            get
            {
                if (!this._elevationHasCalculated)
                {
                    Profile oProfile = HostApplicationServices.WorkingDatabase.TransactionManager.GetObject(this._rwState.CurrentProfileId, OpenMode.ForRead) as Profile;

                    if (oProfile != null)
                    {
                        // Uses the corridor state's current station at first access, not the
                        // Station captured in the constructor; the two differ if the state has
                        // moved on in between.
                        this._elevation = oProfile.ElevationAt(this._rwState.CurrentStation);
                    }
                    else
                    {
                        // A missing profile, or an id that is not a Profile, throws before the
                        // flag is set, so the next read tries again.
                        throw new ArgumentNullException("Cannot not get current baseline profile");
                    }

                    this._elevationHasCalculated = true;
                }

                return this._elevation;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override double Grade
        {
            get
            {
                if (!this._gradeHasCalculated)
                {

                    Profile oProfile = HostApplicationServices.WorkingDatabase.TransactionManager.GetObject(this._rwState.CurrentProfileId, OpenMode.ForRead) as Profile;

                    if (oProfile != null)
                    {
                        // Grade follows the same lazy pattern with its own flag, so reading
                        // Elevation does not also fill the grade.
                        this._grade = oProfile.GradeAt(this._rwState.CurrentStation);
                    }
                    else
                    {
                        throw new ArgumentNullException("Cannot not get current baseline profile");
                    }

                    this._gradeHasCalculated = true;
                }

                return this._grade;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override TurnDirection TurnDirection
        {
            set
            {
                throw new NotImplementedException();
            }
        }

    }
}
