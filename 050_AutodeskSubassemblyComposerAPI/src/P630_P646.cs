/*
 * Gives each of seventeen point ids, from "P630" to "P646", a static class whose members read that
 * point's position and measure from it to other points or a surface. Every member builds a fresh
 * SAPoint from its class's fixed id string and returns that object's result unchanged. No class
 * declares a field, so nothing is cached, no state is shared between calls and no call order is
 * required. Reading X and then Y therefore builds two separate SAPoint objects, and each read
 * reflects whatever SAPoint reports at that moment. All seventeen classes have the same members:
 * coordinate properties, a validity flag and measuring methods, with distance and slope each
 * overloaded for a string id or an SAPoint.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

/// <summary>
/// Member bodies differ from the other sixteen classes only in the literal "P630". A class added
/// for a new point id needs that literal changed in all ten members, or some members would silently
/// address a different point.
/// </summary>
public static class P630
{
    /// <summary>
    /// Each property is computed on every read with no backing field, so a caller that needs X
    /// several times can keep it in a local instead of constructing SAPoint again.
    /// </summary>
    public static double X => new SAPoint("P630").X;
    public static double Y => new SAPoint("P630").Y;
    public static double Offset => new SAPoint("P630").Offset;
    public static double Elevation => new SAPoint("P630").Elevation;
    /// <summary>
    /// The string overload passes the other point's id straight through. Resolving that id, and
    /// whatever happens for an unknown or null one, is left to SAPoint.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("P630").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P630").SlopeTo(otherPointId);
    /// <summary>
    /// This overload takes an SAPoint that is already built. The choice between the two overloads
    /// is made at compile time from the argument's static type.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P630").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P630").SlopeTo(otherPoint);
    /// <summary>
    /// IsValid is forwarded like the coordinates, and no member here checks it first. Callers that
    /// care must test it themselves before relying on X, Y, Offset or Elevation.
    /// </summary>
    public static bool IsValid => new SAPoint("P630").IsValid;
    /// <summary>
    /// The SurfaceTarget is forwarded without a null check, so any handling of a null surface
    /// belongs to SAPoint.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P630").DistanceToSurface(surface);
}

/// <summary>
/// Same forwarding shape as P630, bound to the id "P631".
/// </summary>
public static class P631
{
    public static double X => new SAPoint("P631").X;
    public static double Y => new SAPoint("P631").Y;
    public static double Offset => new SAPoint("P631").Offset;
    public static double Elevation => new SAPoint("P631").Elevation;
    /// <summary>
    /// This class's point is the receiver and the argument is the target, so
    /// P631.DistanceTo("P632") and P632.DistanceTo("P631") make two calls with the roles swapped.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("P631").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P631").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P631").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P631").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P631").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P631").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P632". Each call's state lives only in the SAPoint instance that call creates.
/// </summary>
public static class P632
{
    public static double X => new SAPoint("P632").X;
    public static double Y => new SAPoint("P632").Y;
    public static double Offset => new SAPoint("P632").Offset;
    public static double Elevation => new SAPoint("P632").Elevation;
    /// <summary>
    /// The string id goes to SAPoint without trimming or case change, so "p630" and "P630" reach it
    /// as different strings.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("P632").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P632").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P632").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P632").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P632").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P632").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P633". A typo in any one literal would make only that member read a different point
/// while the rest stay correct, so all ten literals must match each other.
/// </summary>
public static class P633
{
    public static double X => new SAPoint("P633").X;
    public static double Y => new SAPoint("P633").Y;
    public static double Offset => new SAPoint("P633").Offset;
    /// <summary>
    /// Offset and Elevation come from separate SAPoint constructions, so reading both for one point
    /// costs two constructions.
    /// </summary>
    public static double Elevation => new SAPoint("P633").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P633").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P633").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P633").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P633").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P633").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P633").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P634", with the same ten forwarding members.
/// </summary>
public static class P634
{
    public static double X => new SAPoint("P634").X;
    public static double Y => new SAPoint("P634").Y;
    public static double Offset => new SAPoint("P634").Offset;
    public static double Elevation => new SAPoint("P634").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P634").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P634").SlopeTo(otherPointId);
    /// <summary>
    /// These static classes cannot be passed as values, so to use this overload a caller writes new
    /// SAPoint("P635") or falls back to the string overload.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P634").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P634").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P634").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P634").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P635".
/// </summary>
public static class P635
{
    public static double X => new SAPoint("P635").X;
    public static double Y => new SAPoint("P635").Y;
    public static double Offset => new SAPoint("P635").Offset;
    public static double Elevation => new SAPoint("P635").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P635").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P635").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P635").DistanceTo(otherPoint);
    /// <summary>
    /// Unlike the string overload, this one lets the caller reuse a single SAPoint across several
    /// calls.
    /// </summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P635").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P635").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P635").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P636".
/// </summary>
public static class P636
{
    public static double X => new SAPoint("P636").X;
    public static double Y => new SAPoint("P636").Y;
    public static double Offset => new SAPoint("P636").Offset;
    public static double Elevation => new SAPoint("P636").Elevation;
    /// <summary>
    /// The return value is passed through exactly as SAPoint produces it, with no rounding, unit
    /// conversion or sign change.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("P636").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P636").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P636").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P636").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P636").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P636").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P637".
/// </summary>
public static class P637
{
    public static double X => new SAPoint("P637").X;
    public static double Y => new SAPoint("P637").Y;
    public static double Offset => new SAPoint("P637").Offset;
    public static double Elevation => new SAPoint("P637").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P637").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P637").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P637").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P637").SlopeTo(otherPoint);
    /// <summary>
    /// IsValid builds its own SAPoint, separate from the one that any later coordinate read builds.
    /// </summary>
    public static bool IsValid => new SAPoint("P637").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P637").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P638".
/// </summary>
public static class P638
{
    public static double X => new SAPoint("P638").X;
    public static double Y => new SAPoint("P638").Y;
    public static double Offset => new SAPoint("P638").Offset;
    public static double Elevation => new SAPoint("P638").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P638").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P638").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P638").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P638").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P638").IsValid;
    /// <summary>
    /// Example call path: P638.DistanceToSurface(s) becomes new
    /// SAPoint("P638").DistanceToSurface(s), and that double is returned as is.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P638").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P639".
/// </summary>
public static class P639
{
    public static double X => new SAPoint("P639").X;
    public static double Y => new SAPoint("P639").Y;
    public static double Offset => new SAPoint("P639").Offset;
    public static double Elevation => new SAPoint("P639").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P639").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P639").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P639").DistanceTo(otherPoint);
    /// <summary>
    /// The SAPoint argument is not checked for null here, so what a null argument does is decided
    /// by SAPoint.SlopeTo.
    /// </summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P639").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P639").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P639").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P640". The id is a literal and is not derived from the class name at run time, so
/// renaming the class would not change which point it reads.
/// </summary>
public static class P640
{
    public static double X => new SAPoint("P640").X;
    public static double Y => new SAPoint("P640").Y;
    public static double Offset => new SAPoint("P640").Offset;
    public static double Elevation => new SAPoint("P640").Elevation;
    /// <summary>
    /// Passing this class's own id, as in P640.DistanceTo("P640"), measures the point against
    /// itself through two distinct SAPoint objects.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("P640").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P640").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P640").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P640").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P640").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P640").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P641".
/// </summary>
public static class P641
{
    public static double X => new SAPoint("P641").X;
    public static double Y => new SAPoint("P641").Y;
    public static double Offset => new SAPoint("P641").Offset;
    public static double Elevation => new SAPoint("P641").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P641").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P641").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P641").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P641").SlopeTo(otherPoint);
    /// <summary>
    /// Every read of this flag constructs a new SAPoint, so a value checked earlier is not
    /// remembered by this class.
    /// </summary>
    public static bool IsValid => new SAPoint("P641").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P641").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P642".
/// </summary>
public static class P642
{
    public static double X => new SAPoint("P642").X;
    public static double Y => new SAPoint("P642").Y;
    public static double Offset => new SAPoint("P642").Offset;
    public static double Elevation => new SAPoint("P642").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P642").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P642").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P642").DistanceTo(otherPoint);
    /// <summary>
    /// Slope is measured from this class's point toward the argument. Reversing the two points
    /// makes a separate call with the roles swapped.
    /// </summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P642").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P642").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P642").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P643".
/// </summary>
public static class P643
{
    public static double X => new SAPoint("P643").X;
    public static double Y => new SAPoint("P643").Y;
    public static double Offset => new SAPoint("P643").Offset;
    public static double Elevation => new SAPoint("P643").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P643").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P643").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P643").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P643").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P643").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P643").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P644".
/// </summary>
public static class P644
{
    public static double X => new SAPoint("P644").X;
    public static double Y => new SAPoint("P644").Y;
    public static double Offset => new SAPoint("P644").Offset;
    public static double Elevation => new SAPoint("P644").Elevation;
    /// <summary>
    /// Results from the string and SAPoint overloads come from two different SAPoint methods, so
    /// this class does nothing to make them agree.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("P644").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P644").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P644").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P644").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P644").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P644").DistanceToSurface(surface);
}

/// <summary>
/// Bound to "P645".
/// </summary>
public static class P645
{
    public static double X => new SAPoint("P645").X;
    public static double Y => new SAPoint("P645").Y;
    public static double Offset => new SAPoint("P645").Offset;
    public static double Elevation => new SAPoint("P645").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P645").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P645").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P645").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P645").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P645").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P645").DistanceToSurface(surface);
}

/// <summary>
/// Last of the seventeen classes, bound to "P646".
/// </summary>
public static class P646
{
    public static double X => new SAPoint("P646").X;
    public static double Y => new SAPoint("P646").Y;
    public static double Offset => new SAPoint("P646").Offset;
    public static double Elevation => new SAPoint("P646").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P646").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P646").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P646").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P646").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P646").IsValid;
    /// <summary>
    /// Like the last member of every other class, this forwards the surface and returns SAPoint's
    /// result unchanged.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P646").DistanceToSurface(surface);
}
