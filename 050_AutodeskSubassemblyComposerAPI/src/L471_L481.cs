/*
 * Provides eleven static classes, L471 through L481, so calling code can read one named link's
 * values by writing something like L473.Length instead of building an SALink itself. Every member
 * constructs a new SALink from its class's fixed id string, forwards the call with its arguments
 * unchanged, and returns the result as is. None of the classes holds a field, so nothing is cached
 * between calls and no call order is required. The classes differ only in that id string.
 * HasIntersection is the one member that also wraps a second id, which the caller supplies.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Helper class for link L471.
    /// </summary>
    public static class L471
    {
        /// <summary>
        /// Each read of Slope builds a fresh SALink("L471") and returns its Slope, and that
        /// instance is then dropped. Two reads in a row therefore create two SALink objects, and
        /// each read returns whatever its own object reports.
        /// </summary>
        public static double Slope { get { return new SALink("L471").Slope; } }
        public static double Length { get { return new SALink("L471").Length; } }
        public static double XLength { get { return new SALink("L471").XLength; } }
        public static double YLength { get { return new SALink("L471").YLength; } }
        /// <summary>
        /// StartPoint and EndPoint come from separate SALink instances, so reading both points of
        /// L471 constructs two objects. Callers that need several values from one instance can
        /// create a single SALink("L471") themselves and read from it.
        /// </summary>
        public static SAPoint StartPoint { get { return new SALink("L471").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L471").EndPoint; } }
        public static double MinY { get { return new SALink("L471").MinY; } }
        public static double MaxY { get { return new SALink("L471").MaxY; } }
        /// <summary>
        /// dSlope is passed through untouched, so L471.MaxInterceptY(0.02) is exactly new
        /// SALink("L471").MaxInterceptY(0.02). This class adds no range check of its own on the
        /// slope value.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("L471").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L471").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L471").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L471").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L471").IsValid; } }
        /// <summary>
        /// The string link2Id is wrapped in a new SALink, and the flags keep their order:
        /// extendLink1 goes with L471 and extendLink2 with the named link. For example,
        /// L471.HasIntersection("L472", true) calls new SALink("L471").HasIntersection(new
        /// SALink("L472"), true, false), because the omitted second flag defaults to false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L471").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Helper class for link L472.
    /// </summary>
    public static class L472
    {
        /// <summary>
        /// The id "L472" is written out in each of this class's fourteen members. A class copied
        /// from this one must have the string changed in all of them, or a single member will
        /// forward to a different link than the class name says.
        /// </summary>
        public static double Slope { get { return new SALink("L472").Slope; } }
        public static double Length { get { return new SALink("L472").Length; } }
        public static double XLength { get { return new SALink("L472").XLength; } }
        public static double YLength { get { return new SALink("L472").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L472").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L472").EndPoint; } }
        public static double MinY { get { return new SALink("L472").MinY; } }
        public static double MaxY { get { return new SALink("L472").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L472").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L472").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L472").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L472").LinearRegressionInterceptY; } }
        /// <summary>
        /// IsValid is forwarded like every other member, and no member here checks it first. Slope,
        /// Length and the rest are therefore read from SALink whatever IsValid returns, so callers
        /// that want the check must make it themselves.
        /// </summary>
        public static bool IsValid { get { return new SALink("L472").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L472").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Helper class for link L473.
    /// </summary>
    public static class L473
    {
        public static double Slope { get { return new SALink("L473").Slope; } }
        /// <summary>
        /// Length, XLength and YLength are three independent forwards. This class derives none of
        /// them from the others, so each value is exactly what SALink("L473") reports for that
        /// property.
        /// </summary>
        public static double Length { get { return new SALink("L473").Length; } }
        public static double XLength { get { return new SALink("L473").XLength; } }
        public static double YLength { get { return new SALink("L473").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L473").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L473").EndPoint; } }
        public static double MinY { get { return new SALink("L473").MinY; } }
        public static double MaxY { get { return new SALink("L473").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L473").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L473").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L473").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L473").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L473").IsValid; } }
        /// <summary>
        /// If both flags are left at their default, L473.HasIntersection("L480") passes false,
        /// false for the two links. A flag only changes when the caller sets it.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L473").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Helper class for link L474.
    /// </summary>
    public static class L474
    {
        public static double Slope { get { return new SALink("L474").Slope; } }
        public static double Length { get { return new SALink("L474").Length; } }
        public static double XLength { get { return new SALink("L474").XLength; } }
        public static double YLength { get { return new SALink("L474").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L474").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L474").EndPoint; } }
        /// <summary>
        /// MinY and MaxY each build their own SALink("L474") and forward the property. Nothing here
        /// compares the two values or requires one to be read before the other.
        /// </summary>
        public static double MinY { get { return new SALink("L474").MinY; } }
        public static double MaxY { get { return new SALink("L474").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L474").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L474").MinInterceptY(dSlope); }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are read through two separate
        /// SALink("L474") instances. This class does not tie the two reads to one object, so a
        /// caller pairing them gets two independent forwards.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("L474").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L474").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L474").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L474").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Helper class for link L475.
    /// </summary>
    public static class L475
    {
        public static double Slope { get { return new SALink("L475").Slope; } }
        public static double Length { get { return new SALink("L475").Length; } }
        public static double XLength { get { return new SALink("L475").XLength; } }
        public static double YLength { get { return new SALink("L475").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L475").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L475").EndPoint; } }
        public static double MinY { get { return new SALink("L475").MinY; } }
        public static double MaxY { get { return new SALink("L475").MaxY; } }
        /// <summary>
        /// MinInterceptY mirrors MaxInterceptY: the same dSlope goes straight to SALink("L475").
        /// Calling both with a slope of 0.5 makes two separate SALink calls, each receiving 0.5.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("L475").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L475").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L475").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L475").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L475").IsValid; } }
        /// <summary>
        /// Passing this class's own id, as in L475.HasIntersection("L475"), still builds two
        /// distinct SALink objects for the same id. What that call returns is left entirely to
        /// SALink.HasIntersection.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L475").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Helper class for link L476.
    /// </summary>
    public static class L476
    {
        /// <summary>
        /// The slope of L476 is returned as the double SALink reports it, with no rounding, scaling
        /// or unit conversion in this class.
        /// </summary>
        public static double Slope { get { return new SALink("L476").Slope; } }
        public static double Length { get { return new SALink("L476").Length; } }
        public static double XLength { get { return new SALink("L476").XLength; } }
        public static double YLength { get { return new SALink("L476").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L476").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L476").EndPoint; } }
        public static double MinY { get { return new SALink("L476").MinY; } }
        public static double MaxY { get { return new SALink("L476").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L476").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L476").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L476").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L476").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L476").IsValid; } }
        /// <summary>
        /// To set only the second flag, the caller must also pass the first. For example,
        /// L476.HasIntersection("L477", false, true) passes extendLink2 as true for L477 while the
        /// flag for L476 stays false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L476").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Helper class for link L477.
    /// </summary>
    public static class L477
    {
        /// <summary>
        /// Because the class is static, its members are reached through the type name, as
        /// L477.Slope. There is no instance to create, and the class itself holds no state.
        /// </summary>
        public static double Slope { get { return new SALink("L477").Slope; } }
        public static double Length { get { return new SALink("L477").Length; } }
        public static double XLength { get { return new SALink("L477").XLength; } }
        public static double YLength { get { return new SALink("L477").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L477").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L477").EndPoint; } }
        public static double MinY { get { return new SALink("L477").MinY; } }
        public static double MaxY { get { return new SALink("L477").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L477").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L477").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L477").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L477").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L477").IsValid; } }
        /// <summary>
        /// link2Id is not compared with "L477" or checked against the other classes here. Any
        /// string is handed to the SALink constructor, and how an unknown id behaves is decided
        /// there.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L477").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Helper class for link L478.
    /// </summary>
    public static class L478
    {
        public static double Slope { get { return new SALink("L478").Slope; } }
        public static double Length { get { return new SALink("L478").Length; } }
        public static double XLength { get { return new SALink("L478").XLength; } }
        public static double YLength { get { return new SALink("L478").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L478").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L478").EndPoint; } }
        public static double MinY { get { return new SALink("L478").MinY; } }
        public static double MaxY { get { return new SALink("L478").MaxY; } }
        /// <summary>
        /// L478.MaxInterceptY(-0.04) forwards the negative slope unchanged. This helper flips no
        /// sign and takes no absolute value, so dSlope reaches SALink exactly as given.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("L478").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L478").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L478").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L478").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L478").IsValid; } }
        /// <summary>
        /// link2Id is not limited to the ids L471 through L481. L478.HasIntersection("L12") is an
        /// ordinary call as far as this class goes, because the id is simply wrapped in a new
        /// SALink.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L478").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Helper class for link L479.
    /// </summary>
    public static class L479
    {
        public static double Slope { get { return new SALink("L479").Slope; } }
        public static double Length { get { return new SALink("L479").Length; } }
        public static double XLength { get { return new SALink("L479").XLength; } }
        public static double YLength { get { return new SALink("L479").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L479").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L479").EndPoint; } }
        public static double MinY { get { return new SALink("L479").MinY; } }
        public static double MaxY { get { return new SALink("L479").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L479").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L479").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L479").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L479").LinearRegressionInterceptY; } }
        /// <summary>
        /// IsValid of L479 reads a fresh SALink on each call. Checking it before another call does
        /// not bind that later call to the same instance; the later call constructs its own.
        /// </summary>
        public static bool IsValid { get { return new SALink("L479").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L479").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Helper class for link L480.
    /// </summary>
    public static class L480
    {
        /// <summary>
        /// L480 follows the same pattern as L479. Each property builds new SALink("L480") when it
        /// is read, not when the class is first used, because no static field or constructor holds
        /// an instance.
        /// </summary>
        public static double Slope { get { return new SALink("L480").Slope; } }
        public static double Length { get { return new SALink("L480").Length; } }
        public static double XLength { get { return new SALink("L480").XLength; } }
        public static double YLength { get { return new SALink("L480").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L480").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L480").EndPoint; } }
        public static double MinY { get { return new SALink("L480").MinY; } }
        public static double MaxY { get { return new SALink("L480").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L480").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L480").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L480").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L480").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L480").IsValid; } }
        /// <summary>
        /// The two extend flags are independent. L480.HasIntersection("L481", true, true) passes
        /// both as true, so the two links receive the same setting only when the caller asks for
        /// it.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L480").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Helper class for link L481.
    /// </summary>
    public static class L481
    {
        /// <summary>
        /// L481 differs from L480 only in its id string. Each of its members forwards to new
        /// SALink("L481") with no extra logic.
        /// </summary>
        public static double Slope { get { return new SALink("L481").Slope; } }
        public static double Length { get { return new SALink("L481").Length; } }
        public static double XLength { get { return new SALink("L481").XLength; } }
        public static double YLength { get { return new SALink("L481").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L481").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L481").EndPoint; } }
        public static double MinY { get { return new SALink("L481").MinY; } }
        public static double MaxY { get { return new SALink("L481").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L481").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L481").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L481").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L481").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L481").IsValid; } }
        /// <summary>
        /// The boolean from SALink.HasIntersection is returned unchanged. This class retries with
        /// no other flags and no other link, so a false result from SALink comes back as false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L481").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }
}
