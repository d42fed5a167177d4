/*
 * Gives seventeen fixed point ids, P222 through P238, a static shorthand: each static class
 * forwards ten members to an SAPoint built from its own id string. Every property getter and
 * method creates a fresh SAPoint when it is called and returns that object's answer unchanged, so
 * no class keeps a field, a cache or any state between calls. The caller's argument, whether an id
 * string, an SAPoint or a SurfaceTarget, goes straight to the matching SAPoint member, and the
 * result comes straight back. No member depends on another having been called first, so they can
 * be used in any order.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
/// <summary>
/// A static class cannot be instantiated, so callers read its members as P222.X or call
/// P222.DistanceTo(...). All ten members here use the literal "P222", which matches the class name;
/// if one literal were changed, that member alone would forward to a different point's id.
/// </summary>
public static class P222
{
    /// <summary>
    /// An expression-bodied getter runs on every read, so reading P222.X and then P222.Y constructs
    /// two separate SAPoint objects rather than sharing one.
    /// </summary>
    public static double X => new SAPoint("P222").X;
    public static double Y => new SAPoint("P222").Y;
    public static double Offset => new SAPoint("P222").Offset;
    public static double Elevation => new SAPoint("P222").Elevation;
    /// <summary>
    /// The string overload passes the other id through unchanged; what an unknown, empty or null id
    /// produces is decided inside SAPoint, not here.
    /// </summary>
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P222").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P222").SlopeTo(otherPointId);
    /// <summary>
    /// This overload takes an SAPoint the caller already has instead of an id. The compiler picks
    /// between the two DistanceTo overloads from the argument's static type.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P222").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P222").SlopeTo(otherPoint);
    /// <summary>
    /// Validity is asked of a new SAPoint on each read, so every check of P222.IsValid is evaluated
    /// again rather than remembered from an earlier read.
    /// </summary>
    public static bool IsValid => new SAPoint("P222").IsValid;
    /// <summary>
    /// The SurfaceTarget is handed on as is; this class does not inspect or check it before
    /// forwarding.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P222").DistanceToSurface(surface);
}
/// <summary>
/// Same ten members as P222, with "P223" as the id. Any exception thrown while an SAPoint is built
/// or queried surfaces from whichever P223 member the caller used, because construction happens
/// inside that member.
/// </summary>
public static class P223
{
    public static double X => new SAPoint("P223").X;
    public static double Y => new SAPoint("P223").Y;
    public static double Offset => new SAPoint("P223").Offset;
    public static double Elevation => new SAPoint("P223").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P223").DistanceTo(otherPointId);
    /// <summary>
    /// The class's own point is the receiver and the argument is the other point.
    /// P223.SlopeTo("P224") calls SlopeTo on SAPoint("P223") with "P224", which is the reverse
    /// direction of P224.SlopeTo("P223").
    /// </summary>
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P223").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P223").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P223").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P223").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P223").DistanceToSurface(surface);
}
/// <summary>
/// Members mirror P222's one for one, bound to the id "P224".
/// </summary>
public static class P224
{
    public static double X => new SAPoint("P224").X;
    public static double Y => new SAPoint("P224").Y;
    /// <summary>
    /// Offset is read from the point object; this class does not derive it from X, Y or any other
    /// member.
    /// </summary>
    public static double Offset => new SAPoint("P224").Offset;
    /// <summary>
    /// Elevation, like Offset, comes straight from SAPoint with no conversion or rounding applied
    /// here.
    /// </summary>
    public static double Elevation => new SAPoint("P224").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P224").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P224").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P224").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P224").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P224").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P224").DistanceToSurface(surface);
}
/// <summary>
/// Forwards to "P225". A member of SAPoint that is not listed in these classes cannot be reached
/// through them; it needs its own forwarding line in each class.
/// </summary>
public static class P225
{
    public static double X => new SAPoint("P225").X;
    public static double Y => new SAPoint("P225").Y;
    public static double Offset => new SAPoint("P225").Offset;
    public static double Elevation => new SAPoint("P225").Elevation;
    /// <summary>
    /// P225.DistanceTo("P226") builds SAPoint("P225") and passes "P226"; the distance itself is
    /// computed by SAPoint.
    /// </summary>
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P225").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P225").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P225").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P225").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P225").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P225").DistanceToSurface(surface);
}
/// <summary>
/// Bound to "P226"; the class shape is identical to the classes before it.
/// </summary>
public static class P226
{
    public static double X => new SAPoint("P226").X;
    public static double Y => new SAPoint("P226").Y;
    public static double Offset => new SAPoint("P226").Offset;
    public static double Elevation => new SAPoint("P226").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P226").DistanceTo(otherPointId);
    /// <summary>
    /// Slope is computed by SAPoint from this point to the named one, and the result is returned
    /// without change of sign or units.
    /// </summary>
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P226").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P226").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P226").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P226").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P226").DistanceToSurface(surface);
}
/// <summary>
/// Forwards every member to SAPoint("P227").
/// </summary>
public static class P227
{
    public static double X => new SAPoint("P227").X;
    public static double Y => new SAPoint("P227").Y;
    public static double Offset => new SAPoint("P227").Offset;
    public static double Elevation => new SAPoint("P227").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P227").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P227").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P227").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P227").SlopeTo(otherPoint);
    /// <summary>
    /// Returns whatever SAPoint reports for "P227"; an invalid point is not filtered out here, so
    /// callers that need a valid point check this first.
    /// </summary>
    public static bool IsValid => new SAPoint("P227").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P227").DistanceToSurface(surface);
}
/// <summary>
/// Bound to "P228"; no member of this class stores a result.
/// </summary>
public static class P228
{
    public static double X => new SAPoint("P228").X;
    public static double Y => new SAPoint("P228").Y;
    public static double Offset => new SAPoint("P228").Offset;
    public static double Elevation => new SAPoint("P228").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P228").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P228").SlopeTo(otherPointId);
    /// <summary>
    /// With an SAPoint argument no id lookup happens in this class; the object goes to
    /// SAPoint("P228").DistanceTo as given.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P228").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P228").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P228").IsValid;
    /// <summary>
    /// The surface distance for "P228" is produced entirely by SAPoint.DistanceToSurface.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P228").DistanceToSurface(surface);
}
/// <summary>
/// Forwards to "P229" in the same ten-member pattern.
/// </summary>
public static class P229
{
    public static double X => new SAPoint("P229").X;
    public static double Y => new SAPoint("P229").Y;
    public static double Offset => new SAPoint("P229").Offset;
    public static double Elevation => new SAPoint("P229").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P229").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P229").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P229").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P229").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P229").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P229").DistanceToSurface(surface);
}
/// <summary>
/// Bound to "P230". As a trace, P230.SlopeTo("P231") creates SAPoint("P230"), calls its SlopeTo
/// with "P231" and returns that double.
/// </summary>
public static class P230
{
    public static double X => new SAPoint("P230").X;
    public static double Y => new SAPoint("P230").Y;
    public static double Offset => new SAPoint("P230").Offset;
    public static double Elevation => new SAPoint("P230").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P230").DistanceTo(otherPointId);
    /// <summary>
    /// The string overload of SlopeTo differs from the SAPoint overload below only in the type of
    /// argument forwarded.
    /// </summary>
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P230").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P230").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P230").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P230").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P230").DistanceToSurface(surface);
}
/// <summary>
/// Forwards to "P231"; renaming this class does not change the literal, so both must be kept in
/// step.
/// </summary>
public static class P231
{
    public static double X => new SAPoint("P231").X;
    public static double Y => new SAPoint("P231").Y;
    public static double Offset => new SAPoint("P231").Offset;
    public static double Elevation => new SAPoint("P231").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P231").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P231").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P231").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P231").SlopeTo(otherPoint);
    /// <summary>
    /// Each read builds a new SAPoint("P231") before asking for validity.
    /// </summary>
    public static bool IsValid => new SAPoint("P231").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P231").DistanceToSurface(surface);
}
/// <summary>
/// Bound to "P232"; members follow the same order and signatures as P222.
/// </summary>
public static class P232
{
    public static double X => new SAPoint("P232").X;
    public static double Y => new SAPoint("P232").Y;
    public static double Offset => new SAPoint("P232").Offset;
    public static double Elevation => new SAPoint("P232").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P232").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P232").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P232").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P232").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P232").IsValid;
    /// <summary>
    /// The SurfaceTarget passes through unchanged to SAPoint("P232").
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P232").DistanceToSurface(surface);
}
/// <summary>
/// Forwards every member to SAPoint("P233").
/// </summary>
public static class P233
{
    public static double X => new SAPoint("P233").X;
    public static double Y => new SAPoint("P233").Y;
    public static double Offset => new SAPoint("P233").Offset;
    public static double Elevation => new SAPoint("P233").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P233").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P233").SlopeTo(otherPointId);
    /// <summary>
    /// An SAPoint argument is compared against a fresh SAPoint("P233"), not against a shared
    /// instance.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P233").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P233").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P233").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P233").DistanceToSurface(surface);
}
/// <summary>
/// Bound to "P234"; there is no static field or static constructor, so nothing runs until a member
/// is used.
/// </summary>
public static class P234
{
    public static double X => new SAPoint("P234").X;
    public static double Y => new SAPoint("P234").Y;
    public static double Offset => new SAPoint("P234").Offset;
    public static double Elevation => new SAPoint("P234").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P234").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P234").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P234").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P234").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P234").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P234").DistanceToSurface(surface);
}
/// <summary>
/// Forwards to "P235".
/// </summary>
public static class P235
{
    public static double X => new SAPoint("P235").X;
    public static double Y => new SAPoint("P235").Y;
    public static double Offset => new SAPoint("P235").Offset;
    public static double Elevation => new SAPoint("P235").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P235").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P235").SlopeTo(otherPointId);
    /// <summary>
    /// Returns SAPoint("P235").DistanceTo(otherPoint) unchanged.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P235").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P235").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P235").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P235").DistanceToSurface(surface);
}
/// <summary>
/// Bound to "P236"; same pattern as the classes above.
/// </summary>
public static class P236
{
    public static double X => new SAPoint("P236").X;
    public static double Y => new SAPoint("P236").Y;
    public static double Offset => new SAPoint("P236").Offset;
    public static double Elevation => new SAPoint("P236").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P236").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P236").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P236").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P236").SlopeTo(otherPoint);
    /// <summary>
    /// Validity of "P236" is decided inside SAPoint on every read.
    /// </summary>
    public static bool IsValid => new SAPoint("P236").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P236").DistanceToSurface(surface);
}
/// <summary>
/// Forwards every member to SAPoint("P237").
/// </summary>
public static class P237
{
    public static double X => new SAPoint("P237").X;
    public static double Y => new SAPoint("P237").Y;
    public static double Offset => new SAPoint("P237").Offset;
    public static double Elevation => new SAPoint("P237").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P237").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P237").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P237").DistanceTo(otherPoint);
    /// <summary>
    /// Slope from "P237" to the given SAPoint, computed by SAPoint.
    /// </summary>
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P237").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P237").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P237").DistanceToSurface(surface);
}
/// <summary>
/// Last class in the range; its members match P222's one for one, with "P238" as the id.
/// </summary>
public static class P238
{
    /// <summary>
    /// X for "P238" comes from a new SAPoint built on this read.
    /// </summary>
    public static double X => new SAPoint("P238").X;
    public static double Y => new SAPoint("P238").Y;
    public static double Offset => new SAPoint("P238").Offset;
    public static double Elevation => new SAPoint("P238").Elevation;
    public static double DistanceTo(string otherPointId)
        => new SAPoint("P238").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId)
        => new SAPoint("P238").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint)
        => new SAPoint("P238").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint)
        => new SAPoint("P238").SlopeTo(otherPoint);
    /// <summary>
    /// Like every IsValid here, this re-evaluates on each access and caches nothing.
    /// </summary>
    public static bool IsValid => new SAPoint("P238").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface)
        => new SAPoint("P238").DistanceToSurface(surface);
}
}
