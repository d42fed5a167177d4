/*
 * Exposes sixteen fixed point ids, AP564 through AP579, as static classes. Each member of a class
 * forwards to a new SAPoint built from that class's id and returns that object's result unchanged.
 * No class keeps any state, so a value reflects whatever the SAPoint for that id reports when the
 * call is made. Two reads of the same member are two separate lookups. The classes share no data
 * and need no particular call order.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

/// <summary>Wrapper for point AP564</summary>
public static class AP564
{
    /// <summary>
    /// This property has no backing field. Each read runs new SAPoint("AP564") and returns its X,
    /// so reading X, Y and Elevation in one expression creates three separate SAPoint instances.
    /// </summary>
    public static double X => new SAPoint("AP564").X;
    public static double Y => new SAPoint("AP564").Y;
    /// <summary>
    /// Offset is taken straight from SAPoint.Offset. It is not derived here from X, Y or any other
    /// member.
    /// </summary>
    public static double Offset => new SAPoint("AP564").Offset;
    public static double Elevation => new SAPoint("AP564").Elevation;
    /// <summary>
    /// The id is passed through exactly as given. Nothing here checks that it is non-null or names
    /// an existing point, so an unknown or empty id is left entirely to SAPoint.DistanceTo.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP564").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP564").SlopeTo(otherPointId);
    /// <summary>
    /// A static class such as AP570 cannot be passed to this overload. To measure between two
    /// wrapped points, use the string overload, for example AP564.DistanceTo("AP570"), or pass new
    /// SAPoint("AP570") explicitly.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP564").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP564").SlopeTo(otherPoint);
    /// <summary>
    /// Checking AP564.IsValid and then reading AP564.X builds two independent SAPoint objects. The
    /// check therefore shares no instance with the later read and does not tie the two results
    /// together.
    /// </summary>
    public static bool IsValid => new SAPoint("AP564").IsValid;
    /// <summary>
    /// The surface argument is forwarded unchanged, with no null check or fallback value added by
    /// the wrapper.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP564").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP565</summary>
public static class AP565
{
    /// <summary>
    /// Every member of AP565 repeats the literal "AP565". When copying or renaming a wrapper, all
    /// ten literals must change together, because one stale id would make that single member report
    /// a different point without any error.
    /// </summary>
    public static double X => new SAPoint("AP565").X;
    public static double Y => new SAPoint("AP565").Y;
    public static double Offset => new SAPoint("AP565").Offset;
    public static double Elevation => new SAPoint("AP565").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP565").DistanceTo(otherPointId);
    /// <summary>
    /// AP565.SlopeTo("AP566") becomes new SAPoint("AP565").SlopeTo("AP566"). This class's point is
    /// always the receiver and the argument is the other end, so swapping the two points produces a
    /// different call to SAPoint.
    /// </summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP565").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP565").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP565").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP565").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP565").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP566</summary>
public static class AP566
{
    public static double X => new SAPoint("AP566").X;
    public static double Y => new SAPoint("AP566").Y;
    public static double Offset => new SAPoint("AP566").Offset;
    public static double Elevation => new SAPoint("AP566").Elevation;
    /// <summary>
    /// Traced: AP566.DistanceTo("AP567") is exactly new SAPoint("AP566").DistanceTo("AP567"). No
    /// rounding, unit conversion or caching happens between SAPoint and the caller.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP566").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP566").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP566").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP566").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP566").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP566").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP567</summary>
public static class AP567
{
    /// <summary>
    /// The members follow the same forwarding pattern as the other wrappers. The id literal is the
    /// only thing that separates AP567 from its neighbours.
    /// </summary>
    public static double X => new SAPoint("AP567").X;
    public static double Y => new SAPoint("AP567").Y;
    public static double Offset => new SAPoint("AP567").Offset;
    public static double Elevation => new SAPoint("AP567").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP567").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP567").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP567").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP567").SlopeTo(otherPoint);
    /// <summary>
    /// The bool comes directly from SAPoint.IsValid; the wrapper neither combines it with other
    /// checks nor stores it.
    /// </summary>
    public static bool IsValid => new SAPoint("AP567").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP567").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP568</summary>
public static class AP568
{
    public static double X => new SAPoint("AP568").X;
    public static double Y => new SAPoint("AP568").Y;
    public static double Offset => new SAPoint("AP568").Offset;
    public static double Elevation => new SAPoint("AP568").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP568").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP568").SlopeTo(otherPointId);
    /// <summary>
    /// The SAPoint argument is handed over as is, with this class's point as the receiver. Whether
    /// a null otherPoint is accepted depends on SAPoint.DistanceTo.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP568").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP568").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP568").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP568").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP569</summary>
public static class AP569
{
    public static double X => new SAPoint("AP569").X;
    public static double Y => new SAPoint("AP569").Y;
    public static double Offset => new SAPoint("AP569").Offset;
    public static double Elevation => new SAPoint("AP569").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP569").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP569").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP569").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP569").SlopeTo(otherPoint);
    /// <summary>
    /// IsValid constructs its own SAPoint, just like every other member. A caller that needs a
    /// validity check and coordinates that agree should read them close together, since each access
    /// is a fresh lookup.
    /// </summary>
    public static bool IsValid => new SAPoint("AP569").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP569").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP570</summary>
public static class AP570
{
    /// <summary>
    /// Reading AP570.X twice in a loop constructs two SAPoint("AP570") objects. Callers that need a
    /// value repeatedly can store it in a local variable to avoid the extra constructions.
    /// </summary>
    public static double X => new SAPoint("AP570").X;
    public static double Y => new SAPoint("AP570").Y;
    public static double Offset => new SAPoint("AP570").Offset;
    public static double Elevation => new SAPoint("AP570").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP570").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP570").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP570").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP570").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP570").IsValid;
    /// <summary>
    /// AP570.DistanceToSurface(s) is identical to new SAPoint("AP570").DistanceToSurface(s); the
    /// sign and units of the result are whatever SAPoint defines.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP570").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP571</summary>
public static class AP571
{
    public static double X => new SAPoint("AP571").X;
    public static double Y => new SAPoint("AP571").Y;
    public static double Offset => new SAPoint("AP571").Offset;
    public static double Elevation => new SAPoint("AP571").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP571").DistanceTo(otherPointId);
    /// <summary>
    /// The string overload lets a caller name the other point by id without building an SAPoint
    /// first; that id is forwarded verbatim to SAPoint.SlopeTo.
    /// </summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP571").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP571").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP571").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP571").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP571").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP572</summary>
public static class AP572
{
    public static double X => new SAPoint("AP572").X;
    public static double Y => new SAPoint("AP572").Y;
    public static double Offset => new SAPoint("AP572").Offset;
    public static double Elevation => new SAPoint("AP572").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP572").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP572").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP572").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP572").SlopeTo(otherPoint);
    /// <summary>
    /// This is a static read-only property with no setter, so callers can query validity here but
    /// cannot change it.
    /// </summary>
    public static bool IsValid => new SAPoint("AP572").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP572").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP573</summary>
public static class AP573
{
    public static double X => new SAPoint("AP573").X;
    public static double Y => new SAPoint("AP573").Y;
    public static double Offset => new SAPoint("AP573").Offset;
    /// <summary>
    /// Elevation is forwarded separately from Y. Nothing here relates the two values to each other.
    /// </summary>
    public static double Elevation => new SAPoint("AP573").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP573").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP573").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP573").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP573").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP573").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP573").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP574</summary>
public static class AP574
{
    public static double X => new SAPoint("AP574").X;
    public static double Y => new SAPoint("AP574").Y;
    public static double Offset => new SAPoint("AP574").Offset;
    public static double Elevation => new SAPoint("AP574").Elevation;
    /// <summary>
    /// AP574.DistanceTo("AP574") passes this class's own id as the other point; the result in that
    /// case is whatever SAPoint computes when a point measures to itself.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP574").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP574").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP574").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP574").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP574").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP574").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP575</summary>
public static class AP575
{
    public static double X => new SAPoint("AP575").X;
    public static double Y => new SAPoint("AP575").Y;
    public static double Offset => new SAPoint("AP575").Offset;
    public static double Elevation => new SAPoint("AP575").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP575").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP575").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP575").DistanceTo(otherPoint);
    /// <summary>
    /// The SAPoint overload is convenient when the caller already holds an instance. This class's
    /// own point is still rebuilt from "AP575" on every call.
    /// </summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP575").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP575").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP575").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP576</summary>
public static class AP576
{
    public static double X => new SAPoint("AP576").X;
    public static double Y => new SAPoint("AP576").Y;
    public static double Offset => new SAPoint("AP576").Offset;
    public static double Elevation => new SAPoint("AP576").Elevation;
    /// <summary>
    /// The result is returned exactly as SAPoint.SlopeTo produces it, with the id "AP576" fixed as
    /// the receiver.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP576").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP576").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP576").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP576").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP576").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP576").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP577</summary>
public static class AP577
{
    /// <summary>
    /// AP577.X reports the X of whatever SAPoint resolves for "AP577" at the moment of the read;
    /// earlier reads are not remembered.
    /// </summary>
    public static double X => new SAPoint("AP577").X;
    public static double Y => new SAPoint("AP577").Y;
    public static double Offset => new SAPoint("AP577").Offset;
    public static double Elevation => new SAPoint("AP577").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP577").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP577").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP577").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP577").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP577").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP577").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP578</summary>
public static class AP578
{
    public static double X => new SAPoint("AP578").X;
    public static double Y => new SAPoint("AP578").Y;
    public static double Offset => new SAPoint("AP578").Offset;
    public static double Elevation => new SAPoint("AP578").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP578").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP578").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP578").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP578").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("AP578").IsValid;
    /// <summary>
    /// The surface is passed straight through to SAPoint.DistanceToSurface, with "AP578" as the
    /// measuring point.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP578").DistanceToSurface(surface);
}

/// <summary>Wrapper for point AP579</summary>
public static class AP579
{
    public static double X => new SAPoint("AP579").X;
    public static double Y => new SAPoint("AP579").Y;
    public static double Offset => new SAPoint("AP579").Offset;
    public static double Elevation => new SAPoint("AP579").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("AP579").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("AP579").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP579").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP579").SlopeTo(otherPoint);
    /// <summary>
    /// This is the last wrapper in the range. Its IsValid, like all the others, is a single
    /// forwarding call on a new SAPoint("AP579").
    /// </summary>
    public static bool IsValid => new SAPoint("AP579").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP579").DistanceToSurface(surface);
}
