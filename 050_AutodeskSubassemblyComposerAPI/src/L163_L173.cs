/*
 * Eleven static classes, L163 through L173, each give a fixed link name a property and method
 * surface that forwards every read to the workflow engine's SALink type. Each member builds a new
 * SALink from the class's own name string and returns that object's matching member unchanged, so
 * the classes hold no fields and keep no state between calls. HasIntersection is the one member
 * that pairs two links: the class's own link and a second one named by the caller. The classes
 * differ only in the string literal they pass, and none depends on another, so no call order is
 * required.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member passes the literal "L163" and nothing else to the SALink constructor, so the
    /// link it reports on is fixed at compile time and cannot be redirected by a caller.
    /// </summary>
    public static class L163
    {
        /// <summary>
        /// A new SALink is built on every read, so reading Slope and then Length constructs two
        /// separate objects; none of these classes caches one between reads.
        /// </summary>
        public static double Slope => new SALink(@"L163").Slope;
        public static double Length => new SALink(@"L163").Length;
        
        /// <summary>
        /// XLength and YLength are forwarded as doubles with no sign or unit change applied here,
        /// so whatever SALink returns reaches the caller as is.
        /// </summary>
        public static double XLength => new SALink(@"L163").XLength;
        public static double YLength => new SALink(@"L163").YLength;
        
        /// <summary>
        /// StartPoint and EndPoint each come from their own SALink instance, so a caller reading
        /// both triggers two constructions with the same name.
        /// </summary>
        public static SAPoint StartPoint => new SALink(@"L163").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L163").EndPoint;
        
        /// <summary>
        /// MinY and MaxY are read from separate SALink objects, so this class does not check that
        /// MinY is at most MaxY; any such relation comes from SALink.
        /// </summary>
        public static double MinY => new SALink(@"L163").MinY;
        public static double MaxY => new SALink(@"L163").MaxY;
        /// <summary>
        /// The caller's dSlope goes unchanged into SALink.MaxInterceptY; no range or NaN check
        /// happens in this class.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L163").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// MinInterceptY mirrors MaxInterceptY: it builds a new SALink for "L163" and passes dSlope
        /// straight through, so the two results come from two distinct objects.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L163").MinInterceptY(dSlope);
        }
        
        /// <summary>
        /// Both regression values are forwarded without their own arguments, so any fitting happens
        /// inside SALink, and each read here repeats the construction.
        /// </summary>
        public static double LinearRegressionSlope => new SALink(@"L163").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L163").LinearRegressionInterceptY;
        
        /// <summary>
        /// IsValid is also forwarded, and no other member here consults it first, so a caller that
        /// needs validity must read it before trusting the other values.
        /// </summary>
        public static bool IsValid => new SALink(@"L163").IsValid;
        /// <summary>
        /// For example, L163.HasIntersection("L170", true) compares link "L163" with link "L170",
        /// passing extendLink1 as true and extendLink2 as false, the default.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The fixed name always becomes link1, so extendLink1 applies to this class's link and
            // extendLink2 to the caller's.
            SALink link1 = new SALink(@"L163");
            // link2Id reaches the SALink constructor without a null or empty check, so how a bad
            // name is handled rests with SALink.
            SALink link2 = new SALink(link2Id);
            // Both flags are forwarded in the order they arrive, and the bool result is returned
            // without change.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L164 repeats L163 member for member, using the literal "L164" for every SALink it builds.
    /// </summary>
    public static class L164
    {
        public static double Slope => new SALink(@"L164").Slope;
        public static double Length => new SALink(@"L164").Length;
        
        public static double XLength => new SALink(@"L164").XLength;
        public static double YLength => new SALink(@"L164").YLength;
        
        public static SAPoint StartPoint => new SALink(@"L164").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L164").EndPoint;
        
        public static double MinY => new SALink(@"L164").MinY;
        public static double MaxY => new SALink(@"L164").MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L164").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L164").MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink(@"L164").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L164").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink(@"L164").IsValid;
        /// <summary>
        /// link1 is always "L164" here; passing "L164" as link2Id builds two SALink objects with
        /// the same name and compares them.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink(@"L164");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L165 has the same shape, with every SALink built from "L165".
    /// </summary>
    public static class L165
    {
        public static double Slope => new SALink(@"L165").Slope;
        public static double Length => new SALink(@"L165").Length;
        
        public static double XLength => new SALink(@"L165").XLength;
        public static double YLength => new SALink(@"L165").YLength;
        
        public static SAPoint StartPoint => new SALink(@"L165").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L165").EndPoint;
        
        public static double MinY => new SALink(@"L165").MinY;
        public static double MaxY => new SALink(@"L165").MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L165").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L165").MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink(@"L165").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L165").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink(@"L165").IsValid;
        /// <summary>
        /// As in every class here, the extend flags default to false when omitted, so a
        /// two-argument call extends only link1.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink(@"L165");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L166 forwards the same members, each to a new SALink named "L166".
    /// </summary>
    public static class L166
    {
        public static double Slope => new SALink(@"L166").Slope;
        public static double Length => new SALink(@"L166").Length;
        
        public static double XLength => new SALink(@"L166").XLength;
        public static double YLength => new SALink(@"L166").YLength;
        
        public static SAPoint StartPoint => new SALink(@"L166").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L166").EndPoint;
        
        public static double MinY => new SALink(@"L166").MinY;
        public static double MaxY => new SALink(@"L166").MaxY;
        /// <summary>
        /// dSlope is forwarded unchanged, matching MaxInterceptY in the other classes.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L166").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L166").MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink(@"L166").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L166").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink(@"L166").IsValid;
        /// <summary>
        /// HasIntersection builds link1 from "L166" and link2 from the caller's id, then returns
        /// link1's answer.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink(@"L166");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L167 matches the others, passing "L167" to each SALink.
    /// </summary>
    public static class L167
    {
        public static double Slope => new SALink(@"L167").Slope;
        public static double Length => new SALink(@"L167").Length;
        
        public static double XLength => new SALink(@"L167").XLength;
        public static double YLength => new SALink(@"L167").YLength;
        
        public static SAPoint StartPoint => new SALink(@"L167").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L167").EndPoint;
        
        public static double MinY => new SALink(@"L167").MinY;
        public static double MaxY => new SALink(@"L167").MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L167").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L167").MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink(@"L167").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L167").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink(@"L167").IsValid;
        /// <summary>
        /// The first operand is fixed to "L167"; only link2Id and the two flags vary between calls.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink(@"L167");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L168 follows the same pattern with the name "L168".
    /// </summary>
    public static class L168
    {
        public static double Slope => new SALink(@"L168").Slope;
        public static double Length => new SALink(@"L168").Length;
        
        public static double XLength => new SALink(@"L168").XLength;
        public static double YLength => new SALink(@"L168").YLength;
        
        public static SAPoint StartPoint => new SALink(@"L168").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L168").EndPoint;
        
        public static double MinY => new SALink(@"L168").MinY;
        public static double MaxY => new SALink(@"L168").MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L168").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L168").MinInterceptY(dSlope);
        }
        
        /// <summary>
        /// Both regression results come from separate SALink instances built for "L168".
        /// </summary>
        public static double LinearRegressionSlope => new SALink(@"L168").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L168").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink(@"L168").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink(@"L168");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L169 forwards every member to a new SALink named "L169".
    /// </summary>
    public static class L169
    {
        public static double Slope => new SALink(@"L169").Slope;
        public static double Length => new SALink(@"L169").Length;
        
        public static double XLength => new SALink(@"L169").XLength;
        public static double YLength => new SALink(@"L169").YLength;
        
        public static SAPoint StartPoint => new SALink(@"L169").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L169").EndPoint;
        
        public static double MinY => new SALink(@"L169").MinY;
        public static double MaxY => new SALink(@"L169").MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L169").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L169").MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink(@"L169").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L169").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink(@"L169").IsValid;
        /// <summary>
        /// As elsewhere, HasIntersection constructs exactly two SALink objects per call, one per
        /// link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink(@"L169");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L170 repeats the surface with the literal "L170".
    /// </summary>
    public static class L170
    {
        public static double Slope => new SALink(@"L170").Slope;
        public static double Length => new SALink(@"L170").Length;
        
        public static double XLength => new SALink(@"L170").XLength;
        public static double YLength => new SALink(@"L170").YLength;
        
        public static SAPoint StartPoint => new SALink(@"L170").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L170").EndPoint;
        
        public static double MinY => new SALink(@"L170").MinY;
        public static double MaxY => new SALink(@"L170").MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L170").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L170").MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink(@"L170").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L170").LinearRegressionInterceptY;
        
        /// <summary>
        /// IsValid here reports on "L170" only; it says nothing about any link later passed to
        /// HasIntersection.
        /// </summary>
        public static bool IsValid => new SALink(@"L170").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink(@"L170");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L171 mirrors the others, with every SALink named "L171".
    /// </summary>
    public static class L171
    {
        public static double Slope => new SALink(@"L171").Slope;
        public static double Length => new SALink(@"L171").Length;
        
        public static double XLength => new SALink(@"L171").XLength;
        public static double YLength => new SALink(@"L171").YLength;
        
        public static SAPoint StartPoint => new SALink(@"L171").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L171").EndPoint;
        
        public static double MinY => new SALink(@"L171").MinY;
        public static double MaxY => new SALink(@"L171").MaxY;
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L171").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L171").MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink(@"L171").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L171").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink(@"L171").IsValid;
        /// <summary>
        /// Swapping the roles, as in L172.HasIntersection("L171"), changes which link each extend
        /// flag applies to.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink(@"L171");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L172 forwards each member to a new SALink named "L172".
    /// </summary>
    public static class L172
    {
        public static double Slope => new SALink(@"L172").Slope;
        public static double Length => new SALink(@"L172").Length;
        
        public static double XLength => new SALink(@"L172").XLength;
        public static double YLength => new SALink(@"L172").YLength;
        
        public static SAPoint StartPoint => new SALink(@"L172").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L172").EndPoint;
        
        public static double MinY => new SALink(@"L172").MinY;
        public static double MaxY => new SALink(@"L172").MaxY;
        /// <summary>
        /// Like every intercept method here, the slope argument is passed through and the result
        /// returned unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L172").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L172").MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink(@"L172").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L172").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink(@"L172").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink(@"L172");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L173 is the last class of this set and has the same members, each building an SALink from
    /// "L173".
    /// </summary>
    public static class L173
    {
        public static double Slope => new SALink(@"L173").Slope;
        public static double Length => new SALink(@"L173").Length;
        
        public static double XLength => new SALink(@"L173").XLength;
        public static double YLength => new SALink(@"L173").YLength;
        
        public static SAPoint StartPoint => new SALink(@"L173").StartPoint;
        public static SAPoint EndPoint => new SALink(@"L173").EndPoint;
        
        public static double MinY => new SALink(@"L173").MinY;
        public static double MaxY => new SALink(@"L173").MaxY;
        /// <summary>
        /// MaxInterceptY forwards dSlope to a new SALink for "L173" with no checks of its own.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink(@"L173").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink(@"L173").MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink(@"L173").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink(@"L173").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink(@"L173").IsValid;
        /// <summary>
        /// HasIntersection compares "L173" with the caller's link, passing extendLink1 and
        /// extendLink2 in order.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink(@"L173");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
