/*
 * Wraps interactive picks in the active AutoCAD drawing: points, a distance, a rectangle, an
 * entity's layer, zooming the view to an entity's extents and clearing the implied selection. Each
 * prompt helper follows the same sequence: take the active document, lock it, move focus to the
 * drawing view, prompt, and on success write the result into a ref argument, queue a control
 * string with SendStringToExecute and return true. On a cancelled or failed prompt the ref
 * arguments keep their incoming values and false is returned. AcCustomDwgProperty is a separate
 * name/value pair with no link to the editor helpers.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using utils = Autodesk.AutoCAD.Internal.Utils;

namespace AcAcad.Managers
{
	public class AcCustomDwgProperty
	{
		public AcCustomDwgProperty() { }

		public AcCustomDwgProperty(string sProperty, string sValue)
		{
			Name = sProperty;
			Value = sValue;
		}
		public string Name { get; set; }
		public string Value { get; set; }
	}

	/// <summary>
	/// Stateless helpers; every call re-reads MdiActiveDocument, so each one works on whichever
	/// drawing is active at the moment it is called.
	/// </summary>
	public static class AcMgrEditor
	{
		public static bool GetPoint(string sPrompt, ref Autodesk.AutoCAD.Geometry.Point3d p3d)
		{
			bool bGot = false;
			var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			var acCurEd = acDoc.Editor;
			using (acDoc.LockDocument())
			{
				// Focus moves to the drawing view so the user can pick straight away without first
				// clicking into it.
				utils.SetFocusToDwgView();

				PromptPointOptions ptOptions = new PromptPointOptions(sPrompt);
				PromptPointResult ptRes = acCurEd.GetPoint(ptOptions);
				if (ptRes.Status == PromptStatus.OK)
				{
					p3d = ptRes.Value;
					bGot = true;
					// Queued only after a successful pick; the trailing arguments activate the
					// document, skip wrapping up an inactive document and keep the string from
					// being echoed on the command line.
					acDoc.SendStringToExecute("\x03", true, false, false);
				}
			}
			return bGot;
		}

		public static bool GetTwoPoints(string sPromptPt1, string sPromptPt2,
				ref Autodesk.AutoCAD.Geometry.Point3d p3d1, ref Autodesk.AutoCAD.Geometry.Point3d p3d2)
		{
			bool bGot = false;
			var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			var acCurEd = acDoc.Editor;
			using (acDoc.LockDocument())
			{
				utils.SetFocusToDwgView();

				PromptPointOptions ptOptions1 = new PromptPointOptions(sPromptPt1);
				PromptPointResult ptRes1 = acCurEd.GetPoint(ptOptions1);

				PromptPointOptions ptOptions2 = new PromptPointOptions(sPromptPt2);
				PromptPointResult ptRes2 = null;

				// The second prompt runs only after a valid first point, so cancelling the first
				// pick leaves both ref points unchanged.
				if (ptRes1.Status == PromptStatus.OK)
				{
					// p3d1 is written before the second prompt, so cancelling the second pick
					// returns false with p3d1 already updated.
					p3d1 = ptRes1.Value;
					// Anchoring the second prompt at p3d1 with a dashed line draws a rubber band
					// from the first point while the cursor moves.
					ptOptions2.UseBasePoint = true;

					ptOptions2.UseDashedLine = true;
					ptOptions2.BasePoint = p3d1;
					ptRes2 = acCurEd.GetPoint(ptOptions2);
					if (ptRes2.Status == PromptStatus.OK)
					{
						p3d2 = ptRes2.Value;
						bGot = true;
						acDoc.SendStringToExecute("\x03", true, false, false);
					}
				}
			}
			return bGot;
		}

		public static bool GetDistance(string sPrompt, ref double dDist)
		{
			bool bGot = false;
			var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			var acCurEd = acDoc.Editor;
			using (acDoc.LockDocument())
			{
				utils.SetFocusToDwgView();

				PromptDistanceOptions distOptions = new PromptDistanceOptions(sPrompt);
				// GetDistance accepts either a typed value or two picked points whose separation
				// becomes the value.
				PromptDoubleResult ptRes = acCurEd.GetDistance(distOptions);
				if (ptRes.Status == PromptStatus.OK)
				{
					dDist = ptRes.Value;
					bGot = true;
					acDoc.SendStringToExecute("\x03", true, false, false);
				}
			}
			return bGot;
		}

		/// <summary>
		/// Appends the four corners to p3dCol in the order bottom-left, bottom-right, top-right,
		/// top-left; the collection is not cleared, so it must be non-null and any points already
		/// in it stay ahead of the new ones.
		/// </summary>
		public static bool GetRect(string sPromptFirstCorner, string sPromptOppositeCorner,
			ref Autodesk.AutoCAD.Geometry.Point3dCollection p3dCol)
		{
			bool bGot = false;

			var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			var acCurEd = acDoc.Editor;

			// The lock is released when this using block ends, including on the early returns
			// after a cancelled prompt.
			using (acDoc.LockDocument())
			{
				utils.SetFocusToDwgView();

				PromptPointOptions ptOptions1 = new PromptPointOptions(sPromptFirstCorner);
				PromptPointResult ptRes1 = acCurEd.GetPoint(ptOptions1);

				if (ptRes1.Status != PromptStatus.OK)
				{
					bGot = false;
					return bGot;
				}
				Autodesk.AutoCAD.Geometry.Point3d p3d1 = ptRes1.Value;
				// The corner prompt draws a rectangle from the first pick to the cursor instead of
				// a single line.
				PromptCornerOptions ptOptions2 = new PromptCornerOptions(sPromptOppositeCorner, ptRes1.Value);
				ptOptions2.UseDashedLine = true;
				ptRes1 = acCurEd.GetCorner(ptOptions2);

				if (ptRes1.Status != PromptStatus.OK)
				{
					bGot = false;
					return bGot;
				}
				bGot = true;
				Autodesk.AutoCAD.Geometry.Point3d p3d2 = ptRes1.Value;

				// The Line is never added to the database; its GeometricExtents only sorts the two
				// picks into min and max, so pick order does not matter and Z is forced to 0.
				// Example: picks (5,8) and (1,2) give (1,2), (5,2), (5,8), (1,8).
				using (Autodesk.AutoCAD.DatabaseServices.Line ln = new Autodesk.AutoCAD.DatabaseServices.Line(p3d1, p3d2))
				{
					Autodesk.AutoCAD.Geometry.Point3d pt1 = new Autodesk.AutoCAD.Geometry.Point3d(ln.GeometricExtents.MinPoint.X, ln.GeometricExtents.MinPoint.Y, 0);
					Autodesk.AutoCAD.Geometry.Point3d pt2 = new Autodesk.AutoCAD.Geometry.Point3d(ln.GeometricExtents.MaxPoint.X, ln.GeometricExtents.MinPoint.Y, 0);
					Autodesk.AutoCAD.Geometry.Point3d pt3 = new Autodesk.AutoCAD.Geometry.Point3d(ln.GeometricExtents.MaxPoint.X, ln.GeometricExtents.MaxPoint.Y, 0);
					Autodesk.AutoCAD.Geometry.Point3d pt4 = new Autodesk.AutoCAD.Geometry.Point3d(ln.GeometricExtents.MinPoint.X, ln.GeometricExtents.MaxPoint.Y, 0);
					p3dCol.Add(pt1);
					p3dCol.Add(pt2);
					p3dCol.Add(pt3);
					p3dCol.Add(pt4);
				}

				acDoc.SendStringToExecute("\x03", true, false, false);
			}
			return bGot;
		}

		/// <summary>
		/// Same pick and sorting as the collection overload, but the corners go straight into four
		/// ref points; a cancelled prompt leaves all four unchanged.
		/// </summary>
		public static bool GetRect(string sPromptFirstCorner, string sPromptOppositeCorner, ref Autodesk.AutoCAD.Geometry.Point3d ptBL,
				ref Autodesk.AutoCAD.Geometry.Point3d ptBR, ref Autodesk.AutoCAD.Geometry.Point3d ptTR, ref Autodesk.AutoCAD.Geometry.Point3d ptTL)
		{
			bool bGot = false;
			var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			var acCurEd = acDoc.Editor;
			using (acDoc.LockDocument())
			{
				utils.SetFocusToDwgView();

				PromptPointOptions ptOptions1 = new PromptPointOptions(sPromptFirstCorner);
				PromptPointResult ptRes1 = acCurEd.GetPoint(ptOptions1);

				if (ptRes1.Status != PromptStatus.OK)
				{
					bGot = false;
					return bGot;
				}
				Autodesk.AutoCAD.Geometry.Point3d p3d1 = ptRes1.Value;
				PromptCornerOptions ptOptions2 = new PromptCornerOptions(sPromptOppositeCorner, ptRes1.Value);
				ptOptions2.UseDashedLine = true;
				ptRes1 = acCurEd.GetCorner(ptOptions2);

				if (ptRes1.Status != PromptStatus.OK)
				{
					bGot = false;
					return bGot;
				}
				bGot = true;
				Autodesk.AutoCAD.Geometry.Point3d p3d2 = ptRes1.Value;

				using (Autodesk.AutoCAD.DatabaseServices.Line ln = new Autodesk.AutoCAD.DatabaseServices.Line(p3d1, p3d2))
				{
					ptBL = new Autodesk.AutoCAD.Geometry.Point3d(ln.GeometricExtents.MinPoint.X, ln.GeometricExtents.MinPoint.Y, 0);
					ptBR = new Autodesk.AutoCAD.Geometry.Point3d(ln.GeometricExtents.MaxPoint.X, ln.GeometricExtents.MinPoint.Y, 0);
					ptTR = new Autodesk.AutoCAD.Geometry.Point3d(ln.GeometricExtents.MaxPoint.X, ln.GeometricExtents.MaxPoint.Y, 0);
					ptTL = new Autodesk.AutoCAD.Geometry.Point3d(ln.GeometricExtents.MinPoint.X, ln.GeometricExtents.MaxPoint.Y, 0);
				}

				acDoc.SendStringToExecute("\x03", true, false, false);
			}
			return bGot;
		}

		public static bool GetLayerFromObject(string sPrompt, ref string sLayer)
		{
			bool bGot = false;
			var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			var acDb = acDoc.Database;
			var acCurEd = acDoc.Editor;
			using (acDoc.LockDocument())
			{
				utils.SetFocusToDwgView();

				PromptEntityOptions pntEntOpt = new PromptEntityOptions(sPrompt);
				PromptEntityResult pEntRes = null;

				{
					// ObjectId.GetObject opens through the top transaction, so the pick and the
					// read both stay inside acTrans; it is disposed without a commit because the
					// entity is only read.
					using (var acTrans = acDb.TransactionManager.StartTransaction())
					{
						pEntRes = acCurEd.GetEntity(sPrompt);

						if (pEntRes.Status == PromptStatus.OK)
						{
							bGot = true;
							Autodesk.AutoCAD.DatabaseServices.Entity ent = (Autodesk.AutoCAD.DatabaseServices.Entity)pEntRes.ObjectId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
							sLayer = ent.Layer;
							acDoc.SendStringToExecute("\x03", true, false, false);
						}
					}
				}
			}
			return bGot;
		}

		/// <summary>
		/// Prompts before taking the lock; the return value reports only whether an entity was
		/// picked, while errors raised during the view change go to an alert dialog.
		/// </summary>
		public static bool SetTopViewToEntity(string sPrompt)
		{
			bool bDone = true;
			var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			var acCurEd = acDoc.Editor;
			PromptEntityOptions pntEntOpt = new PromptEntityOptions(sPrompt);
			PromptEntityResult pEntRes = null;

			pEntRes = acCurEd.GetEntity(pntEntOpt);
			if (pEntRes.Status != PromptStatus.OK)
				return bDone = false;

			try
			{
				using (acDoc.LockDocument())
				{
					var acDb = acDoc.Database;
					{
						using (var acTr = acDb.TransactionManager.StartTransaction())
						{
							// The entity is opened in this transaction and handed to the overload,
							// which takes its own lock and nested transaction on the same
							// document.
							SetTopViewToEntity((Autodesk.AutoCAD.DatabaseServices.Entity)pEntRes.ObjectId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead));
							acTr.Commit();
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
			}
			return bDone;
		}

		/// <summary>
		/// Centres and sizes the current view on the entity's extents. Example: extents
		/// (0,0)-(10,4) in the current UCS give centre (5,2), width 10, height 4.
		/// </summary>
		public static void SetTopViewToEntity(Autodesk.AutoCAD.DatabaseServices.Entity e)
		{
				var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				var acCurEd = acDoc.Editor;

				using (acDoc.LockDocument())
				{
					var acDb = acDoc.Database;
					{
						using (var acTr = acDb.TransactionManager.StartTransaction())
						{
							Autodesk.AutoCAD.DatabaseServices.Extents3d ext = e.GeometricExtents;
							// GeometricExtents are in world coordinates; the inverse UCS matrix
							// expresses them relative to the current UCS before Z is dropped for
							// the 2D view.
							ext.TransformBy(acCurEd.CurrentUserCoordinateSystem.Inverse());

							Autodesk.AutoCAD.Geometry.Point2d minExtents = new Autodesk.AutoCAD.Geometry.Point2d(ext.MinPoint.X, ext.MinPoint.Y);
							Autodesk.AutoCAD.Geometry.Point2d maxExtents = new Autodesk.AutoCAD.Geometry.Point2d(ext.MaxPoint.X, ext.MaxPoint.Y);

							Autodesk.AutoCAD.DatabaseServices.ViewTableRecord acView = new Autodesk.AutoCAD.DatabaseServices.ViewTableRecord();
							acView.CenterPoint = minExtents + ((maxExtents - minExtents) / 2.0);
							acView.Height = maxExtents.Y - minExtents.Y;
							acView.Width = maxExtents.X - minExtents.X;

							acCurEd.SetCurrentView(acView);

							acTr.Commit();
						}
					}
				}
		}

		/// <summary>
		/// Setting an empty id array as the implied selection empties the pickfirst set; any
		/// exception is shown in an alert instead of propagating.
		/// </summary>
		public static void ClearSelectionSet()
		{
			try
			{
				var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				var acDocLck = acDoc.LockDocument();
				var acCurEd = acDoc.Editor;

				using (acDocLck)
				{
					var acDb = acDoc.Database;

					{
						using (var acTr = acDb.TransactionManager.StartTransaction())
						{
							Autodesk.AutoCAD.DatabaseServices.ObjectId[] idsNull = new Autodesk.AutoCAD.DatabaseServices.ObjectId[0];
							acCurEd.SetImpliedSelection(idsNull);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
			}
		}
	}
}
