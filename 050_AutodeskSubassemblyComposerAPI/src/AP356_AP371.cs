/*
 * Gives fixed-id shortcuts to sixteen points, one static class per id from AP356 through AP371,
 * and each forwards every query to an SAPoint built from that class's own name string. No class
 * holds state. Every property read and method call constructs a new SAPoint, asks it one question
 * and returns its answer, so callers never share an instance and there is no call order to
 * respect. Each class exposes the same ten members with the same signatures, so code written
 * against one point can switch to another by changing only the class name. Behaviour for unknown
 * ids, invalid points or null arguments is left to SAPoint, because these wrappers pass values
 * through unchanged.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member here hard-codes the literal "AP356", which matches the class name. Renaming the
    /// class or pointing it at another id means changing all ten literals together, since nothing
    /// ties them to the class name automatically.
    /// </summary>
    public static class AP356
    {
        /// <summary>
        /// Each coordinate getter builds its own SAPoint, so reading X, Y, Offset and Elevation in
        /// turn creates four separate instances. A caller that wants one instance for several reads
        /// can construct SAPoint with this id directly.
        /// </summary>
        public static double X => new SAPoint("AP356").X;
        public static double Y => new SAPoint("AP356").Y;
        public static double Offset => new SAPoint("AP356").Offset;
        public static double Elevation => new SAPoint("AP356").Elevation;
        /// <summary>
        /// This overload passes the other point's id as a plain string and leaves resolving it to
        /// SAPoint. The overload two lines below takes an SAPoint the caller has already built.
        /// Either way the result is the double that SAPoint returns, unchanged.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP356").DistanceTo(otherPointId);
        /// <summary>
        /// This point is always the receiver and the argument is the other end. To swap the two
        /// points, call the other point's class with this class's id rather than reordering
        /// arguments.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP356").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP356").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP356").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is evaluated on a fresh instance, so a true result here and a later read of X or
        /// Elevation come from two separate SAPoint objects. No validity state is remembered by
        /// this class between calls.
        /// </summary>
        public static bool IsValid => new SAPoint("AP356").IsValid;
        /// <summary>
        /// The surface argument is forwarded without a null check or conversion, so how it is
        /// handled, including null, is decided entirely inside SAPoint.DistanceToSurface.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP356").DistanceToSurface(surface);
    }
    /// <summary>
    /// Same ten members as AP356, with the literal "AP357". The classes differ only in that string,
    /// so a change to one member's signature has to be repeated in all sixteen classes to keep them
    /// interchangeable.
    /// </summary>
    public static class AP357
    {
        public static double X => new SAPoint("AP357").X;
        public static double Y => new SAPoint("AP357").Y;
        public static double Offset => new SAPoint("AP357").Offset;
        public static double Elevation => new SAPoint("AP357").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP357").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP357").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP357").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP357").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP357").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP357").DistanceToSurface(surface);
    }
    public static class AP358
    {
        public static double X => new SAPoint("AP358").X;
        public static double Y => new SAPoint("AP358").Y;
        public static double Offset => new SAPoint("AP358").Offset;
        public static double Elevation => new SAPoint("AP358").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP358").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP358").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP358").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP358").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP358").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP358").DistanceToSurface(surface);
    }
    /// <summary>
    /// As a static class, AP359 cannot be instantiated, inherited or passed as a value, so code
    /// that picks a point at run time cannot hold it in a variable. It can build SAPoint from an id
    /// string instead.
    /// </summary>
    public static class AP359
    {
        public static double X => new SAPoint("AP359").X;
        public static double Y => new SAPoint("AP359").Y;
        public static double Offset => new SAPoint("AP359").Offset;
        public static double Elevation => new SAPoint("AP359").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP359").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP359").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP359").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP359").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP359").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP359").DistanceToSurface(surface);
    }
    public static class AP360
    {
        /// <summary>
        /// Expression-bodied static properties run their body on every get. None of these classes
        /// has a static field, initializer or constructor, so loading the type does no work and
        /// reads are never cached.
        /// </summary>
        public static double X => new SAPoint("AP360").X;
        public static double Y => new SAPoint("AP360").Y;
        public static double Offset => new SAPoint("AP360").Offset;
        public static double Elevation => new SAPoint("AP360").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP360").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP360").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP360").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP360").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP360").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP360").DistanceToSurface(surface);
    }
    public static class AP361
    {
        public static double X => new SAPoint("AP361").X;
        public static double Y => new SAPoint("AP361").Y;
        public static double Offset => new SAPoint("AP361").Offset;
        public static double Elevation => new SAPoint("AP361").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP361").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP361").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP361").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP361").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP361").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP361").DistanceToSurface(surface);
    }
    /// <summary>
    /// The properties have getters only, so these classes give read access plus the distance, slope
    /// and surface queries, and nothing here assigns to the point.
    /// </summary>
    public static class AP362
    {
        public static double X => new SAPoint("AP362").X;
        public static double Y => new SAPoint("AP362").Y;
        public static double Offset => new SAPoint("AP362").Offset;
        public static double Elevation => new SAPoint("AP362").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP362").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP362").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP362").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP362").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP362").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP362").DistanceToSurface(surface);
    }
    public static class AP363
    {
        public static double X => new SAPoint("AP363").X;
        public static double Y => new SAPoint("AP363").Y;
        public static double Offset => new SAPoint("AP363").Offset;
        public static double Elevation => new SAPoint("AP363").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP363").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP363").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP363").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP363").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP363").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP363").DistanceToSurface(surface);
    }
    public static class AP364
    {
        public static double X => new SAPoint("AP364").X;
        public static double Y => new SAPoint("AP364").Y;
        public static double Offset => new SAPoint("AP364").Offset;
        public static double Elevation => new SAPoint("AP364").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP364").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP364").SlopeTo(otherPointId);
        /// <summary>
        /// The two DistanceTo overloads are chosen at compile time by the argument's declared type.
        /// A string variable selects the id form and an SAPoint variable selects the object form.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP364").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP364").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP364").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP364").DistanceToSurface(surface);
    }
    public static class AP365
    {
        public static double X => new SAPoint("AP365").X;
        public static double Y => new SAPoint("AP365").Y;
        public static double Offset => new SAPoint("AP365").Offset;
        public static double Elevation => new SAPoint("AP365").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP365").DistanceTo(otherPointId);
        /// <summary>
        /// Because the id is a plain string, the compiler does not catch a misspelled id here, and
        /// the caller gets whatever SAPoint does with an unknown id.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP365").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP365").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP365").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP365").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP365").DistanceToSurface(surface);
    }
    public static class AP366
    {
        public static double X => new SAPoint("AP366").X;
        public static double Y => new SAPoint("AP366").Y;
        public static double Offset => new SAPoint("AP366").Offset;
        public static double Elevation => new SAPoint("AP366").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP366").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP366").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP366").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP366").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP366").IsValid;
        /// <summary>
        /// Calling this on several classes in a row builds one SAPoint per call, and each one is
        /// asked about the same SurfaceTarget instance the caller supplied.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP366").DistanceToSurface(surface);
    }
    public static class AP367
    {
        public static double X => new SAPoint("AP367").X;
        public static double Y => new SAPoint("AP367").Y;
        public static double Offset => new SAPoint("AP367").Offset;
        public static double Elevation => new SAPoint("AP367").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP367").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP367").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP367").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP367").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP367").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP367").DistanceToSurface(surface);
    }
    /// <summary>
    /// Ids run consecutively from AP356 to AP371, with one class each and no gaps, so a point
    /// outside this range has no wrapper in this file.
    /// </summary>
    public static class AP368
    {
        public static double X => new SAPoint("AP368").X;
        public static double Y => new SAPoint("AP368").Y;
        public static double Offset => new SAPoint("AP368").Offset;
        public static double Elevation => new SAPoint("AP368").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP368").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP368").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP368").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP368").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP368").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP368").DistanceToSurface(surface);
    }
    public static class AP369
    {
        public static double X => new SAPoint("AP369").X;
        public static double Y => new SAPoint("AP369").Y;
        public static double Offset => new SAPoint("AP369").Offset;
        public static double Elevation => new SAPoint("AP369").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP369").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP369").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP369").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP369").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP369").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP369").DistanceToSurface(surface);
    }
    public static class AP370
    {
        public static double X => new SAPoint("AP370").X;
        public static double Y => new SAPoint("AP370").Y;
        public static double Offset => new SAPoint("AP370").Offset;
        public static double Elevation => new SAPoint("AP370").Elevation;
        /// <summary>
        /// Passing this class's own id, "AP370", asks SAPoint for the distance from the point to
        /// itself, and the wrapper adds no special case for that.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP370").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP370").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP370").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP370").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP370").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP370").DistanceToSurface(surface);
    }
    /// <summary>
    /// This is the last class of the run and follows the same pattern. Adding AP372 would mean
    /// copying this block and replacing the class name and its ten literals.
    /// </summary>
    public static class AP371
    {
        public static double X => new SAPoint("AP371").X;
        public static double Y => new SAPoint("AP371").Y;
        public static double Offset => new SAPoint("AP371").Offset;
        public static double Elevation => new SAPoint("AP371").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP371").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP371").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP371").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP371").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP371").IsValid;
        /// <summary>
        /// As in every class here, the call returns SAPoint's double directly, with no rounding,
        /// unit conversion or error handling of its own.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP371").DistanceToSurface(surface);
    }
}
