/*
 * Gives fixed names to the point ids P290 through P306. Each static class exposes the same ten
 * members, and every one of them creates a new SAPoint from the class's own id string and returns
 * that object's value. No class keeps a field or a cached instance, so every read or call is a
 * separate query that depends only on what SAPoint does at that moment. The classes are
 * independent of one another, and nothing requires calls to come in a particular order. A point is
 * related to another one either by passing the other's id string or by passing an SAPoint object.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Every member of P290 builds its own SAPoint("P290"). For example, reading P290.X and then
    /// P290.Y creates two SAPoint instances, and the class holds nothing between the two reads.
    /// </summary>
    public static class P290 {
        /// <summary>
        /// An expression-bodied property runs again on each access. Reading X three times in a loop
        /// therefore builds three SAPoint objects instead of reusing one.
        /// </summary>
        public static double X => new SAPoint("P290").X;
        public static double Y => new SAPoint("P290").Y;
        public static double Offset => new SAPoint("P290").Offset;
        public static double Elevation => new SAPoint("P290").Elevation;
        /// <summary>
        /// The other point's id string is passed on unchanged. This class adds no lookup,
        /// validation or null handling, so how an unknown or empty id behaves is decided entirely
        /// inside SAPoint.DistanceTo.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P290").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P290").SlopeTo(otherPointId);
        /// <summary>
        /// This overload takes a point object instead of an id. DistanceTo(null) does not compile,
        /// because a null literal matches both the string and SAPoint overloads equally well, so a
        /// caller has to cast it or pick a typed variable.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P290").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P290").SlopeTo(otherPoint);
        /// <summary>
        /// Validity is read from its own fresh instance. A check on IsValid followed by a read of X
        /// therefore queries two separate SAPoint objects for the same id.
        /// </summary>
        public static bool IsValid => new SAPoint("P290").IsValid;
        /// <summary>
        /// The surface argument is passed straight through to SAPoint.DistanceToSurface. This
        /// wrapper neither inspects it nor checks it for null.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P290").DistanceToSurface(surface);
    }
    /// <summary>
    /// The id literal must equal the class name in all ten members. If one copy is edited and
    /// another is missed, P291.X and P291.Y would quietly read different points.
    /// </summary>
    public static class P291 {
        public static double X => new SAPoint("P291").X;
        public static double Y => new SAPoint("P291").Y;
        public static double Offset => new SAPoint("P291").Offset;
        public static double Elevation => new SAPoint("P291").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P291").DistanceTo(otherPointId);
        /// <summary>
        /// The receiver is always the class's own point and the argument is the other point.
        /// P291.SlopeTo("P290") and P290.SlopeTo("P291") are therefore separate calls, and whether
        /// they agree in sign is decided by SAPoint.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P291").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P291").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P291").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P291").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P291").DistanceToSurface(surface);
    }
    /// <summary>
    /// P292 follows the same forwarding pattern. Because the class is static, it cannot be
    /// instantiated, cannot be passed as a value, and cannot hold per-caller state.
    /// </summary>
    public static class P292 {
        public static double X => new SAPoint("P292").X;
        public static double Y => new SAPoint("P292").Y;
        public static double Offset => new SAPoint("P292").Offset;
        public static double Elevation => new SAPoint("P292").Elevation;
        /// <summary>
        /// Passing the receiver's own id, as in P292.DistanceTo("P292"), is not special-cased here.
        /// The call simply becomes new SAPoint("P292").DistanceTo("P292").
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P292").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P292").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P292").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P292").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P292").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P292").DistanceToSurface(surface);
    }
    /// <summary>
    /// P293 offers both the string overload and the SAPoint overload for distance and slope. That
    /// lets callers relate it to points that only have an id or to point objects they already hold.
    /// </summary>
    public static class P293 {
        public static double X => new SAPoint("P293").X;
        public static double Y => new SAPoint("P293").Y;
        public static double Offset => new SAPoint("P293").Offset;
        public static double Elevation => new SAPoint("P293").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P293").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P293").SlopeTo(otherPointId);
        /// <summary>
        /// Passing an SAPoint object lets the other point be one that has no wrapper class in this
        /// file. Only the receiving side is fixed to P293.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P293").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P293").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P293").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P293").DistanceToSurface(surface);
    }
    /// <summary>
    /// Members that return a double give no separate failure signal. Any handling of a missing
    /// point happens inside SAPoint.
    /// </summary>
    public static class P294 {
        public static double X => new SAPoint("P294").X;
        public static double Y => new SAPoint("P294").Y;
        public static double Offset => new SAPoint("P294").Offset;
        public static double Elevation => new SAPoint("P294").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P294").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P294").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P294").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P294").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid and the coordinate properties never share an instance. A caller that needs
        /// several values for the same point at one moment cannot get them from one object through
        /// this class.
        /// </summary>
        public static bool IsValid => new SAPoint("P294").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P294").DistanceToSurface(surface);
    }
    /// <summary>
    /// P295 exposes the same set of coordinates as the other classes: X, Y, Offset and Elevation.
    /// </summary>
    public static class P295 {
        public static double X => new SAPoint("P295").X;
        public static double Y => new SAPoint("P295").Y;
        public static double Offset => new SAPoint("P295").Offset;
        public static double Elevation => new SAPoint("P295").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P295").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P295").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P295").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P295").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P295").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P295").DistanceToSurface(surface);
    }
    /// <summary>
    /// To add another point, copy one of these classes, rename it, and replace all ten id literals
    /// with the new id.
    /// </summary>
    public static class P296 {
        public static double X => new SAPoint("P296").X;
        public static double Y => new SAPoint("P296").Y;
        public static double Offset => new SAPoint("P296").Offset;
        public static double Elevation => new SAPoint("P296").Elevation;
        /// <summary>
        /// The id string goes through with no trimming or case change. For example,
        /// P296.DistanceTo(" P290") sends the leading space on to SAPoint unchanged.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P296").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P296").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P296").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P296").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P296").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P296").DistanceToSurface(surface);
    }
    /// <summary>
    /// The id literal in P297 matches the class name in each member, as it does in every class of
    /// this file.
    /// </summary>
    public static class P297 {
        public static double X => new SAPoint("P297").X;
        public static double Y => new SAPoint("P297").Y;
        public static double Offset => new SAPoint("P297").Offset;
        public static double Elevation => new SAPoint("P297").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P297").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P297").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P297").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P297").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P297").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P297").DistanceToSurface(surface);
    }
    /// <summary>
    /// P298 writes nothing to the SAPoint objects it creates. Each one is used for a single read
    /// and then dropped.
    /// </summary>
    public static class P298 {
        public static double X => new SAPoint("P298").X;
        public static double Y => new SAPoint("P298").Y;
        public static double Offset => new SAPoint("P298").Offset;
        public static double Elevation => new SAPoint("P298").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P298").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P298").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P298").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P298").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P298").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P298").DistanceToSurface(surface);
    }
    /// <summary>
    /// The bodies of P299 differ from those of P298 only in the id literal.
    /// </summary>
    public static class P299 {
        public static double X => new SAPoint("P299").X;
        public static double Y => new SAPoint("P299").Y;
        public static double Offset => new SAPoint("P299").Offset;
        public static double Elevation => new SAPoint("P299").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P299").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P299").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P299").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P299").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P299").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P299").DistanceToSurface(surface);
    }
    /// <summary>
    /// P300 behaves exactly like its neighbours. Its members can be reached from other code as
    /// P300.X and so on, with no setup call needed first.
    /// </summary>
    public static class P300 {
        public static double X => new SAPoint("P300").X;
        public static double Y => new SAPoint("P300").Y;
        public static double Offset => new SAPoint("P300").Offset;
        public static double Elevation => new SAPoint("P300").Elevation;
        /// <summary>
        /// For example, P300.DistanceTo("P290") runs new SAPoint("P300").DistanceTo("P290"), so the
        /// distance is measured from P300's instance to the id "P290".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P300").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P300").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P300").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P300").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P300").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P300").DistanceToSurface(surface);
    }
    /// <summary>
    /// Evaluating a single expression such as P301.X + P301.Offset creates two SAPoint instances,
    /// one for each operand.
    /// </summary>
    public static class P301 {
        public static double X => new SAPoint("P301").X;
        public static double Y => new SAPoint("P301").Y;
        public static double Offset => new SAPoint("P301").Offset;
        public static double Elevation => new SAPoint("P301").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P301").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P301").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P301").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P301").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P301").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P301").DistanceToSurface(surface);
    }
    /// <summary>
    /// Nothing in P302 caches or stores a value, so it has no state of its own that several threads
    /// could share.
    /// </summary>
    public static class P302 {
        public static double X => new SAPoint("P302").X;
        public static double Y => new SAPoint("P302").Y;
        public static double Offset => new SAPoint("P302").Offset;
        public static double Elevation => new SAPoint("P302").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P302").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P302").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P302").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P302").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P302").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P302").DistanceToSurface(surface);
    }
    /// <summary>
    /// P303 keeps the same member order as the other classes, which makes it easy to compare the
    /// blocks line by line.
    /// </summary>
    public static class P303 {
        public static double X => new SAPoint("P303").X;
        public static double Y => new SAPoint("P303").Y;
        public static double Offset => new SAPoint("P303").Offset;
        public static double Elevation => new SAPoint("P303").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P303").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P303").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P303").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P303").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P303").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P303").DistanceToSurface(surface);
    }
    /// <summary>
    /// For every P304 member, the result comes from a single call on a newly built SAPoint("P304").
    /// </summary>
    public static class P304 {
        public static double X => new SAPoint("P304").X;
        public static double Y => new SAPoint("P304").Y;
        public static double Offset => new SAPoint("P304").Offset;
        public static double Elevation => new SAPoint("P304").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P304").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P304").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P304").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P304").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P304").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P304").DistanceToSurface(surface);
    }
    /// <summary>
    /// P305 forwards all ten members for the id "P305", with no extra logic.
    /// </summary>
    public static class P305 {
        public static double X => new SAPoint("P305").X;
        public static double Y => new SAPoint("P305").Y;
        public static double Offset => new SAPoint("P305").Offset;
        public static double Elevation => new SAPoint("P305").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P305").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P305").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P305").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P305").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P305").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P305").DistanceToSurface(surface);
    }
    /// <summary>
    /// P306 is the last class in this file, and it forwards every member to SAPoint("P306") in the
    /// same way as the others.
    /// </summary>
    public static class P306 {
        public static double X => new SAPoint("P306").X;
        public static double Y => new SAPoint("P306").Y;
        public static double Offset => new SAPoint("P306").Offset;
        public static double Elevation => new SAPoint("P306").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P306").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P306").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P306").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P306").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P306").IsValid;
        /// <summary>
        /// As in the other classes, the surface query builds its own instance and does not reuse
        /// one from an earlier read of X, Y, Offset or Elevation.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P306").DistanceToSurface(surface);
    }
}
