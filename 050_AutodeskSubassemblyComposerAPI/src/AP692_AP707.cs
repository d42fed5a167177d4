/*
 * Sixteen static classes, AP692 through AP707, each give fixed-id access to one point: every
 * property and method builds a new SAPoint from the class's own name as a string and returns that
 * object's matching member unchanged. None of the classes has fields or caches anything, so each
 * read makes its own SAPoint and nothing is shared between calls or between classes. All sixteen
 * classes expose the same ten members: X, Y, Offset, Elevation, IsValid, distance and slope to
 * another point by id or by object, and distance to a SurfaceTarget. Because the shapes match, a
 * caller can switch from one class to another by changing only the class name.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static wrapper bound to the id "AP692". Every member repeats that literal, so changing the
    /// id means editing all ten literals. If even one is missed, that member reads a different
    /// point from the rest of the class.
    /// </summary>
    public static class AP692
    {
        /// <summary>
        /// Each read constructs a new SAPoint("AP692"). For example, a caller that reads X and then
        /// Y makes two separate instances, one per property. The wrapper does not hold one instance
        /// between reads.
        /// </summary>
        public static double X => new SAPoint("AP692").X;
        public static double Y => new SAPoint("AP692").Y;
        /// <summary>
        /// Offset and Elevation come from the same kind of fresh instance as X and Y. The wrapper
        /// adds no conversion, rounding or unit change to any of the four values.
        /// </summary>
        public static double Offset => new SAPoint("AP692").Offset;
        public static double Elevation => new SAPoint("AP692").Elevation;
        /// <summary>
        /// The other id is passed through exactly as given. This wrapper does no null, empty or
        /// unknown-id check, so any such case is handled by SAPoint.DistanceTo. For example,
        /// AP692.DistanceTo("AP700") starts from a new point for "AP692" and hands "AP700" on
        /// unchanged.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP692").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP692").SlopeTo(otherPointId);
        /// <summary>
        /// This overload takes an existing SAPoint object rather than an id. C# picks it when the
        /// argument's static type is SAPoint. A null argument goes to SAPoint.DistanceTo as is.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP692").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP692").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is read from its own new instance. It is therefore a separate construction from
        /// the instances that any later X, Y, Offset or Elevation reads create.
        /// </summary>
        public static bool IsValid => new SAPoint("AP692").IsValid;
        /// <summary>
        /// The SurfaceTarget is forwarded untouched. The wrapper keeps no reference to it after the
        /// call returns.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP692").DistanceToSurface(surface);
    }

    /// <summary>
    /// Same ten-member forwarding as AP692, keyed by the literal "AP693".
    /// </summary>
    public static class AP693
    {
        public static double X => new SAPoint("AP693").X;
        public static double Y => new SAPoint("AP693").Y;
        public static double Offset => new SAPoint("AP693").Offset;
        public static double Elevation => new SAPoint("AP693").Elevation;
        /// <summary>
        /// As in every class here, the string overload of DistanceTo and the one of SlopeTo both
        /// start from a new "AP693" point. They differ only in which SAPoint method they call.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP693").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP693").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP693").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP693").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP693").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP693").DistanceToSurface(surface);
    }

    /// <summary>
    /// Forwards every member to a new SAPoint("AP694"). Like the other classes, it has no state, so
    /// it does not depend on the order of calls.
    /// </summary>
    public static class AP694
    {
        public static double X => new SAPoint("AP694").X;
        public static double Y => new SAPoint("AP694").Y;
        public static double Offset => new SAPoint("AP694").Offset;
        public static double Elevation => new SAPoint("AP694").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP694").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP694").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP694").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP694").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP694").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP694").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP695". Its members are expression-bodied, so each one evaluates anew on
    /// every access rather than once at type load.
    /// </summary>
    public static class AP695
    {
        public static double X => new SAPoint("AP695").X;
        public static double Y => new SAPoint("AP695").Y;
        public static double Offset => new SAPoint("AP695").Offset;
        public static double Elevation => new SAPoint("AP695").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP695").DistanceTo(otherPointId);
        /// <summary>
        /// The result is whatever SAPoint.SlopeTo returns for the pair ("AP695", otherPointId),
        /// with no sign or scale change here.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP695").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP695").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP695").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP695").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP695").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP696", with the same member set and forwarding as the classes above it.
    /// </summary>
    public static class AP696
    {
        public static double X => new SAPoint("AP696").X;
        public static double Y => new SAPoint("AP696").Y;
        public static double Offset => new SAPoint("AP696").Offset;
        public static double Elevation => new SAPoint("AP696").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP696").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP696").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP696").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP696").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP696").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP696").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP697". Because it is a static class, it cannot be instantiated or passed as
    /// an object; callers use its members by class name only.
    /// </summary>
    public static class AP697
    {
        public static double X => new SAPoint("AP697").X;
        public static double Y => new SAPoint("AP697").Y;
        public static double Offset => new SAPoint("AP697").Offset;
        public static double Elevation => new SAPoint("AP697").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP697").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP697").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP697").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP697").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP697").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP697").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP698". Exceptions thrown by SAPoint's constructor or members reach the
    /// caller directly, since nothing here catches them.
    /// </summary>
    public static class AP698
    {
        public static double X => new SAPoint("AP698").X;
        public static double Y => new SAPoint("AP698").Y;
        public static double Offset => new SAPoint("AP698").Offset;
        public static double Elevation => new SAPoint("AP698").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP698").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP698").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP698").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP698").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP698").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP698").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP699", with the same member set as its neighbours.
    /// </summary>
    public static class AP699
    {
        public static double X => new SAPoint("AP699").X;
        public static double Y => new SAPoint("AP699").Y;
        public static double Offset => new SAPoint("AP699").Offset;
        public static double Elevation => new SAPoint("AP699").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP699").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP699").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP699").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP699").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP699").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP699").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP700". Its literal differs from AP699's only in the number, so the two are
    /// easy to mix up by eye.
    /// </summary>
    public static class AP700
    {
        public static double X => new SAPoint("AP700").X;
        public static double Y => new SAPoint("AP700").Y;
        public static double Offset => new SAPoint("AP700").Offset;
        public static double Elevation => new SAPoint("AP700").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP700").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP700").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP700").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP700").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP700").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP700").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP701", which builds a new SAPoint on every member access.
    /// </summary>
    public static class AP701
    {
        public static double X => new SAPoint("AP701").X;
        public static double Y => new SAPoint("AP701").Y;
        public static double Offset => new SAPoint("AP701").Offset;
        public static double Elevation => new SAPoint("AP701").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP701").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP701").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP701").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP701").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP701").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP701").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP702". A caller needing several values in one step triggers one
    /// construction per value read.
    /// </summary>
    public static class AP702
    {
        public static double X => new SAPoint("AP702").X;
        public static double Y => new SAPoint("AP702").Y;
        public static double Offset => new SAPoint("AP702").Offset;
        public static double Elevation => new SAPoint("AP702").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP702").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP702").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP702").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP702").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP702").IsValid;
        /// <summary>
        /// Distance to the surface is computed by SAPoint from a new "AP702" point. The wrapper
        /// keeps no earlier result.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP702").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP703", forwarding all ten members.
    /// </summary>
    public static class AP703
    {
        public static double X => new SAPoint("AP703").X;
        public static double Y => new SAPoint("AP703").Y;
        public static double Offset => new SAPoint("AP703").Offset;
        public static double Elevation => new SAPoint("AP703").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP703").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP703").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP703").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP703").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP703").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP703").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP704", with the same forwarding and the same absence of state as the
    /// others.
    /// </summary>
    public static class AP704
    {
        public static double X => new SAPoint("AP704").X;
        public static double Y => new SAPoint("AP704").Y;
        public static double Offset => new SAPoint("AP704").Offset;
        public static double Elevation => new SAPoint("AP704").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP704").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP704").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP704").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP704").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP704").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP704").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP705". Its DistanceTo and SlopeTo overloads are resolved by argument type
    /// at compile time, as in every class here.
    /// </summary>
    public static class AP705
    {
        public static double X => new SAPoint("AP705").X;
        public static double Y => new SAPoint("AP705").Y;
        public static double Offset => new SAPoint("AP705").Offset;
        public static double Elevation => new SAPoint("AP705").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP705").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP705").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP705").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP705").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP705").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP705").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP706", which forwards each member to a new SAPoint("AP706").
    /// </summary>
    public static class AP706
    {
        public static double X => new SAPoint("AP706").X;
        public static double Y => new SAPoint("AP706").Y;
        public static double Offset => new SAPoint("AP706").Offset;
        public static double Elevation => new SAPoint("AP706").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP706").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP706").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP706").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP706").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP706").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP706").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wrapper for id "AP707", the last class in the range starting at AP692. Its ten members match
    /// the other classes one for one.
    /// </summary>
    public static class AP707
    {
        public static double X => new SAPoint("AP707").X;
        public static double Y => new SAPoint("AP707").Y;
        public static double Offset => new SAPoint("AP707").Offset;
        public static double Elevation => new SAPoint("AP707").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP707").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP707").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP707").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP707").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP707").IsValid;
        /// <summary>
        /// As elsewhere, the surface argument and the returned distance pass through without any
        /// change by the wrapper.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP707").DistanceToSurface(surface);
    }
}
