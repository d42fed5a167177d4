/*
 * Provides seventeen static facades, P341 through P357, each tied to one fixed point identifier
 * string that equals its class name. Every member builds a new SAPoint from that identifier and
 * returns the matching SAPoint property or method result, passing any argument through unchanged.
 * None of the classes holds fields or caches anything, so there is no shared state and no call
 * order to follow, and each read constructs its own instance. Any exception thrown while
 * constructing or querying SAPoint reaches the caller directly, because nothing here catches it.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// P341
    /// </summary>
    public static class P341
    {
        /// <summary>
        /// This property is expression-bodied and getter-only, so it runs on every read rather than
        /// once. Reading X and then Y therefore performs two separate SAPoint constructions for the
        /// same identifier, and there is no setter to assign through.
        /// </summary>
        public static double X => new SAPoint("P341").X;

        public static double Y => new SAPoint("P341").Y;

        public static double Offset => new SAPoint("P341").Offset;

        public static double Elevation => new SAPoint("P341").Elevation;

        /// <summary>
        /// This overload names the other point by identifier. The string is handed to
        /// SAPoint.DistanceTo as given, with no null or empty check here.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P341").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P341").SlopeTo(otherPointId);

        /// <summary>
        /// This overload takes a point already held as an SAPoint. The compiler chooses between it
        /// and the string version from the argument's static type, so no runtime dispatch happens
        /// in this class.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P341").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P341").SlopeTo(otherPoint);

        /// <summary>
        /// This is evaluated on a different SAPoint instance from any later X, Y or DistanceTo
        /// call. Checking it before reading coordinates costs one extra construction, and nothing
        /// here ties its answer to the next read.
        /// </summary>
        public static bool IsValid => new SAPoint("P341").IsValid;

        /// <summary>
        /// The surface argument goes straight to SAPoint.DistanceToSurface; this wrapper does not
        /// inspect or validate it.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P341").DistanceToSurface(surface);
    }

    /// <summary>
    /// P342
    /// </summary>
    public static class P342
    {
        /// <summary>
        /// The literal "P342" is repeated in all ten members of this class and must stay equal to
        /// the class name. Changing it in only some members would make different members of the
        /// same class report on different points.
        /// </summary>
        public static double X => new SAPoint("P342").X;

        public static double Y => new SAPoint("P342").Y;

        public static double Offset => new SAPoint("P342").Offset;

        public static double Elevation => new SAPoint("P342").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P342").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P342").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P342").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P342").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P342").IsValid;

        /// <summary>
        /// This member takes a SurfaceTarget rather than a point, so unlike DistanceTo and SlopeTo
        /// it has no string-identifier overload.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P342").DistanceToSurface(surface);
    }

    /// <summary>
    /// P343
    /// </summary>
    public static class P343
    {
        public static double X => new SAPoint("P343").X;

        public static double Y => new SAPoint("P343").Y;

        public static double Offset => new SAPoint("P343").Offset;

        /// <summary>
        /// Elevation, like Offset above it, is read through a fresh SAPoint("P343"). A caller who
        /// reads both gets values from two constructions, and nothing here makes them come from one
        /// instance.
        /// </summary>
        public static double Elevation => new SAPoint("P343").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P343").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P343").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P343").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P343").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P343").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P343").DistanceToSurface(surface);
    }

    /// <summary>
    /// P344
    /// </summary>
    public static class P344
    {
        public static double X => new SAPoint("P344").X;

        public static double Y => new SAPoint("P344").Y;

        public static double Offset => new SAPoint("P344").Offset;

        public static double Elevation => new SAPoint("P344").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P344").DistanceTo(otherPointId);

        /// <summary>
        /// SlopeTo has the same pair of overloads as DistanceTo, and both hand the other point to
        /// the matching SAPoint method. The meaning and sign of the result are therefore set by
        /// SAPoint, not by this class.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P344").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P344").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P344").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P344").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P344").DistanceToSurface(surface);
    }

    /// <summary>
    /// P345
    /// </summary>
    public static class P345
    {
        public static double X => new SAPoint("P345").X;

        public static double Y => new SAPoint("P345").Y;

        public static double Offset => new SAPoint("P345").Offset;

        public static double Elevation => new SAPoint("P345").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P345").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P345").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P345").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P345").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid is the only member that returns bool; every other member of this class returns
        /// double.
        /// </summary>
        public static bool IsValid => new SAPoint("P345").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P345").DistanceToSurface(surface);
    }

    /// <summary>
    /// P346
    /// </summary>
    public static class P346
    {
        /// <summary>
        /// Because the class is static, callers cannot create or subclass it and reach the point
        /// only through members such as P346.X.
        /// </summary>
        public static double X => new SAPoint("P346").X;

        public static double Y => new SAPoint("P346").Y;

        public static double Offset => new SAPoint("P346").Offset;

        public static double Elevation => new SAPoint("P346").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P346").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P346").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P346").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P346").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P346").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P346").DistanceToSurface(surface);
    }

    /// <summary>
    /// P347
    /// </summary>
    public static class P347
    {
        public static double X => new SAPoint("P347").X;

        public static double Y => new SAPoint("P347").Y;

        public static double Offset => new SAPoint("P347").Offset;

        public static double Elevation => new SAPoint("P347").Elevation;

        /// <summary>
        /// The result is returned exactly as SAPoint gives it; no rounding, unit change or sign
        /// adjustment happens here.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P347").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P347").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P347").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P347").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P347").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P347").DistanceToSurface(surface);
    }

    /// <summary>
    /// P348
    /// </summary>
    public static class P348
    {
        public static double X => new SAPoint("P348").X;

        public static double Y => new SAPoint("P348").Y;

        public static double Offset => new SAPoint("P348").Offset;

        public static double Elevation => new SAPoint("P348").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P348").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P348").SlopeTo(otherPointId);

        /// <summary>
        /// The argument may be any SAPoint, including one built for "P348" itself. This wrapper
        /// does not compare the two identifiers before forwarding.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P348").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P348").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P348").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P348").DistanceToSurface(surface);
    }

    /// <summary>
    /// P349
    /// </summary>
    public static class P349
    {
        /// <summary>
        /// X and Y are independent reads, so a pair such as (P349.X, P349.Y) comes from two
        /// separate instances of SAPoint("P349").
        /// </summary>
        public static double X => new SAPoint("P349").X;

        public static double Y => new SAPoint("P349").Y;

        public static double Offset => new SAPoint("P349").Offset;

        public static double Elevation => new SAPoint("P349").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P349").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P349").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P349").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P349").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P349").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P349").DistanceToSurface(surface);
    }

    /// <summary>
    /// P350
    /// </summary>
    public static class P350
    {
        public static double X => new SAPoint("P350").X;

        public static double Y => new SAPoint("P350").Y;

        public static double Offset => new SAPoint("P350").Offset;

        public static double Elevation => new SAPoint("P350").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P350").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P350").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P350").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P350").SlopeTo(otherPoint);

        /// <summary>
        /// A false result here does not stop the other members of P350 from running. Each of them
        /// still builds its own SAPoint and returns what that instance reports.
        /// </summary>
        public static bool IsValid => new SAPoint("P350").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P350").DistanceToSurface(surface);
    }

    /// <summary>
    /// P351
    /// </summary>
    public static class P351
    {
        /// <summary>
        /// Only the identifier literal sets this class apart from the other sixteen; the member
        /// list, types and forwarding are identical. A change to one member's signature needs the
        /// same change in all seventeen classes for them to stay interchangeable.
        /// </summary>
        public static double X => new SAPoint("P351").X;

        public static double Y => new SAPoint("P351").Y;

        public static double Offset => new SAPoint("P351").Offset;

        public static double Elevation => new SAPoint("P351").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P351").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P351").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P351").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P351").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P351").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P351").DistanceToSurface(surface);
    }

    /// <summary>
    /// P352
    /// </summary>
    public static class P352
    {
        public static double X => new SAPoint("P352").X;

        public static double Y => new SAPoint("P352").Y;

        public static double Offset => new SAPoint("P352").Offset;

        public static double Elevation => new SAPoint("P352").Elevation;

        /// <summary>
        /// The identifier string is not checked against the P341 to P357 range or against any list,
        /// so any string passes through to SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P352").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P352").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P352").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P352").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P352").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P352").DistanceToSurface(surface);
    }

    /// <summary>
    /// P353
    /// </summary>
    public static class P353
    {
        public static double X => new SAPoint("P353").X;

        public static double Y => new SAPoint("P353").Y;

        /// <summary>
        /// Offset and X are separate SAPoint properties and are read separately here; this class
        /// does not derive one from the other.
        /// </summary>
        public static double Offset => new SAPoint("P353").Offset;

        public static double Elevation => new SAPoint("P353").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P353").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P353").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P353").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P353").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P353").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P353").DistanceToSurface(surface);
    }

    /// <summary>
    /// P354
    /// </summary>
    public static class P354
    {
        public static double X => new SAPoint("P354").X;

        public static double Y => new SAPoint("P354").Y;

        public static double Offset => new SAPoint("P354").Offset;

        public static double Elevation => new SAPoint("P354").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P354").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P354").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P354").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P354").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P354").IsValid;

        /// <summary>
        /// SAPoint("P354") is constructed once per call. Measuring against three different surfaces
        /// therefore performs three constructions, one for each surface.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P354").DistanceToSurface(surface);
    }

    /// <summary>
    /// P355
    /// </summary>
    public static class P355
    {
        /// <summary>
        /// As a worked count, reading X, Y, Offset and Elevation once each on P355 performs four
        /// SAPoint constructions.
        /// </summary>
        public static double X => new SAPoint("P355").X;

        public static double Y => new SAPoint("P355").Y;

        public static double Offset => new SAPoint("P355").Offset;

        public static double Elevation => new SAPoint("P355").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P355").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P355").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P355").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P355").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P355").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P355").DistanceToSurface(surface);
    }

    /// <summary>
    /// P356
    /// </summary>
    public static class P356
    {
        public static double X => new SAPoint("P356").X;

        public static double Y => new SAPoint("P356").Y;

        public static double Offset => new SAPoint("P356").Offset;

        public static double Elevation => new SAPoint("P356").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P356").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P356").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P356").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P356").SlopeTo(otherPoint);

        /// <summary>
        /// Like every member, this is recomputed on each read. Two consecutive reads of
        /// P356.IsValid are two constructions, and nothing here makes them agree.
        /// </summary>
        public static bool IsValid => new SAPoint("P356").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P356").DistanceToSurface(surface);
    }

    /// <summary>
    /// P357
    /// </summary>
    public static class P357
    {
        /// <summary>
        /// This last facade in the file follows the same forwarding as P341, with "P357" as the
        /// literal in all ten members.
        /// </summary>
        public static double X => new SAPoint("P357").X;

        public static double Y => new SAPoint("P357").Y;

        public static double Offset => new SAPoint("P357").Offset;

        public static double Elevation => new SAPoint("P357").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("P357").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("P357").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P357").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P357").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("P357").IsValid;

        /// <summary>
        /// The value is the SAPoint result for "P357" and the given surface, returned as a double
        /// without change.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P357").DistanceToSurface(surface);
    }
}
