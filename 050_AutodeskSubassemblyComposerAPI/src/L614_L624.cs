/*
 * Exposes eleven static classes, L614 through L624, that answer geometry queries for a link. Each
 * class does this by constructing a new SALink from a string literal equal to its own class name
 * and returning the matching member of that object unchanged. No class holds fields or caches an
 * instance, so every property read or method call builds its own SALink, and separate reads such
 * as StartPoint and EndPoint are served by different objects. The classes share no state with one
 * another and need no call order. HasIntersection is the only member that takes a link identifier
 * from the caller, and it wraps that identifier in a second SALink.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.API;
/// <summary>
/// Every member here passes the literal "L614" to the SALink constructor, and that literal alone
/// selects the data. Renaming the class without changing the literal, or the reverse, leaves the
/// class answering for the old identifier.
/// </summary>
public static class L614
{
    /// <summary>
    /// Reads Slope from a fresh SALink each time, so two consecutive reads of Slope make two
    /// constructor calls. Code that needs several values from this class at once pays for one
    /// construction per value.
    /// </summary>
    public static double Slope { get { return new SALink("L614").Slope; } }
    public static double Length { get { return new SALink("L614").Length; } }
    public static double XLength { get { return new SALink("L614").XLength; } }
    public static double YLength { get { return new SALink("L614").YLength; } }
    /// <summary>
    /// StartPoint and EndPoint return SAPoint values taken from two separate SALink instances, one
    /// per property read, rather than from a single shared object.
    /// </summary>
    public static SAPoint StartPoint { get { return new SALink("L614").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L614").EndPoint; } }
    public static double MinY { get { return new SALink("L614").MinY; } }
    public static double MaxY { get { return new SALink("L614").MaxY; } }
    /// <summary>
    /// dSlope is forwarded unchanged and this class adds no range check, so any value, including
    /// zero or a negative slope, reaches SALink.MaxInterceptY as given. MinInterceptY below does
    /// the same.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L614").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L614").MinInterceptY(dSlope); }
    /// <summary>
    /// LinearRegressionSlope and LinearRegressionInterceptY are read through two distinct SALink
    /// objects, so a caller combining them into a line y = slope * x + intercept triggers two
    /// constructions.
    /// </summary>
    public static double LinearRegressionSlope { get { return new SALink("L614").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L614").LinearRegressionInterceptY; } }
    /// <summary>
    /// IsValid is also read from its own new SALink, so checking it first does not keep an instance
    /// for the reads that follow; each later property builds another.
    /// </summary>
    public static bool IsValid { get { return new SALink("L614").IsValid; } }
    /// <summary>
    /// Builds the receiver from "L614" and the argument from link2Id, so extendLink1 applies to
    /// this class's link and extendLink2 to the caller's. For example, HasIntersection("L615",
    /// true) becomes new SALink("L614").HasIntersection(new SALink("L615"), true, false). link2Id
    /// is not checked here; a null or unknown identifier goes straight to the SALink constructor.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L614").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
/// <summary>
/// Has the same fourteen members as L614, each bound to the literal "L615". A change to the member
/// set has to be repeated in every one of the eleven classes to keep them alike.
/// </summary>
public static class L615
{
    public static double Slope { get { return new SALink("L615").Slope; } }
    public static double Length { get { return new SALink("L615").Length; } }
    public static double XLength { get { return new SALink("L615").XLength; } }
    public static double YLength { get { return new SALink("L615").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L615").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L615").EndPoint; } }
    public static double MinY { get { return new SALink("L615").MinY; } }
    public static double MaxY { get { return new SALink("L615").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L615").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L615").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L615").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L615").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L615").IsValid; } }
    /// <summary>
    /// Here the first link is always built from "L615". Passing "L615" as link2Id constructs two
    /// SALink objects for the same identifier and hands both to HasIntersection.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L615").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
/// <summary>
/// Forwards every member to a new SALink built from "L616"; nothing else in the class differs from
/// its neighbours.
/// </summary>
public static class L616
{
    public static double Slope { get { return new SALink("L616").Slope; } }
    public static double Length { get { return new SALink("L616").Length; } }
    public static double XLength { get { return new SALink("L616").XLength; } }
    public static double YLength { get { return new SALink("L616").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L616").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L616").EndPoint; } }
    public static double MinY { get { return new SALink("L616").MinY; } }
    public static double MaxY { get { return new SALink("L616").MaxY; } }
    /// <summary>
    /// The caller's slope goes to SALink.MaxInterceptY unchanged, and the result comes back without
    /// rounding or conversion.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("L616").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L616").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L616").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L616").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L616").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L616").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
/// <summary>
/// Bound to "L617". Like the other classes it has no constructor or field, so it can be used
/// without any setup call.
/// </summary>
public static class L617
{
    public static double Slope { get { return new SALink("L617").Slope; } }
    public static double Length { get { return new SALink("L617").Length; } }
    public static double XLength { get { return new SALink("L617").XLength; } }
    public static double YLength { get { return new SALink("L617").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L617").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L617").EndPoint; } }
    public static double MinY { get { return new SALink("L617").MinY; } }
    public static double MaxY { get { return new SALink("L617").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L617").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L617").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L617").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L617").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L617").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L617").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
/// <summary>
/// Bound to "L618". Each member's return type matches the SALink member it reads: double for the
/// measurements, SAPoint for the endpoints, and bool for IsValid and HasIntersection.
/// </summary>
public static class L618
{
    public static double Slope { get { return new SALink("L618").Slope; } }
    public static double Length { get { return new SALink("L618").Length; } }
    public static double XLength { get { return new SALink("L618").XLength; } }
    public static double YLength { get { return new SALink("L618").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L618").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L618").EndPoint; } }
    public static double MinY { get { return new SALink("L618").MinY; } }
    public static double MaxY { get { return new SALink("L618").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L618").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L618").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L618").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L618").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L618").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L618").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
/// <summary>
/// Bound to "L619". Because each property constructs a new SALink with no try or catch around it,
/// any exception from that constructor surfaces from the property read itself.
/// </summary>
public static class L619
{
    public static double Slope { get { return new SALink("L619").Slope; } }
    public static double Length { get { return new SALink("L619").Length; } }
    public static double XLength { get { return new SALink("L619").XLength; } }
    public static double YLength { get { return new SALink("L619").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L619").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L619").EndPoint; } }
    public static double MinY { get { return new SALink("L619").MinY; } }
    public static double MaxY { get { return new SALink("L619").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L619").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L619").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L619").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L619").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L619").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L619").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
/// <summary>
/// Bound to "L620". Because the class is static, callers read it as L620.Length and similar, with
/// no instance to pass around.
/// </summary>
public static class L620
{
    public static double Slope { get { return new SALink("L620").Slope; } }
    public static double Length { get { return new SALink("L620").Length; } }
    public static double XLength { get { return new SALink("L620").XLength; } }
    public static double YLength { get { return new SALink("L620").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L620").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L620").EndPoint; } }
    public static double MinY { get { return new SALink("L620").MinY; } }
    public static double MaxY { get { return new SALink("L620").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L620").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L620").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L620").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L620").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L620").IsValid; } }
    /// <summary>
    /// The default arguments leave both extension flags false, so L620.HasIntersection("L621") asks
    /// about the two links as they stand, without extending either.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L620").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
/// <summary>
/// Bound to "L621"; its HasIntersection below passes link2Id as the second link, never as the
/// first.
/// </summary>
public static class L621
{
    public static double Slope { get { return new SALink("L621").Slope; } }
    public static double Length { get { return new SALink("L621").Length; } }
    public static double XLength { get { return new SALink("L621").XLength; } }
    public static double YLength { get { return new SALink("L621").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L621").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L621").EndPoint; } }
    public static double MinY { get { return new SALink("L621").MinY; } }
    public static double MaxY { get { return new SALink("L621").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L621").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L621").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L621").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L621").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L621").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L621").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
/// <summary>
/// Bound to "L622"; XLength and YLength come from separate SALink objects, as do all other pairs of
/// reads.
/// </summary>
public static class L622
{
    public static double Slope { get { return new SALink("L622").Slope; } }
    public static double Length { get { return new SALink("L622").Length; } }
    public static double XLength { get { return new SALink("L622").XLength; } }
    public static double YLength { get { return new SALink("L622").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L622").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L622").EndPoint; } }
    public static double MinY { get { return new SALink("L622").MinY; } }
    public static double MaxY { get { return new SALink("L622").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L622").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L622").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L622").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L622").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L622").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L622").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
/// <summary>
/// Bound to "L623"; MinY and MaxY likewise each build their own instance.
/// </summary>
public static class L623
{
    public static double Slope { get { return new SALink("L623").Slope; } }
    public static double Length { get { return new SALink("L623").Length; } }
    public static double XLength { get { return new SALink("L623").XLength; } }
    public static double YLength { get { return new SALink("L623").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L623").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L623").EndPoint; } }
    public static double MinY { get { return new SALink("L623").MinY; } }
    public static double MaxY { get { return new SALink("L623").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L623").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L623").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L623").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L623").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L623").IsValid; } }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L623").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
/// <summary>
/// Bound to "L624", the last of the eleven identifiers counting from "L614". Every member follows
/// the same forwarding pattern as above.
/// </summary>
public static class L624
{
    public static double Slope { get { return new SALink("L624").Slope; } }
    public static double Length { get { return new SALink("L624").Length; } }
    public static double XLength { get { return new SALink("L624").XLength; } }
    public static double YLength { get { return new SALink("L624").YLength; } }
    public static SAPoint StartPoint { get { return new SALink("L624").StartPoint; } }
    public static SAPoint EndPoint { get { return new SALink("L624").EndPoint; } }
    public static double MinY { get { return new SALink("L624").MinY; } }
    public static double MaxY { get { return new SALink("L624").MaxY; } }
    public static double MaxInterceptY(double dSlope) { return new SALink("L624").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("L624").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope { get { return new SALink("L624").LinearRegressionSlope; } }
    public static double LinearRegressionInterceptY { get { return new SALink("L624").LinearRegressionInterceptY; } }
    public static bool IsValid { get { return new SALink("L624").IsValid; } }
    /// <summary>
    /// Mirrors the other HasIntersection methods with "L624" as the first link. Swapping the
    /// identifiers swaps which extension flag applies to which link.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    { return new SALink("L624").HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
}
