/*
 * Exposes eleven static classes, and each forwards geometry queries to an SALink built from one
 * fixed id string that matches its class name. Every property and method constructs a new SALink
 * on each call and returns that object's member of the same name. Nothing is cached or shared
 * between calls, so no call order is required. HasIntersection is the only member that takes a
 * second link: it wraps the caller's id in its own SALink and passes the two extend flags through
 * unchanged.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Holds no fields. Each member below builds its own SALink from the literal "L955", so reading
    /// Slope and then Length creates two separate SALink objects. When this class is copied for
    /// another id, every literal inside it must be changed, because one missed literal would make
    /// that member quietly report a different link.
    /// </summary>
    public static class L955
    {
        /// <summary>
        /// Returns whatever SALink reports for "L955" at the moment of the call; a later read may
        /// reflect a different state of that link.
        /// </summary>
        public static double Slope => new SALink("L955").Slope;
        public static double Length => new SALink("L955").Length;
        public static double XLength => new SALink("L955").XLength;
        public static double YLength => new SALink("L955").YLength;

        /// <summary>
        /// StartPoint and EndPoint each construct their own SALink, so reading both endpoints costs
        /// two constructions rather than one.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L955").StartPoint;
        public static SAPoint EndPoint => new SALink("L955").EndPoint;
        
        public static double MinY => new SALink("L955").MinY;
        public static double MaxY => new SALink("L955").MaxY;
        
        /// <summary>
        /// dSlope reaches SALink unchanged; this wrapper does no range or NaN check, so any
        /// handling of odd slopes is left to SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L955").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L955").MinInterceptY(dSlope);
        
        /// <summary>
        /// The slope and intercept come from two separate SALink objects, so a caller that needs a
        /// matched pair reads them in two independent calls.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L955").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L955").LinearRegressionInterceptY;
        
        /// <summary>
        /// No member of this class checks IsValid before forwarding, so a caller that wants to
        /// guard the other queries must read this first.
        /// </summary>
        public static bool IsValid => new SALink("L955").IsValid;
        /// <summary>
        /// The first link is always "L955", and link2Id goes straight to the SALink constructor
        /// with no null or empty check here. extendLink1 applies to this class's link and
        /// extendLink2 to the other one. For example, L955.HasIntersection("L960", true) becomes
        /// new SALink("L955").HasIntersection(new SALink("L960"), true, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L955").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Same forwarding shape as the class above, keyed on "L956"; every one of its members uses
    /// that literal.
    /// </summary>
    public static class L956
    {
        public static double Slope => new SALink("L956").Slope;
        public static double Length => new SALink("L956").Length;
        public static double XLength => new SALink("L956").XLength;
        public static double YLength => new SALink("L956").YLength;

        /// <summary>
        /// Each endpoint read for "L956" creates a new SALink and returns its SAPoint directly.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L956").StartPoint;
        public static SAPoint EndPoint => new SALink("L956").EndPoint;
        
        public static double MinY => new SALink("L956").MinY;
        public static double MaxY => new SALink("L956").MaxY;
        
        public static double MaxInterceptY(double dSlope) => new SALink("L956").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L956").MinInterceptY(dSlope);
        
        public static double LinearRegressionSlope => new SALink("L956").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L956").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink("L956").IsValid;
        /// <summary>
        /// Passing "L956" as link2Id makes both arguments refer to this same id, in two distinct
        /// SALink objects.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L956").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Wraps the id "L957". Since the class has no state, concurrent callers each get their own
    /// SALink instances from these members.
    /// </summary>
    public static class L957
    {
        public static double Slope => new SALink("L957").Slope;
        public static double Length => new SALink("L957").Length;
        public static double XLength => new SALink("L957").XLength;
        public static double YLength => new SALink("L957").YLength;

        public static SAPoint StartPoint => new SALink("L957").StartPoint;
        public static SAPoint EndPoint => new SALink("L957").EndPoint;
        
        public static double MinY => new SALink("L957").MinY;
        public static double MaxY => new SALink("L957").MaxY;
        
        /// <summary>
        /// The dSlope argument is forwarded positionally to the SALink method of the same name for
        /// "L957".
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L957").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L957").MinInterceptY(dSlope);
        
        public static double LinearRegressionSlope => new SALink("L957").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L957").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink("L957").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L957").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Wraps "L958" in the same way; changing the id means editing each literal below, since there
    /// is no shared constant.
    /// </summary>
    public static class L958
    {
        public static double Slope => new SALink("L958").Slope;
        public static double Length => new SALink("L958").Length;
        public static double XLength => new SALink("L958").XLength;
        public static double YLength => new SALink("L958").YLength;

        public static SAPoint StartPoint => new SALink("L958").StartPoint;
        public static SAPoint EndPoint => new SALink("L958").EndPoint;
        
        /// <summary>
        /// MinY and MaxY are read from two separately built links for "L958".
        /// </summary>
        public static double MinY => new SALink("L958").MinY;
        public static double MaxY => new SALink("L958").MaxY;
        
        public static double MaxInterceptY(double dSlope) => new SALink("L958").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L958").MinInterceptY(dSlope);
        
        public static double LinearRegressionSlope => new SALink("L958").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L958").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink("L958").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L958").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Forwarding class for "L959"; its members differ from the neighbouring classes only in this
    /// literal.
    /// </summary>
    public static class L959
    {
        public static double Slope => new SALink("L959").Slope;
        public static double Length => new SALink("L959").Length;
        public static double XLength => new SALink("L959").XLength;
        public static double YLength => new SALink("L959").YLength;

        public static SAPoint StartPoint => new SALink("L959").StartPoint;
        public static SAPoint EndPoint => new SALink("L959").EndPoint;
        
        public static double MinY => new SALink("L959").MinY;
        public static double MaxY => new SALink("L959").MaxY;
        
        public static double MaxInterceptY(double dSlope) => new SALink("L959").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L959").MinInterceptY(dSlope);
        
        /// <summary>
        /// Each regression value read here constructs a fresh SALink for "L959".
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L959").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L959").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink("L959").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L959").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Wraps "L960". All members are expression-bodied, so each access evaluates the constructor
    /// anew.
    /// </summary>
    public static class L960
    {
        public static double Slope => new SALink("L960").Slope;
        public static double Length => new SALink("L960").Length;
        public static double XLength => new SALink("L960").XLength;
        public static double YLength => new SALink("L960").YLength;

        public static SAPoint StartPoint => new SALink("L960").StartPoint;
        public static SAPoint EndPoint => new SALink("L960").EndPoint;
        
        public static double MinY => new SALink("L960").MinY;
        public static double MaxY => new SALink("L960").MaxY;
        
        public static double MaxInterceptY(double dSlope) => new SALink("L960").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L960").MinInterceptY(dSlope);
        
        public static double LinearRegressionSlope => new SALink("L960").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L960").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink("L960").IsValid;
        /// <summary>
        /// With both flags left at their false defaults, this forwards new
        /// SALink("L960").HasIntersection(new SALink(link2Id), false, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L960").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Forwarding class for "L961"; no member keeps or reuses an SALink between calls.
    /// </summary>
    public static class L961
    {
        public static double Slope => new SALink("L961").Slope;
        public static double Length => new SALink("L961").Length;
        public static double XLength => new SALink("L961").XLength;
        public static double YLength => new SALink("L961").YLength;

        public static SAPoint StartPoint => new SALink("L961").StartPoint;
        public static SAPoint EndPoint => new SALink("L961").EndPoint;
        
        public static double MinY => new SALink("L961").MinY;
        public static double MaxY => new SALink("L961").MaxY;
        
        /// <summary>
        /// The two intercept methods take the same dSlope, but each builds its own link for "L961".
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L961").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L961").MinInterceptY(dSlope);
        
        public static double LinearRegressionSlope => new SALink("L961").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L961").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink("L961").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L961").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Wraps "L962" with the same fourteen forwarding members as the other classes in this file.
    /// </summary>
    public static class L962
    {
        public static double Slope => new SALink("L962").Slope;
        public static double Length => new SALink("L962").Length;
        public static double XLength => new SALink("L962").XLength;
        public static double YLength => new SALink("L962").YLength;

        public static SAPoint StartPoint => new SALink("L962").StartPoint;
        public static SAPoint EndPoint => new SALink("L962").EndPoint;
        
        public static double MinY => new SALink("L962").MinY;
        public static double MaxY => new SALink("L962").MaxY;
        
        public static double MaxInterceptY(double dSlope) => new SALink("L962").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L962").MinInterceptY(dSlope);
        
        public static double LinearRegressionSlope => new SALink("L962").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L962").LinearRegressionInterceptY;
        
        /// <summary>
        /// IsValid for "L962" is read from a newly constructed link, so a true result does not
        /// carry over to the next call's object.
        /// </summary>
        public static bool IsValid => new SALink("L962").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L962").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Forwarding class for "L963"; every literal inside must stay equal to this id.
    /// </summary>
    public static class L963
    {
        public static double Slope => new SALink("L963").Slope;
        public static double Length => new SALink("L963").Length;
        public static double XLength => new SALink("L963").XLength;
        public static double YLength => new SALink("L963").YLength;

        public static SAPoint StartPoint => new SALink("L963").StartPoint;
        public static SAPoint EndPoint => new SALink("L963").EndPoint;
        
        public static double MinY => new SALink("L963").MinY;
        public static double MaxY => new SALink("L963").MaxY;
        
        /// <summary>
        /// MaxInterceptY and MinInterceptY pass dSlope through for "L963" without changing or
        /// validating it.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L963").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L963").MinInterceptY(dSlope);
        
        public static double LinearRegressionSlope => new SALink("L963").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L963").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink("L963").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L963").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Wraps "L964". Its members return SALink results directly, with no conversion or rounding
    /// here.
    /// </summary>
    public static class L964
    {
        public static double Slope => new SALink("L964").Slope;
        public static double Length => new SALink("L964").Length;
        public static double XLength => new SALink("L964").XLength;
        public static double YLength => new SALink("L964").YLength;

        public static SAPoint StartPoint => new SALink("L964").StartPoint;
        public static SAPoint EndPoint => new SALink("L964").EndPoint;
        
        public static double MinY => new SALink("L964").MinY;
        public static double MaxY => new SALink("L964").MaxY;
        
        public static double MaxInterceptY(double dSlope) => new SALink("L964").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L964").MinInterceptY(dSlope);
        
        public static double LinearRegressionSlope => new SALink("L964").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L964").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink("L964").IsValid;
        /// <summary>
        /// The second link is built from link2Id on every call, so the other id is looked up afresh
        /// each time.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L964").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Last forwarding class in the file, keyed on "L965".
    /// </summary>
    public static class L965
    {
        public static double Slope => new SALink("L965").Slope;
        public static double Length => new SALink("L965").Length;
        public static double XLength => new SALink("L965").XLength;
        public static double YLength => new SALink("L965").YLength;

        /// <summary>
        /// Endpoint reads for "L965" return the SAPoint from a fresh SALink each time.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L965").StartPoint;
        public static SAPoint EndPoint => new SALink("L965").EndPoint;
        
        public static double MinY => new SALink("L965").MinY;
        public static double MaxY => new SALink("L965").MaxY;
        
        public static double MaxInterceptY(double dSlope) => new SALink("L965").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L965").MinInterceptY(dSlope);
        
        public static double LinearRegressionSlope => new SALink("L965").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L965").LinearRegressionInterceptY;
        
        public static bool IsValid => new SALink("L965").IsValid;
        /// <summary>
        /// The argument order mirrors the other classes: "L965" is always the first link, and
        /// extendLink1 refers to it.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => 
            new SALink("L965").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
