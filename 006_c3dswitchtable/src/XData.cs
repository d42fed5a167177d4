/*
 * Reads and writes extended entity data (XData) for one application name and one value type: 1070
 * (16-bit int), 1071 (32-bit int), 1040 (real) or 1000 (string). Also stores and reads a single
 * integer Xrecord under a named sub-dictionary of the drawing's named objects dictionary. The
 * ObjectId-based methods and the Xrecord methods work on the active document through an open-close
 * transaction. The DBObject overload of GetData works on an object the caller already has open.
 * SetXrecord writes values with code 90, which GetXrecord accepts on read.
 */
using System;
using System.Linq;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;

using Acad = Autodesk.AutoCAD.ApplicationServices.Application;
using DBObjectCollection = Autodesk.AutoCAD.DatabaseServices.DBObjectCollection;

namespace c3d_switchtable
{
    /**************************************************************/
    /* 
       class XData

    */
    /**************************************************************/
    class XData
    {
        //***************************************************************************
        //* GetData - extended data 
        //***************************************************************************
        public static object GetData(string EEDName, ObjectId objId, Int16 type)
        {
            Document doc;
            object val = null;

            // objId must belong to the active document's database, because the transaction comes
            // from that document.
            doc = Acad.DocumentManager.MdiActiveDocument;

            // Any failure here, such as a bad or erased id, is swallowed, and null is returned.
            try
            {
                using (OpenCloseTransaction tr = doc.TransactionManager.StartOpenCloseTransaction())
                {
                    DBObject entity = tr.GetObject(objId, OpenMode.ForRead);
                    // Holds only this application's group, which begins with its 1001 name entry;
                    // it is null when the object has none.
                    ResultBuffer rb = entity.GetXDataForApplication(EEDName);

                    if (rb != null)
                    {
                        TypedValue[] tvs = rb.AsArray();
                        // Returns the first entry whose code equals type. Example: for [1001
                        // "APP", 1000 "A", 1070 5] and type 1070, the result is a boxed short 5.
                        // Any type outside the four codes matches nothing and yields null.
                        for (int ivs = 0; ivs < tvs.Length; ivs++)
                        {
                            bool getData = false;

                            Int16 tc = tvs[ivs].TypeCode;

                            // check if the typecode equivalent to the ones requested
                            if (type == 1070 && tc == 1070)
                                getData = true;

                            else if (type == 1071 && tc == 1071)
                                getData = true;

                            else if (type == 1040 && tc == 1040)
                                getData = true;

                            else if (type == 1000 && tc == 1000)
                                getData = true;

                            if (getData)
                            {
                                val = tvs[ivs].Value;
                                break;
                            }
                        }

                        rb.Dispose();
                    }

                    // Commit ends the transaction; nothing was modified.
                    tr.Commit();
                }
            }
            catch { }

            return val;
        }

        //***************************************************************************
        //* GetData - extended data 
        //***************************************************************************
        public static object GetData(string EEDName, DBObject entity, Int16 type)
        {
            object val = null;
            DBObject extobj = entity;

            if (extobj != null)
            {
                ResultBuffer rb = extobj.GetXDataForApplication(EEDName);

                if (rb != null)
                {
                    TypedValue[] tvs = rb.AsArray();
                    for (int ivs = 0; ivs < tvs.Length; ivs++)
                    {
                        bool getData = false;

                        Int16 tc = tvs[ivs].TypeCode;

                        // check if the typecode equivalent to the ones requested
                        if (type == 1070 && tc == 1070)
                            getData = true;

                        else if (type == 1071 && tc == 1071)
                            getData = true;

                        else if (type == 1040 && tc == 1040)
                            getData = true;

                        else if (type == 1000 && tc == 1000)
                            getData = true;

                        if (getData)
                        {
                            val = tvs[ivs].Value;
                            break;
                        }
                    }

                    rb.Dispose();
                }
            }

            return val;
        }

        //******************************************************************************
        //SetData - set extended data in EED
        public static int SetData(ObjectId objId, string EEDName, object value, Int16 type)
        {
            // Returns 1 when the data is written. No exception is caught, so failures reach the
            // caller.
            int iret = 0;
            Document doc;

            ResultBuffer rb = null;

            doc = Acad.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            using (OpenCloseTransaction tr = doc.TransactionManager.StartOpenCloseTransaction())
            {
                DBObject entity = tr.GetObject(objId, OpenMode.ForRead);

                // value must be boxed as exactly the matching type. For example, a boxed int
                // passed with type 1070 cannot unbox to Int16 and throws InvalidCastException.
                if (type == 1070)
                {
                    rb = new ResultBuffer(
                       new TypedValue(1001, EEDName),
                       new TypedValue(type, (Int16)value)
                    );
                }
                else if (type == 1071)
                {
                    rb = new ResultBuffer(
                       new TypedValue(1001, EEDName),
                       new TypedValue(type, (int)value)
                    );
                }
                else if (type == 1040)
                {
                    rb = new ResultBuffer(
                       new TypedValue(1001, EEDName),
                       new TypedValue(type, (double)value)
                    );
                }
                else if (type == 1000)
                {
                    rb = new ResultBuffer(
                       new TypedValue(1001, EEDName),
                       new TypedValue(type, (string)value)
                    );
                }

                // XData can only be attached under a registered application name, so the name is
                // added to the RegApp table first when it is missing.
                RegAppTable regApp = (RegAppTable)tr.GetObject(doc.Database.RegAppTableId, OpenMode.ForRead);
                if (!regApp.Has(EEDName))
                {
                    regApp.UpgradeOpen();
                    RegAppTableRecord reAppRe = new RegAppTableRecord();
                    reAppRe.Name = EEDName;
                    regApp.Add(reAppRe);
                    tr.AddNewlyCreatedDBObject(reAppRe, true);
                }

                // Entity was opened for read and must be upgraded before its XData can be
                // assigned. The new group holds just the single value built above.
                entity.UpgradeOpen();
                entity.XData = rb;

                rb.Dispose();

                iret++;

                tr.Commit();
            }

            return iret;
        }

