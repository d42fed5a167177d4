/*
 * Seventeen static classes, P715 through P731, each give direct access to one workflow-engine
 * SAPoint by forwarding the same ten members to a new SAPoint built with the class's own name as
 * its string argument. No class holds fields or shared state. Every property read or method call
 * constructs its own SAPoint, uses one member of it and returns that result, so values are fetched
 * at the moment of access and never kept. Apart from that literal the classes are identical. The
 * only data that passes through them is the other-point id, other SAPoint or SurfaceTarget that a
 * caller hands in.
 */
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// P715 is static, so it cannot be instantiated and has no constructor. There is no setup step,
    /// and any member may be called first and in any order.
    /// </summary>
    public static class P715
    {
        /// <summary>
        /// An expression-bodied getter runs on every read, so X is not stored. Reading P715.X twice
        /// constructs two SAPoint objects and returns what each one reports.
        /// </summary>
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P715").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P715").Y;
        /// <summary>
        /// Offset and Elevation come from separate constructions, just as X and Y do. Reading all
        /// four values of P715 therefore costs four SAPoint constructions rather than one.
        /// </summary>
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P715").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P715").Elevation;

        /// <summary>
        /// The string overload hands otherPointId to SAPoint.DistanceTo exactly as given, with no
        /// check here for null, empty or unknown ids. For example, P715.DistanceTo("P716") builds
        /// SAPoint("P715") and passes "P716" on.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P715").DistanceTo(otherPointId);
        /// <summary>
        /// This class's point is always the receiver and the argument is the other end. So
        /// P715.SlopeTo("P716") and P716.SlopeTo("P715") make the call with receiver and argument
        /// swapped.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P715").SlopeTo(otherPointId);

        /// <summary>
        /// This overload forwards an SAPoint that the caller already holds, as that same object.
        /// Only the P715 side is rebuilt by this call.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P715").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P715").SlopeTo(otherPoint);

        /// <summary>
        /// No member here reads IsValid before returning X, a distance or a slope. A caller that
        /// needs validity must read it separately, and that read is its own construction, unrelated
        /// to any later one.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P715").IsValid;

        /// <summary>
        /// The surface argument goes through untouched. This class adds no handling of its own for
        /// a null surface.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P715").DistanceToSurface(surface);
    }
    /// <summary>
    /// P716 repeats P715 member for member, and only the literal "P716" differs. That literal,
    /// matching the class name, is the one thing that ties a class to the point it reads.
    /// </summary>
    public static class P716
    {
        /// <summary>
        /// X and Y construct separately, so reading P716.X and then P716.Y uses two distinct
        /// SAPoint instances. Nothing in this class makes both reads use one object.
        /// </summary>
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P716").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P716").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P716").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P716").Elevation;

        /// <summary>
        /// The id parameter is a plain string, so P716.DistanceTo("P716") is accepted and becomes
        /// SAPoint("P716").DistanceTo("P716"). Nothing here stops a point from being measured
        /// against itself.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P716").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P716").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P716").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P716").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid is the only bool member. Every other member returns double straight from
        /// SAPoint, with no rounding, clamping or unit change applied here.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P716").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P716").DistanceToSurface(surface);
    }
    /// <summary>
    /// When adding or renaming a class in this set, change the class name and the string in all ten
    /// of its SAPoint constructions together. Each member repeats the literal instead of sharing a
    /// constant.
    /// </summary>
    public static class P717
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P717").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P717").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P717").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P717").Elevation;

        /// <summary>
        /// P717.DistanceTo("P718") constructs SAPoint("P717") and calls DistanceTo("P718") on it.
        /// The returned double is passed back unchanged.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P717").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P717").SlopeTo(otherPointId);

        /// <summary>
        /// Passing new SAPoint("P718") here also reaches DistanceTo on SAPoint("P717"), but through
        /// the object overload rather than the string one. Whether the two overloads agree is up to
        /// SAPoint.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P717").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P717").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P717").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P717").DistanceToSurface(surface);
    }
    /// <summary>
    /// P718 follows the same forwarding pattern. Its members share nothing with each other beyond
    /// the literal "P718".
    /// </summary>
    public static class P718
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P718").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P718").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P718").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P718").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P718").DistanceTo(otherPointId);
        /// <summary>
        /// For example, P718.SlopeTo("P719") constructs SAPoint("P718") and then calls
        /// SlopeTo("P719") on that new object. Its result is returned as is.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P718").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P718").DistanceTo(otherPoint);
        /// <summary>
        /// The object overload of SlopeTo leaves the caller's SAPoint as the argument and never
        /// rebuilds it. Any state that object carries is whatever the caller gave it.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P718").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P718").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P718").DistanceToSurface(surface);
    }
    /// <summary>
    /// P719's ten members are independent forwarders. Reading one never causes another to run.
    /// </summary>
    public static class P719
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P719").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P719").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P719").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P719").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P719").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P719").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P719").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P719").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P719").IsValid;

        /// <summary>
        /// For example, P719.DistanceToSurface(surface) builds SAPoint("P719") and calls
        /// DistanceToSurface with the same SurfaceTarget reference. The surface is not copied or
        /// checked on the way.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P719").DistanceToSurface(surface);
    }
    /// <summary>
    /// P720 keeps the same shape. Removing any of its ten members would only narrow what callers
    /// can reach, because no member here calls another.
    /// </summary>
    public static class P720
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P720").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P720").Y;
        /// <summary>
        /// Offset and Elevation are forwarded exactly like X and Y. This class does not derive one
        /// value from another.
        /// </summary>
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P720").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P720").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P720").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P720").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P720").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P720").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid here builds its own SAPoint("P720"). A true result does not carry over to a
        /// later P720.X read, which constructs again.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P720").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P720").DistanceToSurface(surface);
    }
    /// <summary>
    /// P721 forwards to SAPoint("P721") on every access, the same as its neighbours.
    /// </summary>
    public static class P721
    {
        /// <summary>
        /// A caller reading X, Y, Offset and Elevation of P721 in turn makes four constructor
        /// calls, one per property.
        /// </summary>
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P721").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P721").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P721").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P721").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P721").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P721").SlopeTo(otherPointId);

        /// <summary>
        /// The other point is used only as an argument. This class never reads its X, Y or id
        /// itself.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P721").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P721").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P721").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P721").DistanceToSurface(surface);
    }
    /// <summary>
    /// In P722, as elsewhere, every member is an expression body with no local variables, branches
    /// or loops, so each call takes a single straight path.
    /// </summary>
    public static class P722
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P722").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P722").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P722").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P722").Elevation;

        /// <summary>
        /// DistanceTo in P722 has no fallback. Whatever SAPoint returns for an unknown id comes
        /// straight back.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P722").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P722").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P722").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P722").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P722").IsValid;

        /// <summary>
        /// DistanceToSurface is the only member that takes a SurfaceTarget, and it is forwarded one
        /// to one like the others.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P722").DistanceToSurface(surface);
    }
    /// <summary>
    /// P723 has no try or catch. Any exception from the SAPoint constructor or from the member it
    /// calls reaches the caller unchanged.
    /// </summary>
    public static class P723
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P723").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P723").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P723").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P723").Elevation;

        /// <summary>
        /// Because of that, a throwing DistanceTo call on SAPoint("P723") surfaces at the caller of
        /// P723.DistanceTo with nothing substituted.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P723").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P723").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P723").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P723").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P723").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P723").DistanceToSurface(surface);
    }
    /// <summary>
    /// P724 mirrors the other classes. Its literal "P724" sits in ten places that must stay equal.
    /// </summary>
    public static class P724
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P724").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P724").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P724").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P724").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P724").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P724").SlopeTo(otherPointId);

        /// <summary>
        /// The SAPoint overload accepts any instance, including one built from the same id. For
        /// example, P724.DistanceTo(new SAPoint("P724")) pairs two separately constructed objects
        /// for one name.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P724").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P724").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P724").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P724").DistanceToSurface(surface);
    }
    /// <summary>
    /// P725 follows the same one-construction-per-call rule as every class in this set.
    /// </summary>
    public static class P725
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P725").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P725").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P725").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P725").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P725").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P725").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P725").DistanceTo(otherPoint);
        /// <summary>
        /// SlopeTo with an object forwards the caller's instance as the argument to
        /// SAPoint("P725").SlopeTo. The P725 point remains the receiver.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P725").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P725").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P725").DistanceToSurface(surface);
    }
    /// <summary>
    /// P726 repeats the pattern, and nothing it does affects the other classes because no state is
    /// shared.
    /// </summary>
    public static class P726
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P726").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P726").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P726").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P726").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P726").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P726").SlopeTo(otherPointId);

        /// <summary>
        /// Both DistanceTo overloads in P726 return double. They differ only in whether the far end
        /// is named by string or passed as an object.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P726").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P726").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P726").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P726").DistanceToSurface(surface);
    }
    /// <summary>
    /// Calls into P727 and any other class here touch no common field in this code, so their order
    /// relative to each other does not matter at this level.
    /// </summary>
    public static class P727
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P727").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P727").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P727").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P727").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P727").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P727").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P727").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P727").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid in P727 forwards exactly like the numeric members and adds no caching of its
        /// own.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P727").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P727").DistanceToSurface(surface);
    }
    /// <summary>
    /// P728 keeps the ten-member layout unchanged. Only its literal "P728" differs.
    /// </summary>
    public static class P728
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P728").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P728").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P728").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P728").Elevation;

        /// <summary>
        /// P728.DistanceTo with a string id and P728.SlopeTo with the same id each construct their
        /// own SAPoint("P728"), so two related queries mean two constructions.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P728").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P728").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P728").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P728").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P728").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P728").DistanceToSurface(surface);
    }
    /// <summary>
    /// P729 is another pure forwarder, with the literal "P729" repeated in each member.
    /// </summary>
    public static class P729
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P729").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P729").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P729").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P729").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P729").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P729").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P729").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P729").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P729").IsValid;

        /// <summary>
        /// The surface result from SAPoint("P729") is returned without sign change or scaling.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P729").DistanceToSurface(surface);
    }
    /// <summary>
    /// P730 forwards to SAPoint("P730") in each of its members, with no stored state.
    /// </summary>
    public static class P730
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P730").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P730").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P730").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P730").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P730").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P730").SlopeTo(otherPointId);

        /// <summary>
        /// For example, P730.DistanceTo(new SAPoint("P731")) passes the caller's P731 object
        /// directly. The string overload would instead pass the text "P731".
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P730").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P730").SlopeTo(otherPoint);

        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P730").IsValid;

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P730").DistanceToSurface(surface);
    }
    /// <summary>
    /// P731 is the last class in the range and is built exactly like P715, with the literal "P731".
    /// </summary>
    public static class P731
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P731").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P731").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P731").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P731").Elevation;

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P731").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P731").SlopeTo(otherPointId);

        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P731").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P731").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid here, as everywhere, reflects only the SAPoint constructed for this one read.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P731").IsValid;

        /// <summary>
        /// DistanceToSurface in P731 ends the set. Like every member, it builds, calls and returns
        /// in one expression.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P731").DistanceToSurface(surface);
    }
}
