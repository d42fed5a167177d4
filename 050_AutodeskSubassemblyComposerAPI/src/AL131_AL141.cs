using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Script-facing wrapper for the link id "AL131". Every member builds a fresh SALink from that
    /// string on each access, so nothing is cached. Two reads, such as StartPoint then EndPoint,
    /// come from two separate instances. The id string is repeated in all fourteen members and must
    /// match the class name in each of them.
    /// </summary>
    public static class AL131 {
        /// <summary>
        /// Each read of any member here builds its own SALink. A script that needs several values
        /// of this link creates one instance per value read.
        /// </summary>
        public static double Slope => (new SALink("AL131")).Slope; // will return AL131's slope as determined by its end points
        public static double Length => (new SALink("AL131")).Length; // will return AL131's Length as determined by its end points
        public static double XLength => (new SALink("AL131")).XLength; // will return AL131's XLength as determined by its end points
        public static double YLength => (new SALink("AL131")).YLength; // will return AL131's YLength as determined by its end points
        public static SAPoint StartPoint => (new SALink("AL131")).StartPoint; // will return AL131's Start Point as determined by its File Elements
        public static SAPoint EndPoint => (new SALink("AL131")).EndPoint; // will return AL131's End Point as determined by its File Elements
        public static double MinY => (new SALink("AL131")).MinY;  // will return AL131's lowest Y value as determined by its end points
        public static double MaxY => (new SALink("AL131")).MaxY; // will return AL131's highest Y value as determined by its end points
        /// <summary>
        /// dSlope is passed through unchanged to a new SALink built for AL131, and any check on its
        /// range is left to SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => (new SALink("AL131")).MaxInterceptY(dSlope);
        /// <summary>
        /// Same forwarding as MaxInterceptY with the same dSlope rule. A script that reads both
        /// gets them from two separate SALink instances.
        /// </summary>
        public static double MinInterceptY(double dSlope) => (new SALink("AL131")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("AL131")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
        public static double LinearRegressionInterceptY => (new SALink("AL131")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
        public static bool IsValid => (new SALink("AL131")).IsValid; // will return whether the AL has a Target
        /// <summary>
        /// AL131 is always the first link here. link2Id is handed unchanged to a second new SALink,
        /// so extendLink1 applies to AL131 and extendLink2 applies to the link named by link2Id.
        /// Both flags default to false, so a call with only an id tests the two links as they are.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL131").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Same pattern as AL131 for the id "AL132". All fourteen members must carry "AL132" so that
    /// each reads the link this class is named for.
    /// </summary>
    public static class AL132 {
       public static double Slope => (new SALink("AL132")).Slope; // will return AL132's slope as determined by its end points
       public static double Length => (new SALink("AL132")).Length; // will return AL132's Length as determined by its end points
       public static double XLength => (new SALink("AL132")).XLength; // will return AL132's XLength as determined by its end points
       public static double YLength => (new SALink("AL132")).YLength; // will return AL132's YLength as determined by its end points
       public static SAPoint StartPoint => (new SALink("AL132")).StartPoint; // will return AL132's Start Point as determined by its File Elements
       public static SAPoint EndPoint => (new SALink("AL132")).EndPoint; // will return AL132's End Point as determined by its File Elements
       public static double MinY => (new SALink("AL132")).MinY;  // will return AL132's lowest Y value as determined by its end points
       public static double MaxY => (new SALink("AL132")).MaxY; // will return AL132's highest Y value as determined by its end points
       public static double MaxInterceptY(double dSlope) => (new SALink("AL132")).MaxInterceptY(dSlope);
       public static double MinInterceptY(double dSlope) => (new SALink("AL132")).MinInterceptY(dSlope);
       public static double LinearRegressionSlope => (new SALink("AL132")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
       public static double LinearRegressionInterceptY => (new SALink("AL132")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
       public static bool IsValid => (new SALink("AL132")).IsValid; // will return whether the AL has a Target
       /// <summary>
       /// AL132 is always the first link, so extendLink1 extends AL132 and extendLink2 extends the
       /// link named by link2Id.
       /// </summary>
       public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL132").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Same pattern as AL131 for the id "AL133". All fourteen members must carry "AL133" so that
    /// each reads the link this class is named for.
    /// </summary>
    public static class AL133 {
       public static double Slope => (new SALink("AL133")).Slope; // will return AL133's slope as determined by its end points
       public static double Length => (new SALink("AL133")).Length; // will return AL133's Length as determined by its end points
       public static double XLength => (new SALink("AL133")).XLength; // will return AL133's XLength as determined by its end points
       public static double YLength => (new SALink("AL133")).YLength; // will return AL133's YLength as determined by its end points
       public static SAPoint StartPoint => (new SALink("AL133")).StartPoint; // will return AL133's Start Point as determined by its File Elements
       public static SAPoint EndPoint => (new SALink("AL133")).EndPoint; // will return AL133's End Point as determined by its File Elements
       public static double MinY => (new SALink("AL133")).MinY;  // will return AL133's lowest Y value as determined by its end points
       public static double MaxY => (new SALink("AL133")).MaxY; // will return AL133's highest Y value as determined by its end points
       public static double MaxInterceptY(double dSlope) => (new SALink("AL133")).MaxInterceptY(dSlope);
       public static double MinInterceptY(double dSlope) => (new SALink("AL133")).MinInterceptY(dSlope);
       public static double LinearRegressionSlope => (new SALink("AL133")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
       public static double LinearRegressionInterceptY => (new SALink("AL133")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
       public static bool IsValid => (new SALink("AL133")).IsValid; // will return whether the AL has a Target
       /// <summary>
       /// AL133 is always the first link, so extendLink1 extends AL133 and extendLink2 extends the
       /// link named by link2Id.
       /// </summary>
       public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL133").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Same pattern as AL131 for the id "AL134". All fourteen members must carry "AL134" so that
    /// each reads the link this class is named for.
    /// </summary>
    public static class AL134 {
       public static double Slope => (new SALink("AL134")).Slope; // will return AL134's slope as determined by its end points
       public static double Length => (new SALink("AL134")).Length; // will return AL134's Length as determined by its end points
       public static double XLength => (new SALink("AL134")).XLength; // will return AL134's XLength as determined by its end points
       public static double YLength => (new SALink("AL134")).YLength; // will return AL134's YLength as determined by its end points
       public static SAPoint StartPoint => (new SALink("AL134")).StartPoint; // will return AL134's Start Point as determined by its File Elements
       public static SAPoint EndPoint => (new SALink("AL134")).EndPoint; // will return AL134's End Point as determined by its File Elements
       public static double MinY => (new SALink("AL134")).MinY;  // will return AL134's lowest Y value as determined by its end points
       public static double MaxY => (new SALink("AL134")).MaxY; // will return AL134's highest Y value as determined by its end points
       public static double MaxInterceptY(double dSlope) => (new SALink("AL134")).MaxInterceptY(dSlope);
       public static double MinInterceptY(double dSlope) => (new SALink("AL134")).MinInterceptY(dSlope);
       public static double LinearRegressionSlope => (new SALink("AL134")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
       public static double LinearRegressionInterceptY => (new SALink("AL134")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
       public static bool IsValid => (new SALink("AL134")).IsValid; // will return whether the AL has a Target
       /// <summary>
       /// AL134 is always the first link, so extendLink1 extends AL134 and extendLink2 extends the
       /// link named by link2Id.
       /// </summary>
       public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL134").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Same pattern as AL131 for the id "AL135". All fourteen members must carry "AL135" so that
    /// each reads the link this class is named for.
    /// </summary>
    public static class AL135 {
       public static double Slope => (new SALink("AL135")).Slope; // will return AL135's slope as determined by its end points
       public static double Length => (new SALink("AL135")).Length; // will return AL135's Length as determined by its end points
       public static double XLength => (new SALink("AL135")).XLength; // will return AL135's XLength as determined by its end points
       public static double YLength => (new SALink("AL135")).YLength; // will return AL135's YLength as determined by its end points
       public static SAPoint StartPoint => (new SALink("AL135")).StartPoint; // will return AL135's Start Point as determined by its File Elements
       public static SAPoint EndPoint => (new SALink("AL135")).EndPoint; // will return AL135's End Point as determined by its File Elements
       public static double MinY => (new SALink("AL135")).MinY;  // will return AL135's lowest Y value as determined by its end points
       public static double MaxY => (new SALink("AL135")).MaxY; // will return AL135's highest Y value as determined by its end points
       public static double MaxInterceptY(double dSlope) => (new SALink("AL135")).MaxInterceptY(dSlope);
       public static double MinInterceptY(double dSlope) => (new SALink("AL135")).MinInterceptY(dSlope);
       public static double LinearRegressionSlope => (new SALink("AL135")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
       public static double LinearRegressionInterceptY => (new SALink("AL135")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
       public static bool IsValid => (new SALink("AL135")).IsValid; // will return whether the AL has a Target
       /// <summary>
       /// AL135 is always the first link, so extendLink1 extends AL135 and extendLink2 extends the
       /// link named by link2Id.
       /// </summary>
       public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL135").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Same pattern as AL131 for the id "AL136". All fourteen members must carry "AL136" so that
    /// each reads the link this class is named for.
    /// </summary>
    public static class AL136 {
       public static double Slope => (new SALink("AL136")).Slope; // will return AL136's slope as determined by its end points
       public static double Length => (new SALink("AL136")).Length; // will return AL136's Length as determined by its end points
       public static double XLength => (new SALink("AL136")).XLength; // will return AL136's XLength as determined by its end points
       public static double YLength => (new SALink("AL136")).YLength; // will return AL136's YLength as determined by its end points
       public static SAPoint StartPoint => (new SALink("AL136")).StartPoint; // will return AL136's Start Point as determined by its File Elements
       public static SAPoint EndPoint => (new SALink("AL136")).EndPoint; // will return AL136's End Point as determined by its File Elements
       public static double MinY => (new SALink("AL136")).MinY;  // will return AL136's lowest Y value as determined by its end points
       public static double MaxY => (new SALink("AL136")).MaxY; // will return AL136's highest Y value as determined by its end points
       public static double MaxInterceptY(double dSlope) => (new SALink("AL136")).MaxInterceptY(dSlope);
       public static double MinInterceptY(double dSlope) => (new SALink("AL136")).MinInterceptY(dSlope);
       public static double LinearRegressionSlope => (new SALink("AL136")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
       public static double LinearRegressionInterceptY => (new SALink("AL136")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
       public static bool IsValid => (new SALink("AL136")).IsValid; // will return whether the AL has a Target
       /// <summary>
       /// AL136 is always the first link, so extendLink1 extends AL136 and extendLink2 extends the
       /// link named by link2Id.
       /// </summary>
       public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL136").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Same pattern as AL131 for the id "AL137". All fourteen members must carry "AL137" so that
    /// each reads the link this class is named for.
    /// </summary>
    public static class AL137 {
       public static double Slope => (new SALink("AL137")).Slope; // will return AL137's slope as determined by its end points
       public static double Length => (new SALink("AL137")).Length; // will return AL137's Length as determined by its end points
       public static double XLength => (new SALink("AL137")).XLength; // will return AL137's XLength as determined by its end points
       public static double YLength => (new SALink("AL137")).YLength; // will return AL137's YLength as determined by its end points
       public static SAPoint StartPoint => (new SALink("AL137")).StartPoint; // will return AL137's Start Point as determined by its File Elements
       public static SAPoint EndPoint => (new SALink("AL137")).EndPoint; // will return AL137's End Point as determined by its File Elements
       public static double MinY => (new SALink("AL137")).MinY;  // will return AL137's lowest Y value as determined by its end points
       public static double MaxY => (new SALink("AL137")).MaxY; // will return AL137's highest Y value as determined by its end points
       public static double MaxInterceptY(double dSlope) => (new SALink("AL137")).MaxInterceptY(dSlope);
       public static double MinInterceptY(double dSlope) => (new SALink("AL137")).MinInterceptY(dSlope);
       public static double LinearRegressionSlope => (new SALink("AL137")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
       public static double LinearRegressionInterceptY => (new SALink("AL137")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
       public static bool IsValid => (new SALink("AL137")).IsValid; // will return whether the AL has a Target
       /// <summary>
       /// AL137 is always the first link, so extendLink1 extends AL137 and extendLink2 extends the
       /// link named by link2Id.
       /// </summary>
       public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL137").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Same pattern as AL131 for the id "AL138". All fourteen members must carry "AL138" so that
    /// each reads the link this class is named for.
    /// </summary>
    public static class AL138 {
       public static double Slope => (new SALink("AL138")).Slope; // will return AL138's slope as determined by its end points
       public static double Length => (new SALink("AL138")).Length; // will return AL138's Length as determined by its end points
       public static double XLength => (new SALink("AL138")).XLength; // will return AL138's XLength as determined by its end points
       public static double YLength => (new SALink("AL138")).YLength; // will return AL138's YLength as determined by its end points
       public static SAPoint StartPoint => (new SALink("AL138")).StartPoint; // will return AL138's Start Point as determined by its File Elements
       public static SAPoint EndPoint => (new SALink("AL138")).EndPoint; // will return AL138's End Point as determined by its File Elements
       public static double MinY => (new SALink("AL138")).MinY;  // will return AL138's lowest Y value as determined by its end points
       public static double MaxY => (new SALink("AL138")).MaxY; // will return AL138's highest Y value as determined by its end points
       public static double MaxInterceptY(double dSlope) => (new SALink("AL138")).MaxInterceptY(dSlope);
       public static double MinInterceptY(double dSlope) => (new SALink("AL138")).MinInterceptY(dSlope);
       public static double LinearRegressionSlope => (new SALink("AL138")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
       public static double LinearRegressionInterceptY => (new SALink("AL138")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
       public static bool IsValid => (new SALink("AL138")).IsValid; // will return whether the AL has a Target
       /// <summary>
       /// AL138 is always the first link, so extendLink1 extends AL138 and extendLink2 extends the
       /// link named by link2Id.
       /// </summary>
       public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL138").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Same pattern as AL131 for the id "AL139". All fourteen members must carry "AL139" so that
    /// each reads the link this class is named for.
    /// </summary>
    public static class AL139 {
       public static double Slope => (new SALink("AL139")).Slope; // will return AL139's slope as determined by its end points
       public static double Length => (new SALink("AL139")).Length; // will return AL139's Length as determined by its end points
       public static double XLength => (new SALink("AL139")).XLength; // will return AL139's XLength as determined by its end points
       public static double YLength => (new SALink("AL139")).YLength; // will return AL139's YLength as determined by its end points
       public static SAPoint StartPoint => (new SALink("AL139")).StartPoint; // will return AL139's Start Point as determined by its File Elements
       public static SAPoint EndPoint => (new SALink("AL139")).EndPoint; // will return AL139's End Point as determined by its File Elements
       public static double MinY => (new SALink("AL139")).MinY;  // will return AL139's lowest Y value as determined by its end points
       public static double MaxY => (new SALink("AL139")).MaxY; // will return AL139's highest Y value as determined by its end points
       public static double MaxInterceptY(double dSlope) => (new SALink("AL139")).MaxInterceptY(dSlope);
       public static double MinInterceptY(double dSlope) => (new SALink("AL139")).MinInterceptY(dSlope);
       public static double LinearRegressionSlope => (new SALink("AL139")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
       public static double LinearRegressionInterceptY => (new SALink("AL139")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
       public static bool IsValid => (new SALink("AL139")).IsValid; // will return whether the AL has a Target
       /// <summary>
       /// AL139 is always the first link, so extendLink1 extends AL139 and extendLink2 extends the
       /// link named by link2Id.
       /// </summary>
       public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL139").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Same pattern as AL131 for the id "AL140". All fourteen members must carry "AL140" so that
    /// each reads the link this class is named for.
    /// </summary>
    public static class AL140 {
       public static double Slope => (new SALink("AL140")).Slope; // will return AL140's slope as determined by its end points
       public static double Length => (new SALink("AL140")).Length; // will return AL140's Length as determined by its end points
       public static double XLength => (new SALink("AL140")).XLength; // will return AL140's XLength as determined by its end points
       public static double YLength => (new SALink("AL140")).YLength; // will return AL140's YLength as determined by its end points
       public static SAPoint StartPoint => (new SALink("AL140")).StartPoint; // will return AL140's Start Point as determined by its File Elements
       public static SAPoint EndPoint => (new SALink("AL140")).EndPoint; // will return AL140's End Point as determined by its File Elements
       public static double MinY => (new SALink("AL140")).MinY;  // will return AL140's lowest Y value as determined by its end points
       public static double MaxY => (new SALink("AL140")).MaxY; // will return AL140's highest Y value as determined by its end points
       public static double MaxInterceptY(double dSlope) => (new SALink("AL140")).MaxInterceptY(dSlope);
       public static double MinInterceptY(double dSlope) => (new SALink("AL140")).MinInterceptY(dSlope);
       public static double LinearRegressionSlope => (new SALink("AL140")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
       public static double LinearRegressionInterceptY => (new SALink("AL140")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
       public static bool IsValid => (new SALink("AL140")).IsValid; // will return whether the AL has a Target
       /// <summary>
       /// AL140 is always the first link, so extendLink1 extends AL140 and extendLink2 extends the
       /// link named by link2Id.
       /// </summary>
       public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL140").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    
    /// <summary>
    /// Same pattern as AL131 for the id "AL141". All fourteen members must carry "AL141" so that
    /// each reads the link this class is named for. Like the others, it builds a new SALink on
    /// every access.
    /// </summary>
    public static class AL141 {
        public static double Slope => (new SALink("AL141")).Slope; // will return AL141's slope as determined by its end points
        public static double Length => (new SALink("AL141")).Length; // will return AL141's Length as determined by its end points
        public static double XLength => (new SALink("AL141")).XLength; // will return AL141's XLength as determined by its end points
        public static double YLength => (new SALink("AL141")).YLength; // will return AL141's YLength as determined by its end points
        public static SAPoint StartPoint => (new SALink("AL141")).StartPoint; // will return AL141's Start Point as determined by its File Elements
        public static SAPoint EndPoint => (new SALink("AL141")).EndPoint; // will return AL141's End Point as determined by its File Elements
        public static double MinY => (new SALink("AL141")).MinY;  // will return AL141's lowest Y value as determined by its end points
        public static double MaxY => (new SALink("AL141")).MaxY; // will return AL141's highest Y value as determined by its end points
        /// <summary>
        /// dSlope is forwarded unchanged to a new SALink for AL141, as in every other class here.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => (new SALink("AL141")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("AL141")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("AL141")).LinearRegressionSlope; // will return the linear regression slope of the points that make a Dual-Category AL
        public static double LinearRegressionInterceptY => (new SALink("AL141")).LinearRegressionInterceptY; // will return the linear regression Y Intercept of the points that make a Dual-Category AL
        public static bool IsValid => (new SALink("AL141")).IsValid; // will return whether the AL has a Target
        /// <summary>
        /// AL141 is always the first link, so extendLink1 extends AL141 and extendLink2 extends the
        /// link named by link2Id. Both flags default to false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL141").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
