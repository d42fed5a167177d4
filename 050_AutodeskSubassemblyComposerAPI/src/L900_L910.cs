/*
 * Exposes the geometry of eleven named links, L900 through L910, as static read-only members, so
 * calling code can write L905.Slope instead of constructing an SALink itself. Every member builds
 * a new SALink from its class's hard-coded name string and forwards to the member of the same name
 * on that object, passing any arguments through unchanged. The classes hold no fields or caches,
 * so they share no state and need no call order; each read reflects whatever SALink reports at
 * that moment. HasIntersection alone involves a second link, which the caller names by string.
 */
using System;

namespace Autodesk.SubassemblyComposer.API
{
    // Key library to access PLinks
    using Autodesk.SubassemblyComposer.WorkflowEngine;

    #region Link accessors
    /// <summary>
    /// Static accessors for the PLink named "L900".
    /// </summary>
    public static class L900
    {
        #pragma warning disable CA1822

        /// <summary>
        /// Retrieves the slope of a PLink.
        /// </summary>
        /// <returns>double</returns>
        public static double Slope => new SALink("L900").Slope;

        /// <summary>
        /// Retrieves the length of a PLink.
        /// </summary>
        /// <returns>double</returns>
        public static double Length => new SALink("L900").Length;

        /// <summary>
        /// Retrieves the xlength of a PLink.
        /// </summary>
        /// <returns>double</returns>
        public static double XLength => new SALink("L900").XLength;

        /// <summary>
        /// Retrieves the ylength of a PLink.
        /// </summary>
        /// <returns>double</returns>
        public static double YLength => new SALink("L900").YLength;

        /// <summary>
        /// Retrieves the starting control point of a PLink.
        /// </summary>
        /// <returns>SAPoint</returns>
        public static SAPoint StartPoint => new SALink("L900").StartPoint;

        /// <summary>
        /// Retrieves the ending control point of a PLink.
        /// </summary>
        /// <returns>SAPoint</returns>
        public static SAPoint EndPoint => new SALink("L900").EndPoint;

        /// <summary>
        /// Retrieves the minimal Y value of a PLink.
        /// </summary>
        /// <returns>double</returns>
        public static double MinY => new SALink("L900").MinY;

        /// <summary>
        /// Retrieves the maximal Y value of a PLink.
        /// </summary>
        /// <returns>double</returns>
        public static double MaxY => new SALink("L900").MaxY;

        /// <summary>
        /// Retrieves the maximal Y intercept of a PLink for the given slope.
        /// </summary>
        /// <param name="dSlope">the slope used for the intercept</param>
        /// <returns>double</returns>
        public static double MaxInterceptY(double dSlope) => new SALink("L900").MaxInterceptY(dSlope);

        /// <summary>
        /// Retrieves the minimal Y intercept of a PLink for the given slope.
        /// </summary>
        /// <param name="dSlope">the slope used for the intercept</param>
        /// <returns>double</returns>
        public static double MinInterceptY(double dSlope) => new SALink("L900").MinInterceptY(dSlope);

        /// <summary>
        /// Retrieves the Linear Regression slope of a PLink.
        /// </summary>
        /// <returns>double</returns>
        public static double LinearRegressionSlope => new SALink("L900").LinearRegressionSlope;

        /// <summary>
        /// Retrieves the Linear Regression Y intercept of a PLink.
        /// </summary>
        /// <returns>double</returns>
        public static double LinearRegressionInterceptY => new SALink("L900").LinearRegressionInterceptY;

        /// <summary>
        /// Indicates whether the PLink is valid.
        /// </summary>
        /// <returns>Boolean</returns>
        public static bool IsValid => new SALink("L900").IsValid;

        /// <summary>
        /// Returns a boolean result indicating if the link intersects with link2
        /// </summary>
        /// <param name="link2Id">a string containing the name of link2 </param>
        /// <param name="extendLink1">a boolean indicating if the calling link should be extended for finding intersection.</param>
        /// <param name="extendLink2">a boolean indicating if the link2 should be extended for finding intersection.</param>
        /// <returns>Boolean</returns>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The first link is always this class's own name and only the second is chosen by the
            // caller, so L900.HasIntersection("L905") tests L900 against L905, while
            // L905.HasIntersection("L900") puts the links the other way round.
            SALink link1 = new SALink("L900");
            // link2Id goes to the SALink constructor exactly as given, with no check here for
            // null, empty or unknown names, so SALink alone decides what such input does. Passing
            // "L900" builds a second, separate object for the same name.
            SALink link2 = new SALink(link2Id);
            // The flags are forwarded in the order they arrive: extendLink1 applies to this
            // class's link and extendLink2 to the link named by link2Id. With both left at their
            // default false, neither link is asked to be extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }

