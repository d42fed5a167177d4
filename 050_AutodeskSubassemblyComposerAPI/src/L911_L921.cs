/*
 * Exposes eleven fixed link identifiers, L911 through L921, as static classes of read-only
 * properties and methods. Each member carries a WEParameter attribute from the WorkflowEngine
 * namespace that supplies a display name and a description. Every member builds a new SALink from
 * its class's identifier string on each call and returns the matching member of that object. The
 * classes therefore hold no fields, cache nothing and need no setup or call order. HasIntersection
 * is the only method that takes a second identifier: it builds two SALink objects and asks the
 * first about the second. All eleven classes carry the same fourteen members and differ only in
 * the identifier literal.
 */
#region Namespaces
using Autodesk.SubassemblyComposer.WorkflowEngine;
#endregion

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Holds no state. Each of its fourteen members writes the identifier "L911" separately, so
    /// renaming the link means editing every literal in the class, including the one inside
    /// HasIntersection.
    /// </summary>
    public static class L911
    {
        /// <summary>
        /// Each read builds a new SALink. Two reads of Slope in one expression therefore work on
        /// two separate objects, and nothing in this class ties their results together.
        /// </summary>
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L911").Slope; }
        }

        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L911").Length; }
        }

        /// <summary>
        /// No value is derived here: XLength, YLength and Length each come from their own SALink
        /// instance and are never computed from one another in this class.
        /// </summary>
        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L911").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L911").YLength; }
        }

        /// <summary>
        /// The SAPoint comes straight from the freshly built SALink. This getter adds no check or
        /// conversion of its own.
        /// </summary>
        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L911").StartPoint; }
        }

        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L911").EndPoint; }
        }

        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L911").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L911").MaxY; }
        }

        /// <summary>
        /// dSlope reaches SALink.MaxInterceptY unchanged. No range, zero or NaN check happens here,
        /// so any double is forwarded as given.
        /// </summary>
        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L911").MaxInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L911").MinInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L911").LinearRegressionSlope; }
        }

        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L911").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Reading IsValid and then another property, such as Slope, builds two different SALink
        /// objects. The validity check is not bound to the instance that the later read uses.
        /// </summary>
        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L911").IsValid; }
        }

        /// <summary>
        /// Both extend flags are optional and default to false. For example,
        /// HasIntersection("L915") runs with extendLink1 = false and extendLink2 = false.
        /// </summary>
        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link1 is always this class's own link, and the first extend flag applies to it.
            SALink link1 = new SALink("L911");
            // link2Id goes to the constructor with no check here, so any string is forwarded,
            // including "L911" itself. In that case both objects are built from the same
            // identifier.
            SALink link2 = new SALink(link2Id);
            // The argument order (link2, extendLink1, extendLink2) pairs each flag with its link.
            // Swapping the two flags would extend the other link instead.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same fourteen-member surface as L911, with "L912" as the only difference. A member added to
    /// one of these classes must be added to each sibling to keep them matching.
    /// </summary>
    public static class L912
    {
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L912").Slope; }
        }

        /// <summary>
        /// The getter does no work beyond constructing the object and reading one member. Each
        /// access therefore pays for a full SALink construction.
        /// </summary>
        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L912").Length; }
        }

        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L912").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L912").YLength; }
        }

        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L912").StartPoint; }
        }

        /// <summary>
        /// StartPoint and EndPoint are read from two separate SALink instances, so a caller that
        /// needs both makes two constructions.
        /// </summary>
        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L912").EndPoint; }
        }

        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L912").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L912").MaxY; }
        }

        /// <summary>
        /// Worked trace: L912.MaxInterceptY(0.02) builds new SALink("L912") and returns its
        /// MaxInterceptY(0.02). The slope passes through untouched.
        /// </summary>
        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L912").MaxInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L912").MinInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L912").LinearRegressionSlope; }
        }

        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY each build their own object.
        /// Reading the pair costs two constructions, and this class does not link the two reads.
        /// </summary>
        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L912").LinearRegressionInterceptY; }
        }

        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L912").IsValid; }
        }

        /// <summary>
        /// A call such as L912.HasIntersection("L920", true) sets only extendLink1. extendLink2
        /// keeps its default of false.
        /// </summary>
        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L912");
            SALink link2 = new SALink(link2Id);
            // The result comes solely from link1.HasIntersection. This method adds no logic of its
            // own.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Third class in the series, built with "L913". Its members mirror L911 one for one.
    /// </summary>
    public static class L913
    {
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L913").Slope; }
        }

        /// <summary>
        /// Length is read from its own object and is not computed from XLength and YLength here.
        /// </summary>
        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L913").Length; }
        }

        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L913").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L913").YLength; }
        }

        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L913").StartPoint; }
        }

        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L913").EndPoint; }
        }

        /// <summary>
        /// MinY and MaxY each construct an SALink. This class never compares them or orders them.
        /// </summary>
        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L913").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L913").MaxY; }
        }

        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L913").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// MinInterceptY and MaxInterceptY share one Description text. Only DisplayName and the
        /// SALink member called tell them apart.
        /// </summary>
        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L913").MinInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L913").LinearRegressionSlope; }
        }

        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L913").LinearRegressionInterceptY; }
        }

        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L913").IsValid; }
        }

        /// <summary>
        /// Named arguments let a caller extend only the second link. For example,
        /// L913.HasIntersection("L920", extendLink2: true) builds link1 from "L913" and link2 from
        /// "L920", with extendLink1 false.
        /// </summary>
        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link1 is built before link2, so any exception raised while constructing this class's
            // own link occurs before link2Id is used.
            SALink link1 = new SALink("L913");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wraps "L914" the same way the other classes wrap theirs. No member keeps an SALink between
    /// calls.
    /// </summary>
    public static class L914
    {
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L914").Slope; }
        }

        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L914").Length; }
        }

        /// <summary>
        /// XLength is a pass-through; the projection onto the X-axis is done, if at all, inside
        /// SALink.
        /// </summary>
        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L914").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L914").YLength; }
        }

        /// <summary>
        /// Whatever SAPoint the new SALink yields is returned to the caller as is.
        /// </summary>
        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L914").StartPoint; }
        }

        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L914").EndPoint; }
        }

        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L914").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L914").MaxY; }
        }

        /// <summary>
        /// The dSlope parameter is the only input. The link identity is fixed to "L914" and cannot
        /// be chosen by the caller.
        /// </summary>
        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L914").MaxInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L914").MinInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L914").LinearRegressionSlope; }
        }

        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L914").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Each IsValid read reflects the state seen when that particular SALink was built. A later
        /// read may differ, because the result is never stored here.
        /// </summary>
        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L914").IsValid; }
        }

        /// <summary>
        /// A trace of L914.HasIntersection("L911", true, true): link1 is new SALink("L914"), link2
        /// is new SALink("L911"), and both flags are true.
        /// </summary>
        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L914");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Identifier "L915". It follows the same layout as its siblings, so edits to the shared shape
    /// must be repeated here.
    /// </summary>
    public static class L915
    {
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L915").Slope; }
        }

        /// <summary>
        /// A fresh object per read means that sampling Length inside a loop constructs an SALink on
        /// every iteration.
        /// </summary>
        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L915").Length; }
        }

        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L915").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L915").YLength; }
        }

        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L915").StartPoint; }
        }

        /// <summary>
        /// EndPoint and StartPoint are not guaranteed by this class to come from one consistent
        /// snapshot.
        /// </summary>
        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L915").EndPoint; }
        }

        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L915").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L915").MaxY; }
        }

        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L915").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// The dSlope value goes unmodified to SALink.MinInterceptY. The sign or magnitude of the
        /// slope is not restricted here.
        /// </summary>
        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L915").MinInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L915").LinearRegressionSlope; }
        }

        /// <summary>
        /// The regression intercept is read from a separate SALink from the one used for the
        /// regression slope.
        /// </summary>
        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L915").LinearRegressionInterceptY; }
        }

        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L915").IsValid; }
        }

        /// <summary>
        /// With every argument at its default, a call compares "L915" against link2Id without
        /// extending either link.
        /// </summary>
        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L915");
            SALink link2 = new SALink(link2Id);
            // The argument order mirrors the parameter order, with link1's flag first. The flags
            // are not swapped when link2 is passed.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Built around "L916". Like every sibling, it is a static class that cannot be instantiated
    /// and has no fields to initialise.
    /// </summary>
    public static class L916
    {
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L916").Slope; }
        }

        /// <summary>
        /// Length, XLength and YLength are three independent reads, each constructing its own
        /// SALink.
        /// </summary>
        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L916").Length; }
        }

        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L916").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L916").YLength; }
        }

        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L916").StartPoint; }
        }

        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L916").EndPoint; }
        }

        /// <summary>
        /// No bounds are enforced between MinY and MaxY in this class. Both values are returned
        /// exactly as SALink reports them.
        /// </summary>
        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L916").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L916").MaxY; }
        }

        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L916").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Worked trace: L916.MinInterceptY(-0.05) becomes new SALink("L916").MinInterceptY(-0.05).
        /// A negative slope passes straight through.
        /// </summary>
        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L916").MinInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L916").LinearRegressionSlope; }
        }

        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L916").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// The IsValid getter does not guard the other members. Slope and the rest are read whether
        /// or not the link reports itself valid.
        /// </summary>
        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L916").IsValid; }
        }

        /// <summary>
        /// The return value is the boolean from SALink.HasIntersection, with no post-processing.
        /// </summary>
        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link1 always uses "L916". Only link2's identifier comes from the caller.
            SALink link1 = new SALink("L916");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Identifier "L917". It offers the same fourteen members as its siblings.
    /// </summary>
    public static class L917
    {
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L917").Slope; }
        }

        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L917").Length; }
        }

        /// <summary>
        /// YLength, like XLength, is fetched from a new SALink on every access.
        /// </summary>
        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L917").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L917").YLength; }
        }

        /// <summary>
        /// Each StartPoint read creates its own SALink, so two reads return points taken from two
        /// different objects.
        /// </summary>
        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L917").StartPoint; }
        }

        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L917").EndPoint; }
        }

        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L917").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L917").MaxY; }
        }

        /// <summary>
        /// MaxInterceptY passes its argument through unchanged. The semantics of the intercept
        /// belong entirely to SALink.
        /// </summary>
        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L917").MaxInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L917").MinInterceptY(dSlope);
        }

        /// <summary>
        /// The regression slope is distinct from the plain Slope member. Each is read from its own
        /// SALink and is not derived from the other here.
        /// </summary>
        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L917").LinearRegressionSlope; }
        }

        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L917").LinearRegressionInterceptY; }
        }

        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L917").IsValid; }
        }

        /// <summary>
        /// Passing "L917" as link2Id asks a link about itself: both objects are then built from the
        /// same identifier.
        /// </summary>
        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L917");
            // link2Id is used exactly as given, with no trimming or case change applied here.
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Identifier "L918". Its members match the other classes name for name, so callers can swap
    /// one class for another without other changes.
    /// </summary>
    public static class L918
    {
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L918").Slope; }
        }

        /// <summary>
        /// The getter does no caching, so a Length read reflects whatever SALink reports at
        /// construction time.
        /// </summary>
        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L918").Length; }
        }

        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L918").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L918").YLength; }
        }

        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L918").StartPoint; }
        }

        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L918").EndPoint; }
        }

        /// <summary>
        /// MinY comes from a new SALink each time and has no link to a value read earlier.
        /// </summary>
        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L918").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L918").MaxY; }
        }

        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L918").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Identical forwarding to MaxInterceptY. The only difference is which SALink method
        /// receives dSlope.
        /// </summary>
        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L918").MinInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L918").LinearRegressionSlope; }
        }

        /// <summary>
        /// The intercept is returned without adjustment. This class never combines it with the
        /// regression slope.
        /// </summary>
        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L918").LinearRegressionInterceptY; }
        }

        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L918").IsValid; }
        }

        /// <summary>
        /// Default flags mean neither link is extended, unless the caller sets the corresponding
        /// argument to true.
        /// </summary>
        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L918");
            SALink link2 = new SALink(link2Id);
            // The three arguments pass through in declaration order: link2 first, then the two
            // flags.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Identifier "L919". It shares the same stateless, one-object-per-call pattern as every class
    /// here.
    /// </summary>
    public static class L919
    {
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L919").Slope; }
        }

        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L919").Length; }
        }

        /// <summary>
        /// XLength and YLength are independent reads. Combining them into a length is left to the
        /// caller or to SALink.
        /// </summary>
        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L919").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L919").YLength; }
        }

        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L919").StartPoint; }
        }

        /// <summary>
        /// EndPoint is taken from a new instance, separate from the one any StartPoint read used.
        /// </summary>
        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L919").EndPoint; }
        }

        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L919").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L919").MaxY; }
        }

        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L919").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Whatever dSlope the caller supplies, zero included, reaches SALink.MinInterceptY
        /// unchanged.
        /// </summary>
        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L919").MinInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L919").LinearRegressionSlope; }
        }

        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L919").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Each validity check builds a new SALink, so repeated checks pay the construction cost
        /// each time.
        /// </summary>
        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L919").IsValid; }
        }

        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // This class's own link is always first in the comparison, which fixes extendLink1 to
            // "L919".
            SALink link1 = new SALink("L919");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Identifier "L920". Changing the literal requires editing all fourteen places in this class.
    /// </summary>
    public static class L920
    {
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L920").Slope; }
        }

        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L920").Length; }
        }

        /// <summary>
        /// This getter forwards only, with no unit or sign conversion applied to the value.
        /// </summary>
        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L920").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L920").YLength; }
        }

        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L920").StartPoint; }
        }

        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L920").EndPoint; }
        }

        /// <summary>
        /// MinY is read without any reference to MaxY or to the link's points.
        /// </summary>
        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L920").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L920").MaxY; }
        }

        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L920").MaxInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L920").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Two regression reads construct two objects, and this class does not pair their results.
        /// </summary>
        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L920").LinearRegressionSlope; }
        }

        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L920").LinearRegressionInterceptY; }
        }

        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L920").IsValid; }
        }

        /// <summary>
        /// Worked trace: L920.HasIntersection("L913", false, true) builds "L920" as link1 and
        /// "L913" as link2, extending only the second.
        /// </summary>
        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L920");
            SALink link2 = new SALink(link2Id);
            // Nothing is done with the result beyond returning it, and neither SALink is kept
            // after the call.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Identifier "L921", the last class in the series. It has the same members and forwarding as
    /// L911.
    /// </summary>
    public static class L921
    {
        [WEParameter(DisplayName = "Slope", Description = "Slope of link")]
        public static double Slope
        {
            get { return new SALink("L921").Slope; }
        }

        /// <summary>
        /// Length is read from its own new SALink and is unrelated to values from earlier reads.
        /// </summary>
        [WEParameter(DisplayName = "Length", Description = "Length of link")]
        public static double Length
        {
            get { return new SALink("L921").Length; }
        }

        [WEParameter(DisplayName = "XLength", Description = "Length of link projected on X-axis")]
        public static double XLength
        {
            get { return new SALink("L921").XLength; }
        }

        [WEParameter(DisplayName = "YLength", Description = "Length of link projected on Y-axis")]
        public static double YLength
        {
            get { return new SALink("L921").YLength; }
        }

        [WEParameter(DisplayName = "StartPoint", Description = "StartPoint of link")]
        public static SAPoint StartPoint
        {
            get { return new SALink("L921").StartPoint; }
        }

        /// <summary>
        /// The returned SAPoint comes directly from SALink.EndPoint, with no check added here.
        /// </summary>
        [WEParameter(DisplayName = "EndPoint", Description = "EndPoint of link")]
        public static SAPoint EndPoint
        {
            get { return new SALink("L921").EndPoint; }
        }

        [WEParameter(DisplayName = "MinY", Description = "MinY of link")]
        public static double MinY
        {
            get { return new SALink("L921").MinY; }
        }

        [WEParameter(DisplayName = "MaxY", Description = "MaxY of link")]
        public static double MaxY
        {
            get { return new SALink("L921").MaxY; }
        }

        /// <summary>
        /// Worked trace: L921.MaxInterceptY(0.0) returns new SALink("L921").MaxInterceptY(0.0). A
        /// zero slope is not treated as a special case here.
        /// </summary>
        [WEParameter(DisplayName = "MaxInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L921").MaxInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "MinInterceptY", Description = "ypos where link intercepts [0] at a specified [dSlope]")]
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L921").MinInterceptY(dSlope);
        }

        [WEParameter(DisplayName = "LinearRegressionSlope", Description = "Slope from Linear Regression of link")]
        public static double LinearRegressionSlope
        {
            get { return new SALink("L921").LinearRegressionSlope; }
        }

        /// <summary>
        /// The intercept is read independently of LinearRegressionSlope, from a separately built
        /// SALink.
        /// </summary>
        [WEParameter(DisplayName = "LinearRegressionInterceptY", Description = "InterceptY from Linear Regression of link")]
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L921").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// IsValid is a single pass-through read, so the returned flag covers only the instance
        /// built for this call.
        /// </summary>
        [WEParameter(DisplayName = "IsValid", Description = "Specify if Link is valid or not")]
        public static bool IsValid
        {
            get { return new SALink("L921").IsValid; }
        }

        /// <summary>
        /// Both extend flags default to false. Passing only link2Id asks about the two links as
        /// they stand.
        /// </summary>
        [WEParameter(DisplayName = "HasIntersection", Description = "Specify if Link has Intersection with another Link or not")]
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link1 is built from "L921" first; link2 follows from the caller's identifier.
            SALink link1 = new SALink("L921");
            SALink link2 = new SALink(link2Id);
            // The order of the flags matches the order of the links. Passing them the other way
            // round would extend the wrong link.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

}
