/*
 * Sixteen static classes, AP740 through AP755, give fixed-name access to points by wrapping
 * SAPoint. Each member constructs a new SAPoint from a string literal equal to its class name and
 * returns that instance's matching property or method result, so AP750.Offset evaluates new
 * SAPoint("AP750").Offset. No fields exist, so members, classes and calls share no state, and no
 * call order is required here. Every class has the same ten members, each a one-line forward with
 * no checks or exception handling of its own.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The literal in every member must equal the class name. A class made by copying a block needs
    /// all ten literals changed, or the stale members keep reading the earlier point and the
    /// compiler cannot catch it.
    /// </summary>
    public static class AP740
    {
        /// <summary>
        /// An expression-bodied property is re-evaluated on each access, so reading AP740.X twice
        /// constructs two SAPoint instances. Nothing is cached here.
        /// </summary>
        public static double X => new SAPoint("AP740").X;
        public static double Y => new SAPoint("AP740").Y;
        public static double Offset => new SAPoint("AP740").Offset;
        public static double Elevation => new SAPoint("AP740").Elevation;

        /// <summary>
        /// The point named by this class is always the receiver, and the argument is passed on
        /// unchanged. There is no null or empty check at this level, so an empty or unknown id is
        /// handled only by SAPoint.DistanceTo.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP740").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP740").SlopeTo(otherPointId);
        /// <summary>
        /// The overload is picked at compile time from the argument's static type.
        /// AP740.DistanceTo("AP741") takes the string form, while AP740.DistanceTo(new
        /// SAPoint("AP741")) takes this one.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP740").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP740").SlopeTo(otherPoint);
        /// <summary>
        /// No other member here reads IsValid first, so AP740.X on a point whose IsValid is false
        /// still forwards straight to SAPoint.X.
        /// </summary>
        public static bool IsValid => new SAPoint("AP740").IsValid;
        /// <summary>
        /// The surface argument is forwarded as given. Unlike DistanceTo and SlopeTo, there is no
        /// string overload, so the caller must supply a SurfaceTarget.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP740").DistanceToSurface(surface);
    }
    /// <summary>
    /// A static class cannot be instantiated or passed as a value. To hand this point to a method
    /// that takes an SAPoint, construct new SAPoint("AP741"), because AP741 itself is not an
    /// SAPoint.
    /// </summary>
    public static class AP741
    {
        /// <summary>
        /// In an expression such as AP741.X + AP741.Y, each operand builds its own instance.
        /// Whether the two readings agree depends on SAPoint alone.
        /// </summary>
        public static double X => new SAPoint("AP741").X;
        public static double Y => new SAPoint("AP741").Y;
        public static double Offset => new SAPoint("AP741").Offset;
        public static double Elevation => new SAPoint("AP741").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP741").DistanceTo(otherPointId);
        /// <summary>
        /// AP741.SlopeTo("AP742") calls SlopeTo on the AP741 point with "AP742" as the argument.
        /// AP742.SlopeTo("AP741") swaps receiver and argument, so any direction-dependent result
        /// comes from SAPoint.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP741").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP741").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP741").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP741").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP741").DistanceToSurface(surface);
    }
    /// <summary>
    /// Members contain no try or catch. Anything thrown by the SAPoint constructor or by the
    /// forwarded member reaches the caller unchanged.
    /// </summary>
    public static class AP742
    {
        public static double X => new SAPoint("AP742").X;
        public static double Y => new SAPoint("AP742").Y;
        public static double Offset => new SAPoint("AP742").Offset;
        public static double Elevation => new SAPoint("AP742").Elevation;

        /// <summary>
        /// Passing this class's own id, as in AP742.DistanceTo("AP742"), gives receiver and
        /// argument the same id. This wrapper has no special case for that.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP742").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP742").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP742").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP742").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP742").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP742").DistanceToSurface(surface);
    }
    /// <summary>
    /// Every numeric result in these classes is a double, and only IsValid returns bool.
    /// </summary>
    public static class AP743
    {
        public static double X => new SAPoint("AP743").X;
        public static double Y => new SAPoint("AP743").Y;
        public static double Offset => new SAPoint("AP743").Offset;
        /// <summary>
        /// AP743.Elevation - AP744.Elevation constructs two SAPoints, one per id, and subtracts
        /// their Elevation values.
        /// </summary>
        public static double Elevation => new SAPoint("AP743").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP743").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP743").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP743").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP743").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP743").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP743").DistanceToSurface(surface);
    }
    /// <summary>
    /// Other classes in this group are not accepted as arguments. AP744.DistanceTo(AP745) does not
    /// compile, because a static class name is not a value. Write AP744.DistanceTo("AP745")
    /// instead.
    /// </summary>
    public static class AP744
    {
        public static double X => new SAPoint("AP744").X;
        public static double Y => new SAPoint("AP744").Y;
        public static double Offset => new SAPoint("AP744").Offset;
        public static double Elevation => new SAPoint("AP744").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP744").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP744").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP744").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP744").SlopeTo(otherPoint);
        /// <summary>
        /// A guard such as checking AP744.IsValid before reading AP744.Offset uses two separate
        /// instances. The check holds for the later read only if SAPoint gives the same answer for
        /// the same id each time.
        /// </summary>
        public static bool IsValid => new SAPoint("AP744").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP744").DistanceToSurface(surface);
    }
    public static class AP745
    {
        public static double X => new SAPoint("AP745").X;
        public static double Y => new SAPoint("AP745").Y;
        public static double Offset => new SAPoint("AP745").Offset;
        public static double Elevation => new SAPoint("AP745").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP745").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP745").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP745").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP745").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP745").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP745").DistanceToSurface(surface);
    }
    /// <summary>
    /// The classes run consecutively from AP740 to AP755. A member reached through any of them
    /// differs from the same member on another class only by the id literal.
    /// </summary>
    public static class AP746
    {
        public static double X => new SAPoint("AP746").X;
        public static double Y => new SAPoint("AP746").Y;
        public static double Offset => new SAPoint("AP746").Offset;
        public static double Elevation => new SAPoint("AP746").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP746").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP746").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP746").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP746").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP746").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP746").DistanceToSurface(surface);
    }
    /// <summary>
    /// Removing a class here breaks callers that name it directly. Callers that use the string id
    /// with SAPoint or with DistanceTo and SlopeTo are unaffected.
    /// </summary>
    public static class AP747
    {
        public static double X => new SAPoint("AP747").X;
        public static double Y => new SAPoint("AP747").Y;
        public static double Offset => new SAPoint("AP747").Offset;
        public static double Elevation => new SAPoint("AP747").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP747").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP747").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP747").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP747").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP747").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP747").DistanceToSurface(surface);
    }
    /// <summary>
    /// AP748.DistanceTo(new SAPoint("AP749")) constructs the argument first, then a second instance
    /// for AP748 as the receiver, and returns the receiver's DistanceTo result.
    /// </summary>
    public static class AP748
    {
        public static double X => new SAPoint("AP748").X;
        public static double Y => new SAPoint("AP748").Y;
        public static double Offset => new SAPoint("AP748").Offset;
        public static double Elevation => new SAPoint("AP748").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP748").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP748").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP748").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP748").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP748").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP748").DistanceToSurface(surface);
    }
    public static class AP749
    {
        public static double X => new SAPoint("AP749").X;
        public static double Y => new SAPoint("AP749").Y;
        public static double Offset => new SAPoint("AP749").Offset;
        public static double Elevation => new SAPoint("AP749").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP749").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP749").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP749").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP749").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP749").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP749").DistanceToSurface(surface);
    }
    /// <summary>
    /// AP750.X and new SAPoint("AP750").X run the same code, so either form can replace the other.
    /// </summary>
    public static class AP750
    {
        public static double X => new SAPoint("AP750").X;
        public static double Y => new SAPoint("AP750").Y;
        public static double Offset => new SAPoint("AP750").Offset;
        public static double Elevation => new SAPoint("AP750").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP750").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP750").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP750").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP750").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP750").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP750").DistanceToSurface(surface);
    }
    public static class AP751
    {
        public static double X => new SAPoint("AP751").X;
        public static double Y => new SAPoint("AP751").Y;
        public static double Offset => new SAPoint("AP751").Offset;
        public static double Elevation => new SAPoint("AP751").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP751").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP751").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP751").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP751").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP751").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP751").DistanceToSurface(surface);
    }
    /// <summary>
    /// A loop that reads several members, such as X, Y and Elevation for AP752, constructs one
    /// SAPoint per read.
    /// </summary>
    public static class AP752
    {
        public static double X => new SAPoint("AP752").X;
        public static double Y => new SAPoint("AP752").Y;
        public static double Offset => new SAPoint("AP752").Offset;
        public static double Elevation => new SAPoint("AP752").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP752").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP752").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP752").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP752").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP752").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP752").DistanceToSurface(surface);
    }
    public static class AP753
    {
        public static double X => new SAPoint("AP753").X;
        public static double Y => new SAPoint("AP753").Y;
        public static double Offset => new SAPoint("AP753").Offset;
        public static double Elevation => new SAPoint("AP753").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP753").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP753").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP753").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP753").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP753").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP753").DistanceToSurface(surface);
    }
    /// <summary>
    /// AP754 keeps the same member order as the other classes, which lets a wrong literal stand out
    /// in a side-by-side comparison.
    /// </summary>
    public static class AP754
    {
        public static double X => new SAPoint("AP754").X;
        public static double Y => new SAPoint("AP754").Y;
        public static double Offset => new SAPoint("AP754").Offset;
        public static double Elevation => new SAPoint("AP754").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP754").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP754").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP754").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP754").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP754").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP754").DistanceToSurface(surface);
    }
    /// <summary>
    /// AP755 ends the run. A class added after it must follow the same pattern, with a literal
    /// equal to its own name in all ten members.
    /// </summary>
    public static class AP755
    {
        public static double X => new SAPoint("AP755").X;
        public static double Y => new SAPoint("AP755").Y;
        public static double Offset => new SAPoint("AP755").Offset;
        public static double Elevation => new SAPoint("AP755").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP755").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP755").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP755").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP755").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP755").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP755").DistanceToSurface(surface);
    }
}
