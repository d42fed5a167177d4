/*
 * Gives fixed, named static access to seventeen point identifiers, "P494" through "P510", by
 * forwarding every call to an SAPoint object built from that identifier. Each class holds no
 * fields, so every property read or method call constructs a fresh SAPoint from the class's string
 * literal and returns whatever that instance reports. Coordinates, validity, and distance or slope
 * to another point or to a surface all come from SAPoint; this file adds no computation, checking
 * or caching. The classes share no state and need no call order, so any member of any class can be
 * used first.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
/// <summary>
    /// PointTarget: P494
    /// </summary>
    public static class P494
{
    /// <summary>
    /// Each getter constructs a new SAPoint("P494") and reads one property from it. Reading X and
    /// then Y uses two separate instances, and every read pays for one construction.
    /// </summary>
    public static double X { get { return new SAPoint("P494").X; } }
    public static double Y { get { return new SAPoint("P494").Y; } }
    public static double Offset { get { return new SAPoint("P494").Offset; } }
    public static double Elevation { get { return new SAPoint("P494").Elevation; } }
    /// <summary>
    /// The other point's id is passed through unchanged, and SAPoint alone resolves it. Unlike the
    /// SAPoint overload below, a mistyped id string compiles and is only met when SAPoint handles
    /// it.
    /// </summary>
    public static double DistanceTo(string otherPointId) { return new SAPoint("P494").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P494").SlopeTo(otherPointId); }
    /// <summary>
    /// This overload differs from the string one only in how the other point is named. The caller's
    /// SAPoint instance is handed on as is, and this method neither creates nor alters it.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P494").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P494").SlopeTo(otherPoint); }
    /// <summary>
    /// A check of IsValid followed by a read of X through this class touches two different SAPoint
    /// objects. The check and the later read are therefore not bound to one instance.
    /// </summary>
    public static bool IsValid { get { return new SAPoint("P494").IsValid; } }
    /// <summary>
    /// The surface argument goes to SAPoint unchanged, so any handling of a null or unusable
    /// surface happens there, not here.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P494").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P495
    /// </summary>
    public static class P495
{
    /// <summary>
    /// Every member of this class depends on the literal "P495" matching the class name. When a
    /// block is copied to add a point, all ten literals must change. For example, if this line kept
    /// "P494", P495.X would silently return P494's X.
    /// </summary>
    public static double X { get { return new SAPoint("P495").X; } }
    public static double Y { get { return new SAPoint("P495").Y; } }
    public static double Offset { get { return new SAPoint("P495").Offset; } }
    public static double Elevation { get { return new SAPoint("P495").Elevation; } }
    /// <summary>
    /// The receiver is always this class's point and the argument is the other.
    /// P495.DistanceTo("P496") runs new SAPoint("P495").DistanceTo("P496"), while
    /// P496.DistanceTo("P495") swaps the roles. Whether the two results agree is up to SAPoint.
    /// </summary>
    public static double DistanceTo(string otherPointId) { return new SAPoint("P495").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P495").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P495").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P495").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P495").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P495").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P496
    /// </summary>
    public static class P496
{
    /// <summary>
    /// These classes have no static fields or static constructors. Nothing has to be set up before
    /// the first call, and calling one class never changes another's results.
    /// </summary>
    public static double X { get { return new SAPoint("P496").X; } }
    public static double Y { get { return new SAPoint("P496").Y; } }
    public static double Offset { get { return new SAPoint("P496").Offset; } }
    public static double Elevation { get { return new SAPoint("P496").Elevation; } }
    /// <summary>
    /// Passing this class's own id, as in P496.DistanceTo("P496"), is forwarded like any other id.
    /// The result for a point measured to itself is whatever SAPoint returns.
    /// </summary>
    public static double DistanceTo(string otherPointId) { return new SAPoint("P496").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P496").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P496").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P496").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P496").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P496").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P497
    /// </summary>
    public static class P497
{
    /// <summary>
    /// Every member is a single expression with no try or catch. Any exception from the SAPoint
    /// constructor or from the member it calls reaches the caller directly.
    /// </summary>
    public static double X { get { return new SAPoint("P497").X; } }
    public static double Y { get { return new SAPoint("P497").Y; } }
    public static double Offset { get { return new SAPoint("P497").Offset; } }
    public static double Elevation { get { return new SAPoint("P497").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P497").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P497").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P497").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P497").SlopeTo(otherPoint); }
    /// <summary>
    /// The bool comes straight from SAPoint. No default or fallback is supplied when the point
    /// cannot be found.
    /// </summary>
    public static bool IsValid { get { return new SAPoint("P497").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P497").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P498
    /// </summary>
    public static class P498
{
    /// <summary>
    /// A static class cannot be passed as an argument, so P498 cannot be given to another class's
    /// DistanceTo. To measure between two wrapped points, the caller passes either the id string,
    /// such as "P499", or an SAPoint built from it.
    /// </summary>
    public static double X { get { return new SAPoint("P498").X; } }
    public static double Y { get { return new SAPoint("P498").Y; } }
    public static double Offset { get { return new SAPoint("P498").Offset; } }
    public static double Elevation { get { return new SAPoint("P498").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P498").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P498").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P498").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P498").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P498").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P498").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P499
    /// </summary>
    public static class P499
{
    /// <summary>
    /// Code that reads X, Y and Elevation through this class constructs three SAPoint objects. Code
    /// that holds one SAPoint("P499") and reads from it constructs only one.
    /// </summary>
    public static double X { get { return new SAPoint("P499").X; } }
    public static double Y { get { return new SAPoint("P499").Y; } }
    public static double Offset { get { return new SAPoint("P499").Offset; } }
    public static double Elevation { get { return new SAPoint("P499").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P499").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P499").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P499").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P499").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P499").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P499").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P500
    /// </summary>
    public static class P500
{
    /// <summary>
    /// The numbers in these names are only part of the identifiers. No member does arithmetic on
    /// them, so P500 has no built-in link to P499 or P501.
    /// </summary>
    public static double X { get { return new SAPoint("P500").X; } }
    public static double Y { get { return new SAPoint("P500").Y; } }
    public static double Offset { get { return new SAPoint("P500").Offset; } }
    public static double Elevation { get { return new SAPoint("P500").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P500").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P500").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P500").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P500").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P500").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P500").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P501
    /// </summary>
    public static class P501
{
    public static double X { get { return new SAPoint("P501").X; } }
    public static double Y { get { return new SAPoint("P501").Y; } }
    public static double Offset { get { return new SAPoint("P501").Offset; } }
    public static double Elevation { get { return new SAPoint("P501").Elevation; } }
    /// <summary>
    /// The id may name any point, including one outside the range wrapped in this file. No check is
    /// made here that the id exists or differs from "P501".
    /// </summary>
    public static double DistanceTo(string otherPointId) { return new SAPoint("P501").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P501").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P501").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P501").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P501").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P501").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P502
    /// </summary>
    public static class P502
{
    public static double X { get { return new SAPoint("P502").X; } }
    public static double Y { get { return new SAPoint("P502").Y; } }
    public static double Offset { get { return new SAPoint("P502").Offset; } }
    public static double Elevation { get { return new SAPoint("P502").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P502").DistanceTo(otherPointId); }
    /// <summary>
    /// The double from SAPoint is returned without rounding, clamping or unit conversion. A NaN or
    /// infinite result, if SAPoint ever produces one, would pass through as is.
    /// </summary>
    public static double SlopeTo(string otherPointId) { return new SAPoint("P502").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P502").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P502").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P502").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P502").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P503
    /// </summary>
    public static class P503
{
    public static double X { get { return new SAPoint("P503").X; } }
    public static double Y { get { return new SAPoint("P503").Y; } }
    public static double Offset { get { return new SAPoint("P503").Offset; } }
    public static double Elevation { get { return new SAPoint("P503").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P503").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P503").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P503").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P503").SlopeTo(otherPoint); }
    /// <summary>
    /// IsValid is read from a fresh SAPoint("P503"), the same way X, Y, Offset and Elevation are. A
    /// caller that checks it before reading coordinates still constructs one instance per access.
    /// </summary>
    public static bool IsValid { get { return new SAPoint("P503").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P503").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P504
    /// </summary>
    public static class P504
{
    /// <summary>
    /// As a static class, P504 cannot be instantiated or inherited. Its members are reached only by
    /// qualified names such as P504.X.
    /// </summary>
    public static double X { get { return new SAPoint("P504").X; } }
    public static double Y { get { return new SAPoint("P504").Y; } }
    public static double Offset { get { return new SAPoint("P504").Offset; } }
    public static double Elevation { get { return new SAPoint("P504").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P504").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P504").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P504").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P504").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P504").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P504").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P505
    /// </summary>
    public static class P505
{
    public static double X { get { return new SAPoint("P505").X; } }
    public static double Y { get { return new SAPoint("P505").Y; } }
    public static double Offset { get { return new SAPoint("P505").Offset; } }
    public static double Elevation { get { return new SAPoint("P505").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P505").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P505").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P505").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P505").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P505").IsValid; } }
    /// <summary>
    /// A call to P505.DistanceToSurface(surface) is exactly new
    /// SAPoint("P505").DistanceToSurface(surface). This class contributes only the fixed id.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P505").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P506
    /// </summary>
    public static class P506
{
    /// <summary>
    /// Each call builds its own SAPoint, so this class stores nothing between calls. It keeps no
    /// memory of earlier results, and nothing needs to be reset.
    /// </summary>
    public static double X { get { return new SAPoint("P506").X; } }
    public static double Y { get { return new SAPoint("P506").Y; } }
    public static double Offset { get { return new SAPoint("P506").Offset; } }
    public static double Elevation { get { return new SAPoint("P506").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P506").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P506").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P506").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P506").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P506").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P506").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P507
    /// </summary>
    public static class P507
{
    public static double X { get { return new SAPoint("P507").X; } }
    public static double Y { get { return new SAPoint("P507").Y; } }
    /// <summary>
    /// Offset and Elevation are forwarded values, just like X and Y. Any adjustment of them would
    /// have to happen in SAPoint, because this class only relays them.
    /// </summary>
    public static double Offset { get { return new SAPoint("P507").Offset; } }
    public static double Elevation { get { return new SAPoint("P507").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P507").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P507").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P507").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P507").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P507").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P507").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P508
    /// </summary>
    public static class P508
{
    public static double X { get { return new SAPoint("P508").X; } }
    public static double Y { get { return new SAPoint("P508").Y; } }
    public static double Offset { get { return new SAPoint("P508").Offset; } }
    public static double Elevation { get { return new SAPoint("P508").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P508").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P508").SlopeTo(otherPointId); }
    /// <summary>
    /// The argument instance is not compared with "P508" here. Passing an SAPoint built from "P508"
    /// forwards a point-to-itself request to SAPoint like any other.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P508").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P508").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P508").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P508").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P509
    /// </summary>
    public static class P509
{
    public static double X { get { return new SAPoint("P509").X; } }
    public static double Y { get { return new SAPoint("P509").Y; } }
    public static double Offset { get { return new SAPoint("P509").Offset; } }
    public static double Elevation { get { return new SAPoint("P509").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P509").DistanceTo(otherPointId); }
    /// <summary>
    /// Slope is requested with this class's point as the receiver. P509.SlopeTo("P510") and
    /// P510.SlopeTo("P509") reach SAPoint with the roles reversed.
    /// </summary>
    public static double SlopeTo(string otherPointId) { return new SAPoint("P509").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P509").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P509").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P509").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P509").DistanceToSurface(surface); }
    }
    /// <summary>
    /// PointTarget: P510
    /// </summary>
    public static class P510
{
    /// <summary>
    /// P510 is the last class in this file. A new point class needs its own copy of this block,
    /// with the literal replaced in all ten members.
    /// </summary>
    public static double X { get { return new SAPoint("P510").X; } }
    public static double Y { get { return new SAPoint("P510").Y; } }
    public static double Offset { get { return new SAPoint("P510").Offset; } }
    public static double Elevation { get { return new SAPoint("P510").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("P510").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("P510").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P510").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P510").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("P510").IsValid; } }
    /// <summary>
    /// This is the last member of the last class. Like every other member, it builds one SAPoint
    /// per call and forwards the surface argument unchanged.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P510").DistanceToSurface(surface); }
    }
}
