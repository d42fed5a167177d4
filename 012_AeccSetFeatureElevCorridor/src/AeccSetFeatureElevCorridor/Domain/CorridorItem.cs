/*
 * Finds the TIN surfaces tied to one corridor in the active drawing. GetSurfacesFromCorridor keeps
 * surfaces whose operation list has a created-from-corridor step pointing at pCorridor;
 * GetSurfacesWithPastedCorridorSurface then keeps surfaces that paste one of those, so it must run
 * second. Both rebuild their list on each call, lock the active document, reset pCvDoc to the
 * active Civil document, read inside a transaction that is never committed, and report exceptions
 * in an alert while returning the flag reached so far.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.CS.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using System.Collections.Generic;

namespace AeccSetFeatureElevCorridor.Domain
{
	public class CorridorItem : BaseCivilItem
	{
		public Corridor pCorridor { get; set; }
		public List<TinSurface> pSurfacesFromCorridor { get; set; }
		public List<TinSurface> pSurfacesWithPastedCorridorSurface { get; set; }
		public bool pIsCorridorProcessed { get; set; }

		public CorridorItem() { }

		/// <summary>
		/// pCvDoc is resolved from db here, but both search methods replace it with the active
		/// document's Civil document.
		/// </summary>
		public CorridorItem(Corridor corridor, Autodesk.AutoCAD.DatabaseServices.Database db) : base(db)
		{
			pCorridor = corridor;
		}

		public bool GetSurfacesFromCorridor()
		{
			bool bGot = false;
			try
			{
				// Reset before the search, so a failure part-way leaves only the surfaces found up
				// to that point.
				pSurfacesFromCorridor = new List<TinSurface>();

				var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				var acDocLck = acDoc.LockDocument();
				this.pCvDoc = CivilApplication.ActiveDocument;

				using (acDocLck)
				{
					var acDb = acDoc.Database;

					{
						using (var acTr = acDb.TransactionManager.StartTransaction())
						{
							foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId objId in this.pCvDoc.GetSurfaceIds())
							{
								Surface surface = (Surface)objId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);

								if (surface is TinSurface)
								{
									TinSurface objTIN = (TinSurface)surface;

									// Only TIN surfaces defined in this drawing are checked;
									// data-referenced copies are skipped.
									if (!objTIN.IsReferenceObject)
									{
										for (int i = 0; i < objTIN.Operations.Count; i++)
										{
											SurfaceOperation sfOpteration = objTIN.Operations[i];
											if (sfOpteration is SurfaceOperationCreatedFromCorridor)
											{
												var surfOperationCreatedFromCorridor = (SurfaceOperationCreatedFromCorridor)sfOpteration;
												// Matching is by ObjectId, so only surfaces built
												// from this exact corridor count, not those built
												// from other corridors in the drawing.
												if (this.pCorridor.Id == surfOperationCreatedFromCorridor.CorridorId) // is the newly created corridor
												{
													this.pSurfacesFromCorridor.Add(objTIN);
													bGot = true;
												}
											}
										}
									}
								}
							}	 // foreach
						} // Transaction acTr
					}  // Database acDb
				} // LockDocument
			}
			catch (System.Exception ex)
			{
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
			}

			return bGot;
		}

		/// <summary>
		/// Collects the TIN surfaces that paste in one of pSurfacesFromCorridor (call
		/// GetSurfacesFromCorridor first). Returns true if at least one is found. The list is
		/// rebuilt on every call; a surface is added once however many of them it pastes.
		/// </summary>
		public bool GetSurfacesWithPastedCorridorSurface()
		{
			bool bGot = false;
			try
			{
				pSurfacesWithPastedCorridorSurface = new List<TinSurface>();

				var acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				var acDocLck = acDoc.LockDocument();
				this.pCvDoc = CivilApplication.ActiveDocument;

				using (acDocLck)
				{
					var acDb = acDoc.Database;

					using (var acTr = acDb.TransactionManager.StartTransaction())
					{
						// Ids are gathered first so each paste operation can be matched by
						// SurfaceId; if GetSurfacesFromCorridor has not filled its list, this
						// stays empty and no surface matches.
						var corridorSurfaceIds = new List<Autodesk.AutoCAD.DatabaseServices.ObjectId>();
						if (this.pSurfacesFromCorridor != null)
						{
							foreach (TinSurface objCorridorTIN in this.pSurfacesFromCorridor)
							{
								corridorSurfaceIds.Add(objCorridorTIN.ObjectId);
							}
						}

						foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId objId in this.pCvDoc.GetSurfaceIds())
						{
							TinSurface objTIN = objId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as TinSurface;

							// Data-referenced surfaces are skipped, as in GetSurfacesFromCorridor.
							if (objTIN == null || objTIN.IsReferenceObject)
							{
								continue;
							}

							foreach (SurfaceOperation sfOperation in objTIN.Operations)
							{
								// The as-cast lets every operation type other than a paste fall
								// through without matching.
								var surfOperationPaste = sfOperation as SurfaceOperationPasteSurface;
								if (surfOperationPaste != null && corridorSurfaceIds.Contains(surfOperationPaste.SurfaceId))
								{
									this.pSurfacesWithPastedCorridorSurface.Add(objTIN);
									bGot = true;
									break;
								}
							}
						}
					} // Transaction acTr
				} // LockDocument
			}
			catch (System.Exception ex)
			{
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
			}

			return bGot;
		}
	}
}
