/*
 * Exposes the point with id "AP0" through static members. Every property and method builds a fresh
 * SAPoint("AP0") on each call and returns the result of the matching SAPoint member, so nothing is
 * cached or shared between calls.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly, unlike the public
    /// classes that wrap other ids.
    /// </summary>
    static class AP0
    {
        static public double X { get { var point = new SAPoint("AP0"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP0"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP0"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP0"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP0"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP0"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP0"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP0"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP0"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP0"); return point.DistanceToSurface(surface); }
    }
}
