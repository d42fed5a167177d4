/*
 * Provides seventeen static classes, P460 through P476, that give type-name access to one SAPoint
 * each, chosen by a string id equal to the class name. Every property and method is a one-line
 * forward: it constructs a new SAPoint from that fixed id and returns the matching member of that
 * instance, passing any argument through unchanged. None of the classes holds a field, so there is
 * no shared state and no required call order, and each access repeats the construction. The
 * classes differ only in their id literal.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API {

    /// <summary>
    /// Static, so it cannot be instantiated or passed as a value, and callers write P460.X and
    /// similar. The literal "P460" inside each member, not the class name, decides which SAPoint is
    /// built, so a renamed or copied class needs all ten literals changed with it.
    /// </summary>
    public static class P460 {
        /// <summary>
        /// Expression-bodied, so the getter runs on every read: reading X and then Y constructs two
        /// separate SAPoint instances, and nothing is cached between the reads.
        /// </summary>
        public static double X => new SAPoint("P460").X;
        public static double Y => new SAPoint("P460").Y;
        public static double Offset => new SAPoint("P460").Offset;
        public static double Elevation => new SAPoint("P460").Elevation;
        /// <summary>
        /// The string overload forwards otherPointId as given, with no null or existence check in
        /// this class; what an unknown id yields is decided inside SAPoint.DistanceTo.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P460").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P460").SlopeTo(otherPointId);
        /// <summary>
        /// The SAPoint overloads let a caller pass an instance it already holds instead of an id,
        /// yet this side is still a freshly built SAPoint("P460") on each call.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P460").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P460").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid comes from its own instance, so a check such as P460.IsValid followed by P460.X
        /// consults two different SAPoint objects rather than one.
        /// </summary>
        public static bool IsValid => new SAPoint("P460").IsValid;
        /// <summary>
        /// surface is handed straight to SAPoint.DistanceToSurface, and this class adds no handling
        /// of its own.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P460").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P461". The receiver is always the SAPoint built from this class's id and the
    /// argument is the other side, so P461.SlopeTo("P460") and P460.SlopeTo("P461") pass the two
    /// ids in opposite roles.
    /// </summary>
    public static class P461 {
        public static double X => new SAPoint("P461").X;
        public static double Y => new SAPoint("P461").Y;
        public static double Offset => new SAPoint("P461").Offset;
        public static double Elevation => new SAPoint("P461").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P461").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P461").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P461").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P461").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P461").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P461").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P462"; as a traced example, P462.Offset evaluates new SAPoint("P462").Offset and
    /// returns that double unchanged.
    /// </summary>
    public static class P462 {
        public static double X => new SAPoint("P462").X;
        public static double Y => new SAPoint("P462").Y;
        public static double Offset => new SAPoint("P462").Offset;
        public static double Elevation => new SAPoint("P462").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P462").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P462").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P462").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P462").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P462").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P462").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P463". Like every class here it has ten members: four double properties (X, Y,
    /// Offset, Elevation), one bool property (IsValid) and five methods.
    /// </summary>
    public static class P463 {
        public static double X => new SAPoint("P463").X;
        public static double Y => new SAPoint("P463").Y;
        public static double Offset => new SAPoint("P463").Offset;
        public static double Elevation => new SAPoint("P463").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P463").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P463").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P463").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P463").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P463").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P463").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P464". The forwarding bodies are identical across all seventeen classes, so a
    /// change to one, such as a new parameter on DistanceToSurface, has to be repeated in each to
    /// keep them alike.
    /// </summary>
    public static class P464 {
        public static double X => new SAPoint("P464").X;
        public static double Y => new SAPoint("P464").Y;
        public static double Offset => new SAPoint("P464").Offset;
        public static double Elevation => new SAPoint("P464").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P464").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P464").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P464").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P464").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P464").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P464").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P465". Each member is static and stateless here, so P465.Elevation needs no
    /// instance or initialization in this class; the only work is the SAPoint construction and the
    /// member read.
    /// </summary>
    public static class P465 {
        public static double X => new SAPoint("P465").X;
        public static double Y => new SAPoint("P465").Y;
        public static double Offset => new SAPoint("P465").Offset;
        public static double Elevation => new SAPoint("P465").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P465").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P465").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P465").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P465").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P465").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P465").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P466". Traced: P466.SlopeTo("P470") evaluates new SAPoint("P466").SlopeTo("P470"),
    /// so "P466" is the receiver id and "P470" arrives as otherPointId.
    /// </summary>
    public static class P466 {
        public static double X => new SAPoint("P466").X;
        public static double Y => new SAPoint("P466").Y;
        public static double Offset => new SAPoint("P466").Offset;
        public static double Elevation => new SAPoint("P466").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P466").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P466").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P466").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P466").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P466").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P466").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P467", with the same forwarding layout as P460.
    /// </summary>
    public static class P467 {
        public static double X => new SAPoint("P467").X;
        public static double Y => new SAPoint("P467").Y;
        public static double Offset => new SAPoint("P467").Offset;
        public static double Elevation => new SAPoint("P467").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P467").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P467").SlopeTo(otherPointId);
        /// <summary>
        /// Another static class such as P470 cannot be passed here, since a static class cannot be
        /// a parameter type; a caller supplies either its id string or an SAPoint instance.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P467").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P467").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P467").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P467").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P468". The id literal appears ten times below, so searching for the literal finds
    /// every use, while the class name itself is never handed to SAPoint.
    /// </summary>
    public static class P468 {
        public static double X => new SAPoint("P468").X;
        public static double Y => new SAPoint("P468").Y;
        public static double Offset => new SAPoint("P468").Offset;
        public static double Elevation => new SAPoint("P468").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P468").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P468").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P468").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P468").SlopeTo(otherPoint);
        /// <summary>
        /// The only bool member; the other nine return double, and this class does not turn a false
        /// result into an exception or a default.
        /// </summary>
        public static bool IsValid => new SAPoint("P468").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P468").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P469". Properties and methods here return whatever SAPoint reports, with no
    /// rounding, clamping or unit change in between.
    /// </summary>
    public static class P469 {
        public static double X => new SAPoint("P469").X;
        public static double Y => new SAPoint("P469").Y;
        public static double Offset => new SAPoint("P469").Offset;
        public static double Elevation => new SAPoint("P469").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P469").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P469").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P469").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P469").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P469").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P469").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P470". Two reads in one expression, such as P470.X - P470.Y, construct two SAPoint
    /// instances, one for each operand.
    /// </summary>
    public static class P470 {
        public static double X => new SAPoint("P470").X;
        public static double Y => new SAPoint("P470").Y;
        public static double Offset => new SAPoint("P470").Offset;
        public static double Elevation => new SAPoint("P470").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P470").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P470").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P470").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P470").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P470").IsValid;
        /// <summary>
        /// The surface argument is forwarded as is, so whatever SurfaceTarget the caller chose is
        /// the one SAPoint measures against.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P470").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P471", with the same ten forwarding members.
    /// </summary>
    public static class P471 {
        public static double X => new SAPoint("P471").X;
        public static double Y => new SAPoint("P471").Y;
        public static double Offset => new SAPoint("P471").Offset;
        public static double Elevation => new SAPoint("P471").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P471").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P471").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P471").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P471").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P471").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P471").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P472". Because nothing is cached, any change SAPoint sees between two reads shows
    /// up in the second read, not held over from the first.
    /// </summary>
    public static class P472 {
        public static double X => new SAPoint("P472").X;
        public static double Y => new SAPoint("P472").Y;
        public static double Offset => new SAPoint("P472").Offset;
        public static double Elevation => new SAPoint("P472").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P472").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P472").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P472").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P472").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P472").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P472").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P473", with no fields and no static constructor, so touching the class runs
    /// nothing beyond the member that is called.
    /// </summary>
    public static class P473 {
        public static double X => new SAPoint("P473").X;
        public static double Y => new SAPoint("P473").Y;
        public static double Offset => new SAPoint("P473").Offset;
        public static double Elevation => new SAPoint("P473").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P473").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P473").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P473").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P473").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P473").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P473").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P474". DistanceTo and SlopeTo each have a string overload and an SAPoint overload,
    /// chosen by the compiler from the argument's static type.
    /// </summary>
    public static class P474 {
        public static double X => new SAPoint("P474").X;
        public static double Y => new SAPoint("P474").Y;
        public static double Offset => new SAPoint("P474").Offset;
        public static double Elevation => new SAPoint("P474").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P474").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P474").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P474").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P474").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P474").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P474").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P475", with the same forwarding layout as the classes above.
    /// </summary>
    public static class P475 {
        public static double X => new SAPoint("P475").X;
        public static double Y => new SAPoint("P475").Y;
        public static double Offset => new SAPoint("P475").Offset;
        public static double Elevation => new SAPoint("P475").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P475").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P475").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P475").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P475").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P475").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P475").DistanceToSurface(surface);
    }

    /// <summary>
    /// Bound to "P476", the last of the seventeen; each of its ten members builds new
    /// SAPoint("P476") and returns that instance's value.
    /// </summary>
    public static class P476 {
        public static double X => new SAPoint("P476").X;
        public static double Y => new SAPoint("P476").Y;
        public static double Offset => new SAPoint("P476").Offset;
        public static double Elevation => new SAPoint("P476").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P476").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P476").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P476").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P476").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P476").IsValid;
        /// <summary>
        /// As in every class here, the SAPoint built for this call is not kept after the value is
        /// returned.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P476").DistanceToSurface(surface);
    }
}
