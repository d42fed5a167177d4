/*
 * Explodes block references one level, appending the pieces to a block table record inside the
 * caller's transaction and erasing the source reference once it yields pieces. Before the
 * explosion, the reference's layer, color, linetype, lineweight and transparency are copied into a
 * BlockRefStyle. Pieces on layer "0" or with ByBlock values then take over those values. That copy
 * is skipped when the explosion returns a single nested block reference. The collection method
 * opens model space for write and upgrades each reference before handing it to the
 * single-reference method. The point variant also returns the pieces, or an empty collection when
 * fewer than two came out.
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

	// Handle block references, currently it's for both exporting C3D Basin:
	// access the subd for one explode level, and erase the pending c3d entities.
	class ExBlockReference
	{
		ObjectIdCollection m_blockReferencesExlcuded;
		List<string> m_blockNamesTobeExploded = null;  // The specific block names to be exploded. 

		/// <param name="blockReferencesExluded">The references in this collection will be explcuded, no matter whether it's nested.</param>
		public ExBlockReference(Document curDoc, ObjectIdCollection blockReferencesExluded, List<string> blockNamesTobeExploded) 
		{
			// A null argument is replaced by an empty collection, so neither field is null after
			// construction.
			m_blockReferencesExlcuded = blockReferencesExluded;
			if(m_blockReferencesExlcuded == null)
				m_blockReferencesExlcuded = new  ObjectIdCollection();
			m_blockNamesTobeExploded = blockNamesTobeExploded;
			if(m_blockNamesTobeExploded == null)
				m_blockNamesTobeExploded = new List<string>();
		}
		
		/// <summary>
		/// A pure type test: a BlockReference of any name counts.
		/// </summary>
		protected bool IsMyObject(DBObject dbObj)
		{
			return dbObj is BlockReference; 
		}

		public static void ExplodeBlockReferenceCollectionLevel1(Database dbCurrent, Transaction transaction, DBObjectCollection dbObjs)
		{
			try
			{
				BlockTable bt = null;
				BlockTableRecord btr = null;
				bt = (BlockTable)transaction.GetObject(dbCurrent.BlockTableId, OpenMode.ForRead);
				// Pieces always go into model space, whichever block holds the reference being
				// exploded.
				btr = (BlockTableRecord)transaction.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

				foreach(DBObject dbObj in dbObjs)
				{
					if(dbObj is BlockReference)
					{
						BlockReference br = (BlockReference)dbObj;
						try
						{
							Utils.WriteDebugLog(string.Format("explode block reference. name={0}", br.Name), 3);
							// UpgradeOpen puts the reference in write mode so it can be erased
							// after exploding; an exception here skips only this reference and is
							// logged.
							br.UpgradeOpen();
							ExplodeBlockReferenceLevel1(transaction, btr, br);
						}
						catch(Exception e)
						{
							Utils.WriteExceptionDebugLog("ExplodeBlockReferenceCollectionLevel1 br.UpgradeOpen", e);
						}
					}
				}

			}
			catch(Exception e)
			{
				Utils.WriteExceptionLog("ExplodeBlockReferenceCollectionLevel1", e);
			}
		}

		public static void ExplodeBlockReferenceLevel1(Transaction transaction, BlockTableRecord blockTableRecord, BlockReference blockRefTobeExpoded)
		{
			if(blockRefTobeExpoded == null)
				return;
			try
			{
				// The style must be read before Explode and Erase, because the reference is gone
				// afterwards.
				BlockRefStyle blockStyle = BlockRefStyle.GetBlockRefStyle(blockRefTobeExpoded);
                DBObjectCollection dboc = new DBObjectCollection();
				try
				{
					// A failed Explode is only logged; the collection then holds whatever was
					// filled, and with no pieces nothing is appended or erased.
					blockRefTobeExpoded.Explode(dboc);
				}
				catch(Exception e)
				{
					Utils.WriteExceptionDebugLog("blockRefTobeExpoded.Explode(dboc) known exception ", e);
				}
			
				if(dboc.Count > 0)
				{
					bool setStyleToChildNeeded = SetStyleToChildNeeded(dboc);
					foreach(Entity entity in dboc)
					{
						if(entity != null)
						{
							try
							{
								// AppendEntity must come before AddNewlyCreatedDBObject. A piece
								// that fails is logged and skipped, and the reference is still
								// erased below.
								blockTableRecord.AppendEntity(entity);
								transaction.AddNewlyCreatedDBObject(entity, true);
								if(setStyleToChildNeeded)
								{
									SetParentBlockRefStyle(entity, blockStyle);
								}
							}
							catch(Exception e)
							{
							  if(Utils._isWriteDebugLog)
							  {
								string dxfName = entity.ObjectId.ObjectClass.DxfName;
								Utils.WriteExceptionDebugLog(string.Format("ExplodeBlockReferenceLevel1 AppendEntity dxfName={0}. It's a known exception for wipeout entity throw eWrongDatabase.", dxfName), e);
							  }
							}
						}
					}
					// Erase is reached only when at least one piece came out, so a reference that
					// cannot explode stays in the drawing.
					blockRefTobeExpoded.Erase();
				}
				
			}
			catch(Exception e)
			{
				Utils.WriteExceptionLog("ExplodeBlockReferenceLevel1", e);
			}
		}

		/// <summary>
		/// Can't access other database in this athread, here is for the athread.
		/// Don't invoke AppendEntity, it will invalidate the subd, the subd's m_baseFace is null.
		/// </summary>
		/// <returns>The exploded dbobject collection. If just one single item, treat it as not exploded.</returns>
		public static DBObjectCollection ExplodePointBlockReferenceLevel1(Transaction transaction, BlockTableRecord blockTableRecord, BlockReference blockRefTobeExpoded)
		{
			// A null reference returns this empty collection unchanged.
			DBObjectCollection dboc = new DBObjectCollection();
			if(blockRefTobeExpoded == null)
				return dboc;
			try
			{
				BlockRefStyle blockStyle = BlockRefStyle.GetBlockRefStyle(blockRefTobeExpoded);
				try
				{
					blockRefTobeExpoded.Explode(dboc);
				}
				catch(Exception e)
				{
					Utils.WriteExceptionLog("blockRefTobeExpoded.Explode(dboc)", e);
				}
			
				// For example, a point block that explodes into one item is left alone: the
				// collection is cleared below and the reference is kept. With two or more pieces,
				// they are appended, the reference is erased, and the pieces are returned.
				if(dboc.Count > 1)   // just one single item, it's exploded. It's treated as not exploded.
				{
					bool setStyleToChildNeeded = SetStyleToChildNeeded(dboc);
					foreach(Entity entity in dboc)
					{
						if(entity != null)
						{
							// Unlike the other method, an append failure here goes to the outer
							// catch. That catch logs it and returns the collection as it stands,
							// without erasing the reference.
							blockTableRecord.AppendEntity(entity);
							transaction.AddNewlyCreatedDBObject(entity, true);
							if(setStyleToChildNeeded)
							{
								SetParentBlockRefStyle(entity, blockStyle);
							}
						}
					}
					blockRefTobeExpoded.Erase();
				}
				else
				{
					dboc.Clear();
				}
			}
			catch(Exception e)
			{
				Utils.WriteExceptionLog("ExplodePointBlockReferenceLevel1", e);
			}
		
			return dboc;
		}

		/// <summary>
		/// Some entities like points will not inherit style from its parent block.
		/// </summary>
		static void SetParentBlockRefStyle(Entity entity, BlockRefStyle parentBlockStyle)
		{
			// A piece on layer "0" moves to the parent's layer only if that layer id opens as a
			// LayerTableRecord.
			if(entity.Layer == "0")
			{
				ObjectId layerId = parentBlockStyle.LayerId;
				LayerTableRecord layerRecord = layerId.GetObject(OpenMode.ForRead) as LayerTableRecord;
				if(layerRecord != null)
				{
					entity.LayerId = layerId;
				}
			}
			if(entity.Color.IsByBlock)
			{
				entity.Color = parentBlockStyle.Color;
			}
			if(entity.LineWeight == LineWeight.ByBlock)
			{
				entity.LineWeight = parentBlockStyle.LineWeight;
			}
			// The test is a substring match on the linetype name, and the parent's linetype name,
			// id and scale are copied together.
			if(entity.Linetype.Contains("ByBlock"))
			{
				entity.Linetype = parentBlockStyle.Linetype;
				entity.LinetypeId = parentBlockStyle.LinetypeId;
				entity.LinetypeScale = parentBlockStyle.LinetypeScale;
			}
			if(entity.Transparency.IsByBlock)
			{
				entity.Transparency = parentBlockStyle.Transparency;
			}
		}

		/// <summary>
		/// For point block, the style to its children are all default (3 for color).
		/// the style of block references are assigned.
		/// </summary>
		/// <param name="dboc"></param>
		/// <returns></returns>
		static bool SetStyleToChildNeeded(DBObjectCollection dboc)
		{
			// More than one piece gives true, none gives false, and exactly one gives true unless
			// that piece is itself a BlockReference, which keeps its own style.
			if(dboc.Count > 1)
				return true;
			else if(dboc.Count == 0)
				return false;
			else
			{										  
				BlockReference br = dboc[0] as BlockReference;
				return br == null;
			}
		}

		/// <summary>
		/// A plain snapshot of the parent reference's display properties, taken once before that
		/// reference is exploded and erased.
		/// </summary>
		class BlockRefStyle
		{
			public ObjectId LayerId;
			public string Layer;
			public Autodesk.AutoCAD.Colors.Color Color;
			public int ColorIndex;
			public string Linetype;
			public ObjectId LinetypeId;
			public double LinetypeScale;
			public Autodesk.AutoCAD.DatabaseServices.LineWeight LineWeight;
			public Autodesk.AutoCAD.Colors.Transparency Transparency;
			public static BlockRefStyle GetBlockRefStyle(Entity entity)
			{
				BlockRefStyle blockStyle = new BlockRefStyle();
				blockStyle.Layer = entity.Layer;
				blockStyle.LayerId = entity.LayerId;
				blockStyle.Color = entity.Color;
				blockStyle.ColorIndex = entity.ColorIndex;
				blockStyle.Linetype = entity.Linetype;
				blockStyle.LinetypeId = entity.LinetypeId;
				blockStyle.LinetypeScale = entity.LinetypeScale;
				blockStyle.LineWeight = entity.LineWeight;
				blockStyle.Transparency = entity.Transparency;			
				return blockStyle;
			}
		}
	}
}
