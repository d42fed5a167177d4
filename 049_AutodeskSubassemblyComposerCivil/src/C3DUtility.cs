/*
 * Converts points between the workflow engine's offset/elevation frame and drawing coordinates for
 * the corridor being processed. GetAlignmentAndOrigin picks the reference alignment and the origin
 * station, offset and elevation from the corridor state. Point2Location and Location2Point both
 * call it, then read that alignment read-only through the working database's transaction manager.
 * When the corridor state comes from LandXML, no alignment is used, and offset and elevation map
 * straight to x and z. CalcelevationOnSurface separately projects a station and offset onto a
 * surface and samples its elevation there.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;

using Autodesk.SubassemblyComposer.WorkflowEngine;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    static class C3DUtility
    {
        public static void GetAlignmentAndOrigin(CorridorState rwState, ref ObjectId oAlignmentId, ref Autodesk.Civil.DatabaseServices.PointInMem oOrigin)
        {
            // In LandXML mode the origin is zeroed and oAlignmentId is left as the caller passed
            // it.
            if (rwState.Mode == CorridorMode.FromLandXML)
            {
                oOrigin.Station = 0;
                oOrigin.Offset = 0;
                oOrigin.Elevation = 0;
                return;
            }

            // The origin is measured from the baseline only when the current alignment is an
            // offset alignment and the assembly offset is fixed. In that case offset and elevation
            // are shifted by the fixed amounts. Example: offset 2, fixed offset 3.5, elevation 100
            // and fixed elevation -0.2 give a baseline origin offset of 5.5 and an elevation of
            // 99.8.
            var fromBaseline = rwState.CurrentAlignmentIsOffsetAlignment && rwState.CurrentAssemblyOffsetIsFixed;
            // Station is the same in both branches; the offset and elevation set here are
            // overwritten below.
            oOrigin.Station = rwState.CurrentStation;
            oOrigin.Offset = rwState.CurrentOffset;
            oOrigin.Elevation = rwState.CurrentElevation;

            if (fromBaseline)
            {
                oAlignmentId = rwState.CurrentBaselineId;
                oOrigin.Offset = rwState.CurrentOffset + rwState.CurrentAssemblyFixedOffset;
                oOrigin.Elevation = rwState.CurrentElevation + rwState.CurrentAssemblyFixedElevation;
            }
            else
            {
                oAlignmentId = rwState.CurrentAlignmentId;
                oOrigin.Offset = rwState.CurrentOffset;
                oOrigin.Elevation = rwState.CurrentElevation;
            }
        }


        /// <summary>
        /// Opens the surface and alignment read-only by id and converts station and offset to plan
        /// x/y along the alignment. It then samples the surface elevation at that x/y.
        /// </summary>
        public static void CalcelevationOnSurface(ObjectId oSurfaceId, ObjectId oAlignmentId, double stationOnAlignment, double offsetToAlignment, ref double elevationOnSurface)
        {
            Autodesk.AutoCAD.DatabaseServices.TransactionManager trans = HostApplicationServices.WorkingDatabase.TransactionManager;
            Autodesk.Civil.DatabaseServices.Surface oSurface = trans.GetObject(oSurfaceId, OpenMode.ForRead, false, false) as Autodesk.Civil.DatabaseServices.Surface;
            Alignment oAlign = trans.GetObject(oAlignmentId, OpenMode.ForRead, false, false) as Alignment;
            double x = 0.0d;
            double y = 0.0d;
            oAlign.PointLocation(stationOnAlignment, offsetToAlignment, ref x, ref y);
            elevationOnSurface = oSurface.FindElevationAtXY(x, y);
        }

        /// <summary>
        /// Only the origin station comes from the corridor state. The point's offset is used
        /// directly as the offset from the chosen alignment, and its elevation passes through
        /// unchanged as z. Example: station 120 with point offset -3 and elevation 50 gives the
        /// plan x/y at station 120, offset -3, with z = 50.
        /// </summary>
        public static void Point2Location(Autodesk.Civil.Runtime.CorridorState rwState, Point point, ref double x, ref double y, ref double z)
        {
            if (rwState.Mode == CorridorMode.FromLandXML)
            {
                // Using landxml as Corridor State Input
                x = point.Offset;
                y = 0;
                z = point.Elevation;
                return;
            }

            ObjectId oAlignmentId = ObjectId.Null;
            Autodesk.Civil.DatabaseServices.PointInMem oOrigin = new Autodesk.Civil.DatabaseServices.PointInMem();

            C3DUtility.GetAlignmentAndOrigin(rwState, ref oAlignmentId, ref oOrigin);

            Alignment align = HostApplicationServices.WorkingDatabase.TransactionManager.GetObject(oAlignmentId, OpenMode.ForRead, false) as Alignment;
            // Unlike Location2Point, no Point.Origin shift is applied here.
            align.PointLocation(oOrigin.Station, point.Offset, ref x, ref y);
            z = point.Elevation;
        }

        /// <summary>
        /// Projects plan x/y onto the chosen alignment to get an offset, then expresses offset and
        /// elevation relative to Point.Origin. The computed station is discarded. Example:
        /// curOffset 4.5 with Origin.Offset 1.5, and z 102 with Origin.Elevation 100, give X = 3
        /// and Y = 2.
        /// </summary>
        public static void Location2Point(Autodesk.Civil.Runtime.CorridorState rwState, double x, double y, double z, ref Autodesk.SubassemblyComposer.WorkflowEngine.Point point)
        {
            if (rwState.Mode == CorridorMode.FromLandXML)
            {
                // Using landxml as Corridor State Input
                point.Y = z;
                point.X = x;
                return;
            }

            ObjectId oAlignmentId = ObjectId.Null;
            Autodesk.Civil.DatabaseServices.PointInMem oOrigin = new Autodesk.Civil.DatabaseServices.PointInMem();

            C3DUtility.GetAlignmentAndOrigin(rwState, ref oAlignmentId, ref oOrigin);

            Alignment align = HostApplicationServices.WorkingDatabase.TransactionManager.GetObject(oAlignmentId, OpenMode.ForRead, false) as Alignment;

            double curStation = 0d;
            double curOffset = 0d;
            align.StationOffset(x, y, ref curStation, ref curOffset);
            point.Y = z - Point.Origin.Elevation;
            point.X = curOffset - Point.Origin.Offset;
        }
    }
}
