/*
 * Static helpers that let the traverse editor find, create, renumber, rename, move and delete
 * Civil 3D COGO points, and draw the matching AutoCAD polyline and side-shot lines in the active
 * drawing. Every method resolves the active document itself and works inside its own open-close
 * transaction, taking a document lock around most of that work. Errors raised inside the
 * transaction work are logged through Utils.WriteDebugLog rather than rethrown. Text that
 * Utilities.IsPointNumber accepts is parsed as a point number, and any other text is treated as a
 * point name. AddPoint builds on CheckCOGOPointExisted to reuse a point already at the same plan
 * position. UpdatePolyline relies on addEntitiesToDwg to create its polyline on first use and
 * hands the new id back through its ref parameter, so later calls edit the same entity.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;
using Autodesk.AutoCAD.Runtime;
using DG = Autodesk.AutoCAD.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using TransactionManager = Autodesk.AutoCAD.DatabaseServices.TransactionManager;
using Exception = System.Exception;

namespace AeccTraverseEditor
{
    public class CogoTools
    {
        /// <summary>
        /// Returns the point number and name of the COGO point behind oId, or null when the id is
        /// invalid, the object is not a CogoPoint, or reading it throws. It only reads, so no
        /// document lock is taken.
        /// </summary>
        internal static Tuple<uint, string> GetCOGOPointNumAndName(ObjectId oId)
        {

            if (oId.IsValid)
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                TransactionManager tm = doc.Database.TransactionManager;
                using (Transaction tr = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        // The as cast yields null for an object of another type, and that case
                        // falls through to the null return at the end.
                        CogoPoint cogoPoint = tr.GetObject(oId, OpenMode.ForRead) as CogoPoint;
                        if (cogoPoint != null)
                            return Tuple.Create(cogoPoint.PointNumber, cogoPoint.PointName);
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteDebugLog(ex);
                    }
                }



            }
            return null;
        }

        /// <summary>
        /// Resolves a point number or point name to the id of an existing COGO point. It returns
        /// ObjectId.Null for empty text, for an unused number, for a name that no point carries, or
        /// when the lookup throws.
        /// </summary>
        internal static ObjectId GetCOGOPointFromString(string pointName)
        {
            if (pointName.isNullOrEmpty())
                return ObjectId.Null;
            ObjectId ptId = ObjectId.Null;
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            TransactionManager tm = doc.Database.TransactionManager;
            using (DocumentLock doclock = doc.LockDocument())
            {
                using (Transaction tr = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        // Numeric text is looked up directly by point number, and Contains is
                        // checked first so that an unused number leaves ptId at ObjectId.Null.
                        if (Utilities.IsPointNumber(pointName)) // is point number;
                        {
                            uint iNum = Convert.ToUInt32(pointName);
                            if (civilDoc.CogoPoints.Contains(iNum))
                                ptId = civilDoc.CogoPoints.GetPointByPointNumber(iNum);
                        }
                        else
                        {
                            // Names have no direct lookup here, so every point is opened and
                            // compared with an exact, case-sensitive match, and the first match
                            // ends the scan.
                            ObjectIdCollection pts = civilDoc.GetAllPointIds();
                            foreach (ObjectId c in pts)
                            {
                                CogoPoint cgPoint = tr.GetObject(c, OpenMode.ForRead) as CogoPoint;
                                if (pointName == cgPoint.PointName)
                                {
                                    ptId = cgPoint.ObjectId;
                                    break;
                                }
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteDebugLog(ex);
                    }
                    tr.Commit();
                }
            }
            return ptId;
        }

        /// <summary>
        /// Fills pt with the plan position of the point named or numbered by pointName and returns
        /// true. It returns false and leaves pt unchanged when the text is empty, resolves to no
        /// point, or the read throws.
        /// </summary>
        internal static bool GetPoint3DFromString(string pointName, ref Point3d pt)
        {
            if (pointName.isNullOrEmpty())
                return false;
            ObjectId ptId = GetCOGOPointFromString(pointName);
            if (!ptId.IsValid)
                return false;
            CogoPoint cgPoint;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            TransactionManager tm = doc.Database.TransactionManager;
            using (DocumentLock doclock = doc.LockDocument())
            {
                using (Transaction tr = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        cgPoint = tr.GetObject(ptId, OpenMode.ForRead) as CogoPoint;
                        double d1 = cgPoint.Easting, d2 = cgPoint.Northing;
                        // Z is always 0, so the point's elevation is not carried over; a point at
                        // Easting 500.25 and Northing 1200.5 gives (500.25, 1200.5, 0).
                        pt = new Point3d(d1, d2, 0);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteDebugLog(ex);
                    }
                    tr.Commit();
                }
            }
            return false;
        }
        /// <summary>
        /// Searches every COGO point for one whose Easting and Northing both lie within
        /// Math.Pow(0.1, 6), about 1e-6, of pt.X and pt.Y, and elevation is ignored. On a match
        /// ptId receives that point's id and the method returns true; otherwise ptId keeps its
        /// passed-in value and it returns false.
        /// </summary>
        internal static bool CheckCOGOPointExisted(Point3d pt, ref ObjectId ptId)
        {

            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            TransactionManager tm = doc.Database.TransactionManager;
            using (DocumentLock doclock = doc.LockDocument())
            {
                using (Transaction tr = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        ObjectIdCollection pts = civilDoc.GetAllPointIds();
                        foreach (ObjectId c in pts)
                        {
                            CogoPoint cgPoint = tr.GetObject(c, OpenMode.ForRead) as CogoPoint;
                            // Both axes must be inside the tolerance: pt (100.0000004, 50) matches
                            // a point at (100, 50), but (100.00001, 50) does not, because the gap
                            // of 1e-5 exceeds 1e-6.
                            if (Math.Abs(pt.X - cgPoint.Easting) < Math.Pow(0.1, 6) &&
                                Math.Abs(pt.Y - cgPoint.Northing) < Math.Pow(0.1, 6))
                            {
                                ptId = cgPoint.Id;
                                return true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteDebugLog(ex);
                    }
                    tr.Commit();
                }
            }
            return false;
        }
        /// <summary>
        /// Places a COGO point at pt for one traverse entry, returns the id held in cObjId, and
        /// reports the number or name finally used through newPointNumOrName. sThisPointNumOrName
        /// is the requested identifier; when it is empty, a new point takes its number or name by
        /// incrementing sLastPointNumOrName. sDescription is written only on the paths that use a
        /// requested identifier.
        /// </summary>
        internal static ObjectId AddPoint(Point3d pt, string sLastPointNumOrName, string sThisPointNumOrName, ref string newPointNumOrName, string sDescription)
        {
            // Cleared first so that the fallback at the end can tell whether any branch has
            // already chosen an identifier.
            newPointNumOrName = string.Empty;
            CogoPoint newCPt = null;
            ObjectId cObjId = ObjectId.Null;
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            TransactionManager tm = doc.Database.TransactionManager;
            using (DocumentLock doclock = doc.LockDocument())
            {
                using (Transaction tr = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        // A point already at this plan position is reused when no identifier was
                        // requested, or when the request equals its name or its number. Any other
                        // request falls through to the branches below.
                        if (CheckCOGOPointExisted(pt, ref cObjId)) // coordinate existed;
                        {
                            newCPt = tr.GetObject(cObjId, OpenMode.ForRead) as CogoPoint;
                            string name = newCPt.PointName;
                            string num = newCPt.PointNumber.ToString();
                            string desc = newCPt.RawDescription;
                            if (sThisPointNumOrName.isNullOrEmpty())
                            {
                                // Without a request, the reused point is reported by its number,
                                // not its name.
                                newPointNumOrName = num;
                                return cObjId;
                            }
                            else if (sThisPointNumOrName.IsNotNullOrEmpty() && (name == sThisPointNumOrName || num == sThisPointNumOrName))
                            {
                                newPointNumOrName = sThisPointNumOrName;
                                return cObjId;
                            }

                        }

                        if (sThisPointNumOrName.isNullOrEmpty()) // no point num or name, create a new point;
                        {
                            // The point is added before any renumbering, so it already holds a
                            // number that the loop below compares against.
                            cObjId = civilDoc.CogoPoints.Add(pt, true);
                            newCPt = tr.GetObject(cObjId, OpenMode.ForWrite) as CogoPoint;
                            var settingsPoint = civilDoc.Settings.GetSettings<SettingsPoint>();

                            // assign default style and label to point;
                            newCPt.StyleId = settingsPoint.Styles.PointStyleId.Value;
                            newCPt.LabelStyleId = settingsPoint.Styles.PointLabelStyleId.Value;
                            // calculate new point num or name;
                            if (!string.IsNullOrEmpty(sLastPointNumOrName)) // add automatically, increase number or name
                            {
                                if (Utilities.IsPointNumber(sLastPointNumOrName)) // add number automatically;
                                {
                                    // The first candidate is the last number plus one, and the
                                    // loop skips numbers held by other points but stops at the new
                                    // point's own number. Example: last "12", points 13 and 14
                                    // taken, new point given 15, so iNum goes 13, 14, 15 and stops
                                    // with nothing to change.
                                    uint iNum = Convert.ToUInt32(sLastPointNumOrName);
                                    iNum++;
                                    while (iNum != newCPt.PointNumber && civilDoc.CogoPoints.Contains(iNum)) // current Point takes a number;
                                    {
                                        iNum++;
                                    }

                                    if (iNum != newCPt.PointNumber)
                                        newCPt.PointNumber = iNum;
                                    newCPt.RecordGraphicsModified(true);
                                }
                                else
                                {
                                    // Names are stepped with Utilities.IncrementString until one
                                    // is free in the collection; an empty result ends the loop and
                                    // leaves the point's name untouched.
                                    string name = Utilities.IncrementString(sLastPointNumOrName);
                                    while (name != string.Empty && !Utilities.IsPointNameAvailable(civilDoc.CogoPoints, name))
                                    {
                                        name = Utilities.IncrementString(name);
                                    }
                                    if (!string.IsNullOrEmpty(name))
                                    {
                                        try
                                        {
                                            // newPointNumOrName is set only when the name really
                                            // changes; otherwise the fallback at the end reports
                                            // the point number.
                                            if (newCPt.PointName != name)
                                            {
                                                newCPt.PointName = name;
                                                newPointNumOrName = newCPt.PointName;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A rejected name is only logged, so the outer
                                            // transaction still commits the new point.
                                            Utils.WriteDebugLog(ex);
                                        }
                                    }
                                }
                            }
                        }
                        else if (sThisPointNumOrName.IsNotNullOrEmpty()) // point num or name exists
                        {
                            // Look for an existing point that already uses the requested number or
                            // name.
                            ObjectId ptId = ObjectId.Null;
                            bool IsNum = Utilities.IsPointNumber(sThisPointNumOrName);
                            if (IsNum)
                            {
                                uint iNum = Convert.ToUInt32(sThisPointNumOrName);
                                if (civilDoc.CogoPoints.Contains(iNum))
                                    ptId = civilDoc.CogoPoints.GetPointByPointNumber(iNum);
                            }
                            else // is name string;
                            {
                                CogoPointCollection pts = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument.CogoPoints;
                                ptId = Utilities.GetObjIdByPointName(pts, sThisPointNumOrName);
                            }
                            // When Option_Point_Conflict is 0, an existing point with the
                            // requested identifier is moved to pt, elevation included, and given
                            // the new description, so no second point is created.
                            if ((ptId.IsValid) && (Properties.Settings.Default.Option_Point_Conflict == 0))  // existed overwirte and using same num or name;
                            {
                                newCPt = tr.GetObject(ptId, OpenMode.ForWrite) as CogoPoint;
                                newCPt.RawDescription = sDescription;
                                newCPt.Easting = pt.X;
                                newCPt.Northing = pt.Y;
                                newCPt.Elevation = pt.Z;
                                // The report follows the form of the request: a numeric request
                                // returns the number and a name request returns the name.
                                if (IsNum)
                                    newPointNumOrName = newCPt.PointNumber.ToString();
                                else
                                    newPointNumOrName = newCPt.PointName;
                                newCPt.RecordGraphicsModified(true);
                            }
                            else
                            {
                                // Any other setting value, or a requested identifier that no point
                                // holds yet, creates a fresh point with the default styles and the
                                // given description.
                                cObjId = civilDoc.CogoPoints.Add(pt, true);
                                newCPt = tr.GetObject(cObjId, OpenMode.ForWrite) as CogoPoint;
                                var settingsPoint = civilDoc.Settings.GetSettings<SettingsPoint>();
                                newCPt.StyleId = settingsPoint.Styles.PointStyleId.Value;
                                newCPt.LabelStyleId = settingsPoint.Styles.PointLabelStyleId.Value;
                                newCPt.RawDescription = sDescription;
                                if (IsNum) // is point number;
                                {
                                    uint iNum = Convert.ToUInt32(sThisPointNumOrName);
                                    // A numeric request leaves newPointNumOrName empty, so the
                                    // fallback at the end reports whatever number the point holds
                                    // after Renumber.
                                    if (iNum != newCPt.PointNumber)
                                    {
                                        // renumber resolve method: The renumbering operation will remove any duplicate point numbers 
                                        // by changing all but the first duplicate point number to the next higher available number.
                                        newCPt.Renumber(iNum, PointNumberResolveType.MoveAllButFirstDuplicate);
                                    }
                                }
                                else // point name exisited; appendsuffix to this name;
                                {
                                    if (ptId.IsValid) // this name existed, appended suffix;
                                    {
                                        // Suffixes are tried with counters 1, 2, 3 and so on
                                        // through Utilities.AppendPointName until the collection
                                        // reports a free name.
                                        int iName = 1;
                                        string name = Utilities.AppendPointName(sThisPointNumOrName, iName++);
                                        while (!Utilities.IsPointNameAvailable(civilDoc.CogoPoints, name))
                                        {
                                            name = Utilities.AppendPointName(sThisPointNumOrName, iName++);
                                        }
                                        if (name.IsNotNullOrEmpty())
                                        {
                                            try
                                            {
                                                if (newCPt.PointName != name)
                                                {
                                                    newCPt.PointName = name;
                                                    newPointNumOrName = newCPt.PointName;
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                    else
                                    {
                                        // The requested name is unused, so it is assigned as
                                        // given.
                                        newCPt.PointName = sThisPointNumOrName;
                                        newPointNumOrName = newCPt.PointName;
                                    }
                                }
                            }
                        }

                        // Fallback: any branch that created or reused a point without reporting an
                        // identifier reports its point number.
                        if (string.IsNullOrEmpty(newPointNumOrName) && newCPt != null)
                            newPointNumOrName = newCPt.PointNumber.ToString();
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and the transaction is still committed below, so
                        // changes made before the failure are kept.
                        Utils.WriteDebugLog(ex);
                    }

                    tr.Commit();
                }
            }
            return cObjId;
        }
        /// <summary>
        /// Adds a COGO point at pt with the default point and label styles and returns its id
        /// together with its number. It returns null if anything inside the transaction throws, and
        /// in that case nothing is committed.
        /// </summary>
        internal static Tuple<ObjectId, uint> AddPointToLocation(Point3d pt)
        {
            CogoPoint newCPt;
            // 2147483647 is only a starting value; after a successful add it is replaced by the
            // point's real number.
            uint unum = int.MaxValue;
            ObjectId newCPtId = ObjectId.Null;
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            TransactionManager tm = doc.Database.TransactionManager;
            using (DocumentLock doclock = doc.LockDocument())
            {
                using (Transaction tr = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        newCPtId = civilDoc.CogoPoints.Add(pt, true);
                        newCPt = tr.GetObject(newCPtId, OpenMode.ForWrite) as CogoPoint;
                        var settingsPoint = civilDoc.Settings.GetSettings<SettingsPoint>();

                        // assign default style and label to point;
                        newCPt.StyleId = settingsPoint.Styles.PointStyleId.Value;
                        newCPt.LabelStyleId = settingsPoint.Styles.PointLabelStyleId.Value;
                        unum = newCPt.PointNumber;
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteDebugLog(ex);
                        return null;
                    }
                    tr.Commit();
                }
            }
            return new Tuple<ObjectId, uint>(newCPtId, unum);
        }
        /// <summary>
        /// Moves an existing COGO point to pt in plan, updates its description and identifier, and
        /// writes the identifier actually used back into sName. Elevation is left unchanged, and a
        /// null sDesc keeps the current description.
        /// </summary>
        internal static void EditPoint(ObjectId cgId, Point3d pt, ref string sName, string sDesc)
        {
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            TransactionManager tm = doc.Database.TransactionManager;
            using (DocumentLock doclock = doc.LockDocument())
            {
                using (Transaction tr = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        tm.QueueForGraphicsFlush();
                        CogoPoint cogo = tr.GetObject(cgId, OpenMode.ForWrite) as CogoPoint;
                        cogo.Northing = pt.Y;
                        cogo.Easting = pt.X;

                        if (sDesc != null)
                            cogo.RawDescription = sDesc;
                        // Description keys are reapplied after the description is set, so that
                        // properties driven by the keys follow the new text.
                        cogo.ApplyDescriptionKeys();
                        if (string.IsNullOrEmpty(sName)) // sName is null, using num;
                        {
                            sName = cogo.PointNumber.ToString();
                        }
                        else if (Utilities.IsPointNumber(sName)) // is num
                        {
                            uint iNum = Convert.ToUInt32(sName);
                            // Nothing changes when the point already has the requested number.
                            if (iNum != cogo.PointNumber)
                            {
                                if (!civilDoc.CogoPoints.Contains(iNum))
                                {
                                    cogo.PointNumber = iNum;
                                    sName = iNum.ToString();
                                    cogo.RecordGraphicsModified(true);
                                }
                                else // iNum points to an existed point number, increase number until available;
                                {
                                    // A taken number moves on to the next free higher one. For
                                    // example, a request for 20 with 20 and 21 in use gives 22,
                                    // and sName becomes "22" to tell the caller.
                                    do
                                    {
                                        iNum++;
                                    }
                                    while (civilDoc.CogoPoints.Contains(iNum));
                                    cogo.PointNumber = iNum;
                                    sName = iNum.ToString();
                                    cogo.RecordGraphicsModified(true);
                                }

                            }
                        }
                        else
                        {
                            // Any non-numeric text becomes the point name as given; if this
                            // assignment throws, the commit below is skipped and every edit in
                            // this call is rolled back.
                            cogo.PointName = sName;
                        }


                        tr.Commit();
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteDebugLog(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps a traverse polyline in step with one grid row. The polyline is created on first
        /// use and its id returned through polyId; the side's fore point is then placed at
        /// side.VertexIndex, and side.Bulge is set on the segment that ends there.
        /// </summary>
        internal static void UpdatePolyline(ref ObjectId polyId, DataGridViewRow row, TraverseSide side)
        {
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock doclock = doc.LockDocument())
            {
                // addEntitiesToDwg commits the empty polyline in its own transaction before the
                // edit below opens it for write.
                if (polyId == ObjectId.Null)
                {
                    DG.Polyline poly = new DG.Polyline();
                    polyId = addEntitiesToDwg(poly);
                }
                TransactionManager tm = doc.Database.TransactionManager;
                using (Transaction tr = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        
                        DG.Polyline poly = tr.GetObject(polyId, OpenMode.ForWrite) as DG.Polyline;
                        double dWidth = poly.ConstantWidth;
                        // An empty polyline reached from a row after the first gets both the
                        // occupied point and the fore point, with the bulge on the single segment
                        // between them.
                        if (poly.NumberOfVertices == 0 && row.Index>0) // first vertex add new two vertexes;occupy point and fore point
                        {
                            Point2d pt1 = side.OccupiedPoint.Convert2d(Utilities.xyz);
                            Point2d pt2=side.ForePoint.Convert2d(Utilities.xyz);
                            poly.AddVertexAt(0, pt1, 0, dWidth, dWidth);
                            poly.AddVertexAt(1, pt2, 0, dWidth, dWidth);
                            poly.SetBulgeAt(0,side.Bulge);
                        }
                        else
                        {
                            Point2d pt2 = side.ForePoint.Convert2d(Utilities.xyz);
                            
                            // Append when VertexIndex is at or past the end, otherwise move the
                            // existing vertex. With 3 vertices, VertexIndex 3 appends a fourth
                            // vertex and VertexIndex 1 moves the second.
                            if (poly.NumberOfVertices <= side.VertexIndex)
                                poly.AddVertexAt(side.VertexIndex, pt2, 0, dWidth, dWidth);
                            else
                                poly.SetPointAt(side.VertexIndex, pt2);
                            // The first row has no preceding segment, so only later rows set a
                            // bulge, on the segment from VertexIndex - 1 to VertexIndex.
                            if (row.Index > 0)
                                poly.SetBulgeAt(side.VertexIndex - 1, side.Bulge);
                        }
                        tr.Commit();
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteDebugLog(ex);
                    }
                }
            }
        }
        /// <summary>
        /// Appends ent to model space in its own transaction and returns its ObjectId. On failure
        /// the error is logged and the returned id is whatever ent holds, which is ObjectId.Null
        /// for an entity that never entered the database.
        /// </summary>
        internal static ObjectId addEntitiesToDwg(DG.Entity ent)
        {

            Document doc = Application.DocumentManager.MdiActiveDocument;
            TransactionManager tm = doc.Database.TransactionManager;
            using (DocumentLock doclock = doc.LockDocument())
            {
                Database db = doc.Database;
                {

                    using (Transaction tr = tm.StartOpenCloseTransaction())
                    {
                        try
                        {
                            DG.BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as DG.BlockTable;
                            DG.BlockTableRecord acBlkTblRec = tr.GetObject(bt[DG.BlockTableRecord.ModelSpace], OpenMode.ForWrite) as DG.BlockTableRecord;
                            acBlkTblRec.AppendEntity(ent);
                            // Registering the new entity with the transaction lets the commit keep
                            // it in the drawing.
                            tr.AddNewlyCreatedDBObject(ent, true);
                            tr.Commit();
                        }
                        catch (Exception ex)
                        {
                            Utils.WriteDebugLog(ex);
                        }
                        return ent.ObjectId;
                    }
                }
            }
        }

        /// <summary>
        /// Draws or refreshes the side-shot line from side.OccupiedPoint to side.ForePoint. On
        /// first use the new line's id is stored in side.SideShotId, so later calls move that same
        /// line.
        /// </summary>
        internal static void UpdateSideshot(ref TraverseSide side)
        {
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock doclock = doc.LockDocument())
            {
                if (side.SideShotId == ObjectId.Null) // first side sot, add new;
                {
                    DG.Line lin = new DG.Line(side.OccupiedPoint, side.ForePoint);
                    side.SideShotId = addEntitiesToDwg(lin);
                }
                else // update exist side shot
                {
                    TransactionManager tm = doc.Database.TransactionManager;
                    using (Transaction tr = tm.StartOpenCloseTransaction())
                    {
                        try
                        {
                            DG.Line lin = tr.GetObject(side.SideShotId, OpenMode.ForWrite) as DG.Line;
                            lin.StartPoint = side.OccupiedPoint;
                            lin.EndPoint = side.ForePoint;
                            tr.Commit();
                        }
                        catch (Exception ex)
                        {
                            Utils.WriteDebugLog(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Erases the side-shot line with id sideId. An id that does not open as a Line ends in the
        /// logged exception, and nothing is committed.
        /// </summary>
        internal static void DeleteSideshot(ObjectId sideId)
        {
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock doclock = doc.LockDocument())
            {
                TransactionManager tm = doc.Database.TransactionManager;
                using (Transaction tr = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        DG.Line lin = tr.GetObject(sideId, OpenMode.ForWrite) as DG.Line;
                        lin.Erase();
                        tr.Commit();
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteDebugLog(ex);
                    }
                }
            }
        }
        /// <summary>
        /// remove extra polyline vertex;
        /// </summary>
        internal static void CheckPolyline(ObjectId polyId, int iLastVertex)
        {
            // Trims trailing vertices until at most iLastVertex remain. For example, 7 vertices
            // with iLastVertex 5 removes indices 6 and 5 and leaves 5; a count already at or below
            // iLastVertex is left as it is.
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock doclock = doc.LockDocument())
            {
                TransactionManager tm = doc.Database.TransactionManager;
                using (Transaction tr = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        DG.Polyline poly = tr.GetObject(polyId, OpenMode.ForWrite) as DG.Polyline;
                        while (poly.NumberOfVertices > iLastVertex)
                        {
                            poly.RemoveVertexAt(poly.NumberOfVertices - 1);
                        }
                        tr.Commit();
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteDebugLog(ex);
                    }
                }
            }
        }
        /// <summary>
        /// Delete a cogo point;
        /// </summary>
        public static void RemoveCogoPoint(ObjectId ptId)
        {
            // An invalid id returns at once, without locking or touching the drawing.
            if (!ptId.IsValid)
                return;
            // Any exception, including one from getting the document or the lock, reaches the
            // handler below and is logged.
            try
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                TransactionManager tm = doc.Database.TransactionManager;
                using (DocumentLock doclock = doc.LockDocument())
                {
                    using (Transaction tr = tm.StartOpenCloseTransaction())
                    {
                        CivilDocument civilDoc = CivilApplication.ActiveDocument;
                        civilDoc.CogoPoints.Remove(ptId);
                        tr.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }
        }

    }
}
