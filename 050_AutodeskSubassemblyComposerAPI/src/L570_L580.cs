/*
 * Exposes the links L570 through L580 as static classes whose members read geometry from the
 * workflow engine's SALink wrapper. Every member builds a new SALink from its class's hard-coded
 * id string and returns the matching SALink member's result. None of the classes has fields, so
 * they share no state and cache nothing. Two reads of the same property construct two separate
 * wrappers, and each result is whatever SALink reports at the moment of that call. HasIntersection
 * is the one member that involves a second link, which the caller names by an id string at run
 * time.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member of this class passes the literal "L570" to SALink. The number in the class name
    /// and the string in each body must stay in step, because nothing here checks that they match.
    /// </summary>
    public static class L570
    {
        /// <summary>
        /// Each getter constructs its own wrapper, so code that reads Slope and then Length creates
        /// one SALink per read rather than reusing one.
        /// </summary>
        public static double Slope { get { return new SALink("L570").Slope; } }
        public static double Length { get { return new SALink("L570").Length; } }
        public static double XLength { get { return new SALink("L570").XLength; } }
        public static double YLength { get { return new SALink("L570").YLength; } }
        /// <summary>
        /// StartPoint and EndPoint return the SAPoint values exactly as the wrapper gives them.
        /// Like XLength and YLength, each comes from a different wrapper instance built from the
        /// same id.
        /// </summary>
        public static SAPoint StartPoint { get { return new SALink("L570").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L570").EndPoint; } }
        public static double MinY { get { return new SALink("L570").MinY; } }
        public static double MaxY { get { return new SALink("L570").MaxY; } }
        /// <summary>
        /// dSlope goes unchanged to SALink.MaxInterceptY. No range check or conversion happens
        /// here, so a zero, negative or very large slope reaches SALink exactly as the caller gave
        /// it.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("L570").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L570").MinInterceptY(dSlope); }
        /// <summary>
        /// Both regression values are taken as SALink computes them. Nothing in this class adjusts
        /// or combines them, and the two getters use separate wrappers.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("L570").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L570").LinearRegressionInterceptY; } }

        /// <summary>
        /// IsValid is read from its own fresh wrapper too. Testing it first does not tie later
        /// calls to that object, because each later member still constructs its own SALink.
        /// </summary>
        public static bool IsValid { get { return new SALink("L570").IsValid; } }
        /// <summary>
        /// Trace: L570.HasIntersection("L571", true) builds wrappers for "L570" and "L571", then
        /// calls the first one's HasIntersection with the second, with extendLink1 true and
        /// extendLink2 false. The first flag always applies to this class's own link and the second
        /// flag to the link named by link2Id. link2Id is passed to SALink without a check, so a
        /// null or empty string, or "L570" itself, goes straight through.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L570"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
    /// <summary>
    /// Repeats L570's member set with the id "L571". The classes share no base or helper, so adding
    /// or changing a member in one class means editing every class alike.
    /// </summary>
    public static class L571
    {
        public static double Slope { get { return new SALink("L571").Slope; } }
        public static double Length { get { return new SALink("L571").Length; } }
        public static double XLength { get { return new SALink("L571").XLength; } }
        public static double YLength { get { return new SALink("L571").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L571").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L571").EndPoint; } }
        public static double MinY { get { return new SALink("L571").MinY; } }
        public static double MaxY { get { return new SALink("L571").MaxY; } }
        /// <summary>
        /// Example: L571.MaxInterceptY(2.0) evaluates new SALink("L571").MaxInterceptY(2.0). Only
        /// the id differs from the same call on any other class in this group.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("L571").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L571").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L571").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L571").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("L571").IsValid; } }
        /// <summary>
        /// With both flags left at their defaults, L571.HasIntersection("L580") passes false and
        /// false, so neither link is extended when SALink tests them.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L571"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
    /// <summary>
    /// Same shape as the classes above, bound to "L572".
    /// </summary>
    public static class L572
    {
        public static double Slope { get { return new SALink("L572").Slope; } }
        public static double Length { get { return new SALink("L572").Length; } }
        public static double XLength { get { return new SALink("L572").XLength; } }
        public static double YLength { get { return new SALink("L572").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L572").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L572").EndPoint; } }
        public static double MinY { get { return new SALink("L572").MinY; } }
        public static double MaxY { get { return new SALink("L572").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L572").MaxInterceptY(dSlope); }
        /// <summary>
        /// MinInterceptY takes the same kind of slope argument as MaxInterceptY. Example:
        /// L572.MinInterceptY(0.5) becomes new SALink("L572").MinInterceptY(0.5), with no caching
        /// between the two calls.
        /// </summary>
        public static double MinInterceptY(double dSlope) { return new SALink("L572").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L572").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L572").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("L572").IsValid; } }
        /// <summary>
        /// To extend only the second link, a caller has to name the parameter:
        /// L572.HasIntersection("L573", extendLink2: true) passes extendLink1 false and extendLink2
        /// true.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L572"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
    /// <summary>
    /// Bound to "L573". Its members behave like those of the other classes, apart from the id
    /// string.
    /// </summary>
    public static class L573
    {
        public static double Slope { get { return new SALink("L573").Slope; } }
        public static double Length { get { return new SALink("L573").Length; } }
        public static double XLength { get { return new SALink("L573").XLength; } }
        public static double YLength { get { return new SALink("L573").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L573").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L573").EndPoint; } }
        public static double MinY { get { return new SALink("L573").MinY; } }
        public static double MaxY { get { return new SALink("L573").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L573").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L573").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L573").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L573").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("L573").IsValid; } }
        /// <summary>
        /// The method's result is the first wrapper's answer. Swapping which class is called and
        /// which id is passed also swaps which extend flag applies to which link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L573"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
    /// <summary>
    /// Bound to "L574". It holds nothing between calls, so values read at different times can
    /// differ if SALink's answers do.
    /// </summary>
    public static class L574
    {
        public static double Slope { get { return new SALink("L574").Slope; } }
        public static double Length { get { return new SALink("L574").Length; } }
        public static double XLength { get { return new SALink("L574").XLength; } }
        public static double YLength { get { return new SALink("L574").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L574").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L574").EndPoint; } }
        public static double MinY { get { return new SALink("L574").MinY; } }
        public static double MaxY { get { return new SALink("L574").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L574").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L574").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L574").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L574").LinearRegressionInterceptY; } }

        /// <summary>
        /// Each validity read is separate from the read of any other member, even within one
        /// expression such as L574.IsValid &amp;&amp; L574.Length &gt; 0.
        /// </summary>
        public static bool IsValid { get { return new SALink("L574").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L574"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
    /// <summary>
    /// Bound to "L575", with the same member set and forwarding as the classes before it.
    /// </summary>
    public static class L575
    {
        public static double Slope { get { return new SALink("L575").Slope; } }
        public static double Length { get { return new SALink("L575").Length; } }
        public static double XLength { get { return new SALink("L575").XLength; } }
        public static double YLength { get { return new SALink("L575").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L575").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L575").EndPoint; } }
        public static double MinY { get { return new SALink("L575").MinY; } }
        public static double MaxY { get { return new SALink("L575").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L575").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L575").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L575").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L575").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("L575").IsValid; } }
        /// <summary>
        /// The link2Id string is the only value from the caller that selects a link. The first link
        /// is fixed by this class.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L575"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
    /// <summary>
    /// Bound to "L576". Its getters return SALink's values directly with no defaults or fallbacks.
    /// </summary>
    public static class L576
    {
        public static double Slope { get { return new SALink("L576").Slope; } }
        public static double Length { get { return new SALink("L576").Length; } }
        public static double XLength { get { return new SALink("L576").XLength; } }
        public static double YLength { get { return new SALink("L576").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L576").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L576").EndPoint; } }
        public static double MinY { get { return new SALink("L576").MinY; } }
        public static double MaxY { get { return new SALink("L576").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L576").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L576").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L576").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L576").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("L576").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L576"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
    /// <summary>
    /// Bound to "L577"; forwarding is identical to the other classes.
    /// </summary>
    public static class L577
    {
        public static double Slope { get { return new SALink("L577").Slope; } }
        public static double Length { get { return new SALink("L577").Length; } }
        public static double XLength { get { return new SALink("L577").XLength; } }
        public static double YLength { get { return new SALink("L577").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L577").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L577").EndPoint; } }
        public static double MinY { get { return new SALink("L577").MinY; } }
        public static double MaxY { get { return new SALink("L577").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L577").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L577").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L577").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L577").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("L577").IsValid; } }
        /// <summary>
        /// Example: L577.HasIntersection("L578", true, true) builds wrappers for "L577" and "L578"
        /// and asks the first about the second, with both links extended.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L577"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
    /// <summary>
    /// Bound to "L578".
    /// </summary>
    public static class L578
    {
        public static double Slope { get { return new SALink("L578").Slope; } }
        public static double Length { get { return new SALink("L578").Length; } }
        public static double XLength { get { return new SALink("L578").XLength; } }
        public static double YLength { get { return new SALink("L578").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L578").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L578").EndPoint; } }
        public static double MinY { get { return new SALink("L578").MinY; } }
        public static double MaxY { get { return new SALink("L578").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L578").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L578").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L578").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L578").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("L578").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L578"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
    /// <summary>
    /// Bound to "L579". Its members pass every argument to SALink unmodified.
    /// </summary>
    public static class L579
    {
        public static double Slope { get { return new SALink("L579").Slope; } }
        public static double Length { get { return new SALink("L579").Length; } }
        public static double XLength { get { return new SALink("L579").XLength; } }
        public static double YLength { get { return new SALink("L579").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L579").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L579").EndPoint; } }
        public static double MinY { get { return new SALink("L579").MinY; } }
        public static double MaxY { get { return new SALink("L579").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L579").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L579").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L579").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L579").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("L579").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L579"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
    /// <summary>
    /// Bound to "L580", the last id in this group.
    /// </summary>
    public static class L580
    {
        public static double Slope { get { return new SALink("L580").Slope; } }
        public static double Length { get { return new SALink("L580").Length; } }
        public static double XLength { get { return new SALink("L580").XLength; } }
        public static double YLength { get { return new SALink("L580").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L580").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L580").EndPoint; } }
        public static double MinY { get { return new SALink("L580").MinY; } }
        public static double MaxY { get { return new SALink("L580").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L580").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L580").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L580").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L580").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("L580").IsValid; } }
        /// <summary>
        /// Like every HasIntersection here, it makes two wrappers per call, even when link2Id is
        /// "L580" itself.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink link1 = new SALink("L580"); SALink link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
    }
}
