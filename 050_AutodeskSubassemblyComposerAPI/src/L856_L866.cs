/*
 * Exposes eleven link ids, L856 through L866, each as a static class whose members read one value
 * from an SALink built on that id. Every property and method creates a new SALink from nameof of
 * its own class, so the id always equals the class name, and then returns the matching member of
 * that object. Nothing is stored between calls, so the classes share no state and need no call
 * order. HasIntersection is the one member that builds two links, pairing the class's own id with
 * an id the caller supplies.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The id sent to SALink is the string "L856", because nameof(L856) is fixed at compile time to
    /// the class name. Renaming the class changes that id in every member below without any other
    /// edit.
    /// </summary>
    public static class L856
    {
        /// <summary>
        /// Each read builds a fresh SALink and returns one value from it. Reading Slope and then
        /// Length constructs two separate objects, and this class caches no result.
        /// </summary>
        public static double Slope => new SALink(nameof(L856)).Slope;
        public static double Length => new SALink(nameof(L856)).Length;
        public static double XLength => new SALink(nameof(L856)).XLength;
        public static double YLength => new SALink(nameof(L856)).YLength;
        public static SAPoint StartPoint => new SALink(nameof(L856)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L856)).EndPoint;
        public static double MinY => new SALink(nameof(L856)).MinY;
        public static double MaxY => new SALink(nameof(L856)).MaxY;
        /// <summary>
        /// dSlope is passed on unchanged, so its accepted range is whatever SALink.MaxInterceptY
        /// accepts. For example, L856.MaxInterceptY(0.02) returns the same as new
        /// SALink("L856").MaxInterceptY(0.02).
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L856)).MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L856)).MinInterceptY(dSlope);
        }
        /// <summary>
        /// LinearRegressionSlope and the intercept on the next line each come from their own SALink
        /// instance. Combining them into one line equation therefore takes two constructions.
        /// </summary>
        public static double LinearRegressionSlope => new SALink(nameof(L856)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L856)).LinearRegressionInterceptY;
        /// <summary>
        /// IsValid also comes from a new SALink. Checking it first does not guard a later read,
        /// because each later member builds its own object again.
        /// </summary>
        public static bool IsValid => new SALink(nameof(L856)).IsValid;
        /// <summary>
        /// Both extend flags default to false, so L856.HasIntersection("L857") is the same call as
        /// HasIntersection("L857", false, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link1 always uses this class's own id. This class fixes the first link, and the
            // caller chooses only the second.
            var link1 = new SALink(nameof(L856));
            // link2Id is not checked here. A null, empty or unknown id goes straight to the SALink
            // constructor, and that constructor's behaviour decides the outcome.
            var link2 = new SALink(link2Id);
            // The flags are passed in declaration order, extendLink1 then extendLink2, after
            // link2. Swapping the two arguments would put each flag in the other's position.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Has the same members as L856, built on the id "L857". Nothing here refers to L856, so the
    /// classes can be used in any order.
    /// </summary>
    public static class L857
    {
        /// <summary>
        /// Reads from SALink("L857"). The getter is expression-bodied, so it is evaluated anew on
        /// every access rather than once when the type loads.
        /// </summary>
        public static double Slope => new SALink(nameof(L857)).Slope;
        public static double Length => new SALink(nameof(L857)).Length;
        public static double XLength => new SALink(nameof(L857)).XLength;
        public static double YLength => new SALink(nameof(L857)).YLength;
        public static SAPoint StartPoint => new SALink(nameof(L857)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L857)).EndPoint;
        public static double MinY => new SALink(nameof(L857)).MinY;
        public static double MaxY => new SALink(nameof(L857)).MaxY;
        /// <summary>
        /// MaxInterceptY and MinInterceptY each build their own SALink. Asking for both bounds with
        /// the same dSlope constructs two objects.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L857)).MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L857)).MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink(nameof(L857)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L857)).LinearRegressionInterceptY;
        public static bool IsValid => new SALink(nameof(L857)).IsValid;
        /// <summary>
        /// Passing "L857" itself builds two distinct SALink objects on the same id and tests them
        /// against each other.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink(nameof(L857));
            // The second link takes the caller's string exactly as given, with no trimming or case
            // change in this code.
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Bound to "L858". The class has no fields, so there is nothing to reset between uses.
    /// </summary>
    public static class L858
    {
        public static double Slope => new SALink(nameof(L858)).Slope;
        public static double Length => new SALink(nameof(L858)).Length;
        public static double XLength => new SALink(nameof(L858)).XLength;
        public static double YLength => new SALink(nameof(L858)).YLength;
        /// <summary>
        /// StartPoint and EndPoint come from two separate SALink instances, one for each property
        /// read.
        /// </summary>
        public static SAPoint StartPoint => new SALink(nameof(L858)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L858)).EndPoint;
        public static double MinY => new SALink(nameof(L858)).MinY;
        public static double MaxY => new SALink(nameof(L858)).MaxY;
        /// <summary>
        /// dSlope is not validated here. NaN or infinite values reach SALink unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L858)).MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L858)).MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink(nameof(L858)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L858)).LinearRegressionInterceptY;
        public static bool IsValid => new SALink(nameof(L858)).IsValid;
        /// <summary>
        /// Returns whatever SALink.HasIntersection returns for the pair ("L858", link2Id) with the
        /// given flags. This wrapper adds no logic of its own.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink(nameof(L858));
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Bound to "L859". Each member forwards in one line to the SALink of that id.
    /// </summary>
    public static class L859
    {
        public static double Slope => new SALink(nameof(L859)).Slope;
        public static double Length => new SALink(nameof(L859)).Length;
        public static double XLength => new SALink(nameof(L859)).XLength;
        public static double YLength => new SALink(nameof(L859)).YLength;
        public static SAPoint StartPoint => new SALink(nameof(L859)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L859)).EndPoint;
        public static double MinY => new SALink(nameof(L859)).MinY;
        public static double MaxY => new SALink(nameof(L859)).MaxY;
        /// <summary>
        /// For example, L859.MaxInterceptY(-0.5) constructs SALink("L859") and returns its
        /// MaxInterceptY(-0.5).
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L859)).MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L859)).MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink(nameof(L859)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L859)).LinearRegressionInterceptY;
        public static bool IsValid => new SALink(nameof(L859)).IsValid;
        /// <summary>
        /// With extendLink1 set to true and extendLink2 left at its default, the forwarded call is
        /// link1.HasIntersection(link2, true, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink(nameof(L859));
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Bound to "L860". nameof yields a compile-time constant, so the id cannot differ from the
    /// class name.
    /// </summary>
    public static class L860
    {
        /// <summary>
        /// Slope and the LinearRegressionSlope further down are different SALink members, and each
        /// is read from its own instance.
        /// </summary>
        public static double Slope => new SALink(nameof(L860)).Slope;
        public static double Length => new SALink(nameof(L860)).Length;
        public static double XLength => new SALink(nameof(L860)).XLength;
        public static double YLength => new SALink(nameof(L860)).YLength;
        public static SAPoint StartPoint => new SALink(nameof(L860)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L860)).EndPoint;
        public static double MinY => new SALink(nameof(L860)).MinY;
        public static double MaxY => new SALink(nameof(L860)).MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L860)).MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L860)).MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink(nameof(L860)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L860)).LinearRegressionInterceptY;
        public static bool IsValid => new SALink(nameof(L860)).IsValid;
        /// <summary>
        /// link2 is built from a plain string, so this class can be tested against any id string,
        /// not only the ids of these classes.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink(nameof(L860));
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Bound to "L861". The members match those of L856, with "L861" as the id.
    /// </summary>
    public static class L861
    {
        public static double Slope => new SALink(nameof(L861)).Slope;
        public static double Length => new SALink(nameof(L861)).Length;
        public static double XLength => new SALink(nameof(L861)).XLength;
        public static double YLength => new SALink(nameof(L861)).YLength;
        public static SAPoint StartPoint => new SALink(nameof(L861)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L861)).EndPoint;
        public static double MinY => new SALink(nameof(L861)).MinY;
        public static double MaxY => new SALink(nameof(L861)).MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L861)).MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L861)).MinInterceptY(dSlope);
        }
        /// <summary>
        /// The regression slope and intercept below come from separate constructions and are not
        /// taken from one shared object.
        /// </summary>
        public static double LinearRegressionSlope => new SALink(nameof(L861)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L861)).LinearRegressionInterceptY;
        public static bool IsValid => new SALink(nameof(L861)).IsValid;
        /// <summary>
        /// Default parameter values are compiled into each call site. Changing these defaults
        /// affects a caller only after that caller is rebuilt.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink(nameof(L861));
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Bound to "L862". MinY and MaxY below each read from their own SALink, so checking a range
    /// takes two constructions.
    /// </summary>
    public static class L862
    {
        public static double Slope => new SALink(nameof(L862)).Slope;
        public static double Length => new SALink(nameof(L862)).Length;
        public static double XLength => new SALink(nameof(L862)).XLength;
        public static double YLength => new SALink(nameof(L862)).YLength;
        public static SAPoint StartPoint => new SALink(nameof(L862)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L862)).EndPoint;
        public static double MinY => new SALink(nameof(L862)).MinY;
        public static double MaxY => new SALink(nameof(L862)).MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L862)).MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L862)).MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink(nameof(L862)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L862)).LinearRegressionInterceptY;
        public static bool IsValid => new SALink(nameof(L862)).IsValid;
        /// <summary>
        /// For example, L862.HasIntersection("L863", false, true) builds SALink("L862") and
        /// SALink("L863") and passes false, true in that order.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink(nameof(L862));
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Bound to "L863". It follows the same one-construction-per-read pattern as its neighbours.
    /// </summary>
    public static class L863
    {
        public static double Slope => new SALink(nameof(L863)).Slope;
        public static double Length => new SALink(nameof(L863)).Length;
        public static double XLength => new SALink(nameof(L863)).XLength;
        public static double YLength => new SALink(nameof(L863)).YLength;
        public static SAPoint StartPoint => new SALink(nameof(L863)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L863)).EndPoint;
        public static double MinY => new SALink(nameof(L863)).MinY;
        public static double MaxY => new SALink(nameof(L863)).MaxY;
        /// <summary>
        /// dSlope goes to MaxInterceptY of a link built on "L863". The class adds no rounding or
        /// clamping of its own.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L863)).MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L863)).MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink(nameof(L863)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L863)).LinearRegressionInterceptY;
        public static bool IsValid => new SALink(nameof(L863)).IsValid;
        /// <summary>
        /// Creates exactly two SALink objects per call, one for each id, whatever the flags are.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink(nameof(L863));
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Bound to "L864". Every public member is static, so callers use it without creating an
    /// instance.
    /// </summary>
    public static class L864
    {
        public static double Slope => new SALink(nameof(L864)).Slope;
        public static double Length => new SALink(nameof(L864)).Length;
        public static double XLength => new SALink(nameof(L864)).XLength;
        public static double YLength => new SALink(nameof(L864)).YLength;
        public static SAPoint StartPoint => new SALink(nameof(L864)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L864)).EndPoint;
        public static double MinY => new SALink(nameof(L864)).MinY;
        public static double MaxY => new SALink(nameof(L864)).MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L864)).MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Like MaxInterceptY above, this builds a fresh SALink, so the two bounds do not come from
        /// one shared object.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L864)).MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink(nameof(L864)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L864)).LinearRegressionInterceptY;
        public static bool IsValid => new SALink(nameof(L864)).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink(nameof(L864));
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Bound to "L865". Its members return the same types as SALink's members: double, SAPoint or
    /// bool.
    /// </summary>
    public static class L865
    {
        public static double Slope => new SALink(nameof(L865)).Slope;
        public static double Length => new SALink(nameof(L865)).Length;
        public static double XLength => new SALink(nameof(L865)).XLength;
        public static double YLength => new SALink(nameof(L865)).YLength;
        public static SAPoint StartPoint => new SALink(nameof(L865)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L865)).EndPoint;
        public static double MinY => new SALink(nameof(L865)).MinY;
        public static double MaxY => new SALink(nameof(L865)).MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L865)).MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L865)).MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink(nameof(L865)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L865)).LinearRegressionInterceptY;
        public static bool IsValid => new SALink(nameof(L865)).IsValid;
        /// <summary>
        /// Any exception thrown while building either SALink or inside HasIntersection passes
        /// straight to the caller, because this method catches nothing.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink(nameof(L865));
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Bound to "L866", the last id in the range covered here, with the same members as the classes
    /// before it.
    /// </summary>
    public static class L866
    {
        public static double Slope => new SALink(nameof(L866)).Slope;
        public static double Length => new SALink(nameof(L866)).Length;
        public static double XLength => new SALink(nameof(L866)).XLength;
        public static double YLength => new SALink(nameof(L866)).YLength;
        public static SAPoint StartPoint => new SALink(nameof(L866)).StartPoint;
        public static SAPoint EndPoint => new SALink(nameof(L866)).EndPoint;
        public static double MinY => new SALink(nameof(L866)).MinY;
        public static double MaxY => new SALink(nameof(L866)).MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(nameof(L866)).MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(nameof(L866)).MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink(nameof(L866)).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(nameof(L866)).LinearRegressionInterceptY;
        public static bool IsValid => new SALink(nameof(L866)).IsValid;
        /// <summary>
        /// The result comes from the first link's HasIntersection method with the second link as
        /// its argument, so the call runs from "L866" toward link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink(nameof(L866));
            var link2 = new SALink(link2Id);
            // The extend flags reach SALink unchanged. Whether extending a link changes the result
            // depends only on SALink.HasIntersection.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
