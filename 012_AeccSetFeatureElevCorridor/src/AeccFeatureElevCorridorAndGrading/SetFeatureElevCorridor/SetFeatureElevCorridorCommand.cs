/*
 * Registers a drawing command that asks for a feature line and then, in a loop of point picks,
 * changes a point of it to the elevation read from a corridor feature line near the pick, or adds
 * a point after the Insert keyword. For each pick a PointCorridorRelation is built, FindCorridor
 * chooses the corridor, and a FeatureLineItem finds the lines, the elevation and makes the change.
 * All edits share one transaction, committed when the loop ends on Exit, Enter or Esc.
 */
using System.Collections.Generic;
using AeccFeatureElevCorridorAndGrading.SetFeatureElevCorridor.UI;
using AeccSetFeatureElevCorridor.Domain;
using AeccSetFeatureElevCorridor.Interface;
using AeccSetFeatureGrade.UI.Main;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using static AeccFeatureElevCorridorAndGrading.SetFeatureElevCorridor.Properties.SFECResources;

namespace AeccFeatureElevCorridorAndGrading.SetFeatureElevCorridor
{
	/// <summary>
	/// Sets the feature line's vertex nearest each picked point to the elevation of the nearest
	/// corridor feature line there; after Insert, the next pick adds a vertex at that elevation.
	/// </summary>
	public class SetFeatureElevCorridorCommand
	{
		[CommandMethod("AeccSetFeatureElevCorridor")]
		public void SetFeatureElevCorridor()
		{
			var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			var ed = doc.Editor;
			var entityOptions = new PromptEntityOptions("\n" + STR_PROMPT_SELECT_OBJECTS);
			// The reject message is set before the allowed class, the order PromptEntityOptions
			// requires; with exact match only FeatureLine itself can be picked.
			entityOptions.SetRejectMessage("\n" + STR_MSG_NO_FEATURE_LINE_FOUND);
			entityOptions.AddAllowedClass(typeof(FeatureLine), true);
			var entityResult = ed.GetEntity(entityOptions);
			if (entityResult.Status != PromptStatus.OK)
			{
				return;
			}
			// The lock and the transaction span the whole pick loop, so every change made in it is
			// committed together.
			using (doc.LockDocument())
			using (var tr = doc.Database.TransactionManager.StartTransaction())
			{
				var featureLine = (FeatureLine)tr.GetObject(entityResult.ObjectId, OpenMode.ForRead);
				bool insertMode = false;
				using (new PointMonitor())
				{
					while (true)
					{
						var pointOptions = new PromptPointOptions("\n" + (insertMode ? STR_PROMPT_INSERT : STR_PROMPT_FIRST_POINT));
						pointOptions.Keywords.Add(STR_KEYWORD_INSERT, STR_KEYWORD_INSERT, STR_KEYWORD_DISPLAY_NAME_INSERT);
						pointOptions.Keywords.Add(STR_KEYWORD_EXIT, STR_KEYWORD_EXIT, STR_KEYWORD_DISPLAY_NAME_EXIT);
						// Enter then returns PromptStatus.None, which ends the loop like Exit or
						// Esc.
						pointOptions.AllowNone = true;
						var monitored = new MonitoredPromptPoint { result = ed.GetPoint(pointOptions) };
						// Insert only sets the mode for the next pick and prompts again.
						if (monitored.result.Status == PromptStatus.Keyword && monitored.result.StringResult == STR_KEYWORD_INSERT)
						{
							insertMode = true;
							continue;
						}
						if (monitored.result.Status != PromptStatus.OK)
						{
							break;
						}
						var item = new FeatureLineItem(featureLine, doc.Database);
						Point3d pick = monitored.result.Value;
						// The corridor is left null here and filled in once one is found.
						monitored.pointCorridorRelation = new PointCorridorRelation(pick, item.GetPointOnFeatureLine(pick), featureLine, null);
						ObjectId corridorId = FindCorridor(tr, ref monitored);
						// FindCorridor passes monitored by ref to the drawing pick, which can
						// clear result; that ends the loop.
						if (monitored.result == null)
						{
							break;
						}
						if (corridorId.IsNull)
						{
							ed.WriteMessage("\n" + STR_ERROR_MSG_NO_POINT_ON_CORRIDOR);
							// Continuing skips the reset of insertMode, so an Insert stays in
							// force for the next pick.
							continue;
						}
						monitored.pointCorridorRelation.Corridor = (Corridor)tr.GetObject(corridorId, OpenMode.ForRead);
						if (!item.GetFeatureLine(monitored.pointCorridorRelation) || !item.GetCorridorFeatureLine(monitored.pointCorridorRelation, insertMode))
						{
							ed.WriteMessage("\n" + STR_PROMPT_NO_FEATURE_LINE_BASED_CORRIDOR_SELECT_AGAIN);
							continue;
						}
						Point3d point = insertMode ? item.pInsertPoint : item.pBasePoint;
						double elevation = item.GetElevationOnCorridorFeatureLine(point);
						// Counted before the update so the count after it shows whether a point
						// was added, e.g. 5 before and 6 after reports it as inserted.
						int pointCount = featureLine.GetPoints(FeatureLinePointType.AllPoints).Count;
						// The second argument is the change in Z: a corridor elevation of 102.5 at
						// a point with Z 100.0 gives 2.5.
						if (item.UpdateFeatureLinePoint(point, elevation - point.Z, insertMode))
						{
							bool inserted = featureLine.GetPoints(FeatureLinePointType.AllPoints).Count > pointCount;
							ed.WriteMessage("\n{0}: {1:0.000}", inserted ? STR_MSG_INSERTED : STR_MSG_POINT_ELEV, elevation);
						}
						// Reached only after a pick that found a corridor and both lines, whether
						// or not the update succeeded.
						insertMode = false;
					}
				}
				// Every break leads here, Esc included, so changes from earlier picks are kept.
				tr.Commit();
			}
		}

		/// <summary>
		/// The one corridor whose extents hold the pick; where several do, the user chooses one in
		/// the corridor list or picks it in the drawing. Null when none holds the pick or none is
		/// chosen (an Esc while picking also clears the point result).
		/// </summary>
		private static ObjectId FindCorridor(Transaction tr, ref MonitoredPromptPoint monitored)
		{
			var infos = new List<CorridorSelector.CorridorInfo>();
			foreach (ObjectId id in CivilApplication.ActiveDocument.CorridorCollection)
			{
				// The test uses the corridor's extents rectangle, not its outline, so overlapping
				// corridors can all match one pick.
				if (monitored.pointCorridorRelation.IsCorridorIncluded(id))
				{
					var corridor = (Corridor)tr.GetObject(id, OpenMode.ForRead);
					infos.Add(new CorridorSelector.CorridorInfo { objectId = id, name = corridor.Name, description = corridor.Description });
				}
			}
			// No match gives ObjectId.Null and one match is returned without asking.
			if (infos.Count <= 1)
			{
				return infos.Count == 1 ? infos[0].objectId : ObjectId.Null;
			}
			using (var selector = new CorridorSelector(infos, ObjectId.Null))
			{
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalDialog(selector);
				if (selector.Result.IsPicking)
				{
					bool bIsCanceled = false;
					return CorridorSelector.PickInDwg(ref monitored, ref bIsCanceled);
				}
				return selector.Result.SelectObjecId;
			}
		}
	}
}