    /// <summary>
    /// Static accessors for the PLink named "L901".
    /// </summary>
    public static class L901
    {
        #pragma warning disable CA1822

        /// <summary>
        /// As in L900, each read builds a fresh SALink rather than reusing one, so reading Slope
        /// twice constructs two objects. Code that needs a value many times can keep it in a local.
        /// </summary>
        public static double Slope => new SALink("L901").Slope;

        /// <summary>
        /// Apart from the name literal, every member of this class is the same as in L900. That
        /// literal is repeated in each member, so editing it in only one place would make that
        /// member read a different link from the rest of the class.
        /// </summary>
        public static double Length => new SALink("L901").Length;

        public static double XLength => new SALink("L901").XLength;

        public static double YLength => new SALink("L901").YLength;

        /// <summary>
        /// StartPoint and EndPoint read in two statements come from two separate SALink instances,
        /// one per property access.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L901").StartPoint;

        public static SAPoint EndPoint => new SALink("L901").EndPoint;

        public static double MinY => new SALink("L901").MinY;

        public static double MaxY => new SALink("L901").MaxY;

        /// <summary>
        /// dSlope is forwarded unchanged, with no range check here. Zero, negative or very large
        /// slopes all reach SALink as given, and any rejection or special case happens there.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L901").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L901").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L901").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L901").LinearRegressionInterceptY;

        /// <summary>
        /// Checking IsValid first does not keep anything for later reads. Reading Slope afterwards
        /// constructs another SALink for "L901", so the check and the read run on different
        /// instances.
        /// </summary>
        public static bool IsValid => new SALink("L901").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Same pairing as in L900: "L901" is fixed as the first link and link2Id supplies the
            // second.
            SALink link1 = new SALink("L901");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }

    /// <summary>
    /// Static accessors for the PLink named "L902".
    /// </summary>
    public static class L902
    {
        #pragma warning disable CA1822

        /// <summary>
        /// The "L902" literal is the only thing that ties these members to their link, so the class
        /// name and the string must be kept the same when copying this block for another link.
        /// </summary>
        public static double Slope => new SALink("L902").Slope;

        public static double Length => new SALink("L902").Length;

        public static double XLength => new SALink("L902").XLength;

        public static double YLength => new SALink("L902").YLength;

        public static SAPoint StartPoint => new SALink("L902").StartPoint;

        public static SAPoint EndPoint => new SALink("L902").EndPoint;

        /// <summary>
        /// MinY and MaxY are separate reads on separate SALink objects. Nothing here makes sure the
        /// two come from one consistent state of the link.
        /// </summary>
        public static double MinY => new SALink("L902").MinY;

        public static double MaxY => new SALink("L902").MaxY;

