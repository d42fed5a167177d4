using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;


namespace Autodesk.Civil.UiCogo {
  public static class DatabaseExtensionClass {
    /// <param name="db">Database must be a database which in the transaction stack, so we have a have a running transaction,
    /// then we can use Database.TransactionManager.StartTransaction() to add new entity.</param>
    public static void AddEntityToDatabase(this Database db, Entity ent) {
      using (Transaction tran = db.TransactionManager.StartTransaction()) {
        // Open the Block table for read

        BlockTable bt = tran.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
        // Open the Block table record Model space for modification
        BlockTableRecord btr = tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
        // Append the new entity to the Model space and the transaction

        btr.AppendEntity(ent);
        // Ownership of ent passes to the database on commit.
        tran.AddNewlyCreatedDBObject(ent, true);
        tran.Commit();
      }
    }

    public static void CloneEntitiesAndAddToDatabase(this Database db, DBObjectCollection entities) {
      using (Transaction tran = db.TransactionManager.StartTransaction()) {
        try {
          BlockTable bt = tran.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
          // Open the Block table record model space for Wirte

          BlockTableRecord btr = tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

          // The originals are left untouched and clones are appended instead. Non-Entity items
          // would throw here.
          foreach (Entity ent in entities) {
            if (ent == null)
              continue;

            Entity cloneEnt = ent.Clone() as Entity;
            btr.AppendEntity(cloneEnt);
            tran.AddNewlyCreatedDBObject(cloneEnt, true);
          }
        } catch (Exception ex) {
          Utils.WriteDebugLog(ex);
        }
        tran.Commit();
      }
    }
  }
}
