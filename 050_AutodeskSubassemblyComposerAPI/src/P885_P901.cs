/*
 * Exposes seventeen numbered points, P885 through P901, as static classes whose members read
 * coordinates, offset and elevation, test validity, and measure distance or slope to another point
 * or a surface target. Every member builds a new SAPoint from its class's own identifier string
 * and passes the call straight to it. None of the classes holds a field or caches a result, so
 * each read returns whatever the workflow engine's point type yields at that moment. The classes
 * share no state and need no call order; any member can be called on its own.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Accessors for the identifier "P885". Every member below passes that literal to the SAPoint
    /// constructor, so the class name alone does not choose the point. A rename or copy has to
    /// change all nine literals together, or one member will silently read a different point.
    /// </summary>
    public static class P885
    {
        /// <summary>
        /// An expression-bodied static property runs its body on every read, so reading X and then
        /// Y builds two separate SAPoint instances rather than taking one snapshot of the point.
        /// </summary>
        public static double X => new SAPoint("P885").X;
        public static double Y => new SAPoint("P885").Y;
        public static double Offset => new SAPoint("P885").Offset;
        public static double Elevation => new SAPoint("P885").Elevation;
        /// <summary>
        /// The string overload passes the other point's identifier through unchanged, with P885
        /// always as the receiving point; for example, DistanceTo("P886") here calls
        /// SAPoint("P885").DistanceTo("P886").
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P885").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P885").SlopeTo(otherPointId);
    /// <summary>
    /// This overload takes a point object instead of an identifier. A bare null literal converts to
    /// both string and SAPoint, so the compiler rejects DistanceTo(null) as ambiguous; a caller has
    /// to pass a typed value or cast to pick an overload.
    /// </summary>
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P885").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P885").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P885").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P885").DistanceToSurface(surface);
    }

    /// <summary>
    /// Same pattern as P885, bound to the literal "P886". Each property or method creates and drops
    /// its own SAPoint, so repeated reads in a loop repeat the construction each time.
    /// </summary>
    public static class P886
    {
        public static double X => new SAPoint("P886").X;
        public static double Y => new SAPoint("P886").Y;
        public static double Offset => new SAPoint("P886").Offset;
        public static double Elevation => new SAPoint("P886").Elevation;
        /// <summary>
        /// P886 is the receiver, and the argument is the other point's identifier, given as the
        /// same kind of string literal this class passes to the constructor.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P886").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P886").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P886").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P886").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P886").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P886").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P887"; all nine members use that one literal. The class has no fields, so it
    /// keeps no state between calls to DistanceTo, SlopeTo or DistanceToSurface.
    /// </summary>
    public static class P887
    {
        public static double X => new SAPoint("P887").X;
        public static double Y => new SAPoint("P887").Y;
        public static double Offset => new SAPoint("P887").Offset;
        public static double Elevation => new SAPoint("P887").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P887").DistanceTo(otherPointId);
        /// <summary>
        /// SlopeTo mirrors DistanceTo: the string overload and the SAPoint overload both start from
        /// a fresh SAPoint("P887") and return its result as it comes back, with no rounding or unit
        /// change here.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P887").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P887").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P887").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P887").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P887").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P888". Offset and Elevation sit beside X and Y as separate reads, each
    /// building its own point object from the same identifier.
    /// </summary>
    public static class P888
    {
        public static double X => new SAPoint("P888").X;
        public static double Y => new SAPoint("P888").Y;
        public static double Offset => new SAPoint("P888").Offset;
        public static double Elevation => new SAPoint("P888").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P888").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P888").SlopeTo(otherPointId);
    /// <summary>
    /// Called with an SAPoint argument, this forwards the object itself to
    /// SAPoint("P888").DistanceTo, so the other point is whatever the caller built, not one looked
    /// up here by name.
    /// </summary>
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P888").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P888").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P888").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P888").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P889", with the same member set as the neighbouring classes: four value
    /// properties, two measurement pairs, a validity flag and a surface distance.
    /// </summary>
    public static class P889
    {
        public static double X => new SAPoint("P889").X;
        public static double Y => new SAPoint("P889").Y;
        public static double Offset => new SAPoint("P889").Offset;
        public static double Elevation => new SAPoint("P889").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P889").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P889").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P889").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P889").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P889").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P889").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P890". Only the constructor literal differs from the other classes, so any
    /// change to the shared member list has to be repeated in all seventeen classes to keep them
    /// alike.
    /// </summary>
    public static class P890
    {
        public static double X => new SAPoint("P890").X;
        public static double Y => new SAPoint("P890").Y;
        public static double Offset => new SAPoint("P890").Offset;
        public static double Elevation => new SAPoint("P890").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P890").DistanceTo(otherPointId);
        /// <summary>
        /// For a slope from P890 to P891, a caller passes "P891" here, and the call becomes
        /// SAPoint("P890").SlopeTo("P891").
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("P890").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P890").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P890").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P890").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P890").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P891". Like every class in this namespace it is static, so callers write
    /// P891.X or P891.DistanceTo(...) directly without creating an instance.
    /// </summary>
    public static class P891
    {
        public static double X => new SAPoint("P891").X;
        public static double Y => new SAPoint("P891").Y;
        public static double Offset => new SAPoint("P891").Offset;
        /// <summary>
        /// Elevation is a separate engine read from Y; this property forwards whatever
        /// SAPoint.Elevation returns for "P891" without comparing the two.
        /// </summary>
        public static double Elevation => new SAPoint("P891").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P891").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P891").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P891").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P891").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P891").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P891").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P892". Each call starts from the literal identifier, so the result depends
    /// only on what SAPoint gives for that name at call time.
    /// </summary>
    public static class P892
    {
        public static double X => new SAPoint("P892").X;
        public static double Y => new SAPoint("P892").Y;
        public static double Offset => new SAPoint("P892").Offset;
        public static double Elevation => new SAPoint("P892").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P892").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P892").SlopeTo(otherPointId);
    /// <summary>
    /// Passing an SAPoint built for "P892" itself is allowed here; this member then measures
    /// between two separate objects for the same identifier.
    /// </summary>
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P892").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P892").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P892").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P892").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P893". The members are independent, and reading them in any order gives each
    /// its own fresh SAPoint.
    /// </summary>
    public static class P893
    {
        public static double X => new SAPoint("P893").X;
        public static double Y => new SAPoint("P893").Y;
        public static double Offset => new SAPoint("P893").Offset;
        public static double Elevation => new SAPoint("P893").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P893").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P893").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P893").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P893").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P893").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P893").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P894", following the same nine-member pattern with its literal repeated in
    /// every body.
    /// </summary>
    public static class P894
    {
        public static double X => new SAPoint("P894").X;
        public static double Y => new SAPoint("P894").Y;
        public static double Offset => new SAPoint("P894").Offset;
        public static double Elevation => new SAPoint("P894").Elevation;
        /// <summary>
        /// The argument may name any point identifier; it is forwarded without a check, so the
        /// result for an unknown or empty name is whatever SAPoint.DistanceTo returns.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P894").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P894").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P894").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P894").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P894").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P894").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P895". No member here throws, catches or converts; every result or exception
    /// comes from SAPoint.
    /// </summary>
    public static class P895
    {
        public static double X => new SAPoint("P895").X;
        public static double Y => new SAPoint("P895").Y;
        public static double Offset => new SAPoint("P895").Offset;
        public static double Elevation => new SAPoint("P895").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P895").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P895").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P895").DistanceTo(otherPoint);
    /// <summary>
    /// For "P895" this is the object-typed slope overload; as with DistanceTo, a null literal needs
    /// a cast to pick between the string form and this one.
    /// </summary>
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P895").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P895").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P895").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P896". The literal in each body has to match the class name, just as it does
    /// in the classes before and after.
    /// </summary>
    public static class P896
    {
        public static double X => new SAPoint("P896").X;
        public static double Y => new SAPoint("P896").Y;
        public static double Offset => new SAPoint("P896").Offset;
        /// <summary>
        /// Every Elevation read for "P896" constructs a new point, so code that reads it often pays
        /// for one SAPoint construction per read.
        /// </summary>
        public static double Elevation => new SAPoint("P896").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P896").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P896").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P896").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P896").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P896").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P896").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P897"; the member bodies differ from the other classes only in the identifier
    /// passed to SAPoint.
    /// </summary>
    public static class P897
    {
        public static double X => new SAPoint("P897").X;
        public static double Y => new SAPoint("P897").Y;
        public static double Offset => new SAPoint("P897").Offset;
        public static double Elevation => new SAPoint("P897").Elevation;
        /// <summary>
        /// Here P897 is the receiver; swapping the roles means calling the other point's class, for
        /// example P898.DistanceTo("P897").
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P897").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P897").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P897").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P897").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P897").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P897").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P898". The whole member set is a thin forwarding layer with no logic of its
    /// own beyond choosing the identifier.
    /// </summary>
    public static class P898
    {
        public static double X => new SAPoint("P898").X;
        public static double Y => new SAPoint("P898").Y;
        public static double Offset => new SAPoint("P898").Offset;
        public static double Elevation => new SAPoint("P898").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P898").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P898").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P898").DistanceTo(otherPoint);
    /// <summary>
    /// Works like SlopeTo(string), but takes an existing SAPoint instead of a name; the receiver is
    /// still a new SAPoint("P898").
    /// </summary>
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P898").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P898").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P898").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P899", with the same shape as every neighbour: one literal, nine forwarding
    /// members and no fields.
    /// </summary>
    public static class P899
    {
        public static double X => new SAPoint("P899").X;
        public static double Y => new SAPoint("P899").Y;
        public static double Offset => new SAPoint("P899").Offset;
        public static double Elevation => new SAPoint("P899").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P899").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P899").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P899").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P899").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P899").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P899").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P900". A caller that needs X and Y from one consistent object could build a
    /// single SAPoint("P900") itself, since each property here builds its own.
    /// </summary>
    public static class P900
    {
        public static double X => new SAPoint("P900").X;
        public static double Y => new SAPoint("P900").Y;
        public static double Offset => new SAPoint("P900").Offset;
        public static double Elevation => new SAPoint("P900").Elevation;
        /// <summary>
        /// Forwards the identifier string to SAPoint("P900").DistanceTo and returns its double
        /// result directly.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P900").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P900").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P900").DistanceTo(otherPoint);
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P900").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P900").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P900").DistanceToSurface(surface);
    }

    /// <summary>
    /// Accessors for "P901", the last class in the run. Its nine members keep the same
    /// single-literal rule as the sixteen classes above.
    /// </summary>
    public static class P901
    {
        public static double X => new SAPoint("P901").X;
        public static double Y => new SAPoint("P901").Y;
        public static double Offset => new SAPoint("P901").Offset;
        public static double Elevation => new SAPoint("P901").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P901").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P901").SlopeTo(otherPointId);
    public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
   => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P901").DistanceTo(otherPoint);
    /// <summary>
    /// The object-typed slope overload for "P901"; the receiver is built fresh and the caller's
    /// SAPoint is passed through as given.
    /// </summary>
    public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
    => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P901").SlopeTo(otherPoint);

        // Check if point is valid
        public static bool IsValid => new SAPoint("P901").IsValid;

        // Distance to surface
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new SAPoint("P901").DistanceToSurface(surface);
    }
}
