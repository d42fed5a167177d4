/*
 * Gives callers a fixed, named handle for each of the seventeen point identifiers from P239
 * through P255, so they can write P241.Elevation or P250.SlopeTo("P251") instead of building a
 * point object themselves. Every class is static and has the same ten members. Each member
 * constructs a new SAPoint from the class's own identifier string and returns that object's
 * matching property or method result unchanged. No class keeps state, caches a point or checks an
 * argument, so all values, validity rules and failures come from SAPoint. The classes differ only
 * in that string.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Entry point for the point identified as "P239". The string literal repeated in each member
    /// decides which point is read, not the class name, so the two must be kept equal when a class
    /// is added or renamed.
    /// </summary>
    public static class P239
    {
        /// <summary>
        /// This is an expression-bodied getter, so the SAPoint is built on every read rather than
        /// once, and reading X and then Y here creates two separate SAPoint objects. Code that
        /// needs several values from the same point at once can construct one SAPoint("P239") and
        /// read from it.
        /// </summary>
        public static double X => new SAPoint("P239").X;
        public static double Y => new SAPoint("P239").Y;
        public static double Offset => new SAPoint("P239").Offset;
        public static double Elevation => new SAPoint("P239").Elevation;
        /// <summary>
        /// The string overload names the other point by identifier. For example,
        /// P239.DistanceTo("P240") evaluates new SAPoint("P239").DistanceTo("P240"), so P239 is
        /// always the receiver and the argument is passed through as given.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P239").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P239").SlopeTo(otherPointId);
        /// <summary>
        /// The SAPoint overloads take an already built point instead of an identifier. Any null or
        /// unusual argument reaches SAPoint untouched, since nothing here inspects it.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P239").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P239").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is the only member in each class that returns bool. Like the rest, it asks a
        /// fresh SAPoint, so its answer is not tied to any point object used for an earlier read.
        /// </summary>
        public static bool IsValid => new SAPoint("P239").IsValid;
        /// <summary>
        /// The SurfaceTarget is forwarded without change, and the returned double is whatever
        /// SAPoint.DistanceToSurface produces for point P239.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P239").DistanceToSurface(surface);
    }
    /// <summary>
    /// Has the same ten members as P239, bound to "P240". Being a static class, it cannot be
    /// instantiated, so callers reach it only as P240.Member.
    /// </summary>
    public static class P240
    {
        public static double X => new SAPoint("P240").X;
        public static double Y => new SAPoint("P240").Y;
        public static double Offset => new SAPoint("P240").Offset;
        public static double Elevation => new SAPoint("P240").Elevation;
        /// <summary>
        /// SlopeTo and DistanceTo both use this point as the receiver. P240.SlopeTo("P239") and
        /// P239.SlopeTo("P240") therefore call SAPoint on different receivers, and whether their
        /// results match in sign or value is left to SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P240").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P240").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P240").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P240").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P240").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P240").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P241". A typo in any one of its ten string literals would make just that member
    /// read another point while the others still read P241, with no error from this code.
    /// </summary>
    public static class P241
    {
        public static double X => new SAPoint("P241").X;
        public static double Y => new SAPoint("P241").Y;
        /// <summary>
        /// Offset and Elevation are separate reads like X and Y. Each builds its own
        /// SAPoint("P241"), and none of them share a field.
        /// </summary>
        public static double Offset => new SAPoint("P241").Offset;
        public static double Elevation => new SAPoint("P241").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P241").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P241").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P241").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P241").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P241").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P241").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P242". No member here reads IsValid before forwarding, so coordinate, distance and
    /// slope calls are made whether or not P242.IsValid would return true.
    /// </summary>
    public static class P242
    {
        public static double X => new SAPoint("P242").X;
        public static double Y => new SAPoint("P242").Y;
        public static double Offset => new SAPoint("P242").Offset;
        public static double Elevation => new SAPoint("P242").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P242").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P242").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P242").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P242").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P242").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P242").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P243". Members may be called in any order, because no member depends on a value
    /// set by another.
    /// </summary>
    public static class P243
    {
        public static double X => new SAPoint("P243").X;
        public static double Y => new SAPoint("P243").Y;
        public static double Offset => new SAPoint("P243").Offset;
        public static double Elevation => new SAPoint("P243").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P243").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P243").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P243").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P243").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P243").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P243").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P244". Its two DistanceTo overloads and two SlopeTo overloads are chosen at
    /// compile time by the argument's static type, string or SAPoint.
    /// </summary>
    public static class P244
    {
        public static double X => new SAPoint("P244").X;
        public static double Y => new SAPoint("P244").Y;
        public static double Offset => new SAPoint("P244").Offset;
        public static double Elevation => new SAPoint("P244").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P244").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P244").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P244").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P244").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P244").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P244").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P245". Passing its own identifier, as in P245.DistanceTo("P245"), still builds one
    /// SAPoint for P245 and hands it the same string; the result for a point measured against
    /// itself is for SAPoint to decide.
    /// </summary>
    public static class P245
    {
        public static double X => new SAPoint("P245").X;
        public static double Y => new SAPoint("P245").Y;
        public static double Offset => new SAPoint("P245").Offset;
        public static double Elevation => new SAPoint("P245").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P245").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P245").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P245").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P245").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P245").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P245").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P246". Every read here is a constructor call plus a member call, so a loop that
    /// reads P246.X repeatedly performs one SAPoint construction per iteration.
    /// </summary>
    public static class P246
    {
        public static double X => new SAPoint("P246").X;
        public static double Y => new SAPoint("P246").Y;
        public static double Offset => new SAPoint("P246").Offset;
        public static double Elevation => new SAPoint("P246").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P246").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P246").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P246").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P246").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P246").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P246").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P247". Adding a member to SAPoint does not make it available here, since each
    /// class exposes only the ten forwarders written out in it.
    /// </summary>
    public static class P247
    {
        public static double X => new SAPoint("P247").X;
        public static double Y => new SAPoint("P247").Y;
        public static double Offset => new SAPoint("P247").Offset;
        public static double Elevation => new SAPoint("P247").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P247").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P247").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P247").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P247").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P247").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P247").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P248". The doubles returned are passed straight through, with no rounding, unit
    /// change or sign change applied in this class.
    /// </summary>
    public static class P248
    {
        public static double X => new SAPoint("P248").X;
        public static double Y => new SAPoint("P248").Y;
        public static double Offset => new SAPoint("P248").Offset;
        public static double Elevation => new SAPoint("P248").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P248").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P248").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P248").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P248").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P248").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P248").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P249". Two threads reading P249 members at once each build their own SAPoint,
    /// since the class holds no shared instance.
    /// </summary>
    public static class P249
    {
        public static double X => new SAPoint("P249").X;
        public static double Y => new SAPoint("P249").Y;
        public static double Offset => new SAPoint("P249").Offset;
        public static double Elevation => new SAPoint("P249").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P249").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P249").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P249").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P249").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P249").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P249").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P250". Because the receiver point is fixed by the class,
    /// P250.DistanceToSurface(surface) always calls SAPoint for P250, whichever SurfaceTarget is
    /// supplied.
    /// </summary>
    public static class P250
    {
        public static double X => new SAPoint("P250").X;
        public static double Y => new SAPoint("P250").Y;
        public static double Offset => new SAPoint("P250").Offset;
        public static double Elevation => new SAPoint("P250").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P250").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P250").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P250").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P250").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P250").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P250").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P251". Its members mirror P250 member for member, differing only in the identifier
    /// literal.
    /// </summary>
    public static class P251
    {
        public static double X => new SAPoint("P251").X;
        public static double Y => new SAPoint("P251").Y;
        public static double Offset => new SAPoint("P251").Offset;
        public static double Elevation => new SAPoint("P251").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P251").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P251").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P251").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P251").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P251").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P251").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P252". Any exception thrown by the SAPoint constructor or by the forwarded member
    /// reaches the caller directly, since no member here catches it.
    /// </summary>
    public static class P252
    {
        public static double X => new SAPoint("P252").X;
        public static double Y => new SAPoint("P252").Y;
        public static double Offset => new SAPoint("P252").Offset;
        public static double Elevation => new SAPoint("P252").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P252").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P252").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P252").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P252").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P252").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P252").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P253". IsValid is a property like X, so it is read as P253.IsValid without
    /// parentheses, while the distance and slope members are methods.
    /// </summary>
    public static class P253
    {
        public static double X => new SAPoint("P253").X;
        public static double Y => new SAPoint("P253").Y;
        public static double Offset => new SAPoint("P253").Offset;
        public static double Elevation => new SAPoint("P253").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P253").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P253").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P253").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P253").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P253").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P253").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "P254". A caller that already holds an SAPoint for another point can pass it to the
    /// SAPoint overloads below instead of that point's identifier string.
    /// </summary>
    public static class P254
    {
        public static double X => new SAPoint("P254").X;
        public static double Y => new SAPoint("P254").Y;
        public static double Offset => new SAPoint("P254").Offset;
        public static double Elevation => new SAPoint("P254").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P254").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P254").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P254").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P254").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P254").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P254").DistanceToSurface(surface);
    }
    /// <summary>
    /// Last class of the run, bound to "P255". A further identifier needs its own class with the
    /// same ten members and its own string in every one of them.
    /// </summary>
    public static class P255
    {
        public static double X => new SAPoint("P255").X;
        public static double Y => new SAPoint("P255").Y;
        public static double Offset => new SAPoint("P255").Offset;
        public static double Elevation => new SAPoint("P255").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P255").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P255").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P255").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P255").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P255").IsValid;
        /// <summary>
        /// Uses the same forwarding as the other DistanceToSurface members, handing the
        /// SurfaceTarget unchanged to a new SAPoint("P255").
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P255").DistanceToSurface(surface);
    }
}
