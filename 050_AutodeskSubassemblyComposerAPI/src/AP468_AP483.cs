/*
 * Exposes sixteen points, AP468 through AP483, as static classes. Every member builds a new
 * SAPoint from that class's id string and forwards to the SAPoint member of the same name,
 * returning its result unchanged. No class holds fields or shared state, so these members need no
 * call order. Each call resolves the point afresh when it runs. The classes differ only in the id
 * literal they pass, and in every class shown that literal equals the class name.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// API access to point AP468
    /// </summary>
    public static class AP468
    {
        /// <summary>
        /// X is not cached: each read constructs SAPoint("AP468") and returns its X. Reading
        /// AP468.X and then AP468.Y therefore builds two separate SAPoint objects, each reflecting
        /// whatever SAPoint sees at that moment.
        /// </summary>
        public static double X => new SAPoint("AP468").X;
        public static double Y => new SAPoint("AP468").Y;
        public static double Offset => new SAPoint("AP468").Offset;
        public static double Elevation => new SAPoint("AP468").Elevation;
        /// <summary>
        /// The string overload hands otherPointId through untouched, so AP468.DistanceTo("AP469")
        /// runs as new SAPoint("AP468").DistanceTo("AP469"). How an unknown or empty id is treated
        /// is decided entirely inside SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP468").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP468").SlopeTo(otherPointId);
        /// <summary>
        /// This differs from the string overload only in taking an existing SAPoint instance. C#
        /// chooses between the two at compile time from the static type of the argument.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP468").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP468").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid comes from its own fresh SAPoint, just like the coordinate properties. Checking
        /// it and then reading X means two separate constructions rather than one guarded access to
        /// a single object.
        /// </summary>
        public static bool IsValid => new SAPoint("AP468").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP468").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP469
    /// </summary>
    public static class AP469
    {
        /// <summary>
        /// The literal "AP469" alone selects the point. If any of this class's ten members passed a
        /// different literal, it would read another point while still being called through AP469,
        /// so all of them must use the same string.
        /// </summary>
        public static double X => new SAPoint("AP469").X;
        public static double Y => new SAPoint("AP469").Y;
        public static double Offset => new SAPoint("AP469").Offset;
        public static double Elevation => new SAPoint("AP469").Elevation;
        /// <summary>
        /// AP469 is always the receiver here and otherPointId the argument: AP469.SlopeTo("AP470")
        /// becomes new SAPoint("AP469").SlopeTo("AP470").
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP469").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP469").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP469").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP469").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP469").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP469").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP470
    /// </summary>
    public static class AP470
    {
        /// <summary>
        /// Every property here is expression-bodied with only a getter, so none of these values can
        /// be assigned through AP470. A change to the point must go through whatever SAPoint itself
        /// offers.
        /// </summary>
        public static double X => new SAPoint("AP470").X;
        public static double Y => new SAPoint("AP470").Y;
        public static double Offset => new SAPoint("AP470").Offset;
        public static double Elevation => new SAPoint("AP470").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP470").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP470").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP470").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP470").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP470").IsValid;
        /// <summary>
        /// The surface argument is forwarded as is, with no check in this class. The distance is
        /// whatever SAPoint.DistanceToSurface returns for the point built from "AP470".
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP470").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP471
    /// </summary>
    public static class AP471
    {
        public static double X => new SAPoint("AP471").X;
        public static double Y => new SAPoint("AP471").Y;
        /// <summary>
        /// Offset is forwarded with no unit conversion, rounding or sign change. It returns exactly
        /// the double that SAPoint("AP471").Offset yields.
        /// </summary>
        public static double Offset => new SAPoint("AP471").Offset;
        public static double Elevation => new SAPoint("AP471").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP471").DistanceTo(otherPointId);
        /// <summary>
        /// No exception handling wraps these calls. Anything thrown by the SAPoint constructor or
        /// by SlopeTo reaches the caller of AP471.SlopeTo directly.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP471").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP471").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP471").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP471").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP471").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP472
    /// </summary>
    public static class AP472
    {
        public static double X => new SAPoint("AP472").X;
        public static double Y => new SAPoint("AP472").Y;
        public static double Offset => new SAPoint("AP472").Offset;
        /// <summary>
        /// Elevation, like Offset and the coordinates, is a read-through value: nothing in AP472
        /// stores it between calls.
        /// </summary>
        public static double Elevation => new SAPoint("AP472").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP472").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP472").SlopeTo(otherPointId);
        /// <summary>
        /// Passing an SAPoint that was itself built from "AP472" measures the point against itself.
        /// This class does not detect that case, and the result is up to SAPoint.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP472").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP472").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP472").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP472").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP473
    /// </summary>
    public static class AP473
    {
        public static double X => new SAPoint("AP473").X;
        /// <summary>
        /// AP473 is a static class, so it cannot be instantiated. Its members are reached as
        /// AP473.Y, and each access repeats the construction of SAPoint("AP473").
        /// </summary>
        public static double Y => new SAPoint("AP473").Y;
        public static double Offset => new SAPoint("AP473").Offset;
        public static double Elevation => new SAPoint("AP473").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP473").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP473").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP473").DistanceTo(otherPoint);
        /// <summary>
        /// AP473.SlopeTo(p) and p.SlopeTo("AP473") use different receivers. Whether they give equal
        /// results is not settled here, since both forward to SAPoint unchanged.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP473").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP473").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP473").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP474
    /// </summary>
    public static class AP474
    {
        /// <summary>
        /// A member added to this class should follow the same one-line pattern with the literal
        /// "AP474". That keeps it consistent with the other ten members, which never share an
        /// SAPoint between them.
        /// </summary>
        public static double X => new SAPoint("AP474").X;
        public static double Y => new SAPoint("AP474").Y;
        public static double Offset => new SAPoint("AP474").Offset;
        public static double Elevation => new SAPoint("AP474").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP474").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP474").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP474").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP474").SlopeTo(otherPoint);
        /// <summary>
        /// A false result from IsValid is not acted on anywhere in AP474. The other members still
        /// construct SAPoint("AP474") and forward regardless, so callers who care must test IsValid
        /// themselves.
        /// </summary>
        public static bool IsValid => new SAPoint("AP474").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP474").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP475
    /// </summary>
    public static class AP475
    {
        public static double X => new SAPoint("AP475").X;
        public static double Y => new SAPoint("AP475").Y;
        public static double Offset => new SAPoint("AP475").Offset;
        public static double Elevation => new SAPoint("AP475").Elevation;
        /// <summary>
        /// Distances are returned as double exactly as SAPoint computes them. For example,
        /// AP475.DistanceTo("AP476") yields new SAPoint("AP475").DistanceTo("AP476") with no
        /// post-processing.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP475").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP475").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP475").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP475").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP475").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP475").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP476
    /// </summary>
    public static class AP476
    {
        public static double X => new SAPoint("AP476").X;
        public static double Y => new SAPoint("AP476").Y;
        public static double Offset => new SAPoint("AP476").Offset;
        /// <summary>
        /// The elevation read here belongs to the point named by "AP476". Changing the literal
        /// would quietly move this member to another point without any compile error.
        /// </summary>
        public static double Elevation => new SAPoint("AP476").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP476").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP476").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP476").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP476").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP476").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP476").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP477
    /// </summary>
    public static class AP477
    {
        public static double X => new SAPoint("AP477").X;
        public static double Y => new SAPoint("AP477").Y;
        /// <summary>
        /// Reading Offset and Elevation for AP477 in one expression still creates two SAPoint
        /// objects from "AP477", one per property access.
        /// </summary>
        public static double Offset => new SAPoint("AP477").Offset;
        public static double Elevation => new SAPoint("AP477").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP477").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP477").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP477").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP477").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP477").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP477").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP478
    /// </summary>
    public static class AP478
    {
        public static double X => new SAPoint("AP478").X;
        public static double Y => new SAPoint("AP478").Y;
        public static double Offset => new SAPoint("AP478").Offset;
        public static double Elevation => new SAPoint("AP478").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP478").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP478").SlopeTo(otherPointId);
        /// <summary>
        /// This instance overload forwards the given SAPoint reference directly and does not check
        /// it for null. Any null handling is left to SAPoint.DistanceTo.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP478").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP478").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP478").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP478").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP479
    /// </summary>
    public static class AP479
    {
        public static double X => new SAPoint("AP479").X;
        public static double Y => new SAPoint("AP479").Y;
        /// <summary>
        /// For AP479 as for the others, no value is memoized, so repeated reads in a loop repeat
        /// the SAPoint construction on every iteration.
        /// </summary>
        public static double Offset => new SAPoint("AP479").Offset;
        public static double Elevation => new SAPoint("AP479").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP479").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP479").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP479").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP479").SlopeTo(otherPoint);
        /// <summary>
        /// This is the only bool member in the class. The other nine members return double, passed
        /// through from SAPoint.
        /// </summary>
        public static bool IsValid => new SAPoint("AP479").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP479").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP480
    /// </summary>
    public static class AP480
    {
        public static double X => new SAPoint("AP480").X;
        public static double Y => new SAPoint("AP480").Y;
        public static double Offset => new SAPoint("AP480").Offset;
        public static double Elevation => new SAPoint("AP480").Elevation;
        /// <summary>
        /// AP480.DistanceTo("AP480") passes the class's own id as the argument. The class forwards
        /// it like any other id, and the result depends on SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP480").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP480").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP480").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP480").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP480").IsValid;
        /// <summary>
        /// The surface is passed by reference exactly as received. AP480 holds no reference to it
        /// after the call returns.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP480").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP481
    /// </summary>
    public static class AP481
    {
        public static double X => new SAPoint("AP481").X;
        public static double Y => new SAPoint("AP481").Y;
        public static double Offset => new SAPoint("AP481").Offset;
        public static double Elevation => new SAPoint("AP481").Elevation;
        /// <summary>
        /// The pattern holds for AP481: the receiver is built from "AP481" and the caller's id is
        /// forwarded unchanged, so only the literal distinguishes this class from its neighbours.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP481").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP481").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP481").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP481").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP481").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP481").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP482
    /// </summary>
    public static class AP482
    {
        /// <summary>
        /// X for AP482 is computed on a fresh SAPoint each time. Two reads separated by other work
        /// can differ if whatever SAPoint reads changed in between.
        /// </summary>
        public static double X => new SAPoint("AP482").X;
        public static double Y => new SAPoint("AP482").Y;
        public static double Offset => new SAPoint("AP482").Offset;
        public static double Elevation => new SAPoint("AP482").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP482").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP482").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP482").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP482").SlopeTo(otherPoint);
        /// <summary>
        /// Validity is queried independently of the measurement members. A caller reading IsValid
        /// and then SlopeTo on AP482 makes two constructions, not one shared object.
        /// </summary>
        public static bool IsValid => new SAPoint("AP482").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP482").DistanceToSurface(surface);
    }

    /// <summary>
    /// API access to point AP483
    /// </summary>
    public static class AP483
    {
        /// <summary>
        /// AP483 is the last class in the sequence. It follows the same rule that the literal
        /// "AP483" must match in all ten members.
        /// </summary>
        public static double X => new SAPoint("AP483").X;
        public static double Y => new SAPoint("AP483").Y;
        public static double Offset => new SAPoint("AP483").Offset;
        public static double Elevation => new SAPoint("AP483").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP483").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP483").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP483").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP483").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP483").IsValid;
        /// <summary>
        /// As in every class, DistanceToSurface forwards the SurfaceTarget to SAPoint("AP483")
        /// unchanged and returns its double result directly.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP483").DistanceToSurface(surface);
    }
}
