/*
 * Adapts a Civil surface, identified by its ObjectId, to the workflow engine's surface-target
 * calls: daylight intersection, surface elevation at an offset, and section sampling. Each call
 * reads the active corridor state to find the alignment and origin station, then queries the
 * surface at that station. It turns the absolute offsets and elevations it gets back into values
 * relative to Point.Origin by subtraction. Most calls turn Civil exceptions into null or false,
 * but getDaylightPoint lets them propagate.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Exception = Autodesk.AutoCAD.Runtime.Exception;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;
using Link = Autodesk.SubassemblyComposer.WorkflowEngine.Link;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    internal class CivilSurfaceTarget : SurfaceTarget
    {
        private ObjectId _civilSurfaceOid;

        public override double Value
        {
            // Always 0.0; the surface is reached through the methods below instead.
            get { return 0.0; }
        }

        public CivilSurfaceTarget(string targetName, ObjectId civilSurfaceOid)
            : base()
        {
            Name = targetName;
            _civilSurfaceOid = civilSurfaceOid;
            // A null ObjectId marks the target invalid; of the methods below, only sampleSection
            // checks IsValid before it queries.
            if (_civilSurfaceOid == ObjectId.Null)
                IsValid = false;
            else
                IsValid = true;
        }

        public override Point getDaylightPoint(Point fromPoint, double slope, bool isTowardRight)
        {
            CorridorState cs = CivilApplication.ActiveDocument.CorridorState;
            ObjectId alignmentId = ObjectId.Null;
            PointInMem pt = new PointInMem();
            C3DUtility.GetAlignmentAndOrigin(cs, ref alignmentId, ref pt);
            // The search starts at the origin's station, from fromPoint's offset and elevation.
            PointInMem bl = new PointInMem();
            bl.Station = pt.Station;
            bl.Offset = fromPoint.Offset;
            bl.Elevation = fromPoint.Elevation;

            IPoint result = cs.IntersectSurface(_civilSurfaceOid, alignmentId, bl, isTowardRight, slope);
            // A null result from IntersectSurface is passed on as null. Example: a hit at offset
            // 12.5 and elevation 103.0, with Point.Origin at 2.5 and 100.0, gives the relative
            // point (10.0, 3.0).
            if (result != null)
                return new Point(result.Offset - Point.Origin.Offset, result.Elevation - Point.Origin.Elevation);
            return null;
        }

        public override Point getPointOnOffset(double offset)
        {
            CorridorState cs = CivilApplication.ActiveDocument.CorridorState;
            ObjectId alignmentId = ObjectId.Null;
            PointInMem pt = new PointInMem();
            C3DUtility.GetAlignmentAndOrigin(cs, ref alignmentId, ref pt);

            try
            {
                double elevation = 0.0;
                // The offset is used as an absolute offset for the query and is shifted by
                // Point.Origin only in the returned point.
                C3DUtility.CalcelevationOnSurface(_civilSurfaceOid, alignmentId, pt.Station, offset, ref elevation);
                elevation = elevation - Point.Origin.Elevation;
                return new Point(offset - Point.Origin.Offset, elevation);
            }
            catch (CivilException)
            {
                return null;
            }
        }

        public override bool hasDaylightPoint(Point fromPoint, double slope, bool isTowardRight)
        {
            try
            {
                // Only Autodesk.AutoCAD.Runtime.Exception, aliased as Exception above, turns into
                // false; other exception types still propagate.
                return getDaylightPoint(fromPoint, slope, isTowardRight) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override List<Link> sampleSection(double offset1, double offset2)
        {
            if (!IsValid)
                return null;

            try
            {
                CorridorState cs = CivilApplication.ActiveDocument.CorridorState;
                ObjectId alignmentId = ObjectId.Null;
                PointInMem pt = new PointInMem();
                C3DUtility.GetAlignmentAndOrigin(cs, ref alignmentId, ref pt);
                double elevation = 0.0;
                // startPt copies this elevation before the second call overwrites the same
                // variable with the elevation at offset2.
                C3DUtility.CalcelevationOnSurface(_civilSurfaceOid, alignmentId, pt.Station, offset1, ref elevation);
                PointInMem startPt = new PointInMem();
                startPt.Station = pt.Station;
                startPt.Offset = offset1;
                startPt.Elevation = elevation;
                C3DUtility.CalcelevationOnSurface(_civilSurfaceOid, alignmentId, pt.Station, offset2, ref elevation);
                PointInMem endPt = new PointInMem();
                endPt.Station = pt.Station;
                endPt.Offset = offset2;
                endPt.Elevation = elevation;

                // A CivilException from either elevation query or from the sampling makes the
                // whole method return null, never a partial list.
                SampledSectionLinkCollection sampledLinkCollection = cs.SampleSection(_civilSurfaceOid, alignmentId, startPt, endPt);
                List<Link> links = new List<Link>();
                foreach (SampledSectionLink ssl in sampledLinkCollection)
                {
                    //The return of sampleSection is different, as it is offset relative to origin not absolute offset
                    Point from = new Point(ssl.StartPointOffset - Point.Origin.Offset, ssl.StartPointElevation - Point.Origin.Elevation);
                    Point to = new Point(ssl.EndPointOffset - Point.Origin.Offset, ssl.EndPointElevation - Point.Origin.Elevation);
                    links.Add(new Link(from, to));
                }

                return links;
            }
            catch (CivilException)
            {
                return null;
            }
        }
    }
}
