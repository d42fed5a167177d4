/*
 * Strips Civil 3D content from an exported drawing. TryToRemoveC3DEntities copies the file to a
 * temp path and reads it. If COGO points remain, it explodes them in an opened document and then
 * either saves and rereads, or flags the caller to export again. It then optionally detaches xrefs
 * and collects objects to remove: entities whose DXF class starts with "AECC_", the "Root" and
 * "AEC_VARS" named-dictionary entries and, when asked, MLeaders. It erases the first group,
 * explodes the MLeaders and saves to a new temp file in the requested version. GetDBObjectCol
 * gathers the ids once per instance, and HasC3DEntities and DeleteC3DEntities both call it first.
 */
namespace Autodesk.Civil.AeccExportToDwgDgn.Source.ExportEntities
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Autodesk.AutoCAD.Runtime;
	using Exception = System.Exception;
	using Autodesk.AutoCAD.ApplicationServices;
	using Autodesk.AutoCAD.DatabaseServices;
	using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;
	using Autodesk.AutoCAD.Geometry;
	using Autodesk.Civil.AeccUiMgd;
	using System.IO;

	class HandleAeccEntities
	{
		/// <summary>
		/// When true, MLeaders found during the scan are queued to be exploded rather than erased.
		/// </summary>
		protected bool m_explodeMLeader;
		protected BlockTable m_bt = null;
		protected BlockTableRecord m_btr = null;
		protected Transaction m_tr = null;
		protected Database m_dbCur = null;
		private readonly List<ObjectId> objidsTobeDeleted = new List<ObjectId>();
		private readonly List<ObjectId> objidsMLeader = new List<ObjectId>();
		/// <summary>
		/// Set on the first call, so later calls to GetDBObjectCol reuse the gathered lists.
		/// </summary>
		private bool getDBObjectColDone = false;

		public HandleAeccEntities(Database inputDb, bool explodeMLeader)
		{
			m_explodeMLeader = explodeMLeader;
			if(m_explodeMLeader)
			{
				Utils.WriteDebugLog("explodeMLeader is true.", 3);
			}
			m_dbCur = inputDb;
			m_bt = null;
			m_btr = null;
			m_tr = null;
		}

		/// <summary>
		/// dwgFile may be replaced by a temp path. needExportAgain is set when COGO points are
		/// found and noMoreExport is false.
		/// </summary>
		public static void TryToRemoveC3DEntities(ref string dwgFile, DwgVersion savedDwgVersion, bool noMoreExport, ref bool needExportAgain)
		{
			try
			{
				if(!File.Exists(dwgFile))
					return;

				string tempDwgFile = Utils.GetNotExistingTempDwgFile(dwgFile);
				// The work is done on a copy, so the file passed in is not modified.
				File.Copy(dwgFile, tempDwgFile);
				if(!File.Exists(tempDwgFile))
					return;
				Database db = Utils.GetDbByReadDwgFile(tempDwgFile);
				if(db != null)
				{
					try
					{
						HandleCogoEntAfterExport hc3 = new HandleCogoEntAfterExport(db);
						if(hc3.HasCogoPoint())
						{							
							// Exploding points in an area xref hosted in model space does not work, the cogopoints are still in the area block level,
							// can't explode them.
							// For the reason, only export.dwg contains cogo points, it's still in the same layout.
							Utils.WriteDebugLog($"HasCogoPoint after export.", 3);
							// The read-only database is released before the same temp file is
							// opened as a document.
							db.Dispose();
							AcApi.OpenTheDrawingAndSetCurrent(tempDwgFile);
							// dwgFile now points to the copy, so on the early return with
							// needExportAgain the caller gets the path of the opened copy.
							dwgFile = tempDwgFile;
							Utils.SwitchCurDocToModelSpace();
							HandleCogoEntAfterExport hc4 = new HandleCogoEntAfterExport(AcApi.CurDatabase);
							hc4.ExplodeAndEraseCogoPoints();
							if(noMoreExport)
							{
								Utils.WriteDebugLog($"noMoreExport", 3);
								// save the file and use it as the exported file.
								tempDwgFile = Utils.GetNotExistingTempDwgFile(dwgFile);
								// The exploded drawing is saved to a fresh temp file and reread,
								// so the rest of the method works on that result.
								AcApi.CurDatabase.SaveAs(tempDwgFile, DwgVersion.Newest);	
								db = Utils.GetDbByReadDwgFile(tempDwgFile);
							}
							else
							{
								needExportAgain = true;
								return;
							}
						}

						bool needSave;
						needSave = false;
						// needSave is set from the result of detaching xrefs, which can force a
						// save even when no Civil 3D objects are found.
						if(ExportCommand._viewModel.SelectedXrefOption != ViewModel.ViewModelEnum.XREFOption.Ignore)  
							needSave = Utils.DetachDBXrefs(db);
						
						bool isMicroStationInstalled = Utils.IsMicroStationInstalled
							&& ExportCommand._viewModel.SelectedExportFileType == ViewModel.ViewModelEnum.ExportFileType.ExDgn;
						// MLeaders are exploded when exporting to DGN with MicroStation installed,
						// or when the target version is AC1024 or older.
						HandleAeccEntities hAeccEnts = new HandleAeccEntities(db, 
							isMicroStationInstalled 
							|| (savedDwgVersion <= DwgVersion.AC1024));
						bool hasC3DEnt = hAeccEnts.DeleteC3DEntities();
						if(hasC3DEnt || needSave)
						{
							try
							{
								string tempDwgFile2 = Utils.GetNotExistingTempDwgFile(tempDwgFile);
								// When the target is older than Newest, the drawing is saved as
								// Newest, reread, and saved in the target version from that fresh
								// database. If the reread or that save fails, the original db is
								// saved to the target version directly. When the target is Newest,
								// a single save is done.
								if(savedDwgVersion < DwgVersion.Newest )
								{
									// Save to the newest version first.
									db.SaveAs(tempDwgFile2, DwgVersion.Newest);

									// If the version is avaiable, read it to a database and save to take advavantage of autocad software.
									bool failed = false;
									Database db2 = Utils.GetDbByReadDwgFile(tempDwgFile2);
									if(db2 != null)
									{
										try
										{
											tempDwgFile2 = Utils.GetNotExistingTempDwgFile(tempDwgFile);
											db2.SaveAs(tempDwgFile2, savedDwgVersion);
										}
										catch
										{
											failed = true;
										}
										finally
										{
											// just dispose it, no need save. After a temp file saved.
											db2.Dispose();
										}
									}
									else
										failed = true;

									if(failed)
									{
										// If the version is not valid, just have to save to the same with the db object.
										tempDwgFile2 = Utils.GetNotExistingTempDwgFile(tempDwgFile);
										db.SaveAs(tempDwgFile2, savedDwgVersion);
									}
								}
								else
								{
									db.SaveAs(tempDwgFile2, savedDwgVersion);
								}
								// dwgFile changes only after a successful save; on an exception it
								// keeps its previous value.
								dwgFile = tempDwgFile2;
							}
							catch(Exception ec)
							{
								Utils.WriteExceptionLog("TryToRemoveC3DEntities db.SaveAs", ec);
							}
						}
					}
					finally
					{
						db.Dispose();
					}
				}	
			}
			catch(Exception e)
			{
				Utils.WriteExceptionLog("TryToRemoveC3DEntities", e);
			}
		}

		protected bool IsAeccObject(DBObject dbObj)
		{
			// Ordinal comparison, so the prefix match is case-sensitive.
			return dbObj.ObjectId.ObjectClass.DxfName.StartsWith("AECC_", StringComparison.Ordinal); 
		}

		public void GetDBObjectCol()
		{
			// The flag is set before scanning, so a call made after a failed scan still returns at
			// once.
			if(getDBObjectColDone)
				return;
			getDBObjectColDone = true;
			objidsTobeDeleted.Clear();
			// This transaction is disposed when the using ends, so m_tr, m_bt and m_btr then refer
			// to a finished transaction; EraseDBObjs starts its own.
			m_tr = m_dbCur.TransactionManager.StartTransaction();
			Entity ent = null;
			using(m_tr)
			{
				m_bt = (BlockTable)m_tr.GetObject(m_dbCur.BlockTableId, OpenMode.ForRead);
				// Every block table record is scanned, layouts and block definitions included, so
				// AECC entities nested in blocks are collected too.
				foreach(ObjectId id in m_bt)
				{
					bool logged = false;
					m_btr = (BlockTableRecord)m_tr.GetObject(id, OpenMode.ForRead);
					foreach(ObjectId id2 in m_btr)
					{
						ent = (Entity)id2.GetObject(OpenMode.ForRead);
						if(ent != null && IsAeccObject(ent))
						{
							objidsTobeDeleted.Add(id2);
							if(!logged)
							{
								logged = true;
								Utils.WriteDebugLog($"HandleAeccEntities BlockTableRecord (has C3D entities) = {m_btr.Name}", 3);
							}
						}
						else if(m_explodeMLeader && ent != null)
						{
							MLeader e = ent as MLeader;
							if(e != null)
							{
								objidsMLeader.Add(id2);
							}
						}
					}
				}
				try
				{
					// Non-entity Civil 3D data under these dictionary keys is queued for erasure
					// as well; a failure here is only logged.
					DBDictionary nod = m_tr.GetObject(m_dbCur.NamedObjectsDictionaryId, OpenMode.ForWrite) as DBDictionary;
					if(nod != null)
					{
						if(nod.Contains("Root"))
						{
							objidsTobeDeleted.Add(nod.GetAt("Root"));
						}
						if(nod.Contains("AEC_VARS"))
						{
							objidsTobeDeleted.Add(nod.GetAt("AEC_VARS"));
						}
					}
				}
				catch(Exception ex)
				{
					Utils.WriteExceptionDebugLog("get c3d root", ex);
				}
			}
		}

		public bool HasC3DEntities()
		{
			this.GetDBObjectCol();
			return (objidsTobeDeleted.Count + objidsMLeader.Count) > 0;		
		}

		public bool DeleteC3DEntities()
		{
			this.GetDBObjectCol();
			Utils.WriteDebugLog($"DeleteC3DEntities objidsTobeDeleted.Count={objidsTobeDeleted.Count} objidsMLeader.Count={objidsMLeader.Count}", 3);
			// Returns true whenever anything was queued, even if some erasures later fail.
			if((objidsTobeDeleted.Count + objidsMLeader.Count) > 0)
			{
				EraseDBObjs();
				return true;
			}
			return false;
		}

		/// <param name="transaction">No add new objects to transaction inside here.</param>
		public static void ExplodeAndEraseEnt(Transaction transaction, Entity ent)
		{
			if(ent == null)
			{
				return;
			}
			try
			{
				// The pieces go into the block that owns the entity, so they stay in the same
				// space as the source.
				BlockTableRecord parentBlock = (BlockTableRecord)transaction.GetObject(ent.BlockId, OpenMode.ForWrite);
				DBObjectCollection dboc = new DBObjectCollection();
				try
				{
					ent.Explode(dboc);
				}
				catch(Exception e)
				{
					Utils.WriteExceptionDebugLog("ExplodeAndEraseEnt ent.Explode ", e);
				}
			
				if(dboc.Count > 0)
				{
					foreach(Entity entity in dboc)
					{
						if(entity != null)
						{
							try
							{
								// Each piece takes the source entity's layer, linetype,
								// lineweight, color and transparency.
								entity.Layer = ent.Layer;
								entity.LayerId = ent.LayerId;
								entity.Linetype = ent.Linetype;
								entity.LinetypeId = ent.LinetypeId;
								entity.LinetypeScale = ent.LinetypeScale;
								entity.LineWeight = ent.LineWeight;
								entity.Color = ent.Color;
								entity.ColorIndex = ent.ColorIndex;
								entity.Transparency = ent.Transparency;
								parentBlock.AppendEntity(entity);
								transaction.AddNewlyCreatedDBObject(entity, true);
							}
							catch(Exception e)
							{
								if(Utils._isWriteDebugLog)
								{
									string dxfName = entity.ObjectId.ObjectClass.DxfName;
									Utils.WriteExceptionDebugLog(string.Format("ExplodeAndEraseEnt AppendEntity dxfName={0}. It's a known exception for wipeout entity throw eWrongDatabase.", dxfName), e);
								}
							}
						}
					}
					parentBlock.Dispose();
					// The source is erased only when the explosion produced at least one piece.
					ent.Erase();
				}
			}
			catch(Exception e)
			{
				Utils.WriteExceptionLog("ExplodeAndEraseEnt", e);
			}
		}
		
		protected void EraseDBObjs()
		{
			try
			{
				// The current document is locked for the duration of the write transaction.
				using(AcApi.CurDoc.LockDocument())
				{
					using (var transaction = m_tr = m_dbCur.TransactionManager.StartTransaction())
					{
						foreach(ObjectId id in objidsTobeDeleted)
						{
							// Invalid or already-erased ids are skipped before opening.
							if(!id.IsValid || id.IsErased || id.IsEffectivelyErased)
								continue;
							// The last argument forces objects on locked layers to open, so they
							// can still be erased.
							DBObject obj = m_tr.GetObject(id, OpenMode.ForWrite, false, true);
							if(obj != null)
							{
								try
								{
									obj.Erase();
								}
								catch(Exception e)
								{
									string info = id.ObjectClass.Name + " " + id.ObjectClass.DxfName;
									Utils.WriteExceptionLog($"DeleteAeccEntities.EraseDBObjs obj.Erase {info}", e);
								}
							}
						}
						if(objidsMLeader.Count > 0)
						{
							Utils.WriteDebugLog("explodeMLeader objidsMLeader count is " + objidsMLeader.Count.ToString(), 3);
							foreach(ObjectId id in objidsMLeader)
							{
								if(!id.IsValid || id.IsErased || id.IsEffectivelyErased)
									continue;
								MLeader m = m_tr.GetObject(id, OpenMode.ForWrite, false, true) as MLeader;
								if(m != null)
								{
									try
									{
										// ExplodeAndEraseEnt catches its own errors; this catch
										// logs anything that still escapes.
										ExplodeAndEraseEnt(m_tr, m);
									}
									catch(Exception e)
									{
										string info = id.ObjectClass.Name + " " + id.ObjectClass.DxfName;
										Utils.WriteExceptionLog($"DeleteAeccEntities.EraseDBObjs obj.Erase {info}", e);
									}
								}
							}					
						}

						// A single commit covers both loops. An exception before it disposes the
						// transaction uncommitted, so none of the changes are kept and the outer
						// catch logs the error.
						m_tr.Commit();
					}
				}
			}
			catch(Exception e)
			{
				Utils.WriteExceptionLog("DeleteAeccEntities.EraseDBObjs", e);
			}
		}
	}
}
