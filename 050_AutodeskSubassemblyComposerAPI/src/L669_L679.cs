/*
 * Exposes eleven fixed links, L669 through L679, as static classes whose members read link
 * geometry by ID. Every property and method builds a fresh SALink from its class's own ID string
 * and returns that object's matching member unchanged. The classes keep no fields, share no state
 * and need no call order among themselves. The only path between links is HasIntersection, which
 * pairs a class's own link with any other link named by an ID string. The System import is what
 * lets the validity and intersection members be typed as Boolean instead of bool.
 */
using System;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static facade for the link with ID "L669". That literal appears once in each of its fourteen
    /// members, and it alone ties the class to its link, so every member has to carry the same
    /// string or that member answers for a different link.
    /// </summary>
    public static class L669
    {
        /// <summary>
        /// Each read constructs a new SALink("L669"), returns its Slope and then drops the object.
        /// Nothing is cached here, so two reads agree only if SALink reports the same value both
        /// times.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.Slope;
            }
        }

        /// <summary>
        /// Length, XLength and YLength each come from a separate SALink instance. A caller that
        /// combines them, for example comparing Length with XLength and YLength, relies on SALink
        /// giving consistent answers across instances.
        /// </summary>
        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.Length;
            }
        }

        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.XLength;
            }
        }

        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.YLength;
            }
        }
        
        /// <summary>
        /// Returns whatever SAPoint the SALink gives back. This wrapper adds no conversion of its
        /// own, and StartPoint and EndPoint are fetched through two different SALink objects.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.StartPoint;
            }
        }
        
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.MaxY;
            }
        }

        /// <summary>
        /// dSlope is passed through exactly as given, with no range or NaN check here. Any handling
        /// of zero, negative or non-finite slopes belongs to SALink.MaxInterceptY. Example:
        /// L669.MaxInterceptY(0.02) evaluates new SALink("L669").MaxInterceptY(0.02).
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L669");
            return link1.MaxInterceptY(dSlope);
        }


        /// <summary>
        /// Takes the same slope argument as MaxInterceptY but builds its own SALink. Asking for
        /// both bounds therefore costs two constructions.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L669");
            return link1.MinInterceptY(dSlope);
        }   

        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// No other member here consults IsValid. A caller that needs a guard must read it before
        /// using Slope, the points or the intercepts, and that guard read is itself a separate
        /// SALink construction.
        /// </summary>
        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L669");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// This class's link is always the receiver (link1) and the ID argument becomes link2, so
        /// extendLink1 applies to L669 and extendLink2 to the other link. Example:
        /// L669.HasIntersection("L675", true) runs new SALink("L669").HasIntersection(new
        /// SALink("L675"), true, false). link2Id reaches the SALink constructor with no null or
        /// empty check here.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L669");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Facade for the link with ID "L670". It mirrors L669 member for member and differs only in
    /// the literal. No member calls another, so any one of them can be edited without affecting the
    /// rest.
    /// </summary>
    public static class L670
    {
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.Slope;
            }
        }

        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.Length;
            }
        }

        /// <summary>
        /// One SALink("L670") is built per read. Forming a ratio from XLength and YLength therefore
        /// takes two constructions and two independent reads.
        /// </summary>
        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.XLength;
            }
        }

        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.YLength;
            }
        }
        
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.StartPoint;
            }
        }
        
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.MaxY;
            }
        }

        /// <summary>
        /// Example: L670.MaxInterceptY(0.5) evaluates new SALink("L670").MaxInterceptY(0.5) and
        /// returns its double unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L670");
            return link1.MaxInterceptY(dSlope);
        }


        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L670");
            return link1.MinInterceptY(dSlope);
        }   

        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.LinearRegressionInterceptY;
            }
        }

        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L670");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// Both flags default to false. C# compiles optional parameter values into each call site,
        /// so a change to these defaults reaches a caller only once that caller is recompiled.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L670");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Facade for the link with ID "L671". It has the same fourteen forwarding members as its
    /// neighbours, none with state.
    /// </summary>
    public static class L671
    {
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.Slope;
            }
        }

        /// <summary>
        /// There is no try/catch in any member. An exception from the SALink constructor or from
        /// its Length getter propagates unchanged to the caller.
        /// </summary>
        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.Length;
            }
        }

        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.XLength;
            }
        }

        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.YLength;
            }
        }
        
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.StartPoint;
            }
        }
        
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.MaxY;
            }
        }

        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L671");
            return link1.MaxInterceptY(dSlope);
        }


        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L671");
            return link1.MinInterceptY(dSlope);
        }   

        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are read from separate SALink
        /// objects. They pair up as one fit only if SALink computes both from the same data on each
        /// construction.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.LinearRegressionInterceptY;
            }
        }

        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L671");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// link1 is constructed before link2. If building SALink("L671") throws, link2Id is never
        /// used and no second SALink is created.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L671");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Facade for the link with ID "L672". As in every class here, the ID is a string literal, not
    /// a field, so no single place controls it.
    /// </summary>
    public static class L672
    {
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.Slope;
            }
        }

        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.Length;
            }
        }

        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.XLength;
            }
        }

        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.YLength;
            }
        }
        
        /// <summary>
        /// StartPoint and EndPoint come from two separate SALink("L672") instances. A caller
        /// pairing them into a segment is trusting SALink to report the same endpoints each time.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.StartPoint;
            }
        }
        
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.MaxY;
            }
        }

        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L672");
            return link1.MaxInterceptY(dSlope);
        }


        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L672");
            return link1.MinInterceptY(dSlope);
        }   

        /// <summary>
        /// Forwards the regression slope with no further arithmetic. Its intercept partner is
        /// LinearRegressionInterceptY below.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.LinearRegressionInterceptY;
            }
        }

        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L672");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// Passing "L672" itself as link2Id builds two distinct SALink objects for the same ID.
        /// What that returns is decided entirely by SALink.HasIntersection.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L672");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Facade for the link with ID "L673". Its behaviour is the forwarding pattern described at the
    /// top, bound to this literal.
    /// </summary>
    public static class L673
    {
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.Slope;
            }
        }

        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.Length;
            }
        }

        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.XLength;
            }
        }

        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.YLength;
            }
        }
        
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.StartPoint;
            }
        }
        
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.EndPoint;
            }
        }

        /// <summary>
        /// MinY and MaxY are separate reads, each through its own SALink("L673"). A vertical span
        /// computed as MaxY - MinY involves two constructions.
        /// </summary>
        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.MaxY;
            }
        }

        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L673");
            return link1.MaxInterceptY(dSlope);
        }


        /// <summary>
        /// The slope argument is forwarded verbatim. Callers comparing MinInterceptY and
        /// MaxInterceptY should pass the same dSlope to both, since each call stands alone.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L673");
            return link1.MinInterceptY(dSlope);
        }   

        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.LinearRegressionInterceptY;
            }
        }

        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L673");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// The flags are positional in the forwarded call, so extendLink1 and extendLink2 keep
        /// their order: L673's own flag first, then the other link's.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L673");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Facade for the link with ID "L674". It has the same members and the same per-call SALink
    /// construction.
    /// </summary>
    public static class L674
    {
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.Slope;
            }
        }

        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.Length;
            }
        }

        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.XLength;
            }
        }

        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.YLength;
            }
        }
        
        /// <summary>
        /// Returns the SAPoint from SALink("L674") with no checks. This class does not look at
        /// IsValid before handing the point back.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.StartPoint;
            }
        }
        
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.MaxY;
            }
        }

        /// <summary>
        /// Example: L674.MaxInterceptY(-1.0) becomes new SALink("L674").MaxInterceptY(-1.0). A
        /// negative slope is not rejected or altered here.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L674");
            return link1.MaxInterceptY(dSlope);
        }


        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L674");
            return link1.MinInterceptY(dSlope);
        }   

        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.LinearRegressionInterceptY;
            }
        }

        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L674");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// Example: L674.HasIntersection("L679", false, true) calls new
        /// SALink("L674").HasIntersection(new SALink("L679"), false, true), which extends only
        /// L679's side.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L674");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Facade for the link with ID "L675". It holds no fields, so there is nothing to initialise
    /// and no static constructor order to respect.
    /// </summary>
    public static class L675
    {
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.Slope;
            }
        }

        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.Length;
            }
        }

        /// <summary>
        /// XLength is forwarded as SALink reports it. Any sign convention for direction comes from
        /// SALink, not from this wrapper.
        /// </summary>
        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.XLength;
            }
        }

        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.YLength;
            }
        }
        
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.StartPoint;
            }
        }
        
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.MaxY;
            }
        }

        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L675");
            return link1.MaxInterceptY(dSlope);
        }


        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L675");
            return link1.MinInterceptY(dSlope);
        }   

        /// <summary>
        /// The regression slope here is independent of Slope above. Each is a separate forwarded
        /// read, and this wrapper never compares one with the other.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.LinearRegressionInterceptY;
            }
        }

        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L675");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// The ID argument can name a link outside L669..L679, because it goes straight to the
        /// SALink constructor rather than to one of these classes.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L675");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Facade for the link with ID "L676". It follows the identical pattern, bound to the "L676"
    /// literal.
    /// </summary>
    public static class L676
    {
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.Slope;
            }
        }

        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.Length;
            }
        }

        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.XLength;
            }
        }

        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.YLength;
            }
        }
        
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.StartPoint;
            }
        }
        
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.EndPoint;
            }
        }

        /// <summary>
        /// A fresh SALink("L676") per access means nothing persists between this read and a later
        /// MaxY read.
        /// </summary>
        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.MaxY;
            }
        }

        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L676");
            return link1.MaxInterceptY(dSlope);
        }


        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L676");
            return link1.MinInterceptY(dSlope);
        }   

        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// Forwards SALink's validity flag for "L676". A false result does not stop any other
        /// member here from running.
        /// </summary>
        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L676");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// Reversing arguments is not symmetric at this level. L676.HasIntersection("L677", true)
        /// extends L676, while L677.HasIntersection("L676", true) extends L677.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L676");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Facade for the link with ID "L677". Every member constructs its own SALink("L677").
    /// </summary>
    public static class L677
    {
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.Slope;
            }
        }

        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.Length;
            }
        }

        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.XLength;
            }
        }

        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.YLength;
            }
        }
        
        /// <summary>
        /// StartPoint forwards SALink("L677").StartPoint. The wrapper exposes no setter, so the
        /// point is only readable through this class.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.StartPoint;
            }
        }
        
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.MaxY;
            }
        }

        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L677");
            return link1.MaxInterceptY(dSlope);
        }


        /// <summary>
        /// The slope is passed through untouched, so a dSlope of 0 reaches SALink.MinInterceptY as
        /// 0 with no special case here.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L677");
            return link1.MinInterceptY(dSlope);
        }   

        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.LinearRegressionInterceptY;
            }
        }

        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L677");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// Two SALink objects are created per call, one for "L677" and one for link2Id. Neither is
        /// kept afterwards.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L677");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Facade for the link with ID "L678". It carries the same fourteen members, each bound to
    /// "L678".
    /// </summary>
    public static class L678
    {
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.Slope;
            }
        }

        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.Length;
            }
        }

        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.XLength;
            }
        }

        /// <summary>
        /// YLength is returned exactly as SALink("L678") reports it, with no rounding or sign
        /// change.
        /// </summary>
        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.YLength;
            }
        }
        
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.StartPoint;
            }
        }
        
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.MaxY;
            }
        }

        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L678");
            return link1.MaxInterceptY(dSlope);
        }


        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L678");
            return link1.MinInterceptY(dSlope);
        }   

        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.LinearRegressionSlope;
            }
        }

        /// <summary>
        /// Returns the regression intercept for "L678". It matches LinearRegressionSlope above only
        /// to the extent SALink derives both the same way per instance.
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.LinearRegressionInterceptY;
            }
        }

        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L678");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// The defaults mean L678.HasIntersection("L669") tests the two links as given, with
        /// neither extended.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L678");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Facade for the link with ID "L679". It is the same forwarding pattern and the last class in
    /// the namespace.
    /// </summary>
    public static class L679
    {
        public static double Slope
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.Slope;
            }
        }

        public static double Length
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.Length;
            }
        }

        public static double XLength
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.XLength;
            }
        }

        public static double YLength
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.YLength;
            }
        }
        
        public static SAPoint StartPoint
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.StartPoint;
            }
        }
        
        /// <summary>
        /// EndPoint is read from its own SALink("L679"), separate from the instance used for
        /// StartPoint.
        /// </summary>
        public static SAPoint EndPoint
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.MaxY;
            }
        }

        public static double MaxInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L679");
            return link1.MaxInterceptY(dSlope);
        }


        public static double MinInterceptY(double dSlope)
        {
            SALink link1 = new SALink("L679");
            return link1.MinInterceptY(dSlope);
        }   

        public static double LinearRegressionSlope
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// Each read builds a new SALink("L679"), so a check made here and a later Slope read use
        /// different instances.
        /// </summary>
        public static Boolean IsValid
        {
            get
            {
                SALink link1 = new SALink("L679");
                return link1.IsValid;
            }
        }
        
        /// <summary>
        /// Example: L679.HasIntersection("L669", true, true) asks new SALink("L679") about new
        /// SALink("L669") with both links extended. The result is whatever SALink.HasIntersection
        /// returns.
        /// </summary>
        public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
        {
            SALink link1 = new SALink("L679");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }


}
