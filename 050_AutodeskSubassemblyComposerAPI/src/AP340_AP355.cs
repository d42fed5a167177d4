/*
 * Sixteen static classes, AP340 through AP355, give callers named access to one set of point
 * queries. Each property and method creates a new SAPoint from a fixed string and returns that
 * object's answer unchanged. Nothing is stored, so no state is shared between members or classes,
 * and no call order is needed. All geometry, validity and lookup behaviour lives in SAPoint; this
 * code only picks which string to hand it and forwards the arguments as they arrive.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member below builds its point from the literal "AP340", which matches the class name.
    /// That literal is the only thing that differs between these classes, so a mismatched literal
    /// would make this class forward to a different point while still being called AP340.
    /// </summary>
    public static class AP340
    {
        /// <summary>
        /// X, Y, Offset and Elevation each construct their own SAPoint, so reading all four here
        /// makes four objects. A caller who wants all four values from one object can build new
        /// SAPoint("AP340") once and read its properties.
        /// </summary>
        public static double X { get { return new SAPoint("AP340").X; } }
        public static double Y { get { return new SAPoint("AP340").Y; } }
        public static double Offset { get { return new SAPoint("AP340").Offset; } }
        public static double Elevation { get { return new SAPoint("AP340").Elevation; } }


        /// <summary>
        /// DistanceTo and SlopeTo are overloaded on string and SAPoint, which are both reference
        /// types. A bare null argument therefore fails to compile as ambiguous; it needs a cast
        /// such as (string)null, and what happens then is up to SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP340").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP340").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP340").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP340").SlopeTo(otherPoint); }
        /// <summary>
        /// IsValid is evaluated on its own fresh SAPoint. Testing AP340.IsValid before reading
        /// AP340.X checks one object and reads another, so the two agree only as far as SAPoint
        /// answers the same way for the same string both times.
        /// </summary>
        public static bool IsValid { get { return new SAPoint("AP340").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP340").DistanceToSurface(surface); }
    }
    public static class AP341
    {
        public static double X { get { return new SAPoint("AP341").X; } }
        public static double Y { get { return new SAPoint("AP341").Y; } }
        public static double Offset { get { return new SAPoint("AP341").Offset; } }
        public static double Elevation { get { return new SAPoint("AP341").Elevation; } }


        /// <summary>
        /// The receiver is always this class's point and the argument is the other point. So
        /// AP341.DistanceTo("AP340") and AP340.DistanceTo("AP341") call SAPoint on different
        /// objects, and any asymmetry between such pairs comes from SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP341").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP341").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP341").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP341").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP341").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP341").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Because the class is static, it cannot be instantiated or passed as an argument. To hand
    /// this point to another class's SAPoint overloads, pass new SAPoint("AP342"), or use the
    /// string overload with "AP342".
    /// </summary>
    public static class AP342
    {
        public static double X { get { return new SAPoint("AP342").X; } }
        public static double Y { get { return new SAPoint("AP342").Y; } }
        public static double Offset { get { return new SAPoint("AP342").Offset; } }
        public static double Elevation { get { return new SAPoint("AP342").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP342").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP342").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP342").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP342").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP342").IsValid; } }

        /// <summary>
        /// The SurfaceTarget goes to SAPoint untouched, with no null check here. Whatever
        /// SAPoint.DistanceToSurface returns or throws reaches the caller directly.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP342").DistanceToSurface(surface); }
    }
    /// <summary>
    /// No member catches anything. An exception from the SAPoint constructor for "AP343", or from
    /// the forwarded call, reaches the caller of the property or method unchanged.
    /// </summary>
    public static class AP343
    {
        public static double X { get { return new SAPoint("AP343").X; } }
        public static double Y { get { return new SAPoint("AP343").Y; } }
        public static double Offset { get { return new SAPoint("AP343").Offset; } }
        public static double Elevation { get { return new SAPoint("AP343").Elevation; } }


        /// <summary>
        /// Passing this class's own id, as in AP343.DistanceTo("AP343"), is not special-cased here.
        /// The call still goes to SAPoint, which decides what a point measured against itself
        /// returns.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP343").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP343").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP343").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP343").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP343").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP343").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Return values pass through with no rounding, unit change or sign flip. AP344.Elevation
    /// therefore gives exactly what new SAPoint("AP344").Elevation gives through the same property.
    /// </summary>
    public static class AP344
    {
        public static double X { get { return new SAPoint("AP344").X; } }
        public static double Y { get { return new SAPoint("AP344").Y; } }
        public static double Offset { get { return new SAPoint("AP344").Offset; } }
        public static double Elevation { get { return new SAPoint("AP344").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP344").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP344").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP344").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP344").SlopeTo(otherPoint); }
        /// <summary>
        /// Every read of IsValid builds a new SAPoint, so polling it in a loop constructs one
        /// object per iteration.
        /// </summary>
        public static bool IsValid { get { return new SAPoint("AP344").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP344").DistanceToSurface(surface); }
    }
    /// <summary>
    /// The ids run without gaps from "AP340" to "AP355", one per class. Each class hard-codes its
    /// string in all ten members rather than in a constant, so renaming a point means editing ten
    /// literals in its class.
    /// </summary>
    public static class AP345
    {
        public static double X { get { return new SAPoint("AP345").X; } }
        public static double Y { get { return new SAPoint("AP345").Y; } }
        public static double Offset { get { return new SAPoint("AP345").Offset; } }
        public static double Elevation { get { return new SAPoint("AP345").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP345").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP345").SlopeTo(otherPointId); }
        /// <summary>
        /// The caller's SAPoint is forwarded as it is, and this class's point is the fresh one
        /// created on the left. The argument may therefore be another class's point that the caller
        /// built.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP345").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP345").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP345").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP345").DistanceToSurface(surface); }
    }
    public static class AP346
    {
        public static double X { get { return new SAPoint("AP346").X; } }
        public static double Y { get { return new SAPoint("AP346").Y; } }
        public static double Offset { get { return new SAPoint("AP346").Offset; } }
        public static double Elevation { get { return new SAPoint("AP346").Elevation; } }


        /// <summary>
        /// The otherPointId string is forwarded unchanged, and nothing here trims or validates it.
        /// Its spelling and case must be whatever SAPoint accepts.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP346").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP346").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP346").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP346").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP346").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP346").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Calling both AP347.DistanceTo(id) and AP347.SlopeTo(id) constructs two SAPoint objects for
    /// "AP347". Building one SAPoint and calling both methods on it gives the same forwarding with
    /// a single construction.
    /// </summary>
    public static class AP347
    {
        public static double X { get { return new SAPoint("AP347").X; } }
        public static double Y { get { return new SAPoint("AP347").Y; } }
        public static double Offset { get { return new SAPoint("AP347").Offset; } }
        public static double Elevation { get { return new SAPoint("AP347").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP347").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP347").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP347").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP347").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP347").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP347").DistanceToSurface(surface); }
    }
    public static class AP348
    {
        public static double X { get { return new SAPoint("AP348").X; } }
        public static double Y { get { return new SAPoint("AP348").Y; } }
        public static double Offset { get { return new SAPoint("AP348").Offset; } }
        public static double Elevation { get { return new SAPoint("AP348").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP348").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP348").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP348").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP348").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP348").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP348").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Adding a member to SAPoint does not expose it here. Each class lists its ten forwarders
    /// explicitly, so a new one must be written once per class with that class's id.
    /// </summary>
    public static class AP349
    {
        public static double X { get { return new SAPoint("AP349").X; } }
        public static double Y { get { return new SAPoint("AP349").Y; } }
        public static double Offset { get { return new SAPoint("AP349").Offset; } }
        public static double Elevation { get { return new SAPoint("AP349").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP349").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP349").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP349").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP349").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP349").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP349").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Overload choice between the string and SAPoint versions is fixed at compile time by the
    /// argument's static type. An argument typed as object binds to neither overload without a
    /// cast.
    /// </summary>
    public static class AP350
    {
        public static double X { get { return new SAPoint("AP350").X; } }
        public static double Y { get { return new SAPoint("AP350").Y; } }
        public static double Offset { get { return new SAPoint("AP350").Offset; } }
        public static double Elevation { get { return new SAPoint("AP350").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP350").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP350").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP350").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP350").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP350").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP350").DistanceToSurface(surface); }
    }
    /// <summary>
    /// AP351.IsValid and AP351.DistanceToSurface each build a separate SAPoint. A false IsValid
    /// does not stop later calls, which forward to SAPoint regardless.
    /// </summary>
    public static class AP351
    {
        public static double X { get { return new SAPoint("AP351").X; } }
        public static double Y { get { return new SAPoint("AP351").Y; } }
        public static double Offset { get { return new SAPoint("AP351").Offset; } }
        public static double Elevation { get { return new SAPoint("AP351").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP351").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP351").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP351").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP351").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP351").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP351").DistanceToSurface(surface); }
    }
    /// <summary>
    /// AP352.DistanceTo("AP353") reaches AP353's point only through the string, not through the
    /// AP353 class. Editing the AP353 class leaves this call's target unchanged.
    /// </summary>
    public static class AP352
    {
        public static double X { get { return new SAPoint("AP352").X; } }
        public static double Y { get { return new SAPoint("AP352").Y; } }
        public static double Offset { get { return new SAPoint("AP352").Offset; } }
        public static double Elevation { get { return new SAPoint("AP352").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP352").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP352").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP352").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP352").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP352").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP352").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Getters run on each access, so AP353.X - AP354.X builds two SAPoint objects, one per class,
    /// and subtracts their doubles as returned.
    /// </summary>
    public static class AP353
    {
        public static double X { get { return new SAPoint("AP353").X; } }
        public static double Y { get { return new SAPoint("AP353").Y; } }
        public static double Offset { get { return new SAPoint("AP353").Offset; } }
        public static double Elevation { get { return new SAPoint("AP353").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP353").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP353").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP353").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP353").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP353").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP353").DistanceToSurface(surface); }
    }
    public static class AP354
    {
        public static double X { get { return new SAPoint("AP354").X; } }
        public static double Y { get { return new SAPoint("AP354").Y; } }
        public static double Offset { get { return new SAPoint("AP354").Offset; } }
        public static double Elevation { get { return new SAPoint("AP354").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP354").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP354").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP354").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP354").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP354").IsValid; } }

        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP354").DistanceToSurface(surface); }
    }
    /// <summary>
    /// AP355 is the last id in this run and passes "AP355" to every SAPoint it builds. An id with
    /// no class here has to be used through SAPoint or the string overloads directly.
    /// </summary>
    public static class AP355
    {
        public static double X { get { return new SAPoint("AP355").X; } }
        public static double Y { get { return new SAPoint("AP355").Y; } }
        public static double Offset { get { return new SAPoint("AP355").Offset; } }
        public static double Elevation { get { return new SAPoint("AP355").Elevation; } }


        public static double DistanceTo(string otherPointId) { return new SAPoint("AP355").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP355").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP355").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP355").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("AP355").IsValid; } }

        /// <summary>
        /// DistanceToSurface is the only member taking a SurfaceTarget. The surface is forwarded
        /// with the point built from "AP355", and the result is returned untouched.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP355").DistanceToSurface(surface); }
    }
}
