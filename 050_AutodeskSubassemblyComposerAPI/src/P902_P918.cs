/*
 * Gives each point id from P902 through P918 its own static class, so callers can read that
 * point's coordinates, validity and relations to other points without building an SAPoint. Every
 * member constructs a new SAPoint from a hard-coded id string that equals its class name, then
 * returns one property or method result from it. The classes keep no fields and share no state, so
 * their members can be called in any order and each read stands alone. All seventeen classes have
 * the same ten members and differ only in the id literal.
 */
namespace Autodesk.SubassemblyComposer.API {

    /// <summary>
    /// Reads point "P902". That literal appears in all ten members, so a class copied from this one
    /// for another id must have every occurrence changed, or the missed members would silently
    /// answer for "P902".
    /// </summary>
    public static class P902
    {
        /// <summary>
        /// Each getter builds its own SAPoint, so X and Y read in two statements come from two
        /// separate objects; nothing in these classes caches a point between reads.
        /// </summary>
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P902").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P902").Y; }
        /// <summary>
        /// Offset and Elevation are returned exactly as SAPoint gives them; no conversion to or
        /// from X and Y happens here.
        /// </summary>
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P902").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P902").Elevation; }

        /// <summary>
        /// A string argument selects this overload at compile time. The id goes to
        /// SAPoint.DistanceTo unchanged, and this wrapper adds no null or empty check.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P902").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P902").SlopeTo(otherPointId);
        /// <summary>
        /// Chosen when the caller holds a value typed SAPoint. Only the receiving point is rebuilt
        /// from "P902"; the argument object is forwarded as given.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P902").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P902").SlopeTo(otherPoint);

        /// <summary>
        /// Validity comes from its own new SAPoint, separate from any coordinate read, so checking
        /// IsValid and then reading X constructs two points.
        /// </summary>
        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P902").IsValid; }

        /// <summary>
        /// The surface target is handed straight to SAPoint.DistanceToSurface, and the result comes
        /// back without rounding or sign change.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P902").DistanceToSurface(surface);
    }
    /// <summary>
    /// Same ten members as P902 under id "P903". A static class cannot be passed as an argument, so
    /// other code refers to this point with the string "P903" or with an SAPoint.
    /// </summary>
    public static class P903
    {
        /// <summary>
        /// Type names are fully qualified on every line, so the file needs no using directive;
        /// moving SAPoint to another namespace means editing each member.
        /// </summary>
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P903").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P903").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P903").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P903").Elevation; }

        /// <summary>
        /// Passing "P903" names this same point as the other end; the wrapper returns whatever
        /// SAPoint.DistanceTo yields for that case.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P903").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P903").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P903").DistanceTo(otherPoint);
        /// <summary>
        /// The slope is returned as SAPoint.SlopeTo computes it, with "P903" as the receiving point
        /// and the argument as the other point.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P903").SlopeTo(otherPoint);

        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P903").IsValid; }

        /// <summary>
        /// A null surface is passed on as is, so its handling is decided entirely by
        /// SAPoint.DistanceToSurface.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P903").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P904". All coordinate members are get-only, so neither this class nor any
    /// sibling can move a point; they only read.
    /// </summary>
    public static class P904
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P904").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P904").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P904").Offset; }
        /// <summary>
        /// Elevation is read from a point built at call time, so no value is captured when the
        /// class is first used.
        /// </summary>
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P904").Elevation; }

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P904").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P904").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P904").DistanceTo(otherPoint);
        /// <summary>
        /// The argument may itself be built from any id, including "P904"; the wrapper does not
        /// compare it with its own id.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P904").SlopeTo(otherPoint);

        /// <summary>
        /// Each IsValid read is independent, so two checks in a row construct two separate points.
        /// </summary>
        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P904").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P904").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P905". Its members depend only on the id literal and their own argument, so no
    /// member has to run before another.
    /// </summary>
    public static class P905
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P905").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P905").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P905").Offset; }
        /// <summary>
        /// Returns a double straight from SAPoint.Elevation with no default or fallback value
        /// supplied here.
        /// </summary>
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P905").Elevation; }

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P905").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P905").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P905").DistanceTo(otherPoint);
        /// <summary>
        /// Overload for an SAPoint argument; the receiving point is always the one built from
        /// "P905", never the argument.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P905").SlopeTo(otherPoint);

        /// <summary>
        /// No state records a previous validity result, so a later read may reflect a different
        /// answer from SAPoint.
        /// </summary>
        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P905").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P905").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P906". A caller reading several members in a loop allocates one SAPoint per
    /// member per pass, since no instance is kept.
    /// </summary>
    public static class P906
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P906").X; }
        /// <summary>
        /// Y is taken from a separate SAPoint from the one X uses, so a pair read as X then Y
        /// involves two constructions.
        /// </summary>
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P906").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P906").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P906").Elevation; }

        /// <summary>
        /// Other ids are not checked against the P9xx range; any string is passed through to
        /// SAPoint.DistanceTo.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P906").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P906").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P906").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P906").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid only forwards the SAPoint property; this wrapper applies no test of its own.
        /// </summary>
        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P906").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P906").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P907". The two DistanceTo overloads and the two SlopeTo overloads differ only
    /// in whether the other point is named by id or given as an object.
    /// </summary>
    public static class P907
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P907").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P907").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P907").Offset; }
        /// <summary>
        /// Elevation for "P907" comes from a fresh SAPoint like every other member in this class.
        /// </summary>
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P907").Elevation; }

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P907").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P907").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P907").DistanceTo(otherPoint);
        /// <summary>
        /// A value typed SAPoint picks this overload; a string literal would pick the id-based one
        /// above.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P907").SlopeTo(otherPoint);

        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P907").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P907").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P908". The class has no static constructor or fields, so first use runs no
    /// setup code of its own.
    /// </summary>
    public static class P908
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P908").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P908").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P908").Offset; }
        /// <summary>
        /// The property has no setter, so assigning to P908.Elevation does not compile.
        /// </summary>
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P908").Elevation; }

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P908").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P908").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P908").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P908").SlopeTo(otherPoint);

        /// <summary>
        /// The result comes from the SAPoint built for this call alone and is not stored.
        /// </summary>
        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P908").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P908").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P909". Exceptions thrown by the SAPoint constructor or its members reach the
    /// caller unchanged, because no member here catches anything.
    /// </summary>
    public static class P909
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P909").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P909").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P909").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P909").Elevation; }

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P909").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P909").SlopeTo(otherPointId);
        /// <summary>
        /// The argument object is used as given; only the receiving point is created inside the
        /// call.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P909").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P909").SlopeTo(otherPoint);

        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P909").IsValid; }

        /// <summary>
        /// Distance to a surface is taken from a point built at call time, like the coordinate
        /// reads.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P909").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P910". The class name and the literal must stay equal so that P910.X reads
    /// point "P910".
    /// </summary>
    public static class P910
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P910").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P910").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P910").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P910").Elevation; }

        /// <summary>
        /// DistanceTo by id for "P910"; the result type is double, taken directly from SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P910").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P910").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P910").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P910").SlopeTo(otherPoint);

        /// <summary>
        /// Validity for "P910" is read from its own SAPoint instance, separate from distance or
        /// slope calls.
        /// </summary>
        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P910").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P910").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P911", laid out member for member like the classes before it.
    /// </summary>
    public static class P911
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P911").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P911").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P911").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P911").Elevation; }

        /// <summary>
        /// The id of the other point goes through as typed, so case or spelling differences reach
        /// SAPoint unaltered.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P911").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P911").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P911").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P911").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid for "P911" is recomputed on every read rather than kept in a field.
        /// </summary>
        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P911").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P911").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P912". As with its siblings, one object is created for every member access.
    /// </summary>
    public static class P912
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P912").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P912").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P912").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P912").Elevation; }

        /// <summary>
        /// Passing the literal "P912" here asks SAPoint for the distance from this point to itself.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P912").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P912").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P912").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P912").SlopeTo(otherPoint);

        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P912").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P912").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P913". A copy-and-edit error in any of its ten literals would only show as
    /// wrong values, not a compile error.
    /// </summary>
    public static class P913
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P913").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P913").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P913").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P913").Elevation; }

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P913").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P913").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P913").DistanceTo(otherPoint);
        /// <summary>
        /// SlopeTo by object for "P913"; which point is the receiver is fixed by the id literal.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P913").SlopeTo(otherPoint);

        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P913").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P913").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P914"; members are static, so they are called through the class name, as
    /// P914.X.
    /// </summary>
    public static class P914
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P914").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P914").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P914").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P914").Elevation; }

        /// <summary>
        /// Forwards the id string; the wrapper does no lookup of its own to confirm the other point
        /// exists.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P914").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P914").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P914").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P914").SlopeTo(otherPoint);

        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P914").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P914").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P915", identical in shape to the other sixteen classes.
    /// </summary>
    public static class P915
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P915").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P915").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P915").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P915").Elevation; }

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P915").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P915").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P915").DistanceTo(otherPoint);
        /// <summary>
        /// Object overload of SlopeTo for "P915"; the argument object is forwarded as given.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P915").SlopeTo(otherPoint);

        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P915").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P915").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P916"; nothing ties it to neighbouring ids except the naming pattern.
    /// </summary>
    public static class P916
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P916").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P916").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P916").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P916").Elevation; }

        /// <summary>
        /// Both points are named by string here, so either id can be chosen freely at the call
        /// site.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P916").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P916").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P916").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P916").SlopeTo(otherPoint);

        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P916").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P916").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for "P917"; each member is a single expression with no branching.
    /// </summary>
    public static class P917
    {
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P917").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P917").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P917").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P917").Elevation; }

        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P917").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P917").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P917").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P917").SlopeTo(otherPoint);

        /// <summary>
        /// A new SAPoint per IsValid read means a check and a use can see different objects.
        /// </summary>
        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P917").IsValid; }

        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P917").DistanceToSurface(surface);
    }
    /// <summary>
    /// Last wrapper in the run, for "P918"; a further id would need a new class written the same
    /// way.
    /// </summary>
    public static class P918
    {
        /// <summary>
        /// X for "P918", read from a new SAPoint each time.
        /// </summary>
        public static double X { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P918").X; }
        public static double Y { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P918").Y; }
        public static double Offset { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P918").Offset; }
        public static double Elevation { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P918").Elevation; }

        /// <summary>
        /// The other point is named by id; null or unknown ids are left for SAPoint.DistanceTo to
        /// handle.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P918").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P918").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P918").DistanceTo(otherPoint);
        /// <summary>
        /// The result of SAPoint.SlopeTo is passed back as a double unchanged.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P918").SlopeTo(otherPoint);

        /// <summary>
        /// Like every IsValid here, it holds no cached answer between reads.
        /// </summary>
        public static bool IsValid { get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P918").IsValid; }

        /// <summary>
        /// Surface distance for "P918"; the surface argument is forwarded untouched, with no null
        /// check in this wrapper.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P918").DistanceToSurface(surface);
    }
}
