/*
 * Extension methods on a uint COGO point number. They check that the number exists in the active
 * Civil document and read or write the point's northing and easting. CogoPoint_GetCogoPoint finds
 * and opens the point. The get and set methods first start their own transaction on the active
 * drawing's database, which receives the opened point when the nested one commits, and then use
 * its coordinates before committing.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using AeccDbApp = Autodesk.Civil.ApplicationServices;


namespace Autodesk.Civil.UiCogo
{
    public static class UintExtensionClass
    {
        public static bool CogoPoint_IsValidCogoPointNum(this UInt32 pointNum)
        {
            AeccDbApp.CivilDocument civilDoc = AeccDbApp.CivilApplication.ActiveDocument;

            if(civilDoc!=null)
            {
                var cogoPointCollection = civilDoc.CogoPoints;
                if(cogoPointCollection!=null)
                {
                    return cogoPointCollection.Contains(pointNum);
                }
            }

            // With no active Civil document or no point collection, the number counts as invalid.
            return false;
        }

        public static bool CogoPoint_SetNorthEast(this UInt32 pointNum, double northing, double easting)
        {
            using(var tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // The point is opened inside CogoPoint_GetCogoPoint's nested transaction, which hands
                // it over to this transaction when it commits.
                var cogoPoint = pointNum.CogoPoint_GetCogoPoint();
                if(cogoPoint == null)
                    return false;
                // The point arrives open for read, so it must be upgraded before northing and
                // easting can be assigned.
                cogoPoint.UpgradeOpen();
                cogoPoint.Northing = northing;
                cogoPoint.Easting = easting;
                tr.Commit();
            }
            return false;
        }

        public static bool CogoPoint_GetNorthEast(this UInt32 pointNum, ref double northing, ref double easting)
        {
            using(var tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CogoPoint cogoPoint = pointNum.CogoPoint_GetCogoPoint();

                // For an unknown number the transaction is disposed without Commit, and northing
                // and easting keep the values the caller passed in.
                if(cogoPoint == null)
                    return false;

                northing = cogoPoint.Northing;
                easting = cogoPoint.Easting;
                tr.Commit();
                return true;
            }
        }

        /// <summary>
        /// Opens the point for read in a nested transaction that is committed on return. The object is
        /// handed to the caller's enclosing transaction.
        /// </summary>
        public static CogoPoint CogoPoint_GetCogoPoint(this UInt32 pointNum)
        {
             using(var tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
             {
                 AeccDbApp.CivilDocument civilDoc = AeccDbApp.CivilApplication.ActiveDocument;

                 if(civilDoc!=null)
                 {
                     var cogoPointCollection = civilDoc.CogoPoints;
                     if(cogoPointCollection!=null)
                     {
                         // An unknown number returns null before any lookup by number is made.
                         if(!cogoPointCollection.Contains(pointNum))
                             return null;

                         var obId = cogoPointCollection.GetPointByPointNumber(pointNum);
                         // Only a valid ObjectId is opened; otherwise control falls through to the
                         // null return.
                         if(obId.IsValid)
                         {
                             var cogoPoint = tr.GetObject(obId, OpenMode.ForRead) as CogoPoint;
                             tr.Commit();
                             return cogoPoint;
                         }
                     }
                 }
             }
            return null;
        }
    }
}
