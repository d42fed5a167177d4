/*
 * Ties a Civil 3D feature line to the nearest corridor feature line and edits the feature line's
 * elevations. GetFeatureLine or GetCorridorFeatureLine is called first with a
 * PointCorridorRelation. The first stores the relation's feature line and puts its vertex nearest
 * the calculation point in pBasePoint. The second finds the closest corridor feature line and
 * fills pCorridorItem and pCorridorFeatureLineItem. UpdateFeatureLinePoint then moves one vertex
 * up or down, inserting it when asked, and can rebuild the corridor and its surfaces, which needs
 * pCorridorItem from the earlier search. Each public method catches exceptions, shows them in an
 * alert dialog and reports failure through its return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.CS.AutoCAD.Geometry;
using AeccSetFeatureElevCorridor.Domain;
using AeccSetFeatureElevCorridor.Interface;

namespace AeccSetFeatureElevCorridor.Domain
{
	public class FeatureLineItem : BaseCivilItem
	{
		public FeatureLine pFeatureLine
		{
			get;
			set;
		}

		/// <summary>
		/// Set by GetCorridorFeatureLine. UpdateFeatureLinePoint uses its corridor when a corridor
		/// or surface rebuild is requested.
		/// </summary>
		public CorridorItem pCorridorItem
		{
			get;
			set;
		}

		/// <summary>
		/// Set by GetCorridorFeatureLine. GetElevationOnCorridorFeatureLine reads its corridor
		/// feature line, so it can only work after a successful search.
		/// </summary>
		public CorridorFeatureLineItem pCorridorFeatureLineItem
		{
			get;
			set;
		}

		/// <summary>
		/// Filled from the relation's PointOnBaseFeatureLine only when GetCorridorFeatureLine is
		/// called with bInsertPoint true.
		/// </summary>
		public Point3d pInsertPoint
		{
			get;
			set;
		}

		public FeatureLineItem()
		{
		}

		public FeatureLineItem(FeatureLine fl)
		{
			this.pFeatureLine = fl;
		}

		public FeatureLineItem(FeatureLine fl, Autodesk.AutoCAD.DatabaseServices.Database db) : base(db)
		{
			this.pFeatureLine = fl;
		}

		/// <summary>
		/// Works in plan. Z is dropped to 0, the base curve is exploded into pieces, the closest
		/// point on each piece is collected, and GetNearestTo picks the best of them into
		/// p3dOnFeatureLine. Returns false if no piece yields a point or anything throws, and then
		/// the ref argument keeps its value.
		/// </summary>
		private static bool getPointOnFeatureLine(FeatureLine fl, Point3d p3d, ref Point3d p3dOnFeatureLine)
		{
			bool result;
			try
			{
				List<Point3d> points = new List<Point3d>();
				Point3d point3d = new Point3d(p3d.X, p3d.Y, 0.0);
				DBObjectCollection dBObjectCollections = new DBObjectCollection();
				fl.BaseCurve.Explode(dBObjectCollections);
				foreach (Autodesk.AutoCAD.DatabaseServices.Entity entity in dBObjectCollections)
				{
					try
					{
						// A piece that is not a Curve makes the cast null and throws below; the
						// inner catch skips just that piece.
						Curve curve = entity as Curve;
						Point3d closestPointTo = curve.GetClosestPointTo(point3d, false);
						double parameterAtPoint = curve.GetParameterAtPoint(closestPointTo);
						Point3d pointAtParameter = curve.GetPointAtParameter(parameterAtPoint);
						double distAtPoint = curve.GetDistAtPoint(pointAtParameter);
						points.Add(pointAtParameter);
					}
					catch
					{
					}
				}
				if (points.Count <= 0)
				{
					result = false;
				}
				else
				{
					Point3d[] array = new Point3d[points.Count];
					points.CopyTo(array, 0);
					int nearestTo = PointCorridorRelation.GetNearestTo(array, point3d);
					p3dOnFeatureLine = array[nearestTo];
					result = true;
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Locks the active document, takes the feature line from the relation and finds its vertex
		/// nearest the relation's calculation point. An exception gives an alert and false.
		/// </summary>
		public bool GetFeatureLine(PointCorridorRelation relation)
		{
			bool found;
			try
			{
				using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
				{
					this.pCvDoc = CivilApplication.ActiveDocument;
					this.pFeatureLine = relation.FeatureLine;
					found = this.getClosestPoint(relation.PointForCalculate);
				}
			}
			catch (Exception ex)
			{
				found = false;
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
			}
			return found;
		}

		private bool getClosestPoint(Point3d p3d)
		{
			bool found;
			try
			{
				// Keyed by plan distance, so the first key belongs to the nearest vertex. Two
				// vertices at exactly the same distance make Add throw, and the catch keeps the
				// one seen first. For example, distances 4.2, 1.5 and 1.5 leave keys 1.5 and 4.2,
				// and the first vertex at 1.5 becomes pBasePoint.
				SortedDictionary<double, Point3d> sortedDictionarys = new SortedDictionary<double, Point3d>();
				Point3dCollection points = this.pFeatureLine.GetPoints(FeatureLinePointType.AllPoints);
				foreach (Point3d point3d in points)
				{
					double distance = AcGeom.Distance2D(point3d, p3d);
					try
					{
						sortedDictionarys.Add(distance, point3d);
					}
					catch
					{
					}
				}
				if (sortedDictionarys.Count > 0)
				{
					found = true;
					double[] distances = sortedDictionarys.Keys.ToArray<double>();
					this.pBasePoint = sortedDictionarys[distances[0]];
				}
				else
				{
					found = false;
				}
			}
			catch (Exception ex)
			{
				found = false;
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
			}
			return found;
		}

		/// <summary>
		/// Finds the corridor feature line whose points come nearest, in plan, to the relation's
		/// calculation point. pFeatureLine must already be set, since its name selects the
		/// baseline.
		/// </summary>
		public bool GetCorridorFeatureLine(PointCorridorRelation relation, bool bInsertPoint = false)
		{
			bool flag;
			try
			{
				SortedDictionary<double, CorridorFeatureLine> corridorFeatureLines = new SortedDictionary<double, CorridorFeatureLine>();
				bool flag1 = false;
				Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				using (mdiActiveDocument.LockDocument())
				{
					Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
					{
						using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
						{
							// First pass looks only at feature-line-based main baselines whose
							// name contains this feature line's name. The loop stops after the
							// first such baseline.
							foreach (Baseline baseline in relation.Corridor.Baselines)
							{
								if (baseline.BaselineType != CorridorBaselineType.MainBaseline || !baseline.IsFeatureLineBased() || !baseline.Name.Contains(this.pFeatureLine.Name))
								{
									continue;
								}
								flag1 = true;
								foreach (FeatureLineCollection value in baseline.MainBaselineFeatureLines.FeatureLineCollectionMap)
								{
									foreach (CorridorFeatureLine corridorFeatureLine in value)
									{
										foreach (FeatureLinePoint featureLinePoint in corridorFeatureLine.FeatureLinePoints)
										{
											double num = AcGeom.Distance2D(relation.PointForCalculate, featureLinePoint.XYZ);
											try
											{
												// Same key rule as getClosestPoint: on a distance
												// tie, the corridor feature line added first is
												// kept.
												corridorFeatureLines.Add(num, corridorFeatureLine);
											}
											catch
											{
											}
										}
									}
								}
								if (!flag1)
								{
									continue;
								}
								break;
							}
							// Fallback when no baseline name matched: every feature-line-based
							// main baseline of the corridor is searched.
							if (!flag1)
							{
								foreach (Baseline baseline1 in relation.Corridor.Baselines)
								{
									if (baseline1.BaselineType != CorridorBaselineType.MainBaseline || !baseline1.IsFeatureLineBased())
									{
										continue;
									}
									foreach (FeatureLineCollection featureLineCollection in baseline1.MainBaselineFeatureLines.FeatureLineCollectionMap)
									{
										foreach (CorridorFeatureLine corridorFeatureLine1 in featureLineCollection)
										{
											foreach (FeatureLinePoint featureLinePoint1 in corridorFeatureLine1.FeatureLinePoints)
											{
												double num1 = AcGeom.Distance2D(relation.PointForCalculate, featureLinePoint1.XYZ);
												try
												{
													corridorFeatureLines.Add(num1, corridorFeatureLine1);
												}
												catch
												{
												}
											}
										}
									}
								}
							}
							if (corridorFeatureLines.Count > 0)
							{
								flag = true;
								double[] array = corridorFeatureLines.Keys.ToArray<double>();
								CorridorFeatureLine item = null;
								corridorFeatureLines.TryGetValue(array[0], out item);
								if (item != null)
								{
									this.pCorridorItem = new CorridorItem();
									// The corridor is opened inside this read transaction;
									// UpdateFeatureLinePoint later reopens it by ObjectId for
									// writing.
									this.pCorridorItem.pCorridor = (Corridor)item.CorridorId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
									this.pCorridorFeatureLineItem = new CorridorFeatureLineItem(item, item.CodeName);
									this.pCorridorFeatureLineItem.GetClosestPoint(relation.PointForCalculate);
									if (bInsertPoint)
									{
										this.pInsertPoint = relation.PointOnBaseFeatureLine;
									}
								}
							}
							else
							{
								flag = false;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				flag = false;
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
			}
			return flag;
		}

		/// <summary>
		/// Shifts the vertex equal to p3d by dDeltaZ and stores the moved point in pBasePoint. For
		/// example, a vertex at Z 10.0 with dDeltaZ 0.5 becomes 10.5. Returns true whenever nothing
		/// throws, even when no vertex matched and nothing changed.
		/// </summary>
		public bool UpdateFeatureLinePoint(Point3d p3d, double dDeltaZ, bool bInsertMode = false, bool bRebuildCorridor = false, bool bRebuildSurfaces = false)
		{
			bool flag;
			try
			{
				Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				using (mdiActiveDocument.LockDocument())
				{
					Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
					{
						bool flag1 = false;
						using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
						{
							// The position of the matching point in this list is the index passed
							// to SetPointElevation on the write-opened feature line.
							Point3dCollection points = this.pFeatureLine.GetPoints(FeatureLinePointType.AllPoints);
							FeatureLine @object = (FeatureLine)transaction.GetObject(this.pFeatureLine.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
							int num = 0;
							while (num < points.Count)
							{
								Point3d item = points[num];
								if (item != p3d)
								{
									num++;
								}
								else
								{
									@object.SetPointElevation(num, item.Z + dDeltaZ);
									this.pBasePoint = new Point3d(p3d.X, p3d.Y, p3d.Z + dDeltaZ);
									flag1 = true;
									break;
								}
							}
							// In insert mode, when no vertex matched, a PI point is added at p3d
							// and looked up again by equality. If it cannot be found it is deleted
							// and an error is thrown, which the outer catch turns into an alert
							// and false. Otherwise its elevation becomes p3d.Z plus dDeltaZ.
							if (!flag1 && bInsertMode)
							{
								this.pBasePoint = new Point3d(p3d.X, p3d.Y, p3d.Z + dDeltaZ);
								@object.InsertPIPoint(p3d);
								int num1 = @object.GetPoints(FeatureLinePointType.AllPoints).IndexOf(p3d);
								if (num1 < 0)
								{
									@object.DeletePIPoint(p3d);
									throw new Exception(AeccFeatureElevCorridorAndGrading.SetFeatureElevCorridor.Properties.SFECResources.STR_ERROR_MSG_INSERT_POINT_MISSING);
								}
								@object.SetPointElevation(num1, this.pBasePoint.Z);
								flag1 = true;
							}
							// Committed before any rebuild, so the rebuilds see the new elevation.
							// If an exception is thrown earlier, this transaction is never
							// committed and the edit is discarded.
							transaction.Commit();
						}
						// Needs pCorridorItem from GetCorridorFeatureLine. Runs only if a vertex
						// was actually changed or inserted.
						if (bRebuildCorridor && flag1)
						{
							using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction1 = database.TransactionManager.StartTransaction())
							{
								Corridor corridor = (Corridor)transaction1.GetObject(this.pCorridorItem.pCorridor.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
								corridor.Rebuild();
								transaction1.Commit();
							}
						}
						// Corridor surfaces are rebuilt after the corridor, then surfaces that
						// have a corridor surface pasted in. Each group is rebuilt in its own
						// transaction.
						if (bRebuildSurfaces & flag1)
						{
							this.pCorridorItem.GetSurfacesFromCorridor();
							if (this.pCorridorItem.pSurfacesFromCorridor.Count > 0)
							{
								using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction2 = database.TransactionManager.StartTransaction())
								{
									foreach (TinSurface tinSurface in this.pCorridorItem.pSurfacesFromCorridor)
									{
										((TinSurface)transaction2.GetObject(tinSurface.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)).Rebuild();
									}
									transaction2.Commit();
								}
							}
							this.pCorridorItem.GetSurfacesWithPastedCorridorSurface();
							if (this.pCorridorItem.pSurfacesWithPastedCorridorSurface.Count > 0)
							{
								using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction3 = database.TransactionManager.StartTransaction())
								{
									foreach (TinSurface tinSurface1 in this.pCorridorItem.pSurfacesWithPastedCorridorSurface)
									{
										((TinSurface)transaction3.GetObject(tinSurface1.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)).Rebuild();
									}
									transaction3.Commit();
								}
							}
						}
					}
				}
				flag = true;
			}
			catch (Exception ex)
			{
				flag = false;
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
			}
			return flag;
		}

		/// <summary>
		/// Exports the corridor feature line as 3D polylines and asks the first one for Near snap
		/// points at p3d. It keeps the snap point closest to p3d and returns its Z. On any
		/// exception it shows an alert and returns 0, which cannot be told apart from a real
		/// elevation of 0.
		/// </summary>
		public double GetElevationOnCorridorFeatureLine(Point3d p3d)
		{
			double z;
			try
			{
				Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
				{
					using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
					{
						Point3dCollection point3dCollections = new Point3dCollection();
						IntegerCollection integerCollections = new IntegerCollection(1);
						((Polyline3d)this.pCorridorFeatureLineItem.pCorridorFeatureLine.ExportAsPolyline3dCollection()[0].GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)).GetObjectSnapPoints(ObjectSnapModes.ModeNear, 0, p3d, p3d, Matrix3d.Identity, point3dCollections, integerCollections);
						Point3d[] point3dArray = new Point3d[point3dCollections.Count];
						point3dCollections.CopyTo(point3dArray, 0);
						int nearestTo = PointCorridorRelation.GetNearestTo(point3dArray, p3d);
						Point3d item = point3dArray[nearestTo];
						z = item.Z;
					}
				}
			}
			catch (Exception ex)
			{
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
				z = 0;
			}
			return z;
		}

		/// <summary>
		/// Uses the same Near snap approach on pFeatureLine itself. On an exception it shows an
		/// alert and returns the default Point3d, the origin.
		/// </summary>
		public Point3d GetPointOnFeatureLine(Point3d p3d)
		{
			Point3d nearestPoint = new Point3d();
			try
			{
				Point3dCollection point3dCollections = new Point3dCollection();
				IntegerCollection integerCollections = new IntegerCollection(1);
				this.pFeatureLine.GetObjectSnapPoints(ObjectSnapModes.ModeNear, 0, p3d, p3d, Matrix3d.Identity, point3dCollections, integerCollections);
				Point3d[] point3dArray = new Point3d[point3dCollections.Count];
				point3dCollections.CopyTo(point3dArray, 0);
				int nearestTo = PointCorridorRelation.GetNearestTo(point3dArray, p3d);
				nearestPoint = point3dArray[nearestTo];
			}
			catch (Exception ex)
			{
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
			}
			return nearestPoint;
		}
	}
}
