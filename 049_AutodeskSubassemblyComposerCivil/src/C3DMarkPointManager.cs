/*
 * Stores and retrieves named mark points in the corridor state's point parameter collection. It
 * converts between the workflow engine's offset/elevation points and the corridor's drawing
 * coordinates through C3DUtility. A read with an empty name, or one whose lookup throws, returns
 * null. A write with an empty name or a null point returns false and stores nothing. Each
 * conversion uses the corridor state as it is at the time of the call.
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


namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    class C3DMarkPointManager : IMarkPointManager
    {
        private CorridorState state;
        public C3DMarkPointManager(CorridorState corridorState)
        {
            this.state = corridorState;
        }

        public Point GetMarkPoint(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            ParamPoint pt;
            try
            {
                // Any exception from the lookup yields a null result instead of propagating to the
                // caller.
                pt = this.state.ParamsPoint[name];
            }
            catch
            {
                return null;
            }

            double x = 0;
            double y = 0; 
            double z = 0;
            pt.GetPoint(ref x, ref y, ref z);
            Point ret = new Point();
            // Turns the stored drawing coordinates back into an offset and elevation relative to
            // Point.Origin.
            C3DUtility.Location2Point(this.state, x, y, z, ref ret);
            return ret;
        }

        public bool SetMarkPoint(string name, Point pt)
        {
            if(string.IsNullOrEmpty(name) || pt == null)
            {
                return false;
            }


            double x = 0;
            double y = 0;
            double z = 0;
            // Converts the engine point to drawing coordinates at the current station before it is
            // stored by name.
            C3DUtility.Point2Location(this.state, pt, ref x, ref y, ref z);
            ParamPoint p = this.state.ParamsPoint.Add(name);
            p.SetPoint(x, y, z);
            return true;
        }
    }
}