        // do the Xrecords here
        public static bool SetXrecord(string dctname, string recname, int recVal)
        {
            bool zRetVal = false;
            bool newRec = false;

            Document doc = Acad.DocumentManager.MdiActiveDocument;
            // Write lock is held for the whole edit and released just before returning. This
            // method does not depend on the caller holding a lock.
            DocumentLock docLock = doc.LockDocument(DocumentLockMode.Write, "", "", false);

            Database db = doc.Database;

            OpenCloseTransaction tr = null;
            DBDictionary subdict = null;

            try
            {
                // If no transaction can be started, tr stays null and the method returns false
                // without touching the database.
                tr = db.TransactionManager.StartOpenCloseTransaction();
            }
            catch { }

            if (tr != null)
            {
                DBDictionary dict = (DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForWrite, false);
                try
                {
                    // GetAt throws when dctname does not exist. The catch then creates that
                    // sub-dictionary and adds it under the named objects dictionary.
                    subdict = (DBDictionary)tr.GetObject(dict.GetAt(dctname), OpenMode.ForWrite);
                }
                catch
                {
                    subdict = new DBDictionary();
                    dict.SetAt(dctname, subdict);
                    tr.AddNewlyCreatedDBObject(subdict, true);
                }

                Xrecord rec = null;

                // An existing record is reused and its data overwritten. Otherwise a new record is
                // made and is only added to the dictionary further down.
                if (subdict.Contains(recname))
                {
                    rec = (Xrecord)tr.GetObject(subdict.GetAt(recname), OpenMode.ForWrite);
                }
                else
                {
                    rec = new Xrecord();
                    newRec = true;
                }

                // Stored with code 90 as a 32-bit integer, which is one of the codes GetXrecord
                // accepts.
                rec.Data = new ResultBuffer(new TypedValue(90, recVal));

                if (newRec)
                {
                    // A non-null id from SetAt means the record was added, so it is registered
                    // with the transaction. An existing record needs no SetAt and counts as
                    // success directly.
                    if (subdict.SetAt(recname, rec).IsNull == false)
                    {
                        tr.AddNewlyCreatedDBObject(rec, true);
                        zRetVal = true;
                    }
                }
                else
                    zRetVal = true;

                tr.Commit();
            }
            docLock.Dispose();
            return zRetVal;
        }

        // get Xrecord values
        public static bool GetXrecord(string dctname, string recname, ref int recVal)
        {
            bool zRetVal = false;
            OpenCloseTransaction tr = null;
            // Read-only access, so no document lock is taken.
            Database db = Acad.DocumentManager.MdiActiveDocument.Database;

            try
            {
                tr = db.TransactionManager.StartOpenCloseTransaction();
            }
            catch { }

            DBDictionary dict = null;
            DBDictionary subdict = null;
            ResultBuffer rb = null;

            if (tr != null)
            {
                try
                {
                    dict = (DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForRead, false);
                    // A missing dctname makes GetAt throw. The catch leaves the result false and
                    // recVal unchanged.
                    subdict = (DBDictionary)tr.GetObject(dict.GetAt(dctname), OpenMode.ForRead);

                    foreach (DBDictionaryEntry zDBDictEntry in subdict)
                    {
                        // Key comparison is ordinal string equality, so case must match exactly.
                        if (zDBDictEntry.m_key == recname)
                        {
                            if ((rb = ((Xrecord)tr.GetObject(subdict.GetAt(zDBDictEntry.m_key),
                                     OpenMode.ForRead, false)).Data) == null)
                                break;

                            TypedValue[] tvs = rb.AsArray();
                            // Only the first value is examined. It must carry code 280, 70, 90 or
                            // 160, and anything else returns false.
                            if (tvs.Length == 0 ||
                                (tvs[0].TypeCode != 280 && tvs[0].TypeCode != 70 &&
                                tvs[0].TypeCode != 90 && tvs[0].TypeCode != 160))
                            {
                                break;
                            }
                            else
                            {
                                // The unboxing succeeds only for a boxed Int32. Any other boxed
                                // type throws, and the catch returns false. Example: a record
                                // written by SetXrecord with 7 reads back as true, with recVal set
                                // to 7.
                                recVal = (Int32)tvs[0].Value;
                                zRetVal = true;
                                break;
                            }
                        }
                    }
                }
                catch { }

                // Reached even after a caught exception, so the transaction is always ended once
                // it has started.
                tr.Commit();
            }

            return zRetVal;
        }
    }
}
