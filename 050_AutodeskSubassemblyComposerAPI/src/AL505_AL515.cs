/*
 * Eleven static classes give fixed, name-based access to the links with ids AL505 through AL515.
 * Each class repeats one pattern: every property or method builds a new SALink from the id string
 * that matches the class name, then forwards the call to that object and returns its result
 * unchanged. The classes keep no fields, so they share no state and need no setup or call order.
 * HasIntersection in each class is the only member that involves a second link; the caller chooses
 * that link by id.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps the link with id "AL505" as static members so callers can write AL505.Slope instead of
    /// constructing an SALink themselves. Every literal id in this class is "AL505". If a class is
    /// copied to add another link, all of its literals must be changed together; a literal left
    /// behind would make that member read a different link from the rest of the class.
    /// </summary>
    public static class AL505
    {
        /// <summary>
        /// An expression-bodied property runs its body on every read and caches nothing. Reading
        /// Slope and then Length therefore builds two separate SALink objects, and no value is
        /// carried from one read to the next.
        /// </summary>
        public static double Slope => new SALink("AL505").Slope;
        public static double Length => new SALink("AL505").Length;
        public static double XLength => new SALink("AL505").XLength;
        public static double YLength => new SALink("AL505").YLength;
        public static SAPoint StartPoint => new SALink("AL505").StartPoint;
        public static SAPoint EndPoint => new SALink("AL505").EndPoint;
        public static double MinY => new SALink("AL505").MinY;
        public static double MaxY => new SALink("AL505").MaxY;
        /// <summary>
        /// dSlope is passed through unchanged. This wrapper does not check its range or sign, so
        /// any such rules belong to SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL505").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL505").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL505").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL505").LinearRegressionInterceptY;
        /// <summary>
        /// No member of this class consults IsValid before doing its own work. Any member can be
        /// read whatever IsValid reports, and the result is whatever SALink returns in that case.
        /// </summary>
        public static bool IsValid => new SALink("AL505").IsValid;

        /// <summary>
        /// Compares this class's fixed link with any link named by link2Id. Both flags default to
        /// false, so a call that passes only an id uses no extension on either link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The fixed link is built first and becomes the receiver; the link built from link2Id
            // becomes the argument. extendLink1 and extendLink2 keep their positions in the
            // forwarded call, matching that receiver-then-argument order.
            var currentLink = new SALink("AL505");
            // link2Id reaches the SALink constructor exactly as given. No null or empty check
            // happens here, so the outcome for such input is decided by SALink.
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Same wrapper for id "AL506": thirteen properties and methods forward to a fresh
    /// SALink("AL506"), and HasIntersection pairs it with a second link chosen by id.
    /// </summary>
    public static class AL506
    {
        public static double Slope => new SALink("AL506").Slope;
        public static double Length => new SALink("AL506").Length;
        public static double XLength => new SALink("AL506").XLength;
        public static double YLength => new SALink("AL506").YLength;
        public static SAPoint StartPoint => new SALink("AL506").StartPoint;
        public static SAPoint EndPoint => new SALink("AL506").EndPoint;
        public static double MinY => new SALink("AL506").MinY;
        public static double MaxY => new SALink("AL506").MaxY;
        /// <summary>
        /// MaxInterceptY and MinInterceptY are the only members besides HasIntersection that take
        /// an argument. Each call builds its own link and forwards the same dSlope it was given.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL506").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL506").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL506").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL506").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL506").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var currentLink = new SALink("AL506");
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for id "AL507". As in the other classes, no SALink is kept between calls, so two
    /// reads of one member here are two independent lookups by id.
    /// </summary>
    public static class AL507
    {
        public static double Slope => new SALink("AL507").Slope;
        public static double Length => new SALink("AL507").Length;
        public static double XLength => new SALink("AL507").XLength;
        public static double YLength => new SALink("AL507").YLength;
        public static SAPoint StartPoint => new SALink("AL507").StartPoint;
        public static SAPoint EndPoint => new SALink("AL507").EndPoint;
        public static double MinY => new SALink("AL507").MinY;
        public static double MaxY => new SALink("AL507").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL507").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL507").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL507").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL507").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL507").IsValid;

        /// <summary>
        /// Example: AL507.HasIntersection("AL510") builds SALink("AL507") as the receiver and
        /// SALink("AL510") as the argument, then returns currentLink.HasIntersection(link, false,
        /// false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var currentLink = new SALink("AL507");
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for id "AL508". Its member list and forwarding match every other class here.
    /// </summary>
    public static class AL508
    {
        public static double Slope => new SALink("AL508").Slope;
        public static double Length => new SALink("AL508").Length;
        public static double XLength => new SALink("AL508").XLength;
        public static double YLength => new SALink("AL508").YLength;
        /// <summary>
        /// StartPoint and EndPoint each return the SAPoint that the new link reports. Reading both
        /// makes two SALink objects, one per property.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL508").StartPoint;
        public static SAPoint EndPoint => new SALink("AL508").EndPoint;
        public static double MinY => new SALink("AL508").MinY;
        public static double MaxY => new SALink("AL508").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL508").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL508").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL508").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL508").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL508").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var currentLink = new SALink("AL508");
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for id "AL509". Nothing in it differs from its siblings except the id literal.
    /// </summary>
    public static class AL509
    {
        public static double Slope => new SALink("AL509").Slope;
        public static double Length => new SALink("AL509").Length;
        public static double XLength => new SALink("AL509").XLength;
        public static double YLength => new SALink("AL509").YLength;
        public static SAPoint StartPoint => new SALink("AL509").StartPoint;
        public static SAPoint EndPoint => new SALink("AL509").EndPoint;
        public static double MinY => new SALink("AL509").MinY;
        public static double MaxY => new SALink("AL509").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL509").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL509").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL509").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL509").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL509").IsValid;

        /// <summary>
        /// No check compares link2Id with "AL509". AL509.HasIntersection("AL509") builds two SALink
        /// objects for the same id and forwards them like any other pair.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var currentLink = new SALink("AL509");
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for id "AL510". The regression members, LinearRegressionSlope and
    /// LinearRegressionInterceptY, are separate reads, so each builds its own link.
    /// </summary>
    public static class AL510
    {
        public static double Slope => new SALink("AL510").Slope;
        public static double Length => new SALink("AL510").Length;
        public static double XLength => new SALink("AL510").XLength;
        public static double YLength => new SALink("AL510").YLength;
        public static SAPoint StartPoint => new SALink("AL510").StartPoint;
        public static SAPoint EndPoint => new SALink("AL510").EndPoint;
        public static double MinY => new SALink("AL510").MinY;
        public static double MaxY => new SALink("AL510").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL510").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL510").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL510").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL510").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL510").IsValid;

        /// <summary>
        /// Passing true for only one flag is allowed. For example, HasIntersection("AL505", true)
        /// forwards (link, true, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var currentLink = new SALink("AL510");
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for id "AL511". Callers use the class name as the link selector; the id itself never
    /// appears at the call site.
    /// </summary>
    public static class AL511
    {
        public static double Slope => new SALink("AL511").Slope;
        public static double Length => new SALink("AL511").Length;
        public static double XLength => new SALink("AL511").XLength;
        public static double YLength => new SALink("AL511").YLength;
        public static SAPoint StartPoint => new SALink("AL511").StartPoint;
        public static SAPoint EndPoint => new SALink("AL511").EndPoint;
        public static double MinY => new SALink("AL511").MinY;
        public static double MaxY => new SALink("AL511").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL511").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL511").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL511").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL511").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL511").IsValid;

        /// <summary>
        /// The second link is chosen at call time, so one fixed class can be tested against any id,
        /// including ids outside AL505 to AL515.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var currentLink = new SALink("AL511");
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for id "AL512". Its members forward to SALink("AL512") in the same way as the
    /// classes above.
    /// </summary>
    public static class AL512
    {
        public static double Slope => new SALink("AL512").Slope;
        public static double Length => new SALink("AL512").Length;
        public static double XLength => new SALink("AL512").XLength;
        public static double YLength => new SALink("AL512").YLength;
        public static SAPoint StartPoint => new SALink("AL512").StartPoint;
        public static SAPoint EndPoint => new SALink("AL512").EndPoint;
        public static double MinY => new SALink("AL512").MinY;
        public static double MaxY => new SALink("AL512").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL512").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL512").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL512").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL512").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL512").IsValid;

        /// <summary>
        /// Same receiver-then-argument order: SALink("AL512") is the receiver, and the link from
        /// link2Id is the argument.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var currentLink = new SALink("AL512");
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for id "AL513". MinY and MaxY are forwarded as two independent reads, each on its
    /// own new SALink.
    /// </summary>
    public static class AL513
    {
        public static double Slope => new SALink("AL513").Slope;
        public static double Length => new SALink("AL513").Length;
        public static double XLength => new SALink("AL513").XLength;
        public static double YLength => new SALink("AL513").YLength;
        public static SAPoint StartPoint => new SALink("AL513").StartPoint;
        public static SAPoint EndPoint => new SALink("AL513").EndPoint;
        public static double MinY => new SALink("AL513").MinY;
        public static double MaxY => new SALink("AL513").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL513").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL513").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL513").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL513").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL513").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var currentLink = new SALink("AL513");
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for id "AL514". It keeps no state, so it can be called at any point without setup.
    /// </summary>
    public static class AL514
    {
        public static double Slope => new SALink("AL514").Slope;
        public static double Length => new SALink("AL514").Length;
        public static double XLength => new SALink("AL514").XLength;
        public static double YLength => new SALink("AL514").YLength;
        public static SAPoint StartPoint => new SALink("AL514").StartPoint;
        public static SAPoint EndPoint => new SALink("AL514").EndPoint;
        public static double MinY => new SALink("AL514").MinY;
        public static double MaxY => new SALink("AL514").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL514").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL514").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL514").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL514").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL514").IsValid;

        /// <summary>
        /// Returns exactly the bool that SALink.HasIntersection gives for SALink("AL514") paired
        /// with the link named by link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var currentLink = new SALink("AL514");
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for id "AL515", the last class in the series. It matches the others member for
    /// member, with "AL515" as its only literal.
    /// </summary>
    public static class AL515
    {
        public static double Slope => new SALink("AL515").Slope;
        public static double Length => new SALink("AL515").Length;
        public static double XLength => new SALink("AL515").XLength;
        public static double YLength => new SALink("AL515").YLength;
        public static SAPoint StartPoint => new SALink("AL515").StartPoint;
        public static SAPoint EndPoint => new SALink("AL515").EndPoint;
        public static double MinY => new SALink("AL515").MinY;
        public static double MaxY => new SALink("AL515").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL515").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL515").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL515").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL515").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL515").IsValid;

        /// <summary>
        /// As in each class above, the result is the receiver link's HasIntersection call with the
        /// link2Id link and both flags forwarded in order.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var currentLink = new SALink("AL515");
            var link = new SALink(link2Id);
            return currentLink.HasIntersection(link, extendLink1, extendLink2);
        }
    }
}
