/*
 * Provides four internal static classes, AP11, AP12, AP13 and AP15, each forwarding point queries
 * to a SAPoint built from its own id on every call. The using directives sit inside the namespace,
 * so they apply only within this namespace declaration. Members carry no state: a property read or
 * method call constructs SAPoint with the class's literal, then returns the result of the
 * same-named member. The string and SAPoint overloads of DistanceTo and SlopeTo differ only in how
 * the other point is named.
 */
namespace Autodesk.SubassemblyComposer.API
{
    using Autodesk.SubassemblyComposer.WorkflowEngine;
    using SDSInstance;

    /// <summary>
    /// Declared without an access modifier, so AP11 is internal and visible only inside its
    /// assembly, unlike the public AP884 to AP899 classes.
    /// </summary>
    static class AP11
    {
        static public double X { get { var point = new SAPoint("AP11"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP11"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP11"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP11"); return point.Elevation; } }
        /// <summary>
        /// otherPointId goes to SAPoint.DistanceTo unchanged, with AP11's point as receiver; no
        /// null or id check happens here.
        /// </summary>
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP11"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP11"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP11"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP11"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP11"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP11"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Has the same ten members as AP11, bound to "AP12". Every literal in the block must match for
    /// the class to describe one point.
    /// </summary>
    static class AP12
    {
        static public double X { get { var point = new SAPoint("AP12"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP12"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP12"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP12"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP12"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP12"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP12"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP12"); return point.SlopeTo(otherPoint); }
        /// <summary>
        /// IsValid comes from its own SAPoint object, separate from the objects later reads create,
        /// so it does not gate the other members.
        /// </summary>
        static public bool IsValid { get { var point = new SAPoint("AP12"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP12"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Bound to "AP13". As a static class it holds no fields, so repeated calls never reuse earlier
    /// results.
    /// </summary>
    static class AP13
    {
        static public double X { get { var point = new SAPoint("AP13"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP13"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP13"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP13"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP13"); return point.DistanceTo(otherPointId); }
        /// <summary>
        /// The receiver is AP13's point, so AP13.SlopeTo("AP11") and AP11.SlopeTo("AP13") call
        /// SlopeTo on different points.
        /// </summary>
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP13"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP13"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP13"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP13"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP13"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Bound to "AP15". Reading X and then Elevation here constructs two SAPoint objects, one per
    /// call.
    /// </summary>
    static class AP15
    {
        static public double X { get { var point = new SAPoint("AP15"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP15"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP15"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP15"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP15"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP15"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP15"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP15"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP15"); return point.IsValid; } }
        /// <summary>
        /// The SurfaceTarget passes through unchanged. Any exception from SAPoint reaches the
        /// caller, because nothing here catches it.
        /// </summary>
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP15"); return point.DistanceToSurface(surface); }
    }
}
