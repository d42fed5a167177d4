/*
 * Exposes seventeen point identifiers, P358 through P374, as static classes whose members each
 * forward to a new SAPoint built from the class's own identifier string. No class holds state.
 * Every property read and method call constructs its own SAPoint, asks it for one value and then
 * drops it, so consecutive reads such as X then Y, or IsValid then Elevation, go through separate
 * objects. The classes differ only in that literal string, and within each class every member
 * passes the same literal, which matches the class name. A caller picks a point by picking the
 * class, and no order of calls is required.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member here passes the literal "P358". The literal and the class name must stay equal:
    /// renaming one without the other would make P358.X read a different identifier while the code
    /// still compiles.
    /// </summary>
    public static class P358
    {
        /// <summary>
        /// X, Y, Offset and Elevation each construct their own SAPoint, so reading all four costs
        /// four constructions and nothing is cached between them.
        /// </summary>
        public static double X => new SAPoint("P358").X;
        public static double Y => new SAPoint("P358").Y;
        public static double Offset => new SAPoint("P358").Offset;
        public static double Elevation => new SAPoint("P358").Elevation;
        /// <summary>
        /// The string overload passes the other point as an identifier and leaves its lookup to
        /// SAPoint. P358 is the receiver and the argument is the other end, so
        /// P358.DistanceTo("P359") asks SAPoint("P358") for its distance to "P359".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P358").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P358").SlopeTo(otherPointId);
        /// <summary>
        /// These overloads take an already built point object instead of an identifier. The static
        /// classes expose values, not an SAPoint, so a caller wanting this form must construct one,
        /// for example P358.SlopeTo(new SAPoint("P360")).
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P358").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P358").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is read from its own fresh SAPoint, separate from the one behind any later X or
        /// Elevation read, so a check followed by a read spans two constructions.
        /// </summary>
        public static bool IsValid => new SAPoint("P358").IsValid;
        /// <summary>
        /// The caller supplies the SurfaceTarget, and it is passed through unchanged; the result is
        /// what SAPoint("P358") reports for it.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P358").DistanceToSurface(surface);

    }
    /// <summary>
    /// Carries the same ten members as P358, each bound to the literal "P359". The two classes
    /// share no data, so nothing read through one affects the other.
    /// </summary>
    public static class P359
    {
        public static double X => new SAPoint("P359").X;
        public static double Y => new SAPoint("P359").Y;
        public static double Offset => new SAPoint("P359").Offset;
        public static double Elevation => new SAPoint("P359").Elevation;
        /// <summary>
        /// P359.DistanceTo("P358") builds SAPoint("P359") as the receiver. Whether it equals
        /// P358.DistanceTo("P359") is decided inside SAPoint, not here.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P359").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P359").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P359").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P359").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P359").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P359").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P360". As in every class in this namespace, each member repeats the literal
    /// instead of reading a shared field, so changing the identifier means editing all ten
    /// occurrences.
    /// </summary>
    public static class P360
    {
        public static double X => new SAPoint("P360").X;
        public static double Y => new SAPoint("P360").Y;
        public static double Offset => new SAPoint("P360").Offset;
        public static double Elevation => new SAPoint("P360").Elevation;
        /// <summary>
        /// The identifier string and the SAPoint overloads reach the same SAPoint methods by name.
        /// Only the form of the second point differs; the receiver is SAPoint("P360") in both.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P360").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P360").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P360").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P360").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P360").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P360").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P361". Each getter is an expression body, so it is evaluated on every access
    /// rather than once when the class is first used.
    /// </summary>
    public static class P361
    {
        public static double X => new SAPoint("P361").X;
        public static double Y => new SAPoint("P361").Y;
        public static double Offset => new SAPoint("P361").Offset;
        public static double Elevation => new SAPoint("P361").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P361").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P361").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P361").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P361").SlopeTo(otherPoint);
        /// <summary>
        /// Validity is queried per call. Two reads of P361.IsValid are two constructions, and any
        /// difference between them comes from SAPoint.
        /// </summary>
        public static bool IsValid => new SAPoint("P361").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P361").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P362". The member list and order match the other classes, so a caller can switch
    /// points by changing only the class name.
    /// </summary>
    public static class P362
    {
        public static double X => new SAPoint("P362").X;
        public static double Y => new SAPoint("P362").Y;
        public static double Offset => new SAPoint("P362").Offset;
        public static double Elevation => new SAPoint("P362").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P362").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P362").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P362").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P362").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P362").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P362").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P363". Nothing here checks validity before reading coordinates, so what X or
    /// Elevation returns for an invalid point is left to SAPoint.
    /// </summary>
    public static class P363
    {
        public static double X => new SAPoint("P363").X;
        public static double Y => new SAPoint("P363").Y;
        public static double Offset => new SAPoint("P363").Offset;
        public static double Elevation => new SAPoint("P363").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P363").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P363").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P363").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P363").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P363").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P363").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P364". Its members take no arguments except the other point or the surface, so the
    /// identifier is the only input fixed by this class.
    /// </summary>
    public static class P364
    {
        public static double X => new SAPoint("P364").X;
        public static double Y => new SAPoint("P364").Y;
        public static double Offset => new SAPoint("P364").Offset;
        public static double Elevation => new SAPoint("P364").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P364").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P364").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P364").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P364").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P364").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P364").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P365". Like its siblings, it holds no instance and cannot be instantiated, so its
    /// members are reached only through the class name.
    /// </summary>
    public static class P365
    {
        public static double X => new SAPoint("P365").X;
        public static double Y => new SAPoint("P365").Y;
        public static double Offset => new SAPoint("P365").Offset;
        public static double Elevation => new SAPoint("P365").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P365").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P365").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P365").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P365").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P365").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P365").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P366". Reading Offset and Elevation together builds two SAPoint objects, one per
    /// property.
    /// </summary>
    public static class P366
    {
        public static double X => new SAPoint("P366").X;
        public static double Y => new SAPoint("P366").Y;
        public static double Offset => new SAPoint("P366").Offset;
        public static double Elevation => new SAPoint("P366").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P366").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P366").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P366").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P366").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P366").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P366").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P367". The SAPoint-typed overloads let the other point be any constructed SAPoint,
    /// including one made from an identifier with no class in this file.
    /// </summary>
    public static class P367
    {
        public static double X => new SAPoint("P367").X;
        public static double Y => new SAPoint("P367").Y;
        public static double Offset => new SAPoint("P367").Offset;
        public static double Elevation => new SAPoint("P367").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P367").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P367").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P367").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P367").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P367").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P367").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P368". Every member forwards the return value as it is, without rounding or
    /// conversion.
    /// </summary>
    public static class P368
    {
        public static double X => new SAPoint("P368").X;
        public static double Y => new SAPoint("P368").Y;
        public static double Offset => new SAPoint("P368").Offset;
        public static double Elevation => new SAPoint("P368").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P368").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P368").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P368").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P368").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P368").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P368").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P369". Both SlopeTo overloads place SAPoint("P369") as the receiver, so a slope
    /// from another point toward this one must be requested from that other point.
    /// </summary>
    public static class P369
    {
        public static double X => new SAPoint("P369").X;
        public static double Y => new SAPoint("P369").Y;
        public static double Offset => new SAPoint("P369").Offset;
        public static double Elevation => new SAPoint("P369").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P369").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P369").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P369").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P369").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P369").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P369").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P370". Its ten members mirror those of P358 one for one, with only the literal
    /// changed.
    /// </summary>
    public static class P370
    {
        public static double X => new SAPoint("P370").X;
        public static double Y => new SAPoint("P370").Y;
        public static double Offset => new SAPoint("P370").Offset;
        public static double Elevation => new SAPoint("P370").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P370").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P370").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P370").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P370").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P370").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P370").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P371". Passing "P371" itself to DistanceTo or SlopeTo compares the point with its
    /// own identifier, and the result is left to SAPoint.
    /// </summary>
    public static class P371
    {
        public static double X => new SAPoint("P371").X;
        public static double Y => new SAPoint("P371").Y;
        public static double Offset => new SAPoint("P371").Offset;
        public static double Elevation => new SAPoint("P371").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P371").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P371").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P371").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P371").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P371").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P371").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P372". Each call stands alone, so the result can change between calls only through
    /// whatever SAPoint reads when constructed.
    /// </summary>
    public static class P372
    {
        public static double X => new SAPoint("P372").X;
        public static double Y => new SAPoint("P372").Y;
        public static double Offset => new SAPoint("P372").Offset;
        public static double Elevation => new SAPoint("P372").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P372").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P372").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P372").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P372").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P372").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P372").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P373". Only the identifier separates this class from its neighbors, which makes a
    /// copy that keeps a neighbor's literal easy to miss when adding classes.
    /// </summary>
    public static class P373
    {
        public static double X => new SAPoint("P373").X;
        public static double Y => new SAPoint("P373").Y;
        public static double Offset => new SAPoint("P373").Offset;
        public static double Elevation => new SAPoint("P373").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P373").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P373").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P373").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P373").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P373").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P373").DistanceToSurface(surface);

    }
    /// <summary>
    /// Bound to "P374", the last class here. Its literal matches its name in all ten members, as in
    /// each preceding class.
    /// </summary>
    public static class P374
    {
        public static double X => new SAPoint("P374").X;
        public static double Y => new SAPoint("P374").Y;
        public static double Offset => new SAPoint("P374").Offset;
        public static double Elevation => new SAPoint("P374").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("P374").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P374").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P374").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P374").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P374").IsValid;
        /// <summary>
        /// The surface query goes through its own fresh SAPoint("P374"), separate from the objects
        /// used by this class's other members.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P374").DistanceToSurface(surface);

    }
}
