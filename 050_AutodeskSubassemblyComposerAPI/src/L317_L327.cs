/*
 * Eleven static classes, L317 through L327, each forward read-only queries to an SALink built from
 * the class's own name as an id string. No class holds state. Every property getter and method
 * constructs a fresh SALink on each call and returns whatever that object reports, so nothing is
 * cached between reads. The classes differ only in the id literal they pass. That lets calling
 * code write L317.Slope instead of building an SALink itself.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Every member here passes the literal "L317". A class copied from this one needs each of its
    /// fourteen literals changed, because one missed string makes that member read another id's
    /// values.
    /// </summary>
    public static class L317 {
        /// <summary>
        /// Each read builds its own SALink. Reading Slope and then Length here therefore creates
        /// two separate instances, one per property access.
        /// </summary>
        public static double Slope{get =>new SALink("L317").Slope;}
        public static double Length{get =>new SALink("L317").Length;}
        public static double XLength{get =>new SALink("L317").XLength;}
        public static double YLength{get =>new SALink("L317").YLength;}
        /// <summary>
        /// StartPoint and EndPoint come from two separate SALink instances. Each returns the
        /// SAPoint yielded by its own instance's property.
        /// </summary>
        public static SAPoint StartPoint{get =>new SALink("L317").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L317").EndPoint;}
        public static double MinY{get =>new SALink("L317").MinY;}
        public static double MaxY{get =>new SALink("L317").MaxY;}
        /// <summary>
        /// dSlope is passed through unchanged to SALink.MaxInterceptY, and no range check happens
        /// at this level. MinInterceptY on the next line forwards its argument the same way.
        /// </summary>
        public static double MaxInterceptY(double dSlope){return new SALink("L317").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L317").MinInterceptY(dSlope);}
        public static double LinearRegressionSlope{get =>new SALink("L317").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L317").LinearRegressionInterceptY;}
        /// <summary>
        /// IsValid also goes through a fresh instance. Checking it first does not make later reads
        /// on this class share that instance.
        /// </summary>
        public static bool IsValid{get =>new SALink("L317").IsValid;}
        /// <summary>
        /// The link named by this class is always the first link and link2Id becomes the second.
        /// extendLink1 therefore applies to "L317" and extendLink2 to link2Id, and both default to
        /// false when omitted.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L317").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
    /// <summary>
    /// Uses the same delegation as L317 with the id "L318". For example, L318.MinInterceptY(0.02)
    /// builds SALink("L318") and returns that instance's MinInterceptY(0.02) result.
    /// </summary>
    public static class L318 {
        public static double Slope{get =>new SALink("L318").Slope;}
        public static double Length{get =>new SALink("L318").Length;}
        public static double XLength{get =>new SALink("L318").XLength;}
        public static double YLength{get =>new SALink("L318").YLength;}
        public static SAPoint StartPoint{get =>new SALink("L318").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L318").EndPoint;}
        public static double MinY{get =>new SALink("L318").MinY;}
        public static double MaxY{get =>new SALink("L318").MaxY;}
        public static double MaxInterceptY(double dSlope){return new SALink("L318").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L318").MinInterceptY(dSlope);}
        public static double LinearRegressionSlope{get =>new SALink("L318").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L318").LinearRegressionInterceptY;}
        public static bool IsValid{get =>new SALink("L318").IsValid;}
        /// <summary>
        /// For example, L318.HasIntersection("L319", true) constructs SALink("L318") and
        /// SALink("L319"). It then calls HasIntersection with extendLink1 true and extendLink2
        /// false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L318").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
    /// <summary>
    /// Being static, L319 cannot be instantiated or hold instance data. Every value is fetched
    /// fresh through a new SALink("L319").
    /// </summary>
    public static class L319 {
        public static double Slope{get =>new SALink("L319").Slope;}
        public static double Length{get =>new SALink("L319").Length;}
        public static double XLength{get =>new SALink("L319").XLength;}
        public static double YLength{get =>new SALink("L319").YLength;}
        public static SAPoint StartPoint{get =>new SALink("L319").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L319").EndPoint;}
        public static double MinY{get =>new SALink("L319").MinY;}
        public static double MaxY{get =>new SALink("L319").MaxY;}
        public static double MaxInterceptY(double dSlope){return new SALink("L319").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L319").MinInterceptY(dSlope);}
        /// <summary>
        /// LinearRegressionSlope and the intercept on the next line come from separate SALink
        /// instances. They match each other only as far as SALink("L319") gives the same results on
        /// each construction.
        /// </summary>
        public static double LinearRegressionSlope{get =>new SALink("L319").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L319").LinearRegressionInterceptY;}
        public static bool IsValid{get =>new SALink("L319").IsValid;}
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L319").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
    /// <summary>
    /// L320 exposes the same fourteen members with the same signatures as the other classes in this
    /// set, only with the id "L320".
    /// </summary>
    public static class L320 {
        public static double Slope{get =>new SALink("L320").Slope;}
        public static double Length{get =>new SALink("L320").Length;}
        public static double XLength{get =>new SALink("L320").XLength;}
        public static double YLength{get =>new SALink("L320").YLength;}
        public static SAPoint StartPoint{get =>new SALink("L320").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L320").EndPoint;}
        public static double MinY{get =>new SALink("L320").MinY;}
        public static double MaxY{get =>new SALink("L320").MaxY;}
        public static double MaxInterceptY(double dSlope){return new SALink("L320").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L320").MinInterceptY(dSlope);}
        public static double LinearRegressionSlope{get =>new SALink("L320").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L320").LinearRegressionInterceptY;}
        public static bool IsValid{get =>new SALink("L320").IsValid;}
        /// <summary>
        /// link2Id can name any id, including this class's own "L320". In that case the two
        /// arguments are separate SALink objects built from the same string.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L320").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
    /// <summary>
    /// Getters here are expression-bodied with no setters. Callers can read these values through
    /// L321 but never assign them.
    /// </summary>
    public static class L321 {
        public static double Slope{get =>new SALink("L321").Slope;}
        public static double Length{get =>new SALink("L321").Length;}
        public static double XLength{get =>new SALink("L321").XLength;}
        public static double YLength{get =>new SALink("L321").YLength;}
        public static SAPoint StartPoint{get =>new SALink("L321").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L321").EndPoint;}
        public static double MinY{get =>new SALink("L321").MinY;}
        public static double MaxY{get =>new SALink("L321").MaxY;}
        public static double MaxInterceptY(double dSlope){return new SALink("L321").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L321").MinInterceptY(dSlope);}
        public static double LinearRegressionSlope{get =>new SALink("L321").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L321").LinearRegressionInterceptY;}
        public static bool IsValid{get =>new SALink("L321").IsValid;}
        /// <summary>
        /// HasIntersection returns SALink's bool result directly. The extend flags are forwarded in
        /// the order given.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L321").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
    /// <summary>
    /// Same layout with the id "L322". As in the other classes, no member stores the SALink it
    /// creates.
    /// </summary>
    public static class L322 {
        public static double Slope{get =>new SALink("L322").Slope;}
        public static double Length{get =>new SALink("L322").Length;}
        public static double XLength{get =>new SALink("L322").XLength;}
        public static double YLength{get =>new SALink("L322").YLength;}
        public static SAPoint StartPoint{get =>new SALink("L322").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L322").EndPoint;}
        public static double MinY{get =>new SALink("L322").MinY;}
        public static double MaxY{get =>new SALink("L322").MaxY;}
        /// <summary>
        /// MaxInterceptY and MinInterceptY in L322 each forward dSlope to the matching SALink
        /// method. They do not share an instance, so one call never depends on the other.
        /// </summary>
        public static double MaxInterceptY(double dSlope){return new SALink("L322").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L322").MinInterceptY(dSlope);}
        public static double LinearRegressionSlope{get =>new SALink("L322").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L322").LinearRegressionInterceptY;}
        public static bool IsValid{get =>new SALink("L322").IsValid;}
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L322").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
    /// <summary>
    /// Same layout with the id "L323".
    /// </summary>
    public static class L323 {
        public static double Slope{get =>new SALink("L323").Slope;}
        public static double Length{get =>new SALink("L323").Length;}
        public static double XLength{get =>new SALink("L323").XLength;}
        public static double YLength{get =>new SALink("L323").YLength;}
        /// <summary>
        /// For example, reading L323.StartPoint and then L323.EndPoint constructs SALink("L323")
        /// twice, once per property.
        /// </summary>
        public static SAPoint StartPoint{get =>new SALink("L323").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L323").EndPoint;}
        public static double MinY{get =>new SALink("L323").MinY;}
        public static double MaxY{get =>new SALink("L323").MaxY;}
        public static double MaxInterceptY(double dSlope){return new SALink("L323").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L323").MinInterceptY(dSlope);}
        public static double LinearRegressionSlope{get =>new SALink("L323").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L323").LinearRegressionInterceptY;}
        public static bool IsValid{get =>new SALink("L323").IsValid;}
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L323").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
    /// <summary>
    /// Same layout with the id "L324".
    /// </summary>
    public static class L324 {
        public static double Slope{get =>new SALink("L324").Slope;}
        public static double Length{get =>new SALink("L324").Length;}
        public static double XLength{get =>new SALink("L324").XLength;}
        public static double YLength{get =>new SALink("L324").YLength;}
        public static SAPoint StartPoint{get =>new SALink("L324").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L324").EndPoint;}
        public static double MinY{get =>new SALink("L324").MinY;}
        public static double MaxY{get =>new SALink("L324").MaxY;}
        public static double MaxInterceptY(double dSlope){return new SALink("L324").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L324").MinInterceptY(dSlope);}
        public static double LinearRegressionSlope{get =>new SALink("L324").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L324").LinearRegressionInterceptY;}
        /// <summary>
        /// The other members of L324 do not consult IsValid. Each forwards to SALink on its own.
        /// </summary>
        public static bool IsValid{get =>new SALink("L324").IsValid;}
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L324").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
    /// <summary>
    /// Same layout with the id "L325".
    /// </summary>
    public static class L325 {
        public static double Slope{get =>new SALink("L325").Slope;}
        public static double Length{get =>new SALink("L325").Length;}
        public static double XLength{get =>new SALink("L325").XLength;}
        public static double YLength{get =>new SALink("L325").YLength;}
        public static SAPoint StartPoint{get =>new SALink("L325").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L325").EndPoint;}
        public static double MinY{get =>new SALink("L325").MinY;}
        public static double MaxY{get =>new SALink("L325").MaxY;}
        public static double MaxInterceptY(double dSlope){return new SALink("L325").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L325").MinInterceptY(dSlope);}
        /// <summary>
        /// The slope and intercept pair for "L325" is read through two constructions, one per
        /// property, like the other classes.
        /// </summary>
        public static double LinearRegressionSlope{get =>new SALink("L325").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L325").LinearRegressionInterceptY;}
        public static bool IsValid{get =>new SALink("L325").IsValid;}
        /// <summary>
        /// The second link is built only from the string link2Id. Nothing at this level checks that
        /// it names a different id from "L325".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L325").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
    /// <summary>
    /// Same layout with the id "L326".
    /// </summary>
    public static class L326 {
        public static double Slope{get =>new SALink("L326").Slope;}
        public static double Length{get =>new SALink("L326").Length;}
        public static double XLength{get =>new SALink("L326").XLength;}
        public static double YLength{get =>new SALink("L326").YLength;}
        public static SAPoint StartPoint{get =>new SALink("L326").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L326").EndPoint;}
        public static double MinY{get =>new SALink("L326").MinY;}
        public static double MaxY{get =>new SALink("L326").MaxY;}
        /// <summary>
        /// For "L326", a negative or zero dSlope is forwarded exactly as given, since this wrapper
        /// adds no handling of its own.
        /// </summary>
        public static double MaxInterceptY(double dSlope){return new SALink("L326").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L326").MinInterceptY(dSlope);}
        public static double LinearRegressionSlope{get =>new SALink("L326").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L326").LinearRegressionInterceptY;}
        public static bool IsValid{get =>new SALink("L326").IsValid;}
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L326").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
    /// <summary>
    /// Last class in the set, identical to the rest apart from the literal "L327".
    /// </summary>
    public static class L327 {
        public static double Slope{get =>new SALink("L327").Slope;}
        public static double Length{get =>new SALink("L327").Length;}
        public static double XLength{get =>new SALink("L327").XLength;}
        public static double YLength{get =>new SALink("L327").YLength;}
        public static SAPoint StartPoint{get =>new SALink("L327").StartPoint;}
        public static SAPoint EndPoint{get =>new SALink("L327").EndPoint;}
        public static double MinY{get =>new SALink("L327").MinY;}
        public static double MaxY{get =>new SALink("L327").MaxY;}
        public static double MaxInterceptY(double dSlope){return new SALink("L327").MaxInterceptY(dSlope);}
        public static double MinInterceptY(double dSlope){return new SALink("L327").MinInterceptY(dSlope);}
        public static double LinearRegressionSlope{get =>new SALink("L327").LinearRegressionSlope;}
        public static double LinearRegressionInterceptY{get =>new SALink("L327").LinearRegressionInterceptY;}
        public static bool IsValid{get =>new SALink("L327").IsValid;}
        /// <summary>
        /// For example, L327.HasIntersection("L317", false, true) builds SALink("L327") as the
        /// first link and SALink("L317") as the second. Only the second link's extend flag is set.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false){return new SALink("L327").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);}
    }
}
