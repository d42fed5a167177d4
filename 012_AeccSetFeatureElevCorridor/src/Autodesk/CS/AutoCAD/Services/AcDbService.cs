/*
 * Provides read-only queries over AutoCAD drawing databases. It finds the layout that owns an
 * entity, reads a DWG file into a separate database, collects model and paper space entities by
 * runtime type name and namespace, and checks whether any object of a namespace or DXF class
 * prefix exists. It also measures how much file size a set of entities adds, counts duplicates,
 * and turns handles or ids into entities. Each query opens its own transaction. Overloads without
 * a Database argument lock and read the active document, while the others use the database passed
 * in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

//--------------------------------------------------------------

namespace Autodesk.CS.AutoCAD.Services
{
	public static class AcDbService
	{
		/// <summary>
		/// Returns the layout name of the block that owns the object. The result is an empty string
		/// when the object is not an entity or its owner is not a layout block, for example an
		/// entity inside a block definition.
		/// </summary>
		public static string GetLayoutName(ObjectId oid)
		{
			string sLayout = string.Empty;

			// The Database taken from the id belongs to the drawing, so it is left open for the
			// caller.
			Database db = oid.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				var obj = tr.GetObject(oid, OpenMode.ForRead);

				if (obj is Entity)
				{
					// BlockId is the owning block table record; model space and paper space
					// records are layouts, so an entity in model space yields the model layout's
					// name.
					BlockTableRecord btr = (BlockTableRecord)((Entity)obj).BlockId.GetObject(OpenMode.ForRead);

					if (btr.IsLayout)
					{
						Layout layout = (Layout)btr.LayoutId.GetObject(OpenMode.ForRead);
						sLayout = layout.LayoutName;
					}
				}
			}
			return sLayout;
		}

		/// <summary>
		/// Gives the same result as the ObjectId overload but starts from an entity, which must
		/// already be in a database because its ObjectId supplies the Database.
		/// </summary>
		public static string GetLayoutName(Entity e)
		{
			string sLayout = string.Empty;

			// Leaves the entity's database open at the end of the call, like the ObjectId overload.
			Database db = e.ObjectId.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				DBObject obj = tr.GetObject(e.ObjectId, OpenMode.ForRead);

				BlockTableRecord btr = (BlockTableRecord)e.BlockId.GetObject(OpenMode.ForRead);

				if (btr.IsLayout)
				{
					Layout layout = (Layout)btr.LayoutId.GetObject(OpenMode.ForRead);
					sLayout = layout.LayoutName;
				}
			}
			return sLayout;
		}

		/// <summary>
		/// Replaces db with a new database built without default objects (first argument false) and
		/// reads sFile into it. CloseInput(true) loads the whole file into memory. Any failure is
		/// rethrown, so the caller gets an exception rather than a false result.
		/// </summary>
		public static bool SetDatabaseFromFile(ref Database db, string sFile, FileOpenMode mode = FileOpenMode.OpenForReadAndAllShare)
		{
			bool bRet = true;

			try
			{
				db = new Database(false, true);
				db.ReadDwgFile(sFile, mode, false, ""); //last parm is pwd
				db.CloseInput(true);
			}
			catch (System.Exception)
			{
				bRet = false;
				throw;
			}

			return bRet;
		}

		/// <summary>
		/// Collects entities whose runtime class has the same simple name as type, so the namespace
		/// is ignored and subclasses are not matched. Passing typeof(Line) returns only objects
		/// whose class is named Line.
		/// </summary>
		public static List<Entity> GetEntitiesOfType(Database db, Type type, bool bModelspace = true, bool bPaperspace = true)
		{
			var eList = new List<Entity>();

			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				if(bModelspace)
				{
					BlockTableRecord btr = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);

					foreach (ObjectId oid in btr)
					{
						DBObject obj = oid.GetObject(OpenMode.ForRead);
						if (obj.GetType().Name == type.Name)
						{
							Entity e = (Entity)obj;
							eList.Add(e);
						}
					}
				}

				if (bPaperspace)
				{
					// Only the paper space block returned by GetBlockPaperSpaceId is scanned, not
					// every layout.
					BlockTableRecord btr = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockPaperSpaceId(db), OpenMode.ForRead);

					foreach (ObjectId oid in btr)
					{
						DBObject obj = oid.GetObject(OpenMode.ForRead);
						if (obj.GetType().Name == type.Name)
						{
							Entity e = (Entity)obj;
							eList.Add(e);
						}
					}
				}

				tr.Commit();
			}

			return eList;
		}

		/// <summary>
		/// Uses the same scan, but both the simple name and the namespace must match, for example
		/// "Line" with AcadNamespaces.Autodesk_AutoCAD_DatabaseServices.
		/// </summary>
		public static List<Entity> GetEntitiesOfType(Database db, string sTypeName, string sNameSpace, bool bModelspace = true, bool bPaperspace = true)
		{
			var eList = new List<Entity>();

			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				if(bModelspace)
				{
					BlockTableRecord btr = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);

					foreach (ObjectId oid in btr)
					{
						DBObject obj = oid.GetObject(OpenMode.ForRead);
						if (obj.GetType().Name == sTypeName && obj.GetType().Namespace == sNameSpace)
						{
							Entity e = (Entity)obj;
							eList.Add(e);
						}
					}
				}

				if (bPaperspace)
				{
					BlockTableRecord btr = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockPaperSpaceId(db), OpenMode.ForRead);

					foreach (ObjectId oid in btr)
					{
						DBObject obj = oid.GetObject(OpenMode.ForRead);
						if (obj.GetType().Name == sTypeName && obj.GetType().Namespace == sNameSpace)
						{
							Entity e = (Entity)obj;
							eList.Add(e);
						}
					}
				}

				tr.Commit();
			}

			return eList;
		}

		/// <summary>
		/// Returns true as soon as one object in the chosen space has a runtime type in sNameSpace.
		/// The transaction is never committed, which only aborts a read.
		/// </summary>
		public static bool CheckForEntitiesWithinNameSpace(Database db, string sNameSpace, Space space = Space.Modelspace)
		{
			bool bRet = false;

			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				if (space == Space.Modelspace)
				{
					BlockTableRecord btr = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);

					foreach (ObjectId oid in btr)
					{
						DBObject obj = oid.GetObject(OpenMode.ForRead);
						if (obj.GetType().Namespace == sNameSpace)
						{
							bRet = true;
							break;
						}
					}
				}
				else if (space == Space.Paperspace)
				{
					BlockTableRecord btr = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockPaperSpaceId(db), OpenMode.ForRead);

					foreach (ObjectId oid in btr)
					{
						DBObject obj = oid.GetObject(OpenMode.ForRead);
						if (obj.GetType().Namespace == sNameSpace)
						{
							bRet = true;
							break;
						}
					}
				}
			}
			return bRet;
		}

		/// <summary>
		/// Scans model space only and tests each object's registered DXF class name with an
		/// ordinal, case-sensitive prefix match, stopping at the first hit.
		/// </summary>
		public static bool CheckForEntities_C3D(Database db, string sAECC_Prefix)
		{
			bool bRet = false;

			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				BlockTableRecord btr = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);

				foreach (ObjectId oid in btr)
				{
					if (oid.GetObject(OpenMode.ForRead).ObjectId.ObjectClass.DxfName.StartsWith(sAECC_Prefix, StringComparison.Ordinal))
					{
						bRet = true;
						break;
					}
				}
			}
			return bRet;
		}


		/// <summary>
		/// Works like the namespace overload, but the exclusion list is checked first by simple
		/// class name. If sTypeName itself is listed, nothing is returned, and a null list throws
		/// on the first object.
		/// </summary>
		public static List<Entity> GetEntitiesOfType(Database db, string sTypeName, string sNameSpace, List<string> excludedClasses, bool bModelspace = true, bool bPaperspace = true)
		{
			var eList = new List<Entity>();

			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				if(bModelspace)
				{
					BlockTableRecord btr = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);

					foreach (ObjectId oid in btr)
					{
						DBObject obj = oid.GetObject(OpenMode.ForRead);
						if (!excludedClasses.Contains(obj.GetType().Name))
						{
							if (obj.GetType().Name == sTypeName && obj.GetType().Namespace == sNameSpace)
							{
								Entity e = (Entity)obj;
								eList.Add(e);
							}
						}
					}
				}

				if (bPaperspace)
				{
					BlockTableRecord btr = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockPaperSpaceId(db), OpenMode.ForRead);

					foreach (ObjectId oid in btr)
					{
						DBObject obj = oid.GetObject(OpenMode.ForRead);
						if (!excludedClasses.Contains(obj.GetType().Name))
						{
							if (obj.GetType().Name == sTypeName && obj.GetType().Namespace == sNameSpace)
							{
								Entity e = (Entity)obj;
								eList.Add(e);
							}
						}
					}
				}

				tr.Commit();
			}

			return eList;
		}

		/// <summary>
		/// Estimates the bytes eList adds to a drawing. It saves an empty database to a temporary
		/// file to get a baseline size, reopens that file, wblocks the entities' ids into it, saves
		/// again and subtracts the baseline.
		/// </summary>
		public static bool GetEntityCollectionFileSize(Database db, List<Entity> eList, out long nFileSize)
		{
			bool bRet = true;

			try
			{
				// The same temporary path is used on every call, so the file is overwritten each
				// time and then deleted at the end.
				string sTempFile = Path.GetTempPath() + @"Temp_{" + "4C50A988-5616-4EE7-81BD-1F47CE3EB05F" + "}.dwg";

				var ids = new ObjectIdCollection();

				foreach (Entity e in eList)
				{
					ids.Add(e.ObjectId);
				}

				Database dbNew;

				// Passing true builds the default tables, so the baseline includes the overhead of
				// an ordinary empty drawing and the difference covers mainly the copied entities.
				dbNew = new Database(true, false);
				using (Database db1 = dbNew)
				{
					db1.SaveAs(sTempFile, DwgVersion.Current);
				}

				long nSize = new FileInfo(sTempFile).Length;

				//open the newly created dwg.
				dbNew = null;
				SetDatabaseFromFile(ref dbNew, sTempFile, FileOpenMode.OpenForReadAndAllShare);

				// Wblock the selected entities into the new file.
				using (Database db1 = dbNew)
				{
					// Because the destination already exists, Wblock copies the ids from db into
					// dbNew; Ignore keeps dbNew's own record when a symbol table name clashes.
					db.Wblock(dbNew, ids, Point3d.Origin, DuplicateRecordCloning.Ignore);
					db1.SaveAs(sTempFile, DwgVersion.Current);
				}

				// Example: a baseline of 30,000 bytes and 42,500 bytes after the wblock give
				// nFileSize 12,500.
				nFileSize = new FileInfo(sTempFile).Length - nSize;

				File.Delete(sTempFile);

			}
			catch (System.Exception)
			{
				bRet = false;
				throw;
			}

			return bRet;
		}

		/// <summary>
		/// Treats entities as duplicates when their layer name plus the text of GeometricExtents
		/// match. Dictionary.Add throws on a repeated key, and each throw is counted, so three
		/// entities on layer 0 with identical extents give 2. Any other exception raised while
		/// building the key is counted the same way.
		/// </summary>
		public static int GetDuplicateEntityCount(List<Entity> eList)
		{
			int nDuplicateCount = 0;

			var dict = new Dictionary<string, Entity>();

			foreach (var ent in eList)
			{

				//this will throw if a key is present
				try
				{
					dict.Add(ent.Layer + ent.GeometricExtents.ToString(), ent);
				}
				catch
				{
					nDuplicateCount++;
				}
			}

			return nDuplicateCount;
		}

		//pull back an entities from handle
		public static bool GetEntityFromHandle(Handle hnd, ref Entity e)
		{
			bool bRet = true;

			//Code to get the selected entity from database

			try
			{
				var doc = Application.DocumentManager.MdiActiveDocument;

				using (DocumentLock m_doclock = doc.LockDocument())
				{
					// doc.Database belongs to the active document, so it is not disposed at the
					// end of the call.
					Database db = doc.Database;
					{
						using (Transaction tr = db.TransactionManager.StartTransaction())
						{
							ObjectId oid = db.GetObjectId(false, hnd, 0);

							e = (Entity)oid.GetObject(OpenMode.ForRead);
						}
					}
				}
			}
			catch (System.Exception)
			{
				bRet = false;
			}

			return bRet;
		}

		//pull back an entities from handle
		public static bool GetEntityFromHandle(Database db, Handle hnd, ref Entity e)
		{
			bool bRet = true;

			//Code to get the selected entity from database

			try
			{
				// Leaves the database that was passed in open, so the caller can use it after this
				// call returns.
				{
					using (db.TransactionManager.StartTransaction())
					{
						ObjectId oid = db.GetObjectId(false, hnd, 0);
						e = (Entity)oid.GetObject(OpenMode.ForRead);
					}
				}
			}
			catch (System.Exception)
			{
				bRet = false;
			}

			return bRet;
		}

		//pull back an entities from oid
		public static bool GetEntityFromObjectId(ObjectId oid, ref Entity e)
		{
			bool bRet = true;

			//Code to get the selected entity from database

			try
			{
				var doc = Application.DocumentManager.MdiActiveDocument;

				using (DocumentLock m_doclock = doc.LockDocument())
				{
					Database db = doc.Database;
					{
						using (Transaction tr = db.TransactionManager.StartTransaction())
						{
							e = (Entity)oid.GetObject(OpenMode.ForRead);
						}
					}
				}
			}
			catch (System.Exception)
			{
				bRet = false;
			}

			return bRet;
		}

		//pull back an entities from oid
		public static bool GetEntityFromObjectId(Database db, ObjectId oid, ref Entity e)
		{
			bool bRet = true;

			try
			{
				{
					using (db.TransactionManager.StartTransaction())
					{
						e = (Entity)oid.GetObject(OpenMode.ForRead);
					}
				}
			}
			catch (System.Exception)
			{
				bRet = false;
			}

			return bRet;
		}

		/// <summary>
		/// Holds the namespace strings for the sNameSpace arguments above; they are compared with
		/// Type.Namespace of each object's managed wrapper class.
		/// </summary>
		public struct AcadNamespaces
		{
			public const string Autodesk_AutoCAD_DatabaseServices = "Autodesk.AutoCAD.DatabaseServices";
			public const string Autodesk_Aec_DatabaseServices = "Autodesk.Aec.DatabaseServices";
		}

		/// <summary>
		/// Selects which block CheckForEntitiesWithinNameSpace scans; any other value cast to Space
		/// scans nothing and returns false.
		/// </summary>
		public enum Space { Modelspace = 0, Paperspace = 1 }

	}
}
