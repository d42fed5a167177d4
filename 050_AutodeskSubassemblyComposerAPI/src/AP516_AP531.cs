/*
 * Sixteen static classes, AP516 through AP531, each act as a fixed-id front for one SAPoint from
 * the WorkflowEngine namespace. Every member builds a new SAPoint from its class's literal id
 * string, calls the member of the same name on it, and returns that result unchanged. No class has
 * a field, so nothing is shared between calls and no call order is needed; each read starts from a
 * fresh instance. The two overloads of DistanceTo and SlopeTo differ only in whether the other
 * point is named by an id string or passed as an SAPoint. DistanceToSurface passes its
 * SurfaceTarget straight through.
 */
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Static class with no fields. Every member below constructs its own SAPoint from the literal
    /// "AP516", so reading X and then Y builds two separate instances instead of reusing one.
    /// </summary>
    public static class AP516 {
        /// <summary>
        /// Expression-bodied property, so the SAPoint is constructed again on every read, and any
        /// cost or effect of that constructor comes back each time X is read.
        /// </summary>
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP516").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP516").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP516").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP516").Elevation;
        /// <summary>
        /// The other point's id string is passed as given, so the handling of a null, empty or
        /// unknown id is decided by SAPoint.DistanceTo(string), not here.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP516").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP516").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP516").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP516").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP516").IsValid;
        /// <summary>
        /// The surface argument is passed on untouched, and the result is whatever
        /// SAPoint.DistanceToSurface returns for the instance built from "AP516".
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP516").DistanceToSurface(surface);
    }
    /// <summary>
    /// Same shape as AP516, using the literal "AP517". The class name and the literal in all ten
    /// members must match for a caller of AP517 to reach the point with that id.
    /// </summary>
    public static class AP517 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP517").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP517").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP517").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP517").Elevation;
        /// <summary>
        /// Worked trace: AP517.DistanceTo("AP518") constructs SAPoint("AP517") and calls its string
        /// overload with "AP518". The wrapper adds no arithmetic of its own.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP517").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP517").SlopeTo(otherPointId);
        /// <summary>
        /// The compiler picks this overload when the argument's static type is SAPoint. A string
        /// argument selects the overload two lines above instead.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP517").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP517").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP517").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP517").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP518". Like its neighbours, it keeps no state between calls, so
    /// concurrent or repeated use of its members shares nothing inside this class.
    /// </summary>
    public static class AP518 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP518").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP518").Y;
        /// <summary>
        /// Offset and Elevation read from separate SAPoint instances, so fetching both costs two
        /// constructions of SAPoint("AP518").
        /// </summary>
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP518").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP518").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP518").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP518").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP518").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP518").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is read from a newly built SAPoint("AP518"). Nothing here caches it, so each
        /// read is answered by a separate instance, and a check followed by another member call
        /// involves two different objects.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP518").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP518").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP519", built member for member like the classes before it.
    /// </summary>
    public static class AP519 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP519").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP519").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP519").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP519").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP519").DistanceTo(otherPointId);
        /// <summary>
        /// Worked trace: AP519.SlopeTo("AP516") builds SAPoint("AP519") and calls SlopeTo("AP516")
        /// on it. The receiver is always this class's point, and the argument is the other end.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP519").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP519").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP519").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP519").IsValid;
        /// <summary>
        /// The SurfaceTarget reference is forwarded as received, so a null surface reaches
        /// SAPoint.DistanceToSurface unchanged.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP519").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP520". When editing one member, keep the literal identical across
    /// all ten lines, because each line builds its own SAPoint.
    /// </summary>
    public static class AP520 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP520").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP520").Y;
        /// <summary>
        /// Offset goes through the same per-read construction as X and Y. Its value comes entirely
        /// from SAPoint's Offset on the instance built from "AP520".
        /// </summary>
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP520").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP520").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP520").DistanceTo(otherPointId);
        /// <summary>
        /// The string overload takes the other point by id, so the caller needs no SAPoint object.
        /// Swapping the receiver and the argument means calling the other class instead, for
        /// example AP521.SlopeTo("AP520").
        /// </summary>
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP520").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP520").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP520").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP520").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP520").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP521". Its public surface is the same ten members as every other
    /// class in this namespace, so callers can switch between points by changing only the class
    /// name.
    /// </summary>
    public static class AP521 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP521").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP521").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP521").Offset;
        /// <summary>
        /// Elevation, like every member here, is a single forwarding call with no conversion or
        /// rounding in between.
        /// </summary>
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP521").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP521").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP521").SlopeTo(otherPointId);
        /// <summary>
        /// Passing an existing SAPoint avoids building one for the other end. The receiver side is
        /// still rebuilt from "AP521" on each call.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP521").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP521").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP521").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP521").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP522", with no constructor, field or static initializer, so the
    /// class does no work until one of its members is called.
    /// </summary>
    public static class AP522 {
        /// <summary>
        /// Each access to X makes its own SAPoint("AP522"). Code that needs several coordinates of
        /// this point repeatedly can construct one SAPoint("AP522") itself and read from it.
        /// </summary>
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP522").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP522").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP522").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP522").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP522").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP522").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP522").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP522").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP522").IsValid;
        /// <summary>
        /// The return value comes straight from SAPoint.DistanceToSurface. Any sign convention or
        /// unit is the one that method uses.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP522").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP523". The static classes are independent of one another, and none
    /// of them calls another class in this namespace.
    /// </summary>
    public static class AP523 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP523").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP523").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP523").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP523").Elevation;
        /// <summary>
        /// Worked trace: AP523.DistanceTo("AP523") builds SAPoint("AP523") and passes its own id as
        /// the other point. The wrapper does not treat that case specially.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP523").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP523").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP523").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP523").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid carries no guard for the other members. X, Y and the rest are forwarded whether
        /// or not a prior IsValid read was true.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP523").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP523").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP524", following the same member order as AP516: coordinates, then
    /// distance and slope pairs, then IsValid and DistanceToSurface.
    /// </summary>
    public static class AP524 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP524").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP524").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP524").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP524").Elevation;
        /// <summary>
        /// The id argument is a plain string with no check here against the AP516 to AP531 range,
        /// so any id SAPoint accepts can be used as the other point.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP524").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP524").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP524").DistanceTo(otherPoint);
        /// <summary>
        /// SAPoint overload of SlopeTo for the point built from "AP524". The other point's instance
        /// is created and owned by the caller.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP524").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP524").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP524").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP525". Its members return double or bool, so no SAPoint built
    /// inside ever escapes to the caller.
    /// </summary>
    public static class AP525 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP525").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP525").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP525").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP525").Elevation;
        /// <summary>
        /// Worked trace: AP525.DistanceTo("AP526") and AP526.DistanceTo("AP525") each construct a
        /// different receiver. Whether the two results agree depends on SAPoint.DistanceTo, not on
        /// these wrappers.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP525").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP525").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP525").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP525").SlopeTo(otherPoint);
        /// <summary>
        /// Each IsValid read constructs SAPoint("AP525") anew, as the coordinate properties do.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP525").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP525").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP526". Renaming the class does not change the literal, and
    /// changing the literal does not change the class name, so the two must be edited together.
    /// </summary>
    public static class AP526 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP526").X;
        /// <summary>
        /// Y is read from its own instance, independent of the instance used for X on the line
        /// above.
        /// </summary>
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP526").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP526").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP526").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP526").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP526").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP526").DistanceTo(otherPoint);
        /// <summary>
        /// The slope is taken from this class's point toward the SAPoint argument, with the
        /// receiver built from "AP526".
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP526").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP526").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP526").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP527", giving callers the same point data without constructing
    /// SAPoint by hand.
    /// </summary>
    public static class AP527 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP527").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP527").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP527").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP527").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP527").DistanceTo(otherPointId);
        /// <summary>
        /// Worked trace: AP527.SlopeTo("AP528") builds SAPoint("AP527") and forwards "AP528". Any
        /// error the string overload raises for that id reaches the caller, because nothing here
        /// catches it.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP527").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP527").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP527").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP527").IsValid;
        /// <summary>
        /// The surface measurement depends only on the SurfaceTarget passed in and the point built
        /// from "AP527". The class adds no default surface.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP527").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP528". Like every class here, it is static, so it cannot be
    /// instantiated or passed around as a point object. Callers that need an SAPoint value must
    /// build one directly.
    /// </summary>
    public static class AP528 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP528").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP528").Y;
        /// <summary>
        /// Offset forwards from a fresh SAPoint("AP528"). No other member's call affects it,
        /// because no field exists for a call to change.
        /// </summary>
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP528").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP528").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP528").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP528").SlopeTo(otherPointId);
        /// <summary>
        /// The argument may be any SAPoint, including one built from "AP528" itself.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP528").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP528").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP528").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP528").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP529", the fourteenth class in the run from AP516.
    /// </summary>
    public static class AP529 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP529").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP529").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP529").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP529").Elevation;
        /// <summary>
        /// The string overload leaves resolving the other id to SAPoint. This class never looks up
        /// the other point itself.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP529").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP529").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP529").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP529").SlopeTo(otherPoint);
        /// <summary>
        /// The bool result is returned as SAPoint("AP529").IsValid gives it, with no negation or
        /// combination with other checks.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP529").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP529").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP530". Its members share nothing with AP531 below, even though
    /// their ids are adjacent.
    /// </summary>
    public static class AP530 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP530").X;
        /// <summary>
        /// Y comes from SAPoint's Y on the instance built from "AP530", with no offset or scale
        /// added here.
        /// </summary>
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP530").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP530").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP530").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP530").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP530").SlopeTo(otherPointId);
        /// <summary>
        /// Overload resolution treats a null argument typed as SAPoint as a call to this member. An
        /// untyped null literal is ambiguous between this and the string overload and does not
        /// compile.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP530").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP530").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP530").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP530").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the literal "AP531", the last class of the run. Adding AP532 means copying this
    /// block and replacing the literal in every member.
    /// </summary>
    public static class AP531 {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP531").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP531").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP531").Offset;
        /// <summary>
        /// Elevation read for the point built from "AP531", forwarded unchanged.
        /// </summary>
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP531").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP531").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP531").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP531").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP531").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP531").IsValid;
        /// <summary>
        /// The final forwarder passes the caller's SurfaceTarget to
        /// SAPoint("AP531").DistanceToSurface and returns its double.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP531").DistanceToSurface(surface);
    }
}
