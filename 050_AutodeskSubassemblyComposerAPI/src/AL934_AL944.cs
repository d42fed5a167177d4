/*
 * Gives scripts named, static access to eleven links, AL934 through AL944, by wrapping the
 * workflow engine's SALink type. Every member of every class builds a new SALink from its class's
 * own id string, reads one member or calls one method on it, and returns that result unchanged. No
 * class holds fields, so nothing is cached or shared between calls and no call order is required.
 * HasIntersection is the one place where two links meet: it pairs the class's own link with
 * another link named by the caller. All eleven classes declare the same fourteen members and
 * differ only in the id literal.
 */
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static wrapper for the link with id "AL934". The literal is repeated in all fourteen members
    /// rather than stored once. Pointing this class at another link means editing each copy, and a
    /// missed copy would leave that member reading a different link from its siblings.
    /// </summary>
    public static class AL934
    {
        /// <summary>
        /// Builds a fresh SALink for "AL934" and returns its Slope as is. Nothing here converts,
        /// rounds or flips the sign, so units and direction are whatever SALink reports.
        /// </summary>
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.Slope; 
            } 
        }

        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.Length; 
            } 
        }

        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.XLength; 
            } 
        }

        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.YLength; 
            } 
        }

        /// <summary>
        /// Returns the SAPoint that SALink exposes as StartPoint. The SALink that produced it goes
        /// out of scope when the getter returns. Whether the point is a separate object or one
        /// shared with the engine is decided by SALink, not here.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.StartPoint; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.EndPoint; 
            } 
        }

        /// <summary>
        /// MinY and MaxY each build their own SALink. Computing a vertical span as MaxY - MinY
        /// therefore constructs two instances and takes one value from each.
        /// </summary>
        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.MinY; 
            } 
        }

        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.MaxY; 
            } 
        }

        /// <summary>
        /// Forwards dSlope unchanged to SALink.MaxInterceptY. For example,
        /// AL934.MaxInterceptY(-0.02) becomes new SALink("AL934").MaxInterceptY(-0.02). No range,
        /// NaN or zero check happens in this wrapper.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
            return LinkX.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
            return LinkX.MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        /// <summary>
        /// Reports SALink's IsValid for this id. None of the other members in this class read it
        /// first, so a caller that needs the check must read it before using Slope, Length or the
        /// points.
        /// </summary>
        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// Builds one SALink for "AL934" as the receiver and one for link2Id as the argument, then
        /// forwards both flags in the same order. For example, AL934.HasIntersection("AL940", true)
        /// calls Link1.HasIntersection(Link2, true, false). link2Id is not checked here for null,
        /// empty or unknown values.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL934");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Declares the same fourteen members as AL934, each bound to the literal "AL935". The classes
    /// are static and share no base type, so a member added or changed here is not picked up by any
    /// other class.
    /// </summary>
    public static class AL935
    {
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.Slope; 
            } 
        }

        /// <summary>
        /// Each call constructs a new SALink. Reading Length, XLength and YLength in a row
        /// therefore creates three instances for the one id.
        /// </summary>
        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.Length; 
            } 
        }

        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.XLength; 
            } 
        }

        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.YLength; 
            } 
        }

        /// <summary>
        /// No try/catch wraps the construction or the read. Any exception SALink raises for
        /// "AL935", in its constructor or in StartPoint, reaches the caller directly.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.StartPoint; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.EndPoint; 
            } 
        }

        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.MinY; 
            } 
        }

        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.MaxY; 
            } 
        }

        /// <summary>
        /// Returns whatever SALink.MaxInterceptY computes for dSlope. Calling it twice with the
        /// same slope queries two separate instances, because this wrapper keeps nothing between
        /// calls.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
            return LinkX.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
            return LinkX.MinInterceptY(dSlope);
        }

        /// <summary>
        /// Reads LinearRegressionSlope from its own SALink. A value read alongside it from
        /// LinearRegressionInterceptY comes from a different instance, since neither getter caches.
        /// </summary>
        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// extendLink1 and extendLink2 default to false. C# bakes optional-parameter defaults into
        /// each calling site at compile time, so changing them here affects existing callers only
        /// once those callers are rebuilt.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL935");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for "AL936". Only naming convention ties the class name to the literal. A renamed
    /// class would still read the link named in its strings.
    /// </summary>
    public static class AL936
    {
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.Slope; 
            } 
        }

        /// <summary>
        /// Returns SALink.Length as a double without modification. Whether a missing or degenerate
        /// link yields zero, NaN or an exception is decided inside SALink.
        /// </summary>
        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.Length; 
            } 
        }

        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.XLength; 
            } 
        }

        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.YLength; 
            } 
        }

        /// <summary>
        /// When both StartPoint and EndPoint are read, they come from two separate SALink
        /// instances, one built per getter.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.StartPoint; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.EndPoint; 
            } 
        }

        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.MinY; 
            } 
        }

        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.MaxY; 
            } 
        }

        /// <summary>
        /// dSlope reaches SALink exactly as passed. With dSlope = 0 the call is new
        /// SALink("AL936").MaxInterceptY(0), and any special handling of flat or infinite slopes
        /// belongs to SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
            return LinkX.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
            return LinkX.MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        /// <summary>
        /// Returns a bool straight from SALink. A false result does not stop the other members of
        /// this class from building the link and reading from it.
        /// </summary>
        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// Passing "AL936" as link2Id builds two distinct SALink objects for the same id. The
        /// answer for a link tested against itself comes from SALink.HasIntersection.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL936");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for "AL937". As a static class it has no constructor, instances or fields, so every
    /// value it returns is fetched at call time.
    /// </summary>
    public static class AL937
    {
        /// <summary>
        /// A new SALink is created on each read. Reading Slope inside a loop builds one instance
        /// per iteration, so storing the value in a local first avoids repeated construction.
        /// </summary>
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.Slope; 
            } 
        }

        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.Length; 
            } 
        }

        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.XLength; 
            } 
        }

        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.YLength; 
            } 
        }

        /// <summary>
        /// The SAPoint return type ties this member to the engine's point type. Callers receive
        /// exactly the reference or value that SALink.StartPoint hands back.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.StartPoint; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.EndPoint; 
            } 
        }

        /// <summary>
        /// Forwards SALink.MinY as is. No comparison with MaxY happens in this class, so any
        /// ordering between the two comes from SALink.
        /// </summary>
        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.MinY; 
            } 
        }

        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.MaxY; 
            } 
        }

        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
            return LinkX.MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Counterpart of MaxInterceptY: it sends the same dSlope to SALink.MinInterceptY on a
        /// fresh instance. Reading both for one slope therefore uses two different objects.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
            return LinkX.MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// Traces as follows: AL937.HasIntersection("AL944", false, true) builds SALink("AL937")
        /// and SALink("AL944"), then returns Link1.HasIntersection(Link2, false, true). The
        /// receiver is always this class's link and the argument is the caller's.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL937");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for "AL938". Its fourteen members follow the same construct-then-read pattern, and
    /// each one opens its own SALink.
    /// </summary>
    public static class AL938
    {
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.Slope; 
            } 
        }

        /// <summary>
        /// Returns SALink.Length for "AL938" with no adjustment. Any relation to XLength and
        /// YLength is SALink's to keep; this class computes nothing from them.
        /// </summary>
        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.Length; 
            } 
        }

        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.XLength; 
            } 
        }

        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.YLength; 
            } 
        }

        /// <summary>
        /// The getter owns no point state. Two consecutive reads of StartPoint go through two
        /// separate SALink objects, and whether they yield the same SAPoint object depends on
        /// SALink.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.StartPoint; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.EndPoint; 
            } 
        }

        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.MinY; 
            } 
        }

        /// <summary>
        /// Returns SALink.MaxY as is. Like every getter here it takes no arguments and reads the id
        /// fixed in its body.
        /// </summary>
        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.MaxY; 
            } 
        }

        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
            return LinkX.MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Forwards dSlope to SALink.MinInterceptY and returns the double result. For example,
        /// AL938.MinInterceptY(0.5) becomes new SALink("AL938").MinInterceptY(0.5).
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
            return LinkX.MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        /// <summary>
        /// IsValid is computed by SALink on a fresh instance. Checking it once and then reading
        /// other members means those later reads use their own new instances, not the one that was
        /// checked.
        /// </summary>
        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// The link2Id string goes to the SALink constructor unchanged. Case, spacing or unknown
        /// ids are handled, or rejected, by SALink.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL938");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for "AL939". Since no member reads a field or shared cache, members may be called in
    /// any order and any number of times.
    /// </summary>
    public static class AL939
    {
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.Slope; 
            } 
        }

        /// <summary>
        /// Builds SALink("AL939") and returns its Length. The instance is not kept, so repeated
        /// calls repeat the construction.
        /// </summary>
        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.Length; 
            } 
        }

        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.XLength; 
            } 
        }

        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.YLength; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.StartPoint; 
            } 
        }

        /// <summary>
        /// Returns SALink.EndPoint for this id. Pairing it with StartPoint from the same class
        /// gives values from two separately built instances.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.EndPoint; 
            } 
        }

        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.MinY; 
            } 
        }

        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.MaxY; 
            } 
        }

        /// <summary>
        /// The slope argument is not validated or clamped here. Extreme values such as
        /// double.PositiveInfinity or NaN pass straight into SALink.MaxInterceptY.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
            return LinkX.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
            return LinkX.MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        /// <summary>
        /// Returns SALink.LinearRegressionInterceptY unchanged. This class does not compute any
        /// regression itself; it only forwards the read.
        /// </summary>
        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// Both optional flags may be omitted. AL939.HasIntersection("AL941") is the same as
        /// AL939.HasIntersection("AL941", false, false) and forwards two false values.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL939");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for "AL940". Adding a new member to this class means repeating the
    /// construct-then-read pattern with this exact literal.
    /// </summary>
    public static class AL940
    {
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.Slope; 
            } 
        }

        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.Length; 
            } 
        }

        /// <summary>
        /// Returns SALink.XLength for "AL940" unchanged. The getter performs no arithmetic of its
        /// own.
        /// </summary>
        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.XLength; 
            } 
        }

        /// <summary>
        /// Returns SALink.YLength for "AL940" unchanged. It comes from a different instance than
        /// XLength when both are read.
        /// </summary>
        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.YLength; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.StartPoint; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.EndPoint; 
            } 
        }

        /// <summary>
        /// Builds a new SALink and returns its MinY. No ordering against MaxY or against the
        /// endpoints is enforced in this class.
        /// </summary>
        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.MinY; 
            } 
        }

        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.MaxY; 
            } 
        }

        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
            return LinkX.MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Passes dSlope through to SALink.MinInterceptY with no sign change. Negative and positive
        /// slopes reach SALink exactly as given.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
            return LinkX.MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        /// <summary>
        /// Exposes SALink.IsValid for "AL940" on a fresh instance each time. None of the other
        /// members here consult it.
        /// </summary>
        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// The class's own id is the receiver and link2Id is the argument. Swapping the pair means
        /// calling the other class, for example AL944.HasIntersection("AL940"), and any difference
        /// in result comes from SALink.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL940");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for "AL941". Like its siblings, it forms part of the fixed run AL934 to AL944, each
    /// with an identical member set.
    /// </summary>
    public static class AL941
    {
        /// <summary>
        /// Reads SALink.Slope for "AL941" on a newly built instance. The double is returned without
        /// rounding.
        /// </summary>
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.Slope; 
            } 
        }

        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.Length; 
            } 
        }

        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.XLength; 
            } 
        }

        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.YLength; 
            } 
        }

        /// <summary>
        /// Returns SALink.StartPoint directly. The SALink built for the read becomes unreachable
        /// once the getter returns.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.StartPoint; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.EndPoint; 
            } 
        }

        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.MinY; 
            } 
        }

        /// <summary>
        /// Forwards SALink.MaxY unchanged, from an instance built only for this read.
        /// </summary>
        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.MaxY; 
            } 
        }

        /// <summary>
        /// Example trace: AL941.MaxInterceptY(1.0) builds SALink("AL941") and returns its
        /// MaxInterceptY(1.0). No other member is consulted first.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
            return LinkX.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
            return LinkX.MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        /// <summary>
        /// Returns SALink.LinearRegressionInterceptY. Combining it with LinearRegressionSlope here
        /// draws the two numbers from separate instances.
        /// </summary>
        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// Two SALink objects are built per call, one fixed and one from link2Id. Testing one link
        /// against several others repeats the construction of the fixed link each time.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL941");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for "AL942". Nothing in the class depends on the other wrapper classes, and none of
    /// them depends on it.
    /// </summary>
    public static class AL942
    {
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.Slope; 
            } 
        }

        /// <summary>
        /// Returns SALink.Length for this id. A new instance is created per read, so values reflect
        /// what SALink reports at that moment.
        /// </summary>
        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.Length; 
            } 
        }

        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.XLength; 
            } 
        }

        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.YLength; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.StartPoint; 
            } 
        }

        /// <summary>
        /// Returns SALink.EndPoint. The SAPoint type is passed through without copying or wrapping
        /// by this getter.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.EndPoint; 
            } 
        }

        /// <summary>
        /// Builds SALink("AL942") and forwards MinY, with no check of the link's validity first.
        /// </summary>
        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.MinY; 
            } 
        }

        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.MaxY; 
            } 
        }

        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
            return LinkX.MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Forwards the caller's dSlope to SALink.MinInterceptY and returns its double result
        /// unchanged.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
            return LinkX.MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        /// <summary>
        /// Forwards SALink.IsValid. The result is not stored, so a later read repeats the lookup
        /// through a new instance.
        /// </summary>
        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// Example trace: AL942.HasIntersection("AL943", true, true) builds SALink("AL942") and
        /// SALink("AL943"), then returns Link1.HasIntersection(Link2, true, true).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL942");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for "AL943". It is identical in shape to the other classes, and only its literal
    /// decides which link it reads.
    /// </summary>
    public static class AL943
    {
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.Slope; 
            } 
        }

        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.Length; 
            } 
        }

        /// <summary>
        /// Returns SALink.XLength for "AL943". Each read builds its own instance.
        /// </summary>
        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.XLength; 
            } 
        }

        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.YLength; 
            } 
        }

        /// <summary>
        /// Returns the SAPoint from SALink.StartPoint. Null or empty-point handling, if any, is
        /// SALink's.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.StartPoint; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.EndPoint; 
            } 
        }

        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.MinY; 
            } 
        }

        /// <summary>
        /// Forwards SALink.MaxY from a fresh instance. No comparison with MinY is made here.
        /// </summary>
        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.MaxY; 
            } 
        }

        /// <summary>
        /// dSlope is handed to SALink.MaxInterceptY unchanged. Any exception from that call or from
        /// the constructor propagates to the caller.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
            return LinkX.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
            return LinkX.MinInterceptY(dSlope);
        }

        /// <summary>
        /// Returns SALink.LinearRegressionSlope with no adjustment, read on an instance built for
        /// this call alone.
        /// </summary>
        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// link2Id may name any link, including one not wrapped by these classes. The string goes
        /// straight to the SALink constructor without lookup in this code.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL943");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for "AL944", the last in the run. Its members match those of AL934 one for one.
    /// </summary>
    public static class AL944
    {
        /// <summary>
        /// Builds SALink("AL944") and returns its Slope. Nothing is cached, so repeated reads each
        /// construct an instance.
        /// </summary>
        public static double Slope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.Slope; 
            } 
        }

        public static double Length
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.Length; 
            } 
        }

        public static double XLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.XLength; 
            } 
        }

        /// <summary>
        /// Returns SALink.YLength for this id, unmodified and from a separate instance than any
        /// other read.
        /// </summary>
        public static double YLength
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.YLength; 
            } 
        }

        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint StartPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.StartPoint; 
            } 
        }

        /// <summary>
        /// Returns SALink.EndPoint for "AL944". Reading EndPoint and StartPoint together builds two
        /// SALink objects.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.EndPoint; 
            } 
        }

        public static double MinY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.MinY; 
            } 
        }

        public static double MaxY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.MaxY; 
            } 
        }

        public static double MaxInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
            return LinkX.MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Forwards dSlope to SALink.MinInterceptY. For example, AL944.MinInterceptY(-1.5) becomes
        /// new SALink("AL944").MinInterceptY(-1.5).
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
            return LinkX.MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.LinearRegressionSlope; 
            } 
        }

        public static double LinearRegressionInterceptY
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.LinearRegressionInterceptY; 
            } 
        }

        /// <summary>
        /// Returns SALink.IsValid as a bool. Other members of this class do not check it before
        /// reading.
        /// </summary>
        public static bool IsValid 
        { 
            get 
            { 
                Autodesk.SubassemblyComposer.WorkflowEngine.SALink LinkX = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
                return LinkX.IsValid; 
            } 
        }

        /// <summary>
        /// The flags are forwarded in declared order, with their false defaults applying when they
        /// are omitted. The receiver is this class's "AL944" link and the argument is the one named
        /// by link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) 
        { 
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link1 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink("AL944");
            Autodesk.SubassemblyComposer.WorkflowEngine.SALink Link2 = new Autodesk.SubassemblyComposer.WorkflowEngine.SALink(link2Id);
            return Link1.HasIntersection(Link2, extendLink1, extendLink2);
        }
    }
}
