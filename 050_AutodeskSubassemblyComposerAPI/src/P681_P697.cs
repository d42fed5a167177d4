using Autodesk.SubassemblyComposer.WorkflowEngine;

#pragma warning disable CS1591

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Strongly-typed API class for point P681
    /// </summary>
    public static class P681
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P681").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P681").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P681").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P681").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P681").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P681 toward the named point. P681 is always the receiver, so the class you
        /// call sets the direction of the pair, not the argument. A new SAPoint is built on every
        /// call, so nothing is cached between calls.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P681").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P681").DistanceTo(otherPoint);
        /// <summary>
        /// Same slope as the string overload, but the target is an SAPoint the caller already
        /// holds. Only P681's side is rebuilt here; the argument is passed on as given.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P681").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P681").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P681").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P682
    /// </summary>
    public static class P682
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P682").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P682").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P682").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P682").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P682").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P682 toward the named id. The literal must stay equal to the class name: a
        /// copied class with a stale literal would read another point without any error.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P682").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P682").DistanceTo(otherPoint);
        /// <summary>
        /// The SAPoint overload of the slope. P682 is looked up afresh, so a reassignment made
        /// between two calls shows up in the second result.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P682").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P682").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P682").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P683
    /// </summary>
    public static class P683
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P683").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P683").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P683").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P683").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P683").DistanceTo(otherPointId);
        /// <summary>
        /// Slope with P683 as the origin. Calling the other point's class with "P683" as the
        /// argument asks for the pair in the opposite order, so the two calls are not
        /// interchangeable.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P683").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P683").DistanceTo(otherPoint);
        /// <summary>
        /// Takes the target as an SAPoint instead of an id. The receiver is still the fresh "P683"
        /// lookup, so the result reflects the engine's state at the moment of the call.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P683").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P683").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P683").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P684
    /// </summary>
    public static class P684
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P684").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P684").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P684").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P684").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P684").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P684 to the point named by the id. The id string is forwarded unchanged, and
        /// its meaning is left entirely to SAPoint.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P684").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P684").DistanceTo(otherPoint);
        /// <summary>
        /// Slope from P684 to a caller-supplied SAPoint. Each call constructs its own receiver, so
        /// repeated calls cost one lookup each rather than sharing one.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P684").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P684").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P684").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P685
    /// </summary>
    public static class P685
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P685").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P685").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P685").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P685").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P685").DistanceTo(otherPointId);
        /// <summary>
        /// Slope with P685 as the origin. This delegates straight to SAPoint.SlopeTo with no checks
        /// of its own, so reading IsValid first is a separate, independent lookup.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P685").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P685").DistanceTo(otherPoint);
        /// <summary>
        /// Overload taking an SAPoint target. The "P685" literal ties this class to exactly one
        /// engine point and must match the class name.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P685").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P685").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P685").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P686
    /// </summary>
    public static class P686
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P686").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P686").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P686").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P686").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P686").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P686 toward the named point, fetched fresh on every call. Values read through
        /// earlier calls are not updated if the engine reassigns the point.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P686").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P686").DistanceTo(otherPoint);
        /// <summary>
        /// SAPoint-target form of the P686 slope. The receiver is rebuilt here, but the argument
        /// object is handed through as the caller supplied it.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P686").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P686").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P686").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P687
    /// </summary>
    public static class P687
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P687").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P687").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P687").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P687").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P687").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P687 to the named id. The direction follows the receiver, so to get the
        /// reverse pair call the other point's class with "P687" as the argument.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P687").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P687").DistanceTo(otherPoint);
        /// <summary>
        /// Same as the string form but with an SAPoint target. Keep the receiver literal "P687" in
        /// step with the class name when copying this block.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P687").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P687").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P687").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P688
    /// </summary>
    public static class P688
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P688").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P688").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P688").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P688").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P688").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P688 toward the named point. Nothing is stored between calls: each one asks
        /// the engine again through a new SAPoint.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P688").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P688").DistanceTo(otherPoint);
        /// <summary>
        /// Overload for an SAPoint target. P688 is resolved anew here, separately from any X, Y,
        /// Offset or Elevation read done just before.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P688").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P688").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P688").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P689
    /// </summary>
    public static class P689
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P689").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P689").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P689").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P689").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P689").DistanceTo(otherPointId);
        /// <summary>
        /// Slope with P689 as the origin. The id is forwarded unchanged, so any handling of an
        /// unknown or empty id is left to SAPoint.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P689").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P689").DistanceTo(otherPoint);
        /// <summary>
        /// SAPoint-target overload of the P689 slope. A fresh receiver per call means two calls can
        /// differ if the engine changes P689 in between.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P689").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P689").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P689").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P690
    /// </summary>
    public static class P690
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P690").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P690").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P690").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P690").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P690").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P690 to the named id. The string literal fixes which engine point this class
        /// reads and must equal the class name.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P690").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P690").DistanceTo(otherPoint);
        /// <summary>
        /// Slope from P690 to an existing SAPoint. Only the receiver is rebuilt; the target is
        /// passed through as given.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P690").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P690").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P690").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P691
    /// </summary>
    public static class P691
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P691").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P691").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P691").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P691").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P691").DistanceTo(otherPointId);
        /// <summary>
        /// Slope with P691 as the origin. Swapping receiver and argument asks for the reverse pair,
        /// because the direction is set by which class is called.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P691").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P691").DistanceTo(otherPoint);
        /// <summary>
        /// SAPoint-target form for P691. Like every member here, it performs its own lookup and
        /// shares no state with the others.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P691").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P691").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P691").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P692
    /// </summary>
    public static class P692
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P692").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P692").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P692").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P692").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P692").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P692 toward the named point. This is a straight delegation, so its result and
        /// failure behaviour are exactly those of SAPoint.SlopeTo.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P692").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P692").DistanceTo(otherPoint);
        /// <summary>
        /// Overload taking an SAPoint for P692. The receiver literal must stay "P692"; a mismatch
        /// would silently measure from a different point.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P692").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P692").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P692").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P693
    /// </summary>
    public static class P693
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P693").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P693").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P693").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P693").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P693").DistanceTo(otherPointId);
        /// <summary>
        /// Slope with P693 as the origin, recomputed on each call from a new SAPoint. Callers that
        /// need a stable value within one step should read it once.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P693").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P693").DistanceTo(otherPoint);
        /// <summary>
        /// SAPoint-target overload of the P693 slope. The target is not rebuilt here, so it is
        /// whatever the caller passes in.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P693").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P693").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P693").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P694
    /// </summary>
    public static class P694
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P694").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P694").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P694").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P694").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P694").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P694 to the named id. The id is passed through unchanged to SAPoint.SlopeTo.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P694").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P694").DistanceTo(otherPoint);
        /// <summary>
        /// Slope from P694 to a caller-held SAPoint. The receiver is looked up again on every call,
        /// never cached.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P694").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P694").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P694").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P695
    /// </summary>
    public static class P695
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P695").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P695").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P695").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P695").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P695").DistanceTo(otherPointId);
        /// <summary>
        /// Slope with P695 as the origin. The literal must match the class name for this typed
        /// access to stay correct.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P695").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P695").DistanceTo(otherPoint);
        /// <summary>
        /// SAPoint-target form for P695. Each call does its own fresh lookup of the receiver.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P695").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P695").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P695").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P696
    /// </summary>
    public static class P696
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P696").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P696").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P696").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P696").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P696").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P696 toward the named point. The direction is fixed by the receiver, not by
        /// the argument.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P696").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P696").DistanceTo(otherPoint);
        /// <summary>
        /// Overload of the P696 slope taking an SAPoint target, which is passed through as given.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P696").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P696").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P696").DistanceToSurface(surface);
    }

    /// <summary>
    /// Strongly-typed API class for point P697
    /// </summary>
    public static class P697
    {
        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public static double X => new SAPoint("P697").X;

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P697").Y;

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        public static double Offset => new SAPoint("P697").Offset;

        /// <summary>
        /// Gets the elevation
        /// </summary>
        public static double Elevation => new SAPoint("P697").Elevation;

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P697").DistanceTo(otherPointId);
        /// <summary>
        /// Slope from P697 to the named id, read fresh from the engine on every call.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P697").SlopeTo(otherPointId);

        /// <summary>
        /// Calculates distance from this point to another point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P697").DistanceTo(otherPoint);
        /// <summary>
        /// SAPoint-target form for P697. The receiver literal must stay equal to the class name.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P697").SlopeTo(otherPoint);

        /// <summary>
        /// Gets whether the point is valid (has been assigned)
        /// </summary>
        public static bool IsValid => new SAPoint("P697").IsValid;

        /// <summary>
        /// Calculates the distance from this point to a surface
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance from this point to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P697").DistanceToSurface(surface);
    }
}
