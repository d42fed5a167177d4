/*
 * Gives code name-based static access to sixteen points, AP836 through AP851, by forwarding every
 * call to SAPoint. Each class has ten expression-bodied members, and each one builds a new SAPoint
 * from the string literal that matches the class name, calls the member of the same name on it,
 * and returns the result unchanged. No class holds fields or shares state, so nothing is cached
 * between reads, and these wrappers require no particular order of calls.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Each member builds its own SAPoint("AP836"), so the class is only shorthand for writing new
    /// SAPoint("AP836") at the call site.
    /// </summary>
    public static class AP836
    {
        /// <summary>
        /// If a caller reads both AP836.X and AP836.Y, it gets them from two separate SAPoint
        /// instances. The pair is consistent only if SAPoint answers the same id the same way
        /// between the two reads.
        /// </summary>
        public static double X => new SAPoint("AP836").X;
        public static double Y => new SAPoint("AP836").Y;
        public static double Offset => new SAPoint("AP836").Offset;
        public static double Elevation => new SAPoint("AP836").Elevation;

        /// <summary>
        /// The id goes through exactly as given. What an empty, null or unknown otherPointId yields
        /// is decided inside SAPoint.DistanceTo, not here.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP836").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP836").SlopeTo(otherPointId);

        /// <summary>
        /// Overload resolution picks this member for an argument typed SAPoint and picks the string
        /// member for a string. An uncast null literal matches both, so AP836.DistanceTo(null) does
        /// not compile.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP836").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP836").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP836").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP836").DistanceToSurface(surface);
    }

    /// <summary>
    /// Has the same shape as AP836. The id literal appears ten times, and every one must equal
    /// "AP837": a single mismatched literal would make that one member report a different point
    /// while the rest report this one.
    /// </summary>
    public static class AP837
    {
        /// <summary>
        /// These getters have no setters, so nothing in this class can move the point or change its
        /// coordinates.
        /// </summary>
        public static double X => new SAPoint("AP837").X;
        public static double Y => new SAPoint("AP837").Y;
        public static double Offset => new SAPoint("AP837").Offset;
        public static double Elevation => new SAPoint("AP837").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP837").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP837").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP837").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP837").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP837").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP837").DistanceToSurface(surface);
    }

    /// <summary>
    /// Reading AP838.X inside a loop constructs one SAPoint on every iteration. Holding a single
    /// new SAPoint("AP838") instead reads all members from one object.
    /// </summary>
    public static class AP838
    {
        public static double X => new SAPoint("AP838").X;
        public static double Y => new SAPoint("AP838").Y;
        public static double Offset => new SAPoint("AP838").Offset;
        public static double Elevation => new SAPoint("AP838").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP838").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP838").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP838").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP838").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP838").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP838").DistanceToSurface(surface);
    }

    /// <summary>
    /// Like the other classes, it keeps no memory of earlier calls, so no member here depends on
    /// another member having run first.
    /// </summary>
    public static class AP839
    {
        public static double X => new SAPoint("AP839").X;
        public static double Y => new SAPoint("AP839").Y;
        public static double Offset => new SAPoint("AP839").Offset;
        public static double Elevation => new SAPoint("AP839").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP839").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP839").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP839").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP839").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid is forwarded like the numeric members. Checking AP839.IsValid and then reading
        /// AP839.Elevation uses two distinct SAPoint objects, and the wrapper does not tie the
        /// check to the later read.
        /// </summary>
        public static bool IsValid => new SAPoint("AP839").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP839").DistanceToSurface(surface);
    }

    /// <summary>
    /// Has the same ten forwarders, built on the id "AP840".
    /// </summary>
    public static class AP840
    {
        public static double X => new SAPoint("AP840").X;
        public static double Y => new SAPoint("AP840").Y;
        public static double Offset => new SAPoint("AP840").Offset;
        public static double Elevation => new SAPoint("AP840").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP840").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP840").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP840").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP840").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP840").IsValid;

        /// <summary>
        /// The SurfaceTarget argument goes straight to SAPoint.DistanceToSurface. This class adds
        /// no check for a null or unusable target.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP840").DistanceToSurface(surface);
    }

    /// <summary>
    /// Has the same ten forwarders, built on the id "AP841".
    /// </summary>
    public static class AP841
    {
        public static double X => new SAPoint("AP841").X;
        public static double Y => new SAPoint("AP841").Y;
        public static double Offset => new SAPoint("AP841").Offset;
        public static double Elevation => new SAPoint("AP841").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP841").DistanceTo(otherPointId);

        /// <summary>
        /// AP841 is always the receiving point, and the argument is the other point. So
        /// AP841.SlopeTo("AP842") runs new SAPoint("AP841").SlopeTo("AP842"). Swapping the ids
        /// calls the method on the other point, and whether that changes the sign is up to SAPoint.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP841").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP841").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP841").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP841").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP841").DistanceToSurface(surface);
    }

    /// <summary>
    /// The id "AP842" is a compile-time literal, and the class offers no way to aim it at another
    /// point at run time. A variable id needs SAPoint used directly.
    /// </summary>
    public static class AP842
    {
        public static double X => new SAPoint("AP842").X;
        public static double Y => new SAPoint("AP842").Y;
        public static double Offset => new SAPoint("AP842").Offset;
        public static double Elevation => new SAPoint("AP842").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP842").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP842").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP842").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP842").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP842").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP842").DistanceToSurface(surface);
    }

    /// <summary>
    /// Has the same ten forwarders, built on the id "AP843".
    /// </summary>
    public static class AP843
    {
        public static double X => new SAPoint("AP843").X;
        public static double Y => new SAPoint("AP843").Y;
        public static double Offset => new SAPoint("AP843").Offset;
        public static double Elevation => new SAPoint("AP843").Elevation;

        /// <summary>
        /// AP843.DistanceTo("AP844") and AP844.DistanceTo("AP843") are calls on different SAPoint
        /// receivers, and nothing in this code makes them agree.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP843").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP843").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP843").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP843").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP843").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP843").DistanceToSurface(surface);
    }

    /// <summary>
    /// Has the same ten forwarders, built on the id "AP844".
    /// </summary>
    public static class AP844
    {
        public static double X => new SAPoint("AP844").X;
        public static double Y => new SAPoint("AP844").Y;
        public static double Offset => new SAPoint("AP844").Offset;
        public static double Elevation => new SAPoint("AP844").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP844").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP844").SlopeTo(otherPointId);

        /// <summary>
        /// AP844.DistanceTo(new SAPoint("AP845")) and AP844.DistanceTo("AP845") reach different
        /// SAPoint overloads, so any difference between them comes from SAPoint.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP844").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP844").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP844").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP844").DistanceToSurface(surface);
    }

    /// <summary>
    /// A static class cannot be instantiated or passed as a value. To hand AP845 to another point's
    /// SAPoint overload, pass new SAPoint("AP845") or pass the string "AP845" to the string
    /// overload.
    /// </summary>
    public static class AP845
    {
        public static double X => new SAPoint("AP845").X;
        public static double Y => new SAPoint("AP845").Y;
        public static double Offset => new SAPoint("AP845").Offset;
        public static double Elevation => new SAPoint("AP845").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP845").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP845").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP845").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP845").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP845").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP845").DistanceToSurface(surface);
    }

    /// <summary>
    /// All members return double except IsValid, which returns bool. No rounding, unit conversion
    /// or clamping is applied on the way through.
    /// </summary>
    public static class AP846
    {
        public static double X => new SAPoint("AP846").X;
        public static double Y => new SAPoint("AP846").Y;
        public static double Offset => new SAPoint("AP846").Offset;
        public static double Elevation => new SAPoint("AP846").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP846").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP846").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP846").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP846").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP846").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP846").DistanceToSurface(surface);
    }

    /// <summary>
    /// There is no try or catch here, so any exception thrown by the SAPoint constructor or by a
    /// forwarded member reaches the caller unchanged.
    /// </summary>
    public static class AP847
    {
        public static double X => new SAPoint("AP847").X;
        public static double Y => new SAPoint("AP847").Y;
        public static double Offset => new SAPoint("AP847").Offset;
        public static double Elevation => new SAPoint("AP847").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP847").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP847").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP847").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP847").SlopeTo(otherPoint);

        /// <summary>
        /// The result is recomputed from a fresh SAPoint on every read, so two reads can differ
        /// only if whatever SAPoint consults changes in between.
        /// </summary>
        public static bool IsValid => new SAPoint("AP847").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP847").DistanceToSurface(surface);
    }

    /// <summary>
    /// Y and Elevation are separate forwarded getters. This class defines no relation between them
    /// and simply returns what SAPoint reports for each.
    /// </summary>
    public static class AP848
    {
        public static double X => new SAPoint("AP848").X;
        public static double Y => new SAPoint("AP848").Y;
        public static double Offset => new SAPoint("AP848").Offset;
        public static double Elevation => new SAPoint("AP848").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP848").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP848").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP848").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP848").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP848").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP848").DistanceToSurface(surface);
    }

    /// <summary>
    /// The classes are not linked by their numbering. AP849 never refers to AP848 or AP850, and
    /// each class answers only for its own literal id.
    /// </summary>
    public static class AP849
    {
        public static double X => new SAPoint("AP849").X;
        public static double Y => new SAPoint("AP849").Y;
        public static double Offset => new SAPoint("AP849").Offset;
        public static double Elevation => new SAPoint("AP849").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP849").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP849").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP849").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP849").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP849").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP849").DistanceToSurface(surface);
    }

    /// <summary>
    /// Members of SAPoint are not exposed here automatically. A new forwarder has to be written by
    /// hand in every class, with that class's own literal.
    /// </summary>
    public static class AP850
    {
        public static double X => new SAPoint("AP850").X;
        public static double Y => new SAPoint("AP850").Y;
        public static double Offset => new SAPoint("AP850").Offset;
        public static double Elevation => new SAPoint("AP850").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP850").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP850").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP850").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP850").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP850").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP850").DistanceToSurface(surface);
    }

    /// <summary>
    /// Last of the sixteen classes. Its ten members follow the same pattern, and its id literal
    /// must stay "AP851" in all of them.
    /// </summary>
    public static class AP851
    {
        public static double X => new SAPoint("AP851").X;
        public static double Y => new SAPoint("AP851").Y;
        public static double Offset => new SAPoint("AP851").Offset;
        public static double Elevation => new SAPoint("AP851").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP851").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP851").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP851").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP851").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP851").IsValid;

        /// <summary>
        /// Like every other member here, this one returns exactly what SAPoint produces, with the
        /// surface argument untouched.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP851").DistanceToSurface(surface);
    }
}
