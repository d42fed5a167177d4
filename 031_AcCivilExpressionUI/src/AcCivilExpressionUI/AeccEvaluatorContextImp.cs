/*
 * Serves as an expression-editor evaluator context for AutoCAD: it caches connections and
 * converters, fills a capability object with the spatial selection operations a provider may
 * offer, and provides help, zoom and redraw helpers for the AutoCAD document window.
 * SetSpatialOperations decides from two inputs: the FDO spatial operations the capability lists
 * and the prefix of the provider name. Both disposal paths reach freeAllConverters before the base
 * class is disposed.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Gis.UI.ExpressionEditor;
using AcCivilExpressionUI.AutoCAD;
using SpatialOperations = OSGeo.FDO.Filter.SpatialOperations;

namespace AcCivilExpressionUI
{
    public partial class AeccEvaluatorContextImp : EvaluatorContextBase
    {
        /// <summary>
        /// Created empty by the constructor.
        /// </summary>
        Hashtable mCachedConnections;
        /// <summary>
        /// Starts as the fixed placeholder name "DUMMYGEOM".
        /// </summary>
        StringHolder mGeometryPropName;
        /// <summary>
        /// The constructor does not set this or mDstcsname, so both start as null pointers.
        /// </summary>
        unsafe std.wstring_vector* mCSnames;
        unsafe std.wstring* mDstcsname;
        ArrayList mConvertors;

        /// <summary>
        /// Sets up the managed collections and the placeholder name only; no native memory is
        /// allocated here.
        /// </summary>
        public unsafe AeccEvaluatorContextImp() : base()
        {
            mCachedConnections = new Hashtable();
            mGeometryPropName = new StringHolder("DUMMYGEOM");
            mConvertors = new ArrayList();
        }

        /// <summary>
        /// Its only step is freeAllConverters, so the managed Dispose path frees converters just as
        /// the finalizer path does.
        /// </summary>
        unsafe void donothing()
        {
            freeAllConverters();
        }

        public override void Preview(string exprVal)
        {
        }

        /// <summary>
        /// Passes the key to Application.InvokeHelp with an empty first argument and returns true
        /// whatever the outcome.
        /// </summary>
        public override bool ShowHelp(string keyVal)
        {
            Application.InvokeHelp("",keyVal);
            return true;
        }

        /// <summary>
        /// Turns two corners into a centre plus a width and height. For example, (0,0) and (10,4)
        /// give centre (5,2) and size 10 by 4. Math.Abs makes the order of the corners irrelevant.
        /// </summary>
        internal static bool ZoomCurViewportWindow(double dX1, double dY1, double dX2, double dY2)
        {
            return (ZoomCurViewport((dX1+dX2)*0.5,(dY1+dY2)*0.5, 
                Math.Abs(dX1-dX2), Math.Abs(dY1-dY2)));
        }

        /// <summary>
        /// UpdateWindow first flushes any pending paint. InvalidateRect with a null rectangle and
        /// erase flag 1 then marks the whole client area for repainting, and SetFocus hands input
        /// back to the window.
        /// </summary>
        internal unsafe void RedrawAcadWindow()
        {
            HWND__* hacadwnd = Module1.adsw_acadDocWnd();
            Module1.UpdateWindow(hacadwnd);
            Module1.InvalidateRect(hacadwnd, null, 1);
            Module1.SetFocus(hacadwnd);
        }

        /// <summary>
        /// Appends definitions to DefinedSpatialOperations without checking for or removing
        /// existing entries, so a second call on the same object adds duplicates. The prefix tests
        /// are case-sensitive.
        /// </summary>
        internal void SetSpatialOperations(ExtendedFdoCapability extCap, string provName ) 
        {
            SpatialOperationDefinition spatialOp;

            bool isODBC = provName.StartsWith("OSGeo.ODBC");

            bool isMySql = provName.StartsWith("OSGeo.MySQL");

            bool isSdf = provName.StartsWith("OSGeo.SDF");

            bool isSQLite = provName.StartsWith("OSGeo.SQLite");

            // Any provider other than ODBC or MySQL gets the full set. ODBC and MySQL take the
            // reduced set in the else branch.
            if (!isODBC && !isMySql)
            {
                if (extCap.SpatialOperations.Contains(SpatialOperations.SpatialOperations_Intersects))
                {
                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Intersects, BoundaryType.BoundingBox);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Intersects, BoundaryType.Geometry);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Intersects, BoundaryType.LinePoints);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Intersects, BoundaryType.Vertices);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Intersects, BoundaryType.MidPoints);
                    extCap.DefinedSpatialOperations.Add(spatialOp);
                }

                // In this code the FDO Inside capability yields Within selections.
                if (extCap.SpatialOperations.Contains(SpatialOperations.SpatialOperations_Inside))
                {
                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Within, BoundaryType.BoundingBox);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Within, BoundaryType.LinePoints);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Within, BoundaryType.Geometry);
                    extCap.DefinedSpatialOperations.Add(spatialOp);
                }

                // The FDO Within capability yields the four edge-based Touches selections, but
                // never for SDF or SQLite providers.
                if (extCap.SpatialOperations.Contains(SpatialOperations.SpatialOperations_Within) &&
                    !isSdf && !isSQLite)
                {
                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Touches, BoundaryType.TopLines);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Touches, BoundaryType.BottomLines);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Touches, BoundaryType.LeftLines);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Touches, BoundaryType.RightLines);
                    extCap.DefinedSpatialOperations.Add(spatialOp);
                }
            }
            else
            {
                // For ODBC only the bounding-box Intersects is added; MySQL also gets MidPoints.
                // With all three capabilities, MySQL ends with 5 definitions and ODBC with 3.
                if (extCap.SpatialOperations.Contains(SpatialOperations.SpatialOperations_Intersects))
                {
                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Intersects, BoundaryType.BoundingBox);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    if (isMySql)
                    {
                        spatialOp = new SpatialOperationDefinition(
                             SelectionType.Intersects, BoundaryType.MidPoints);
                        extCap.DefinedSpatialOperations.Add(spatialOp);
                    }
                }

                if (extCap.SpatialOperations.Contains(SpatialOperations.SpatialOperations_Inside))
                {
                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Within, BoundaryType.BoundingBox);
                    extCap.DefinedSpatialOperations.Add(spatialOp);
                }

                // Only RightLines is added here, plus BottomLines for MySQL.
                if (extCap.SpatialOperations.Contains(SpatialOperations.SpatialOperations_Within))
                {
                    spatialOp = new SpatialOperationDefinition(
                        SelectionType.Touches, BoundaryType.RightLines);
                    extCap.DefinedSpatialOperations.Add(spatialOp);

                    if (isMySql)
                    {
                        spatialOp = new SpatialOperationDefinition(
                            SelectionType.Touches, BoundaryType.BottomLines);
                        extCap.DefinedSpatialOperations.Add(spatialOp);
                    }
                }
            }
        }

        /// <summary>
        /// The finally blocks make sure base disposal runs even if freeing the converters throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    donothing();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    freeAllConverters();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
