/*
 * Builds cant data for the corridor's current station from the baseline alignment's rail
 * information, all inside the constructor. IsDefined starts false. It becomes true only after the
 * pivot, track width and both rail elevation differences are filled. A non-rail alignment, a
 * failed cant lookup or a NoPivot result returns early with IsDefined still false. A missing
 * baseline or an unmapped pivot type throws.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.Runtime;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
	public class CivilCantInformation : CantInformation
	{
		private CorridorState _rwState;

		#region constructor
		public CivilCantInformation(CorridorState rwState)
		{
			this._rwState = rwState;

			this.IsDefined = false;
			// get baseline info
			var doc = CivilApplication.ActiveDocument;
			var trans = HostApplicationServices.WorkingDatabase.TransactionManager;
			ObjectId oAlignmentId = ObjectId.Null;
            Autodesk.Civil.DatabaseServices.PointInMem oOrigin = new Autodesk.Civil.DatabaseServices.PointInMem();

            // The alignment comes from the active document's corridor state, not the rwState
            // passed in, while the station below does come from rwState.
            C3DUtility.GetAlignmentAndOrigin(doc.CorridorState, ref oAlignmentId, ref oOrigin);
			Alignment oBaseline = trans.GetObject(oAlignmentId, OpenMode.ForRead) as Alignment;
			if (oBaseline != null)
			{
				// check whether the baseline is in ALIGNMENTTYPE_RAILWAY
				if (oBaseline.AlignmentType != AlignmentType.Rail)
				{
					return;
				}

				// check whether a cant has been defined for the current station
				RailCANTInfo oRailCantInfo;
				try
				{
					// Any exception from the lookup is treated as no cant at this station and
					// leaves IsDefined false.
					oRailCantInfo = oBaseline.RailAlignmentInfo.GetCantInfoAtStation(this._rwState.CurrentStation);
				}
				catch
				{
					return;
				}

				if (oRailCantInfo.Pivot == RailAlignmentPivotType.NoPivot)
				{
					return;
				}

				// Maps the rail pivot onto the engine's pivot types; NoPivot has already been
				// handled above.
				switch (oRailCantInfo.Pivot)
				{
					case RailAlignmentPivotType.Center:
						this.PivotType = CantPivotType.CenterLine;
						break;
					case RailAlignmentPivotType.LeftSide:
						this.PivotType = CantPivotType.LeftRail;
                        break;
					case RailAlignmentPivotType.RightSide:
						this.PivotType = CantPivotType.RightRail;
						break;
					default:
						throw new ArgumentNullException("Cannot not get cant pivot type");                        
						
				}
                this.TrackWidth = oBaseline.RailAlignmentInfo.TrackWidth;
				this.LeftRailDeltaElevation = oRailCantInfo.LeftRailElevationDifference;
				this.RightRailDeltaElevation = oRailCantInfo.RightRailElevationDifference;
				this.IsDefined = true;
			}
			else
			{
				throw new ArgumentNullException("Cannot not get current baseline");
			}
        }
        #endregion
    }
}
