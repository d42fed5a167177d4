/*
 * Eleven static classes, L438 through L448, each expose the same fourteen static members and
 * forward every one of them to an SALink built from a string id equal to the class name. Each
 * getter or method call builds a new SALink, reads one property or calls one method on it, and
 * returns that value unchanged. No class has fields, so nothing is kept between calls and no call
 * order is needed. HasIntersection is the only member that takes another id: it builds a second
 * SALink from the caller's string and passes both extend flags through.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

/// <summary>
/// Every member here passes the literal "L438" to SALink. The class name is never used to pick the
/// id, so only these fourteen literals decide which SALink is read.
/// </summary>
public static class L438
{
    /// <summary>
    /// A new SALink is built on each read. Reading Slope and then Length therefore creates two
    /// separate instances rather than sharing one.
    /// </summary>
    public static double Slope { get { return new SALink("L438").Slope; } }
    public static double Length { get { return new SALink("L438").Length; } }
    public static double XLength { get { return new SALink("L438").XLength; } }
    public static double YLength { get { return new SALink("L438").YLength; } }
    /// <summary>
    /// StartPoint and EndPoint return the SAPoint exactly as SALink gives it; this class adds no
    /// conversion of its own.
    /// </summary>
    public static SAPoint StartPoint { get { return new SALink("L438").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L438").EndPoint; } }
    public static double MinY { get { return new SALink("L438").MinY; } }
    public static double MaxY { get { return new SALink("L438").MaxY; } }
    /// <summary>
    /// dSlope goes to SALink.MaxInterceptY untouched. There is no range check, NaN handling or unit
    /// conversion at this layer, so what SALink does with the value decides the result.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L438").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L438").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L438").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L438").LinearRegressionInterceptY; } }
    /// <summary>
    /// IsValid comes from its own fresh SALink. Checking it first does not tie later reads to the
    /// same instance, because each of those builds another one.
    /// </summary>
    public static bool IsValid { get { return new SALink("L438").IsValid; } }
    /// <summary>
    /// The receiver is always built from "L438" and the argument from link2Id as given. The string
    /// is not checked here, so a null, empty or unknown id goes straight to the SALink constructor.
    /// Both flags default to false, so HasIntersection("L439") makes the same call as
    /// HasIntersection("L439", false, false). Passing "L438" itself builds two distinct SALink
    /// objects with the same id.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L438").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}

/// <summary>
/// Same shape as L438. Only the id literal differs: "L439" appears in all fourteen members.
/// </summary>
public static class L439
{
    public static double Slope { get { return new SALink("L439").Slope; } }
    public static double Length { get { return new SALink("L439").Length; } }
    public static double XLength { get { return new SALink("L439").XLength; } }
    public static double YLength { get { return new SALink("L439").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L439").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L439").EndPoint; } }
    public static double MinY { get { return new SALink("L439").MinY; } }
    public static double MaxY { get { return new SALink("L439").MaxY; } }
    /// <summary>
    /// MaxInterceptY and MinInterceptY differ only in which SALink method they call. Both pass the
    /// same dSlope through and return the double unchanged.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L439").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L439").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L439").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L439").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L439").IsValid; } }
    /// <summary>
    /// The receiver id is fixed to "L439" and link2Id names the other SALink. Calling
    /// L440.HasIntersection("L439") instead sends the same flags to a call on the other receiver.
    /// The two results can differ unless SALink treats the pair symmetrically.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L439").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}

/// <summary>
/// Forwards to SALink("L440"). With no fields and no static constructor, the class holds nothing
/// between calls and needs no setup before first use.
/// </summary>
public static class L440
{
    /// <summary>
    /// Slope passes SALink.Slope straight through for id "L440"; no rounding or sign change is
    /// applied here.
    /// </summary>
    public static double Slope { get { return new SALink("L440").Slope; } }
    public static double Length { get { return new SALink("L440").Length; } }
    public static double XLength { get { return new SALink("L440").XLength; } }
    public static double YLength { get { return new SALink("L440").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L440").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L440").EndPoint; } }
    public static double MinY { get { return new SALink("L440").MinY; } }
    public static double MaxY { get { return new SALink("L440").MaxY; } }
    /// <summary>
    /// Any exception SALink raises for this dSlope propagates to the caller, since nothing here
    /// catches it.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L440").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L440").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L440").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L440").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L440").IsValid; } }
    /// <summary>
    /// link2Id may name any id, not only one of the classes listed here, because it is handed
    /// directly to the SALink constructor.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L440").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}

/// <summary>
/// A class for another id needs all fourteen literals changed together. A single missed literal
/// would make that member report on a different SALink without any error.
/// </summary>
public static class L441
{
    public static double Slope { get { return new SALink("L441").Slope; } }
    public static double Length { get { return new SALink("L441").Length; } }
    public static double XLength { get { return new SALink("L441").XLength; } }
    public static double YLength { get { return new SALink("L441").YLength; } }
    /// <summary>
    /// Each of StartPoint and EndPoint constructs its own SALink, so reading both makes two
    /// constructions for "L441".
    /// </summary>
    public static SAPoint StartPoint { get { return new SALink("L441").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L441").EndPoint; } }
    public static double MinY { get { return new SALink("L441").MinY; } }
    public static double MaxY { get { return new SALink("L441").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L441").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L441").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L441").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L441").LinearRegressionInterceptY; } }
    /// <summary>
    /// IsValid returns SALink's bool directly; no fallback value is substituted here.
    /// </summary>
    public static bool IsValid { get { return new SALink("L441").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L441").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}

/// <summary>
/// Forwards each member to SALink("L442") in the same order and form as the other classes.
/// </summary>
public static class L442
{
    public static double Slope { get { return new SALink("L442").Slope; } }
    public static double Length { get { return new SALink("L442").Length; } }
    public static double XLength { get { return new SALink("L442").XLength; } }
    public static double YLength { get { return new SALink("L442").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L442").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L442").EndPoint; } }
    public static double MinY { get { return new SALink("L442").MinY; } }
    public static double MaxY { get { return new SALink("L442").MaxY; } }
    /// <summary>
    /// The dSlope argument is the only input besides the fixed id, and it passes through as given.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L442").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L442").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L442").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L442").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L442").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L442").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}

/// <summary>
/// Every member of this class reads SALink("L443").
/// </summary>
public static class L443
{
    public static double Slope { get { return new SALink("L443").Slope; } }
    public static double Length { get { return new SALink("L443").Length; } }
    public static double XLength { get { return new SALink("L443").XLength; } }
    public static double YLength { get { return new SALink("L443").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L443").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L443").EndPoint; } }
    public static double MinY { get { return new SALink("L443").MinY; } }
    public static double MaxY { get { return new SALink("L443").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L443").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L443").MinInterceptY(dSlope); }
    /// <summary>
    /// LinearRegressionSlope and LinearRegressionInterceptY come from two separate SALink
    /// constructions. A caller pairing them as slope and intercept gets values from two instances
    /// with the same id.
    /// </summary>
    public static double LinearRegressionSlope { get { return new SALink("L443").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L443").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L443").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L443").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}

/// <summary>
/// Forwards to SALink("L444"), building one instance per access, or two for HasIntersection.
/// </summary>
public static class L444
{
    public static double Slope { get { return new SALink("L444").Slope; } }
    public static double Length { get { return new SALink("L444").Length; } }
    public static double XLength { get { return new SALink("L444").XLength; } }
    public static double YLength { get { return new SALink("L444").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L444").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L444").EndPoint; } }
    public static double MinY { get { return new SALink("L444").MinY; } }
    public static double MaxY { get { return new SALink("L444").MaxY; } }
    /// <summary>
    /// MinInterceptY shares its form with MaxInterceptY; only the called SALink method differs.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L444").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L444").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L444").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L444").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L444").IsValid; } }
    /// <summary>
    /// Exactly two SALink objects are built per call: one from "L444" and one from link2Id.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L444").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}

/// <summary>
/// Forwards to SALink("L445") with the same fourteen members as its neighbours.
/// </summary>
public static class L445
{
    public static double Slope { get { return new SALink("L445").Slope; } }
    public static double Length { get { return new SALink("L445").Length; } }
    public static double XLength { get { return new SALink("L445").XLength; } }
    public static double YLength { get { return new SALink("L445").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L445").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L445").EndPoint; } }
    /// <summary>
    /// MinY and MaxY are read from separate SALink instances, and MinY &lt;= MaxY is not enforced
    /// at this layer.
    /// </summary>
    public static double MinY { get { return new SALink("L445").MinY; } }
    public static double MaxY { get { return new SALink("L445").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L445").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L445").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L445").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L445").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L445").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L445").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}

/// <summary>
/// Every member reads SALink("L446"), freshly constructed on each access.
/// </summary>
public static class L446
{
    public static double Slope { get { return new SALink("L446").Slope; } }
    public static double Length { get { return new SALink("L446").Length; } }
    public static double XLength { get { return new SALink("L446").XLength; } }
    public static double YLength { get { return new SALink("L446").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L446").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L446").EndPoint; } }
    public static double MinY { get { return new SALink("L446").MinY; } }
    public static double MaxY { get { return new SALink("L446").MaxY; } }
    /// <summary>
    /// dSlope is forwarded as is. Zero, negative and infinite values all reach SALink unchanged.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L446").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L446").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L446").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L446").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L446").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L446").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}

/// <summary>
/// Forwards to SALink("L447"); no member holds state between calls.
/// </summary>
public static class L447
{
    public static double Slope { get { return new SALink("L447").Slope; } }
    public static double Length { get { return new SALink("L447").Length; } }
    public static double XLength { get { return new SALink("L447").XLength; } }
    public static double YLength { get { return new SALink("L447").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L447").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L447").EndPoint; } }
    public static double MinY { get { return new SALink("L447").MinY; } }
    public static double MaxY { get { return new SALink("L447").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L447").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L447").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L447").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L447").LinearRegressionInterceptY; } }
    /// <summary>
    /// IsValid is read independently of the other properties, so a false result does not stop Slope
    /// or Length from being called.
    /// </summary>
    public static bool IsValid { get { return new SALink("L447").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L447").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}

/// <summary>
/// Forwards to SALink("L448"), the last id in this range.
/// </summary>
public static class L448
{
    public static double Slope { get { return new SALink("L448").Slope; } }
    public static double Length { get { return new SALink("L448").Length; } }
    public static double XLength { get { return new SALink("L448").XLength; } }
    public static double YLength { get { return new SALink("L448").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L448").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L448").EndPoint; } }
    public static double MinY { get { return new SALink("L448").MinY; } }
    public static double MaxY { get { return new SALink("L448").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L448").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L448").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L448").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L448").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L448").IsValid; } }
    /// <summary>
    /// The extend flags keep their order: extendLink1 is passed first and extendLink2 second, after
    /// the SALink built from link2Id.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new SALink("L448").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
