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
        /// <summary>
        /// Returns false when there is no active Civil document or point collection.
        /// </summary>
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

            return false;
        }

        /// <summary>
        /// Writes the point's coordinates in its own transaction. The method returns false in every
        /// case, including success.
        /// </summary>
        public static bool CogoPoint_SetNorthEast(this UInt32 pointNum, double northing, double easting)
        {
            using(var tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // The point is opened inside CogoPoint_GetCogoPoint's own transaction, which has
                // already been disposed when UpgradeOpen runs here.
                var cogoPoint = pointNum.CogoPoint_GetCogoPoint();
                if(cogoPoint == null)
                    return false;
                cogoPoint.UpgradeOpen();
                cogoPoint.Northing = northing;
                cogoPoint.Easting = easting;
                tr.Commit();
            }
            return false;
        }

        /// <summary>
        /// Leaves the ref values untouched when the point does not exist.
        /// </summary>
        public static bool CogoPoint_GetNorthEast(this UInt32 pointNum, ref double northing, ref double easting)
        {
            CogoPoint cogoPoint = pointNum.CogoPoint_GetCogoPoint();	

            if(cogoPoint == null)
                return false;

            northing = cogoPoint.Northing;
            easting = cogoPoint.Easting;
            return true;
        }

        /// <summary>
        /// Opens the point for read in a transaction that is disposed on return. The object is used
        /// after the transaction ends.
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
                         if(!cogoPointCollection.Contains(pointNum))
                             return null;

                         var obId = cogoPointCollection.GetPointByPointNumber(pointNum);
                         if(obId.IsValid)
                             return obId.GetObject(OpenMode.ForRead) as CogoPoint;
                     }
                 }
             }
            return null;
        }
    }
}
