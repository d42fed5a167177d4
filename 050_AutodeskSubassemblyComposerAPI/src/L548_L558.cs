/*
 * Exposes eleven static classes, L548 through L558, each giving fixed-name access to one link
 * whose id string equals the class name. Every property and method builds a fresh SALink from that
 * id and returns the matching member's result, so the classes hold no fields and share no state of
 * their own. Slope, length, end points, vertical extent, intercepts and regression values all pass
 * straight through. HasIntersection is the only member that takes a second link, given by id
 * string and wrapped in its own SALink before the call. Nothing is cached at this level, so the
 * classes require no particular call order.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Binds its fourteen members to the id "L548". The literal is repeated in each member rather
    /// than held in one field, so renaming the class leaves the id unchanged. Changing the id means
    /// editing all fourteen members.
    /// </summary>
    public static class L548
    {
        /// <summary>
        /// Each getter constructs a new SALink on every read, so reading Slope and Length in one
        /// expression creates two separate instances. Code that needs many values from one link may
        /// build a single SALink("L548") and read from it instead.
        /// </summary>
        public static double Slope { get => new SALink("L548").Slope; }
        public static double Length { get => new SALink("L548").Length; }
        public static double XLength { get => new SALink("L548").XLength; }
        public static double YLength { get => new SALink("L548").YLength; }
        /// <summary>
        /// StartPoint and EndPoint hand back whatever SAPoint the new instance returns. This
        /// wrapper adds no copying or wrapping of its own.
        /// </summary>
        public static SAPoint StartPoint { get => new SALink("L548").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L548").EndPoint; }
        public static double MinY { get => new SALink("L548").MinY; }
        public static double MaxY { get => new SALink("L548").MaxY; }
        /// <summary>
        /// dSlope is forwarded unchanged, and the wrapper itself adds no checks. Zero, negative or
        /// non-finite slopes reach SALink exactly as given, and its handling of them applies here.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L548").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L548").MinInterceptY(dSlope);
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY come from two different SALink
        /// instances. Using them together relies on both instances reporting the same link state.
        /// </summary>
        public static double LinearRegressionSlope { get => new SALink("L548").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L548").LinearRegressionInterceptY; }
        /// <summary>
        /// IsValid is evaluated on its own fresh instance. Checking it first does not carry over to
        /// a later read of Slope or Length, which starts again from the id string.
        /// </summary>
        public static bool IsValid { get => new SALink("L548").IsValid; }
        /// <summary>
        /// link2Id is wrapped in a second SALink here without any check. Both extend flags default
        /// to false and keep their order: extendLink1 goes with this class's link and extendLink2
        /// with the link named by link2Id. Passing "L548" as link2Id tests the link against another
        /// instance built from the same id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L548").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Has the same members as L548, bound to "L549". Adding or removing a member in one class
    /// without the others makes the classes differ in what they expose.
    /// </summary>
    public static class L549
    {
        public static double Slope { get => new SALink("L549").Slope; }
        public static double Length { get => new SALink("L549").Length; }
        public static double XLength { get => new SALink("L549").XLength; }
        public static double YLength { get => new SALink("L549").YLength; }
        public static SAPoint StartPoint { get => new SALink("L549").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L549").EndPoint; }
        public static double MinY { get => new SALink("L549").MinY; }
        public static double MaxY { get => new SALink("L549").MaxY; }
        public static double MaxInterceptY(double dSlope) => new SALink("L549").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L549").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get => new SALink("L549").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L549").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L549").IsValid; }
        /// <summary>
        /// HasIntersection here puts L549 first. A call such as L550.HasIntersection("L549", true,
        /// false) extends L550 instead, so swapping the receiver also swaps which link each flag
        /// affects.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L549").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Bound to "L550". Every getter builds its own SALink from that literal, so nothing read
    /// earlier is reused.
    /// </summary>
    public static class L550
    {
        public static double Slope { get => new SALink("L550").Slope; }
        public static double Length { get => new SALink("L550").Length; }
        public static double XLength { get => new SALink("L550").XLength; }
        public static double YLength { get => new SALink("L550").YLength; }
        public static SAPoint StartPoint { get => new SALink("L550").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L550").EndPoint; }
        public static double MinY { get => new SALink("L550").MinY; }
        public static double MaxY { get => new SALink("L550").MaxY; }
        public static double MaxInterceptY(double dSlope) => new SALink("L550").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L550").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get => new SALink("L550").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L550").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L550").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L550").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Bound to "L551". The id appears fourteen times in this class, and all fourteen must match
    /// for every member to refer to the same link.
    /// </summary>
    public static class L551
    {
        public static double Slope { get => new SALink("L551").Slope; }
        public static double Length { get => new SALink("L551").Length; }
        public static double XLength { get => new SALink("L551").XLength; }
        public static double YLength { get => new SALink("L551").YLength; }
        public static SAPoint StartPoint { get => new SALink("L551").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L551").EndPoint; }
        public static double MinY { get => new SALink("L551").MinY; }
        public static double MaxY { get => new SALink("L551").MaxY; }
        /// <summary>
        /// MaxInterceptY and MinInterceptY take the same dSlope. Each builds its own instance, so
        /// calling both creates two SALink objects for "L551".
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L551").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L551").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get => new SALink("L551").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L551").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L551").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L551").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Bound to "L552". The properties are read-only getters with no setters, so callers cannot
    /// change the link through this class.
    /// </summary>
    public static class L552
    {
        public static double Slope { get => new SALink("L552").Slope; }
        public static double Length { get => new SALink("L552").Length; }
        public static double XLength { get => new SALink("L552").XLength; }
        public static double YLength { get => new SALink("L552").YLength; }
        public static SAPoint StartPoint { get => new SALink("L552").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L552").EndPoint; }
        public static double MinY { get => new SALink("L552").MinY; }
        public static double MaxY { get => new SALink("L552").MaxY; }
        public static double MaxInterceptY(double dSlope) => new SALink("L552").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L552").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get => new SALink("L552").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L552").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L552").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L552").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Bound to "L553" and built the same way as the classes before it. Any member added to one
    /// class should be added to all eleven.
    /// </summary>
    public static class L553
    {
        public static double Slope { get => new SALink("L553").Slope; }
        public static double Length { get => new SALink("L553").Length; }
        public static double XLength { get => new SALink("L553").XLength; }
        public static double YLength { get => new SALink("L553").YLength; }
        public static SAPoint StartPoint { get => new SALink("L553").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L553").EndPoint; }
        public static double MinY { get => new SALink("L553").MinY; }
        public static double MaxY { get => new SALink("L553").MaxY; }
        public static double MaxInterceptY(double dSlope) => new SALink("L553").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L553").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get => new SALink("L553").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L553").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L553").IsValid; }
        /// <summary>
        /// link2Id may name any link, including one outside the L548 to L558 range. The id is
        /// passed to SALink as given.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L553").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Bound to "L554". Reading several properties in a loop creates one SALink per read per
    /// iteration.
    /// </summary>
    public static class L554
    {
        public static double Slope { get => new SALink("L554").Slope; }
        public static double Length { get => new SALink("L554").Length; }
        public static double XLength { get => new SALink("L554").XLength; }
        public static double YLength { get => new SALink("L554").YLength; }
        public static SAPoint StartPoint { get => new SALink("L554").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L554").EndPoint; }
        public static double MinY { get => new SALink("L554").MinY; }
        public static double MaxY { get => new SALink("L554").MaxY; }
        public static double MaxInterceptY(double dSlope) => new SALink("L554").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L554").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get => new SALink("L554").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L554").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L554").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L554").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Bound to "L555". MinY and MaxY are read from separate instances, so a caller comparing them
    /// gets two independent reads of the link.
    /// </summary>
    public static class L555
    {
        public static double Slope { get => new SALink("L555").Slope; }
        public static double Length { get => new SALink("L555").Length; }
        public static double XLength { get => new SALink("L555").XLength; }
        public static double YLength { get => new SALink("L555").YLength; }
        public static SAPoint StartPoint { get => new SALink("L555").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L555").EndPoint; }
        public static double MinY { get => new SALink("L555").MinY; }
        public static double MaxY { get => new SALink("L555").MaxY; }
        public static double MaxInterceptY(double dSlope) => new SALink("L555").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L555").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get => new SALink("L555").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L555").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L555").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L555").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Bound to "L556". Each member differs from the same member in other classes only in the id
    /// literal.
    /// </summary>
    public static class L556
    {
        public static double Slope { get => new SALink("L556").Slope; }
        public static double Length { get => new SALink("L556").Length; }
        public static double XLength { get => new SALink("L556").XLength; }
        public static double YLength { get => new SALink("L556").YLength; }
        public static SAPoint StartPoint { get => new SALink("L556").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L556").EndPoint; }
        public static double MinY { get => new SALink("L556").MinY; }
        public static double MaxY { get => new SALink("L556").MaxY; }
        public static double MaxInterceptY(double dSlope) => new SALink("L556").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L556").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get => new SALink("L556").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L556").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L556").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L556").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Bound to "L557". IsValid can be read before other members, but that read does not make later
    /// calls use the same instance.
    /// </summary>
    public static class L557
    {
        public static double Slope { get => new SALink("L557").Slope; }
        public static double Length { get => new SALink("L557").Length; }
        public static double XLength { get => new SALink("L557").XLength; }
        public static double YLength { get => new SALink("L557").YLength; }
        public static SAPoint StartPoint { get => new SALink("L557").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L557").EndPoint; }
        public static double MinY { get => new SALink("L557").MinY; }
        public static double MaxY { get => new SALink("L557").MaxY; }
        public static double MaxInterceptY(double dSlope) => new SALink("L557").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L557").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get => new SALink("L557").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L557").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L557").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L557").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Bound to "L558", the last class here. It follows the same pattern as the others.
    /// </summary>
    public static class L558
    {
        public static double Slope { get => new SALink("L558").Slope; }
        public static double Length { get => new SALink("L558").Length; }
        public static double XLength { get => new SALink("L558").XLength; }
        public static double YLength { get => new SALink("L558").YLength; }
        public static SAPoint StartPoint { get => new SALink("L558").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L558").EndPoint; }
        public static double MinY { get => new SALink("L558").MinY; }
        public static double MaxY { get => new SALink("L558").MaxY; }
        public static double MaxInterceptY(double dSlope) => new SALink("L558").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L558").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get => new SALink("L558").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L558").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L558").IsValid; }
        /// <summary>
        /// The second link is built from link2Id, and the result comes straight from
        /// SALink.HasIntersection. With both flags left false, only the two ids given affect the
        /// call.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L558").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
