/*
 * Gives scripts fixed-name access to individual links: each static class forwards all of its
 * properties and methods to a new SALink built from a string literal equal to the class's own
 * name, so L528.Slope returns what new SALink("L528").Slope returns. The classes hold no fields
 * and share no state. Each read or call constructs its own SALink, so there is no required call
 * order and nothing is cached between reads. HasIntersection is the one member that reaches a
 * second link, pairing this class's link with one the caller names by id.
 */
using Autodesk.SubassemblyComposer;
using Autodesk.SubassemblyComposer.WorkflowEngine;

#pragma warning disable
namespace Autodesk.SubassemblyComposer.API;

/// <summary>
/// The literal "L526" inside each member decides which link is read, not the class name. Renaming
/// the class, or copying it to make a new one, keeps the old id until every literal is edited.
/// </summary>
public static class L526
{
    /// <summary>
    /// Reading Slope and then Length builds two separate SALink objects, and no value from the
    /// first read feeds the second.
    /// </summary>
    public static double Slope { get => new SALink("L526").Slope; }
    public static double Length { get => new SALink("L526").Length; }
    public static double XLength { get => new SALink("L526").XLength; }
    public static double YLength { get => new SALink("L526").YLength; }
    /// <summary>
    /// The SAPoint is returned as the SALink built for this read gives it, with no conversion in
    /// this class.
    /// </summary>
    public static SAPoint StartPoint { get => new SALink("L526").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L526").EndPoint; }
    public static double MinY { get => new SALink("L526").MinY; }
    public static double MaxY { get => new SALink("L526").MaxY; }
    /// <summary>
    /// dSlope is forwarded unchanged with no range check here, so a NaN or infinite slope reaches
    /// SALink as given.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L526").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L526").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get => new SALink("L526").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L526").LinearRegressionInterceptY; }
    public static bool IsValid { get => new SALink("L526").IsValid; }
    /// <summary>
    /// The order of construction fixes the roles: this class's link is link1 and the caller's id
    /// becomes link2, so extendLink1 applies to L526 and extendLink2 to the named link. Both flags
    /// default to false. C# compiles optional values into each caller, so changing these defaults
    /// needs callers rebuilt.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L526"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}

/// <summary>
/// Same shape as L526 with "L527" in each literal. A change to the forwarding pattern must be
/// repeated by hand in each class and each member.
/// </summary>
public static class L527
{
    /// <summary>
    /// Slope and LinearRegressionSlope are forwarded to separate SALink members, and this class
    /// does not relate or compare them.
    /// </summary>
    public static double Slope { get => new SALink("L527").Slope; }
    public static double Length { get => new SALink("L527").Length; }
    public static double XLength { get => new SALink("L527").XLength; }
    public static double YLength { get => new SALink("L527").YLength; }
    public static SAPoint StartPoint { get => new SALink("L527").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L527").EndPoint; }
    public static double MinY { get => new SALink("L527").MinY; }
    public static double MaxY { get => new SALink("L527").MaxY; }
    /// <summary>
    /// MaxInterceptY(0.02) followed by MinInterceptY(0.02) builds two SALink objects for "L527",
    /// one per call, each given the same 0.02.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L527").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L527").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get => new SALink("L527").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L527").LinearRegressionInterceptY; }
    public static bool IsValid { get => new SALink("L527").IsValid; }
    /// <summary>
    /// link2Id goes straight to the SALink constructor, with no check here for null, empty, or an
    /// id equal to "L527"; what such input does is decided inside SALink.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L527"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}

/// <summary>
/// Forwards to the link id "L528"; apart from that literal its members match the other classes line
/// for line.
/// </summary>
public static class L528
{
    public static double Slope { get => new SALink("L528").Slope; }
    public static double Length { get => new SALink("L528").Length; }
    public static double XLength { get => new SALink("L528").XLength; }
    public static double YLength { get => new SALink("L528").YLength; }
    public static SAPoint StartPoint { get => new SALink("L528").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L528").EndPoint; }
    /// <summary>
    /// MinY and MaxY are read from different SALink instances, so each is taken from the state seen
    /// at its own read.
    /// </summary>
    public static double MinY { get => new SALink("L528").MinY; }
    public static double MaxY { get => new SALink("L528").MaxY; }
    public static double MaxInterceptY(double dSlope) { return new SALink("L528").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L528").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get => new SALink("L528").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L528").LinearRegressionInterceptY; }
    public static bool IsValid { get => new SALink("L528").IsValid; }
    /// <summary>
    /// L528.HasIntersection("L529", true) sets extendLink1 for L528's link, whereas
    /// L529.HasIntersection("L528", true) sets it for L529's. The two calls hand SALink the same
    /// pair of ids in opposite order.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L528"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}

/// <summary>
/// Forwards every member to the link id "L529".
/// </summary>
public static class L529
{
    public static double Slope { get => new SALink("L529").Slope; }
    public static double Length { get => new SALink("L529").Length; }
    public static double XLength { get => new SALink("L529").XLength; }
    public static double YLength { get => new SALink("L529").YLength; }
    public static SAPoint StartPoint { get => new SALink("L529").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L529").EndPoint; }
    public static double MinY { get => new SALink("L529").MinY; }
    public static double MaxY { get => new SALink("L529").MaxY; }
    /// <summary>
    /// The slope argument is not stored here, so each call stands alone and an earlier dSlope has
    /// no effect on a later call.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L529").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L529").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get => new SALink("L529").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L529").LinearRegressionInterceptY; }
    public static bool IsValid { get => new SALink("L529").IsValid; }
    /// <summary>
    /// Only link2Id varies per call; the first link is fixed to "L529" by the literal in this line.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L529"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}

/// <summary>
/// Forwards every member to the link id "L530".
/// </summary>
public static class L530
{
    public static double Slope { get => new SALink("L530").Slope; }
    public static double Length { get => new SALink("L530").Length; }
    /// <summary>
    /// XLength and YLength each build their own SALink, so a caller combining them gets values from
    /// two separate reads.
    /// </summary>
    public static double XLength { get => new SALink("L530").XLength; }
    public static double YLength { get => new SALink("L530").YLength; }
    public static SAPoint StartPoint { get => new SALink("L530").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L530").EndPoint; }
    public static double MinY { get => new SALink("L530").MinY; }
    public static double MaxY { get => new SALink("L530").MaxY; }
    public static double MaxInterceptY(double dSlope) { return new SALink("L530").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L530").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get => new SALink("L530").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L530").LinearRegressionInterceptY; }
    /// <summary>
    /// IsValid is a separate read like the rest, so checking it first does not hold a link open for
    /// the reads that follow.
    /// </summary>
    public static bool IsValid { get => new SALink("L530").IsValid; }
    /// <summary>
    /// Both SALink objects are created before HasIntersection runs, link1 first, so anything the
    /// constructor does happens for "L530" and then for link2Id.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L530"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}

/// <summary>
/// Forwards every member to the link id "L531".
/// </summary>
public static class L531
{
    public static double Slope { get => new SALink("L531").Slope; }
    public static double Length { get => new SALink("L531").Length; }
    public static double XLength { get => new SALink("L531").XLength; }
    public static double YLength { get => new SALink("L531").YLength; }
    /// <summary>
    /// StartPoint and EndPoint are fetched through two separate SALink objects, one per property
    /// read.
    /// </summary>
    public static SAPoint StartPoint { get => new SALink("L531").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L531").EndPoint; }
    public static double MinY { get => new SALink("L531").MinY; }
    public static double MaxY { get => new SALink("L531").MaxY; }
    public static double MaxInterceptY(double dSlope) { return new SALink("L531").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L531").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get => new SALink("L531").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L531").LinearRegressionInterceptY; }
    public static bool IsValid { get => new SALink("L531").IsValid; }
    /// <summary>
    /// extendLink1 and extendLink2 are forwarded unchanged in that order; for this class the first
    /// flag belongs to "L531".
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L531"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}

/// <summary>
/// Forwards every member to the link id "L532".
/// </summary>
public static class L532
{
    public static double Slope { get => new SALink("L532").Slope; }
    public static double Length { get => new SALink("L532").Length; }
    /// <summary>
    /// Reading Length and XLength together costs two SALink constructions, since no instance is
    /// kept between property reads.
    /// </summary>
    public static double XLength { get => new SALink("L532").XLength; }
    public static double YLength { get => new SALink("L532").YLength; }
    public static SAPoint StartPoint { get => new SALink("L532").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L532").EndPoint; }
    public static double MinY { get => new SALink("L532").MinY; }
    public static double MaxY { get => new SALink("L532").MaxY; }
    public static double MaxInterceptY(double dSlope) { return new SALink("L532").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L532").MinInterceptY(dSlope); }
    /// <summary>
    /// LinearRegressionSlope and LinearRegressionInterceptY come from two separate SALink objects,
    /// one per property read.
    /// </summary>
    public static double LinearRegressionSlope { get => new SALink("L532").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L532").LinearRegressionInterceptY; }
    public static bool IsValid { get => new SALink("L532").IsValid; }
    /// <summary>
    /// Calling with link2Id "L532" passes this class's own id for both links, and the pair goes to
    /// SALink without any check here.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L532"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}

/// <summary>
/// Forwards every member to the link id "L533".
/// </summary>
public static class L533
{
    public static double Slope { get => new SALink("L533").Slope; }
    public static double Length { get => new SALink("L533").Length; }
    public static double XLength { get => new SALink("L533").XLength; }
    public static double YLength { get => new SALink("L533").YLength; }
    public static SAPoint StartPoint { get => new SALink("L533").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L533").EndPoint; }
    public static double MinY { get => new SALink("L533").MinY; }
    public static double MaxY { get => new SALink("L533").MaxY; }
    /// <summary>
    /// Like the other classes, the intercept methods take a slope parameter while the properties
    /// take none; dSlope is forwarded as given.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L533").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L533").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get => new SALink("L533").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L533").LinearRegressionInterceptY; }
    public static bool IsValid { get => new SALink("L533").IsValid; }
    /// <summary>
    /// Omitting both flags is the same as passing false, false, which is compiled into the calling
    /// code.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L533"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}

/// <summary>
/// Forwards every member to the link id "L534".
/// </summary>
public static class L534
{
    public static double Slope { get => new SALink("L534").Slope; }
    public static double Length { get => new SALink("L534").Length; }
    public static double XLength { get => new SALink("L534").XLength; }
    public static double YLength { get => new SALink("L534").YLength; }
    public static SAPoint StartPoint { get => new SALink("L534").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L534").EndPoint; }
    /// <summary>
    /// No caching in this class means a script reading MinY in a loop builds a new SALink on each
    /// pass.
    /// </summary>
    public static double MinY { get => new SALink("L534").MinY; }
    public static double MaxY { get => new SALink("L534").MaxY; }
    public static double MaxInterceptY(double dSlope) { return new SALink("L534").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L534").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get => new SALink("L534").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L534").LinearRegressionInterceptY; }
    public static bool IsValid { get => new SALink("L534").IsValid; }
    /// <summary>
    /// The returned bool is SALink's answer as given, and this method adds no further condition.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L534"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}

/// <summary>
/// Forwards every member to the link id "L535".
/// </summary>
public static class L535
{
    public static double Slope { get => new SALink("L535").Slope; }
    public static double Length { get => new SALink("L535").Length; }
    public static double XLength { get => new SALink("L535").XLength; }
    public static double YLength { get => new SALink("L535").YLength; }
    public static SAPoint StartPoint { get => new SALink("L535").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L535").EndPoint; }
    public static double MinY { get => new SALink("L535").MinY; }
    public static double MaxY { get => new SALink("L535").MaxY; }
    /// <summary>
    /// Values of dSlope are passed through without rounding or clamping here.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L535").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L535").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get => new SALink("L535").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L535").LinearRegressionInterceptY; }
    public static bool IsValid { get => new SALink("L535").IsValid; }
    /// <summary>
    /// The first link is always "L535"; to test it against itself, a caller would pass "L535" as
    /// link2Id.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L535"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}

/// <summary>
/// Forwards every member to the link id "L536", and follows the same pattern as every class above.
/// </summary>
public static class L536
{
    public static double Slope { get => new SALink("L536").Slope; }
    public static double Length { get => new SALink("L536").Length; }
    public static double XLength { get => new SALink("L536").XLength; }
    public static double YLength { get => new SALink("L536").YLength; }
    public static SAPoint StartPoint { get => new SALink("L536").StartPoint; }
    public static SAPoint EndPoint { get => new SALink("L536").EndPoint; }
    public static double MinY { get => new SALink("L536").MinY; }
    public static double MaxY { get => new SALink("L536").MaxY; }
    /// <summary>
    /// MaxInterceptY and MinInterceptY each take the same dSlope type and forward it without change
    /// to their own SALink.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L536").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L536").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get => new SALink("L536").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get => new SALink("L536").LinearRegressionInterceptY; }
    public static bool IsValid { get => new SALink("L536").IsValid; }
    /// <summary>
    /// The extendLink1 flag applies to "L536" and extendLink2 to link2Id, matching the order in
    /// which the two SALink objects are built.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("L536"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
}
