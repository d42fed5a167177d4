/*
 * Provides sixteen static helper classes, AP596 through AP611, each giving access to one named
 * point's coordinates, validity and measurements without the caller constructing an SAPoint. Each
 * member creates a new SAPoint from the class's own id string and forwards to the SAPoint member
 * of the same name, passing any argument through unchanged. No state is kept between calls, so
 * each read looks the point up again and no call order is required. DistanceTo and SlopeTo each
 * have two overloads, so the other point can be given either by its id string or as an SAPoint
 * object.
 */
using System.Collections.Concurrent;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    //-- AP596 Helpers --//
    public static class AP596
    {
        /// <summary>
        /// Each getter constructs its own SAPoint for "AP596", so reading X and then Y creates two
        /// separate instances rather than reading two fields of one shared object.
        /// </summary>
        public static double X         => new SAPoint("AP596").X;
        public static double Y         => new SAPoint("AP596").Y;
        public static double Offset    => new SAPoint("AP596").Offset;
        public static double Elevation => new SAPoint("AP596").Elevation;

        /// <summary>
        /// The helper's point is the receiver and the argument is the other point, so
        /// AP596.DistanceTo("AP597") is exactly new SAPoint("AP596").DistanceTo("AP597").
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP596").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP596").SlopeTo(otherPointId);

        /// <summary>
        /// C# overload resolution picks this version when the argument's static type is SAPoint and
        /// the one above when it is string.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP596").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP596").SlopeTo(otherPoint);

        /// <summary>
        /// Validity also comes from a fresh SAPoint, so checking IsValid and then reading Elevation
        /// makes two separate lookups of "AP596" rather than one.
        /// </summary>
        public static bool IsValid   => new SAPoint("AP596").IsValid;

        /// <summary>
        /// The surface is handed to SAPoint.DistanceToSurface as it is; this helper adds no check
        /// or conversion of its own.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP596").DistanceToSurface(surface);
    }

    //-- AP597 Helpers --//
    public static class AP597
    {
        /// <summary>
        /// Same shape as AP596, with "AP597" as the id. In every class in this file the id string
        /// equals the class name, so a copied class whose string is left unchanged would read a
        /// different point under a new name.
        /// </summary>
        public static double X         => new SAPoint("AP597").X;
        public static double Y         => new SAPoint("AP597").Y;
        public static double Offset    => new SAPoint("AP597").Offset;
        public static double Elevation => new SAPoint("AP597").Elevation;

        /// <summary>
        /// SlopeTo forwards its receiver and argument in the same order as DistanceTo:
        /// AP597.SlopeTo("AP596") becomes new SAPoint("AP597").SlopeTo("AP596").
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP597").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP597").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP597").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP597").SlopeTo(otherPoint);

        /// <summary>
        /// Like the coordinate getters, this is a computed property with no backing field, so it is
        /// evaluated again on each access.
        /// </summary>
        public static bool IsValid   => new SAPoint("AP597").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP597").DistanceToSurface(surface);
    }

    //-- AP598 Helpers --//
    public static class AP598
    {
        /// <summary>
        /// For "AP598", the four coordinate getters are independent calls; code that needs X, Y,
        /// Offset and Elevation of one point makes four SAPoint constructions through this class.
        /// </summary>
        public static double X         => new SAPoint("AP598").X;
        public static double Y         => new SAPoint("AP598").Y;
        public static double Offset    => new SAPoint("AP598").Offset;
        public static double Elevation => new SAPoint("AP598").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP598").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP598").SlopeTo(otherPointId);

        /// <summary>
        /// An SAPoint built for any id, including one of these helpers' ids, can be passed here,
        /// for example AP598.DistanceTo(new SAPoint("AP599")).
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP598").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP598").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP598").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP598").DistanceToSurface(surface);
    }

    //-- AP599 Helpers --//
    public static class AP599
    {
        /// <summary>
        /// Reads for "AP599" follow the same path as the classes above: construct, then return the
        /// one requested member.
        /// </summary>
        public static double X         => new SAPoint("AP599").X;
        public static double Y         => new SAPoint("AP599").Y;
        public static double Offset    => new SAPoint("AP599").Offset;
        public static double Elevation => new SAPoint("AP599").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP599").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP599").SlopeTo(otherPointId);

        /// <summary>
        /// The SAPoint argument is forwarded as the same reference; this helper neither copies nor
        /// inspects it.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP599").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP599").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP599").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP599").DistanceToSurface(surface);
    }

    //-- AP600 Helpers --//
    public static class AP600
    {
        /// <summary>
        /// "AP600" helpers; the class holds no fields, so nothing is cached between reads.
        /// </summary>
        public static double X         => new SAPoint("AP600").X;
        public static double Y         => new SAPoint("AP600").Y;
        public static double Offset    => new SAPoint("AP600").Offset;
        public static double Elevation => new SAPoint("AP600").Elevation;

        /// <summary>
        /// Measuring between two helper points by id, as in AP600.DistanceTo("AP601"), builds only
        /// the receiver here; the other point is left to SAPoint to resolve from the string.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP600").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP600").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP600").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP600").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP600").IsValid;

        /// <summary>
        /// The result type is double, as returned by SAPoint.DistanceToSurface; any failure raised
        /// there reaches the caller unchanged.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP600").DistanceToSurface(surface);
    }

    //-- AP601 Helpers --//
    public static class AP601
    {
        /// <summary>
        /// "AP601" helpers; as in the other classes, the getters are expression-bodied properties
        /// that create a new SAPoint on every access.
        /// </summary>
        public static double X         => new SAPoint("AP601").X;
        public static double Y         => new SAPoint("AP601").Y;
        public static double Offset    => new SAPoint("AP601").Offset;
        public static double Elevation => new SAPoint("AP601").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP601").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP601").SlopeTo(otherPointId);

        /// <summary>
        /// The argument can be an SAPoint obtained anywhere, so pairing the two overloads lets a
        /// caller mix named points and point objects in one expression.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP601").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP601").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP601").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP601").DistanceToSurface(surface);
    }

    //-- AP602 Helpers --//
    public static class AP602
    {
        /// <summary>
        /// "AP602" helpers, with the same ten members as each sibling class.
        /// </summary>
        public static double X         => new SAPoint("AP602").X;
        public static double Y         => new SAPoint("AP602").Y;
        public static double Offset    => new SAPoint("AP602").Offset;
        public static double Elevation => new SAPoint("AP602").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP602").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP602").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP602").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP602").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP602").IsValid;

        /// <summary>
        /// This passes the SurfaceTarget through to the "AP602" point just as the sibling classes
        /// do for their own ids.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP602").DistanceToSurface(surface);
    }

    //-- AP603 Helpers --//
    public static class AP603
    {
        /// <summary>
        /// "AP603" helpers; because both X and Offset are exposed, callers choose between them
        /// here, and each comes from its own SAPoint lookup.
        /// </summary>
        public static double X         => new SAPoint("AP603").X;
        public static double Y         => new SAPoint("AP603").Y;
        public static double Offset    => new SAPoint("AP603").Offset;
        public static double Elevation => new SAPoint("AP603").Elevation;

        /// <summary>
        /// The id argument is a plain string and is not compared with "AP603", so measuring the
        /// point to itself is passed on to SAPoint like any other pair.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP603").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP603").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP603").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP603").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP603").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP603").DistanceToSurface(surface);
    }

    //-- AP604 Helpers --//
    public static class AP604
    {
        /// <summary>
        /// "AP604" helpers, forwarding each member call to a newly constructed SAPoint.
        /// </summary>
        public static double X         => new SAPoint("AP604").X;
        public static double Y         => new SAPoint("AP604").Y;
        public static double Offset    => new SAPoint("AP604").Offset;
        public static double Elevation => new SAPoint("AP604").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP604").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP604").SlopeTo(otherPointId);

        /// <summary>
        /// With a helper point on each side, AP604.SlopeTo(new SAPoint("AP605")) and
        /// AP604.SlopeTo("AP605") both end in a SlopeTo call on an "AP604" instance, one given an
        /// object and one a string.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP604").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP604").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP604").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP604").DistanceToSurface(surface);
    }

    //-- AP605 Helpers --//
    public static class AP605
    {
        /// <summary>
        /// "AP605" helpers; the id literal here is the only thing that differs from the
        /// neighbouring classes.
        /// </summary>
        public static double X         => new SAPoint("AP605").X;
        public static double Y         => new SAPoint("AP605").Y;
        public static double Offset    => new SAPoint("AP605").Offset;
        public static double Elevation => new SAPoint("AP605").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP605").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP605").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP605").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP605").SlopeTo(otherPoint);

        /// <summary>
        /// A true result here comes from one SAPoint instance, and the next member read builds
        /// another, so the two results come from separate instances.
        /// </summary>
        public static bool IsValid   => new SAPoint("AP605").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP605").DistanceToSurface(surface);
    }

    //-- AP606 Helpers --//
    public static class AP606
    {
        /// <summary>
        /// "AP606" helpers, using the same construct-and-forward pattern.
        /// </summary>
        public static double X         => new SAPoint("AP606").X;
        public static double Y         => new SAPoint("AP606").Y;
        public static double Offset    => new SAPoint("AP606").Offset;
        public static double Elevation => new SAPoint("AP606").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP606").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP606").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP606").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP606").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP606").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP606").DistanceToSurface(surface);
    }

    //-- AP607 Helpers --//
    public static class AP607
    {
        /// <summary>
        /// "AP607" helpers, with getters that each build their own SAPoint.
        /// </summary>
        public static double X         => new SAPoint("AP607").X;
        public static double Y         => new SAPoint("AP607").Y;
        public static double Offset    => new SAPoint("AP607").Offset;
        public static double Elevation => new SAPoint("AP607").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP607").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP607").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP607").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP607").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP607").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP607").DistanceToSurface(surface);
    }

    //-- AP608 Helpers --//
    public static class AP608
    {
        /// <summary>
        /// "AP608" helpers; nothing is computed in this class itself, and all arithmetic happens
        /// inside SAPoint.
        /// </summary>
        public static double X         => new SAPoint("AP608").X;
        public static double Y         => new SAPoint("AP608").Y;
        public static double Offset    => new SAPoint("AP608").Offset;
        public static double Elevation => new SAPoint("AP608").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP608").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP608").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP608").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP608").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP608").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP608").DistanceToSurface(surface);
    }

    //-- AP609 Helpers --//
    public static class AP609
    {
        /// <summary>
        /// "AP609" helpers, exposing the same coordinate getters as the other classes.
        /// </summary>
        public static double X         => new SAPoint("AP609").X;
        public static double Y         => new SAPoint("AP609").Y;
        public static double Offset    => new SAPoint("AP609").Offset;
        public static double Elevation => new SAPoint("AP609").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP609").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP609").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP609").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP609").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP609").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP609").DistanceToSurface(surface);
    }

    //-- AP610 Helpers --//
    public static class AP610
    {
        /// <summary>
        /// "AP610" helpers, each member a single forwarding expression.
        /// </summary>
        public static double X         => new SAPoint("AP610").X;
        public static double Y         => new SAPoint("AP610").Y;
        public static double Offset    => new SAPoint("AP610").Offset;
        public static double Elevation => new SAPoint("AP610").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP610").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP610").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP610").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP610").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP610").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP610").DistanceToSurface(surface);
    }

    //-- AP611 Helpers --//
    public static class AP611
    {
        /// <summary>
        /// "AP611" helpers, the last class in the AP596 to AP611 run, built exactly like the
        /// others.
        /// </summary>
        public static double X         => new SAPoint("AP611").X;
        public static double Y         => new SAPoint("AP611").Y;
        public static double Offset    => new SAPoint("AP611").Offset;
        public static double Elevation => new SAPoint("AP611").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP611").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP611").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP611").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP611").SlopeTo(otherPoint);

        public static bool IsValid   => new SAPoint("AP611").IsValid;

        /// <summary>
        /// As in each class here, the final member forwards the surface measurement; adding a
        /// member to SAPoint does not add it to these helpers unless each class is extended by
        /// hand.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP611").DistanceToSurface(surface);
    }
}
