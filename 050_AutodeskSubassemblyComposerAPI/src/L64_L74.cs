/*
 * Exposes eleven static classes so that calling code can read geometry and test intersections with
 * a dotted name such as L64.Slope instead of building an SALink itself. Each class is tied to one
 * hard-coded string id, and every member constructs a new SALink from that id on each call. It
 * then returns the matching SALink member's result unchanged, so all values come from SALink.
 * These classes keep no state between calls and need no call order. HasIntersection is the only
 * member that takes a second id, which it wraps in its own SALink before forwarding.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine; 

namespace Autodesk.SubassemblyComposer.API
{   
    /// <summary>
    /// Every member here passes the literal "L64". The class name and each literal must stay equal,
    /// because a member whose string differed would read a different SALink while still being
    /// reached through L64.
    /// </summary>
    public static class L64
    {
        /// <summary>
        /// A fresh SALink is constructed for this read and dropped afterwards. Reading Slope and
        /// then Length therefore uses two separate instances, and whatever they report comes from
        /// SALink, not from anything stored in this class.
        /// </summary>
        public static double Slope { get => (new SALink("L64")).Slope;}
        public static double Length { get => (new SALink("L64")).Length;}
        public static double XLength { get => (new SALink("L64")).XLength;}
        public static double YLength { get => (new SALink("L64")).YLength;}
        /// <summary>
        /// StartPoint and EndPoint each return the SAPoint from their own SALink instance. Code
        /// that wants both ends goes through two constructions, and each point is returned exactly
        /// as SALink hands it back.
        /// </summary>
        public static SAPoint StartPoint { get => (new SALink("L64")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L64")).EndPoint;}
        public static double MinY { get => (new SALink("L64")).MinY;}
        public static double MaxY { get => (new SALink("L64")).MaxY;}
        /// <summary>
        /// The caller's dSlope reaches the SALink method of the same name untouched. This class
        /// adds no range check, so any double, including zero or a negative slope, arrives at
        /// SALink as given.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return (new SALink("L64")).MaxInterceptY(dSlope); }
        /// <summary>
        /// MinInterceptY takes the same dSlope argument as MaxInterceptY but calls SALink's
        /// MinInterceptY, so the two differ only in which SALink method receives the slope.
        /// </summary>
        public static double MinInterceptY(double dSlope) { return (new SALink("L64")).MinInterceptY(dSlope); }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are separate properties, so a
        /// caller that needs both performs two constructions of SALink("L64").
        /// </summary>
        public static double LinearRegressionSlope { get => (new SALink("L64")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L64")).LinearRegressionInterceptY;}
        /// <summary>
        /// IsValid is forwarded like the other reads. Nothing in this class consults it first, so
        /// reading Slope or Length does not depend on having checked it.
        /// </summary>
        public static bool IsValid { get => (new SALink("L64")).IsValid;}
        /// <summary>
        /// The fixed id becomes the receiving link and link2Id the argument link, with both extend
        /// flags forwarded in order. For example, L64.HasIntersection("L70", true) runs new
        /// SALink("L64").HasIntersection(new SALink("L70"), true, false), because extendLink2 keeps
        /// its default of false. link2Id goes to the SALink constructor without any check here, so
        /// the handling of a null or unknown id is left to SALink.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L64")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Same fourteen members as L64, each built from the literal "L65". A member added to one of
    /// these classes has to be added to every other class by hand to keep the set uniform.
    /// </summary>
    public static class L65
    {
        public static double Slope { get => (new SALink("L65")).Slope;}
        public static double Length { get => (new SALink("L65")).Length;}
        public static double XLength { get => (new SALink("L65")).XLength;}
        public static double YLength { get => (new SALink("L65")).YLength;}
        public static SAPoint StartPoint { get => (new SALink("L65")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L65")).EndPoint;}
        public static double MinY { get => (new SALink("L65")).MinY;}
        public static double MaxY { get => (new SALink("L65")).MaxY;}
        public static double MaxInterceptY(double dSlope) { return (new SALink("L65")).MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return (new SALink("L65")).MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get => (new SALink("L65")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L65")).LinearRegressionInterceptY;}
        public static bool IsValid { get => (new SALink("L65")).IsValid;}
        /// <summary>
        /// "L65" is always the receiving link here. L65.HasIntersection("L66") and
        /// L66.HasIntersection("L65") therefore pass the two links to SALink in opposite order, and
        /// extendLink1 always refers to the "L65" link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L65")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Forwards each read to SALink("L66"). The id is a literal inside each member rather than a
    /// shared field, so changing it means editing all fourteen members.
    /// </summary>
    public static class L66
    {
        public static double Slope { get => (new SALink("L66")).Slope;}
        public static double Length { get => (new SALink("L66")).Length;}
        public static double XLength { get => (new SALink("L66")).XLength;}
        public static double YLength { get => (new SALink("L66")).YLength;}
        public static SAPoint StartPoint { get => (new SALink("L66")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L66")).EndPoint;}
        public static double MinY { get => (new SALink("L66")).MinY;}
        public static double MaxY { get => (new SALink("L66")).MaxY;}
        public static double MaxInterceptY(double dSlope) { return (new SALink("L66")).MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return (new SALink("L66")).MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get => (new SALink("L66")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L66")).LinearRegressionInterceptY;}
        public static bool IsValid { get => (new SALink("L66")).IsValid;}
        /// <summary>
        /// Passing the class's own id, as in L66.HasIntersection("L66"), is not blocked here. Both
        /// SALink objects are then built from "L66", and the result is whatever SALink returns for
        /// that pair.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L66")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Forwards to SALink("L67") in the same pattern. None of its properties has a setter, so
    /// callers can only read through this class.
    /// </summary>
    public static class L67
    {
        public static double Slope { get => (new SALink("L67")).Slope;}
        public static double Length { get => (new SALink("L67")).Length;}
        public static double XLength { get => (new SALink("L67")).XLength;}
        public static double YLength { get => (new SALink("L67")).YLength;}
        public static SAPoint StartPoint { get => (new SALink("L67")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L67")).EndPoint;}
        public static double MinY { get => (new SALink("L67")).MinY;}
        public static double MaxY { get => (new SALink("L67")).MaxY;}
        public static double MaxInterceptY(double dSlope) { return (new SALink("L67")).MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return (new SALink("L67")).MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get => (new SALink("L67")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L67")).LinearRegressionInterceptY;}
        public static bool IsValid { get => (new SALink("L67")).IsValid;}
        /// <summary>
        /// With no flags given, L67.HasIntersection("L68") becomes new
        /// SALink("L67").HasIntersection(new SALink("L68"), false, false). To extend only the
        /// second link, a caller must name extendLink2 or pass false for extendLink1 first.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L67")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Bound to the literal "L68". XLength, YLength and the other doubles come back exactly as
    /// SALink returns them, with no rounding or unit conversion added here.
    /// </summary>
    public static class L68
    {
        public static double Slope { get => (new SALink("L68")).Slope;}
        public static double Length { get => (new SALink("L68")).Length;}
        public static double XLength { get => (new SALink("L68")).XLength;}
        public static double YLength { get => (new SALink("L68")).YLength;}
        public static SAPoint StartPoint { get => (new SALink("L68")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L68")).EndPoint;}
        public static double MinY { get => (new SALink("L68")).MinY;}
        public static double MaxY { get => (new SALink("L68")).MaxY;}
        public static double MaxInterceptY(double dSlope) { return (new SALink("L68")).MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return (new SALink("L68")).MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get => (new SALink("L68")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L68")).LinearRegressionInterceptY;}
        public static bool IsValid { get => (new SALink("L68")).IsValid;}
        /// <summary>
        /// Each call builds two SALink instances before the forwarded test runs: one from "L68" and
        /// one from link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L68")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Bound to "L69". Every property read, such as MinY or MaxY, costs one SALink construction, so
    /// a loop that reads it repeatedly builds a new object on each pass.
    /// </summary>
    public static class L69
    {
        public static double Slope { get => (new SALink("L69")).Slope;}
        public static double Length { get => (new SALink("L69")).Length;}
        public static double XLength { get => (new SALink("L69")).XLength;}
        public static double YLength { get => (new SALink("L69")).YLength;}
        public static SAPoint StartPoint { get => (new SALink("L69")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L69")).EndPoint;}
        public static double MinY { get => (new SALink("L69")).MinY;}
        public static double MaxY { get => (new SALink("L69")).MaxY;}
        public static double MaxInterceptY(double dSlope) { return (new SALink("L69")).MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return (new SALink("L69")).MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get => (new SALink("L69")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L69")).LinearRegressionInterceptY;}
        public static bool IsValid { get => (new SALink("L69")).IsValid;}
        /// <summary>
        /// Delegates to SALink with "L69" as the receiving link and passes SALink's boolean result
        /// back unchanged.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L69")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Bound to "L70". Because the class is static, it cannot be instantiated or passed around as
    /// an object; callers can only name it directly in code.
    /// </summary>
    public static class L70
    {
        public static double Slope { get => (new SALink("L70")).Slope;}
        public static double Length { get => (new SALink("L70")).Length;}
        public static double XLength { get => (new SALink("L70")).XLength;}
        public static double YLength { get => (new SALink("L70")).YLength;}
        public static SAPoint StartPoint { get => (new SALink("L70")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L70")).EndPoint;}
        public static double MinY { get => (new SALink("L70")).MinY;}
        public static double MaxY { get => (new SALink("L70")).MaxY;}
        public static double MaxInterceptY(double dSlope) { return (new SALink("L70")).MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return (new SALink("L70")).MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get => (new SALink("L70")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L70")).LinearRegressionInterceptY;}
        public static bool IsValid { get => (new SALink("L70")).IsValid;}
        /// <summary>
        /// The forwarding order is fixed: the "L70" link is the receiver, then the link built from
        /// link2Id, then extendLink1 and extendLink2 in that order.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L70")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Bound to "L71" and otherwise identical to its neighbours. Only the string literal
    /// distinguishes one class from another.
    /// </summary>
    public static class L71
    {
        public static double Slope { get => (new SALink("L71")).Slope;}
        public static double Length { get => (new SALink("L71")).Length;}
        public static double XLength { get => (new SALink("L71")).XLength;}
        public static double YLength { get => (new SALink("L71")).YLength;}
        public static SAPoint StartPoint { get => (new SALink("L71")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L71")).EndPoint;}
        public static double MinY { get => (new SALink("L71")).MinY;}
        public static double MaxY { get => (new SALink("L71")).MaxY;}
        public static double MaxInterceptY(double dSlope) { return (new SALink("L71")).MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return (new SALink("L71")).MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get => (new SALink("L71")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L71")).LinearRegressionInterceptY;}
        public static bool IsValid { get => (new SALink("L71")).IsValid;}
        /// <summary>
        /// The second SALink is built from link2Id exactly as given. Any id string, including "L71"
        /// itself, follows the same path into SALink.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L71")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Bound to "L72". Its StartPoint and EndPoint come from separate SALink instances, one per
    /// property read.
    /// </summary>
    public static class L72
    {
        public static double Slope { get => (new SALink("L72")).Slope;}
        public static double Length { get => (new SALink("L72")).Length;}
        public static double XLength { get => (new SALink("L72")).XLength;}
        public static double YLength { get => (new SALink("L72")).YLength;}
        public static SAPoint StartPoint { get => (new SALink("L72")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L72")).EndPoint;}
        public static double MinY { get => (new SALink("L72")).MinY;}
        public static double MaxY { get => (new SALink("L72")).MaxY;}
        public static double MaxInterceptY(double dSlope) { return (new SALink("L72")).MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return (new SALink("L72")).MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get => (new SALink("L72")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L72")).LinearRegressionInterceptY;}
        public static bool IsValid { get => (new SALink("L72")).IsValid;}
        /// <summary>
        /// For L72.HasIntersection("L73", false, true), only extendLink2 is true, so the flag that
        /// reaches SALink applies to the "L73" link, not to "L72".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L72")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Bound to "L73". Like the other classes, it holds no fields, so its results can only change
    /// if what SALink returns for "L73" changes.
    /// </summary>
    public static class L73
    {
        public static double Slope { get => (new SALink("L73")).Slope;}
        public static double Length { get => (new SALink("L73")).Length;}
        public static double XLength { get => (new SALink("L73")).XLength;}
        public static double YLength { get => (new SALink("L73")).YLength;}
        public static SAPoint StartPoint { get => (new SALink("L73")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L73")).EndPoint;}
        public static double MinY { get => (new SALink("L73")).MinY;}
        public static double MaxY { get => (new SALink("L73")).MaxY;}
        public static double MaxInterceptY(double dSlope) { return (new SALink("L73")).MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return (new SALink("L73")).MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get => (new SALink("L73")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L73")).LinearRegressionInterceptY;}
        public static bool IsValid { get => (new SALink("L73")).IsValid;}
        /// <summary>
        /// Mirrors the other HasIntersection forwards with "L73" as the receiving link. The two
        /// default-false flags make a call with one argument leave both links unextended.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L73")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

    /// <summary>
    /// Bound to "L74", the last class in the set, with the same fourteen forwards as L64.
    /// </summary>
    public static class L74
    {
        public static double Slope { get => (new SALink("L74")).Slope;}
        public static double Length { get => (new SALink("L74")).Length;}
        public static double XLength { get => (new SALink("L74")).XLength;}
        public static double YLength { get => (new SALink("L74")).YLength;}
        public static SAPoint StartPoint { get => (new SALink("L74")).StartPoint;}
        public static SAPoint EndPoint { get => (new SALink("L74")).EndPoint;}
        public static double MinY { get => (new SALink("L74")).MinY;}
        public static double MaxY { get => (new SALink("L74")).MaxY;}
        public static double MaxInterceptY(double dSlope) { return (new SALink("L74")).MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return (new SALink("L74")).MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get => (new SALink("L74")).LinearRegressionSlope;}
        public static double LinearRegressionInterceptY { get => (new SALink("L74")).LinearRegressionInterceptY;}
        public static bool IsValid { get => (new SALink("L74")).IsValid;}
        /// <summary>
        /// The argument link is built only from link2Id, so ids outside the L64 to L74 classes are
        /// passed to SALink just the same. The "L74" link is always the receiver.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return (new SALink("L74")).HasIntersection(new SALink(link2Id), extendLink1, extendLink2); }
    }

}//Autodesk.SubassemblyComposer.API