        /// <summary>
        /// The slope argument keeps its value on the way through. For example,
        /// L902.MaxInterceptY(0.02) calls MaxInterceptY(0.02) on a new SALink("L902").
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L902").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L902").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L902").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L902").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L902").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L902");
            // If link2Id is "L902", the intersection test compares the link against a second
            // instance for the same name; no shortcut for that case exists here.
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }

    /// <summary>
    /// Static accessors for the PLink named "L903".
    /// </summary>
    public static class L903
    {
        #pragma warning disable CA1822

        /// <summary>
        /// Each getter is expression-bodied, so it runs again on every access; nothing is computed
        /// when the class loads.
        /// </summary>
        public static double Slope => new SALink("L903").Slope;

        public static double Length => new SALink("L903").Length;

        public static double XLength => new SALink("L903").XLength;

        public static double YLength => new SALink("L903").YLength;

        public static SAPoint StartPoint => new SALink("L903").StartPoint;

        public static SAPoint EndPoint => new SALink("L903").EndPoint;

        public static double MinY => new SALink("L903").MinY;

        public static double MaxY => new SALink("L903").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L903").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L903").MinInterceptY(dSlope);

        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY come from separate SALink
        /// instances. A caller combining them as y = slope * x + intercept reads the link twice.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L903").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L903").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L903").IsValid;

        /// <summary>
        /// The optional flags let callers pass just a name. L903.HasIntersection("L904") is the
        /// same call as HasIntersection("L904", false, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L903");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }

    /// <summary>
    /// Static accessors for the PLink named "L904".
    /// </summary>
    public static class L904
    {
        #pragma warning disable CA1822

        /// <summary>
        /// Same forwarding pattern for "L904". Because the class is static, callers reach these
        /// values only through the type name, never through an instance.
        /// </summary>
        public static double Slope => new SALink("L904").Slope;

        public static double Length => new SALink("L904").Length;

        public static double XLength => new SALink("L904").XLength;

        public static double YLength => new SALink("L904").YLength;

        public static SAPoint StartPoint => new SALink("L904").StartPoint;

        public static SAPoint EndPoint => new SALink("L904").EndPoint;

        public static double MinY => new SALink("L904").MinY;

        public static double MaxY => new SALink("L904").MaxY;

        /// <summary>
        /// MaxInterceptY and MinInterceptY take the same kind of argument. For a result pair that
        /// matches, pass the same dSlope to both.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L904").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L904").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L904").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L904").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L904").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L904");
            SALink link2 = new SALink(link2Id);
            // The result is SALink's answer returned directly; this method adds no rule of its own
            // about touching or overlapping links.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }

    /// <summary>
    /// Static accessors for the PLink named "L905".
    /// </summary>
    public static class L905
    {
        #pragma warning disable CA1822

        /// <summary>
        /// Same pattern for "L905": one new SALink per property read, and the value returned
        /// without change.
        /// </summary>
        public static double Slope => new SALink("L905").Slope;

        public static double Length => new SALink("L905").Length;

        public static double XLength => new SALink("L905").XLength;

        public static double YLength => new SALink("L905").YLength;

        public static SAPoint StartPoint => new SALink("L905").StartPoint;

        public static SAPoint EndPoint => new SALink("L905").EndPoint;

        public static double MinY => new SALink("L905").MinY;

        public static double MaxY => new SALink("L905").MaxY;

        /// <summary>
        /// No conversion or rounding is applied to dSlope or to the result; both cross this method
        /// as raw doubles.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L905").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L905").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L905").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L905").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L905").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The fixed name is built before the caller's name. If either constructor throws, the
            // exception reaches the caller of HasIntersection, since nothing here catches it.
            SALink link1 = new SALink("L905");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }

    /// <summary>
    /// Static accessors for the PLink named "L906".
    /// </summary>
    public static class L906
    {
        #pragma warning disable CA1822

        /// <summary>
        /// Same pattern for "L906". Properties here have no setters, so changes to the link can
        /// only be made through other code, not through this class.
        /// </summary>
        public static double Slope => new SALink("L906").Slope;

        public static double Length => new SALink("L906").Length;

        public static double XLength => new SALink("L906").XLength;

        public static double YLength => new SALink("L906").YLength;

        /// <summary>
        /// The SAPoint comes straight back from SALink's StartPoint, with no further handling in
        /// this class.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L906").StartPoint;

        public static SAPoint EndPoint => new SALink("L906").EndPoint;

        public static double MinY => new SALink("L906").MinY;

        public static double MaxY => new SALink("L906").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L906").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L906").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L906").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L906").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L906").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L906");
            SALink link2 = new SALink(link2Id);
            // Swapping the flags changes which link each one extends. HasIntersection("L907",
            // true, false) asks to extend L906, not L907.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }

    /// <summary>
    /// Static accessors for the PLink named "L907".
    /// </summary>
    public static class L907
    {
        #pragma warning disable CA1822

        /// <summary>
        /// Same pattern for "L907", with the same cost of one SALink construction on every access.
        /// </summary>
        public static double Slope => new SALink("L907").Slope;

        public static double Length => new SALink("L907").Length;

        public static double XLength => new SALink("L907").XLength;

        public static double YLength => new SALink("L907").YLength;

        public static SAPoint StartPoint => new SALink("L907").StartPoint;

        public static SAPoint EndPoint => new SALink("L907").EndPoint;

        public static double MinY => new SALink("L907").MinY;

        public static double MaxY => new SALink("L907").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L907").MaxInterceptY(dSlope);

        /// <summary>
        /// MinInterceptY forwards dSlope the same way as MaxInterceptY; only the member called on
        /// SALink differs.
        /// </summary>
        public static double MinInterceptY(double dSlope) => new SALink("L907").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L907").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L907").LinearRegressionInterceptY;

        /// <summary>
        /// IsValid is passed through as SALink reports it; no other check here depends on it, and
        /// other members do not consult it before reading.
        /// </summary>
        public static bool IsValid => new SALink("L907").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L907");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }

    /// <summary>
    /// Static accessors for the PLink named "L908".
    /// </summary>
    public static class L908
    {
        #pragma warning disable CA1822

        /// <summary>
        /// Same pattern for "L908". Any change to how these accessors read a link has to be
        /// repeated in all eleven classes, since no shared helper exists here.
        /// </summary>
        public static double Slope => new SALink("L908").Slope;

        public static double Length => new SALink("L908").Length;

        public static double XLength => new SALink("L908").XLength;

        public static double YLength => new SALink("L908").YLength;

        public static SAPoint StartPoint => new SALink("L908").StartPoint;

        public static SAPoint EndPoint => new SALink("L908").EndPoint;

        public static double MinY => new SALink("L908").MinY;

        public static double MaxY => new SALink("L908").MaxY;

        /// <summary>
        /// Because the getter and the method both build new instances, a dSlope computed from
        /// L908.Slope and passed back here crosses two separate SALink objects.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L908").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L908").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L908").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L908").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L908").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // A link may be tested against any name, including links from outside the L900 to L910
            // range, as long as SALink accepts that name.
            SALink link1 = new SALink("L908");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }

    /// <summary>
    /// Static accessors for the PLink named "L909".
    /// </summary>
    public static class L909
    {
        #pragma warning disable CA1822

        /// <summary>
        /// Same pattern for "L909", with its own name literal repeated in every member below.
        /// </summary>
        public static double Slope => new SALink("L909").Slope;

        public static double Length => new SALink("L909").Length;

        public static double XLength => new SALink("L909").XLength;

        public static double YLength => new SALink("L909").YLength;

        public static SAPoint StartPoint => new SALink("L909").StartPoint;

        public static SAPoint EndPoint => new SALink("L909").EndPoint;

        public static double MinY => new SALink("L909").MinY;

        public static double MaxY => new SALink("L909").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L909").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L909").MinInterceptY(dSlope);

        /// <summary>
        /// The regression values are forwarded without any adjustment; how they are fitted is
        /// decided by SALink.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L909").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L909").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L909").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The first argument to HasIntersection on SALink is this class's link and the second
            // is link2, matching the order of the extend flags.
            SALink link1 = new SALink("L909");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }

    /// <summary>
    /// Static accessors for the PLink named "L910".
    /// </summary>
    public static class L910
    {
        #pragma warning disable CA1822

        /// <summary>
        /// Same pattern for "L910". This is the last class in the range, and adding another link
        /// means copying the whole block with a new class name and literal.
        /// </summary>
        public static double Slope => new SALink("L910").Slope;

        public static double Length => new SALink("L910").Length;

        public static double XLength => new SALink("L910").XLength;

        public static double YLength => new SALink("L910").YLength;

        public static SAPoint StartPoint => new SALink("L910").StartPoint;

        public static SAPoint EndPoint => new SALink("L910").EndPoint;

        public static double MinY => new SALink("L910").MinY;

        public static double MaxY => new SALink("L910").MaxY;

        /// <summary>
        /// As in every class, dSlope reaches SALink unchanged, so results for a given slope match
        /// calling SALink("L910") directly.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L910").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L910").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L910").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L910").LinearRegressionInterceptY;

        /// <summary>
        /// IsValid for "L910" is read freshly on each access, like every other value in these
        /// classes.
        /// </summary>
        public static bool IsValid => new SALink("L910").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L910");
            SALink link2 = new SALink(link2Id);
            // The return value is exactly SALink's result; false can come from either link as
            // SALink judges them.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

        #pragma warning restore CA1822
    }
    #endregion

}
