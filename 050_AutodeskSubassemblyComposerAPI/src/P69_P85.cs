/*
 * Gives the points with ids P69 through P85 one static class each, so calling code can write
 * P74.Elevation instead of building a point object itself. Every member of every class constructs
 * a new WorkflowEngine.SAPoint from its class's own id literal. It then returns that object's
 * property or method of the same name, passing any argument through unchanged. The classes hold no
 * fields, so nothing is cached or shared between calls and no call order is needed. Each read asks
 * SAPoint again.
 */
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Each of the ten members mirrors an SAPoint member: X, Y, Offset, Elevation, IsValid,
    /// DistanceToSurface, and a string and an SAPoint overload of both DistanceTo and SlopeTo. The
    /// literal "P69" is repeated in all ten. Adding or copying a class means changing every
    /// literal, because one missed copy would silently read a different point.
    /// </summary>
    public static class P69
    {
        /// <summary>
        /// This is an expression-bodied property, so the getter runs on every read. Reading P69.X
        /// twice builds two SAPoint objects.
        /// </summary>
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P69").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P69").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P69").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P69").Elevation;
        /// <summary>
        /// P69 is the receiver and otherPointId the argument. The id string is forwarded untouched,
        /// so any lookup or validation failure for it happens inside SAPoint, not here.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P69").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P69").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P69").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P69").SlopeTo(otherPoint);
        /// <summary>
        /// None of the other members consults IsValid. A caller that needs the check must read it
        /// before relying on X, Y or the distance members.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P69").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P69").DistanceToSurface(surface);
    }
    /// <summary>
    /// Same shape as P69 with the literal "P70". P70.SlopeTo("P71") builds SAPoint("P70") and
    /// returns its SlopeTo("P71"). Which end SAPoint treats as the start is decided there.
    /// </summary>
    public static class P70
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P70").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P70").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P70").Offset;
        /// <summary>
        /// Elevation and Y are separate SAPoint properties read through separate objects. Nothing
        /// here assumes they are equal or derives one from the other.
        /// </summary>
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P70").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P70").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P70").SlopeTo(otherPointId);
        /// <summary>
        /// Takes an already built SAPoint for the other end, while the string overload takes only
        /// its id. Both forward to the matching SAPoint overload.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P70").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P70").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P70").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P70").DistanceToSurface(surface);
    }
    /// <summary>
    /// Reading X and then Y of P71 makes two separate SAPoint objects. If the point's data can
    /// change between the two reads, nothing here ties them to one snapshot.
    /// </summary>
    public static class P71
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P71").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P71").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P71").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P71").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P71").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P71").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P71").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P71").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P71").IsValid;
        /// <summary>
        /// surface goes straight to SAPoint.DistanceToSurface. No null check or other validation is
        /// done in this wrapper.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P71").DistanceToSurface(surface);
    }
    /// <summary>
    /// A static class cannot be instantiated or passed as a value. Code that needs a point object
    /// for the SAPoint overloads must construct new SAPoint("P72") itself.
    /// </summary>
    public static class P72
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P72").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P72").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P72").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P72").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P72").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P72").SlopeTo(otherPointId);
        /// <summary>
        /// For example, P72.DistanceTo(new SAPoint("P73")) builds SAPoint("P72") and calls its
        /// DistanceTo with the given object as the other end.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P72").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P72").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P72").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P72").DistanceToSurface(surface);
    }
    /// <summary>
    /// The compiler picks between the string and SAPoint overloads by the argument's static type.
    /// P73.DistanceTo("P74") takes the id path and P73.DistanceTo(somePoint) the object path.
    /// </summary>
    public static class P73
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P73").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P73").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P73").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P73").Elevation;
        /// <summary>
        /// The result is the double SAPoint returns for the pair P73 and otherPointId. No
        /// conversion or rounding is applied on the way out.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P73").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P73").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P73").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P73").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P73").IsValid;
        /// <summary>
        /// Passes the surface target through unchanged and returns SAPoint's double result for
        /// point P73 as is.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P73").DistanceToSurface(surface);
    }
    /// <summary>
    /// Reads here can throw whatever SAPoint's constructor or members throw. These wrappers neither
    /// catch nor translate exceptions, so errors reach the caller unchanged.
    /// </summary>
    public static class P74
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P74").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P74").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P74").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P74").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P74").DistanceTo(otherPointId);
        /// <summary>
        /// The slope comes from SAPoint("P74").SlopeTo. Its sign convention and its behaviour for
        /// two points with the same horizontal position are set there, not here.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P74").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P74").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P74").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P74").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P74").DistanceToSurface(surface);
    }
    /// <summary>
    /// Repeated reads in a loop construct one SAPoint per read. A caller wanting fewer objects can
    /// construct SAPoint("P75") once and use its members directly, which is what each wrapper does
    /// internally.
    /// </summary>
    public static class P75
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P75").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P75").Y;
        /// <summary>
        /// Offset is forwarded on its own rather than computed from X here, so any relation between
        /// the two lives in SAPoint.
        /// </summary>
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P75").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P75").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P75").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P75").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P75").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P75").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P75").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P75").DistanceToSurface(surface);
    }
    /// <summary>
    /// Return types come straight from SAPoint: double for coordinates, distances and slopes, and
    /// bool for IsValid. No clamping, unit change or rounding happens in between.
    /// </summary>
    public static class P76
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P76").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P76").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P76").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P76").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P76").DistanceTo(otherPointId);
        /// <summary>
        /// Uses the string overload, so "P76" is the receiver id and otherPointId is handed over as
        /// text for SAPoint to resolve.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P76").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P76").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P76").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P76").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P76").DistanceToSurface(surface);
    }
    /// <summary>
    /// DistanceTo and SlopeTo differ only in which SAPoint method they call. Asking P77 for both
    /// DistanceTo("P78") and SlopeTo("P78") builds SAPoint("P77") twice.
    /// </summary>
    public static class P77
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P77").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P77").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P77").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P77").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P77").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P77").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P77").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P77").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is evaluated on a fresh SAPoint("P77") at each read. A true result here is not
        /// carried into later calls on this class.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P77").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P77").DistanceToSurface(surface);
    }
    /// <summary>
    /// Passing the class's own id, as in P78.DistanceTo("P78"), is not rejected here. The result
    /// for a point paired with itself is whatever SAPoint returns.
    /// </summary>
    public static class P78
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P78").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P78").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P78").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P78").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P78").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P78").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P78").DistanceTo(otherPoint);
        /// <summary>
        /// The SAPoint overload accepts any point object, including one built from this same id. No
        /// equality or identity check is made before forwarding.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P78").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P78").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P78").DistanceToSurface(surface);
    }
    /// <summary>
    /// An empty or null otherPointId is forwarded as it is. P79 does no checking and leaves the
    /// outcome to SAPoint.
    /// </summary>
    public static class P79
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P79").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P79").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P79").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P79").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P79").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P79").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P79").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P79").SlopeTo(otherPoint);
        /// <summary>
        /// Like the other members, this reads from its own new SAPoint("P79"). It shares nothing
        /// with a prior X or Y read on this class.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P79").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P79").DistanceToSurface(surface);
    }
    /// <summary>
    /// Offset and Elevation are forwarded as SAPoint properties of their own rather than derived
    /// from X and Y. Any relation between the two pairs is defined in SAPoint.
    /// </summary>
    public static class P80
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P80").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P80").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P80").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P80").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P80").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P80").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P80").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P80").SlopeTo(otherPoint);
        /// <summary>
        /// The bool comes from SAPoint("P80").IsValid unchanged. This class does not combine it
        /// with any check of its own.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P80").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P80").DistanceToSurface(surface);
    }
    /// <summary>
    /// DistanceToSurface forwards the SurfaceTarget reference unchanged. What a null or unusable
    /// surface produces is decided by SAPoint.DistanceToSurface.
    /// </summary>
    public static class P81
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P81").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P81").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P81").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P81").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P81").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P81").SlopeTo(otherPointId);
        /// <summary>
        /// The supplied otherPoint object is passed through as is. This wrapper does not construct
        /// or modify it.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P81").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P81").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P81").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P81").DistanceToSurface(surface);
    }
    /// <summary>
    /// These members touch no static fields, so calls from several threads share no state inside
    /// this class. Any sharing happens in SAPoint.
    /// </summary>
    public static class P82
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P82").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P82").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P82").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P82").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P82").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P82").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P82").DistanceTo(otherPoint);
        /// <summary>
        /// Forwards otherPoint to SAPoint("P82").SlopeTo. With a null object, the outcome is
        /// whatever that method does.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P82").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P82").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P82").DistanceToSurface(surface);
    }
    /// <summary>
    /// P83.SlopeTo("P84") and P84.SlopeTo("P83") swap receiver and argument. Whether the results
    /// differ in sign or value is up to SAPoint.
    /// </summary>
    public static class P83
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P83").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P83").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P83").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P83").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P83").DistanceTo(otherPointId);
        /// <summary>
        /// This is the text-id form of SlopeTo for receiver P83. The string overload on the next
        /// line's neighbour takes an object instead.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P83").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P83").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P83").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P83").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P83").DistanceToSurface(surface);
    }
    /// <summary>
    /// The id literal "P84" is an ordinary case-sensitive C# string, and the class name is not
    /// consulted at run time. Renaming the class alone would leave it reading point "P84".
    /// </summary>
    public static class P84
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P84").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P84").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P84").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P84").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P84").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P84").SlopeTo(otherPointId);
        /// <summary>
        /// Builds SAPoint("P84") and returns its DistanceTo for the given object. The argument's
        /// own id may be anything the caller chose.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P84").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P84").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P84").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P84").DistanceToSurface(surface);
    }
    /// <summary>
    /// Last class in this file's range. A further point id needs its own class with the same ten
    /// members and its own matching literal in each of them.
    /// </summary>
    public static class P85
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P85").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P85").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P85").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P85").Elevation;
        /// <summary>
        /// As in the other classes, "P85" is the receiver and the argument is forwarded untouched.
        /// Lookup of otherPointId happens in SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P85").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P85").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P85").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P85").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P85").IsValid;
        /// <summary>
        /// Returns SAPoint("P85").DistanceToSurface(surface) unchanged. Like every member above, it
        /// creates its own SAPoint for this one call.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P85").DistanceToSurface(surface);
    }
}
