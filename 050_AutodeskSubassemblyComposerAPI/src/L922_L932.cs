/*
 * Gives read-only, id-bound access to eleven links, L922 through L932, through eleven static
 * classes with the same fourteen members. Each member builds a new SALink from its class's own id
 * string and returns the matching SALink property or method result unchanged. None of these
 * classes holds a field or caches a value between calls. HasIntersection is the only member that
 * takes a second link: it names that link by id and constructs it next to the class's own link
 * before asking the first to test against the second. These classes impose no call order of their
 * own.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.API;


namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This API provides link based API for [L922] data.
    /// </summary>
    public static class L922 {
        
        /// <summary>
        /// Each read constructs a new SALink for "L922" and returns its Slope. The class keeps no
        /// field, so repeated reads never share one SALink instance and nothing is cached here.
        /// </summary>
        public static double Slope {
            get { return new SALink("L922").Slope; }
        }
                
        /// <summary>
        /// Length comes straight from a fresh SALink for "L922". Any unit or sign rule is whatever
        /// SALink.Length applies, since this getter adds no arithmetic.
        /// </summary>
        public static double Length {
            get { return new SALink("L922").Length; }
        }
                
        public static double XLength {
            get { return new SALink("L922").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L922").YLength; }
        }
                
        /// <summary>
        /// StartPoint and EndPoint are read through two separate SALink objects, so taking both
        /// points costs two constructions for the same id.
        /// </summary>
        public static SAPoint StartPoint {
            get { return new SALink("L922").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L922").EndPoint; }
        }
                
        public static double MinY {
            get { return new SALink("L922").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L922").MaxY; }
        }
                
        /// <summary>
        /// The caller's dSlope is passed on unchanged. MaxInterceptY(0.02) here asks a new SALink
        /// for "L922" to evaluate with 0.02, and no range check is made at this level.
        /// </summary>
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L922").MaxInterceptY(dSlope);
        }
                
        public static double MinInterceptY(double dSlope) {
            return new SALink("L922").MinInterceptY(dSlope);
        }
                
        public static double LinearRegressionSlope {
            get { return new SALink("L922").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L922").LinearRegressionInterceptY; }
        }
                
        /// <summary>
        /// IsValid is forwarded like the other properties. This class does not consult it before
        /// serving Slope, Length or the other values, so any guard has to come from the caller or
        /// from SALink itself.
        /// </summary>
        public static bool IsValid {
            get { return new SALink("L922").IsValid; }
        }
                
        /// <summary>
        /// Tests this class's link against another link named only by its id string. Both extend
        /// flags default to false, so HasIntersection("L930") compares L922 and L930 with false
        /// passed for both flags.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            // link1 is always bound to "L922", the class's own id, whatever link2Id is given.
            SALink link1 = new SALink("L922");
            // link2Id is not checked here. It is handed to the SALink constructor as given,
            // including a value equal to "L922".
            SALink link2 = new SALink(link2Id);
            // extendLink1 and extendLink2 keep their positions in the call to
            // link1.HasIntersection, so the first flag goes with this class's link and the second
            // with the link named by link2Id.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    
    /// <summary>
    /// This API provides link based API for [L923] data.
    /// </summary>
    public static class L923 {
        
        /// <summary>
        /// Every member of L923 builds its SALink from the literal "L923". Keep each literal
        /// matching the class name when editing, or that member would report another link's data.
        /// </summary>
        public static double Slope {
            get { return new SALink("L923").Slope; }
        }
                
        public static double Length {
            get { return new SALink("L923").Length; }
        }
                
        public static double XLength {
            get { return new SALink("L923").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L923").YLength; }
        }
                
        public static SAPoint StartPoint {
            get { return new SALink("L923").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L923").EndPoint; }
        }
                
        public static double MinY {
            get { return new SALink("L923").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L923").MaxY; }
        }
                
        /// <summary>
        /// For example, L923.MaxInterceptY(-0.5) constructs SALink("L923") and returns its
        /// MaxInterceptY(-0.5) as is.
        /// </summary>
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L923").MaxInterceptY(dSlope);
        }
                
        /// <summary>
        /// MinInterceptY mirrors MaxInterceptY: the same dSlope is passed through, and only the
        /// SALink method called differs.
        /// </summary>
        public static double MinInterceptY(double dSlope) {
            return new SALink("L923").MinInterceptY(dSlope);
        }
                
        public static double LinearRegressionSlope {
            get { return new SALink("L923").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L923").LinearRegressionInterceptY; }
        }
                
        public static bool IsValid {
            get { return new SALink("L923").IsValid; }
        }
                
        /// <summary>
        /// The pattern is the same as in the other classes, with "L923" fixed as the first link.
        /// L923.HasIntersection("L922", true) passes true for extendLink1 and the default false for
        /// extendLink2.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L923");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    
    /// <summary>
    /// This API provides link based API for [L924] data.
    /// </summary>
    public static class L924 {
        
        /// <summary>
        /// Slope is re-read from a new SALink on every access. Code that needs it several times can
        /// hold the returned double in a local instead of repeating the property.
        /// </summary>
        public static double Slope {
            get { return new SALink("L924").Slope; }
        }
                
        public static double Length {
            get { return new SALink("L924").Length; }
        }
                
        /// <summary>
        /// XLength and YLength are separate forwarded values. This class does not derive either
        /// from Length, StartPoint or EndPoint.
        /// </summary>
        public static double XLength {
            get { return new SALink("L924").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L924").YLength; }
        }
                
        public static SAPoint StartPoint {
            get { return new SALink("L924").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L924").EndPoint; }
        }
                
        /// <summary>
        /// MinY and MaxY each construct their own SALink for "L924", so reading both makes two
        /// instances.
        /// </summary>
        public static double MinY {
            get { return new SALink("L924").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L924").MaxY; }
        }
                
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L924").MaxInterceptY(dSlope);
        }
                
        public static double MinInterceptY(double dSlope) {
            return new SALink("L924").MinInterceptY(dSlope);
        }
                
        public static double LinearRegressionSlope {
            get { return new SALink("L924").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L924").LinearRegressionInterceptY; }
        }
                
        public static bool IsValid {
            get { return new SALink("L924").IsValid; }
        }
                
        /// <summary>
        /// The result is exactly what SALink("L924").HasIntersection returns for the built second
        /// link. No extra condition is applied here.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L924");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    
    /// <summary>
    /// This API provides link based API for [L925] data.
    /// </summary>
    public static class L925 {
        
        /// <summary>
        /// The getter has no try/catch, as in every class here, so whatever SALink raises for
        /// "L925" reaches the caller unchanged.
        /// </summary>
        public static double Slope {
            get { return new SALink("L925").Slope; }
        }
                
        public static double Length {
            get { return new SALink("L925").Length; }
        }
                
        public static double XLength {
            get { return new SALink("L925").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L925").YLength; }
        }
                
        public static SAPoint StartPoint {
            get { return new SALink("L925").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L925").EndPoint; }
        }
                
        public static double MinY {
            get { return new SALink("L925").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L925").MaxY; }
        }
                
        /// <summary>
        /// For example, L925.MaxInterceptY(0) forwards 0 to SALink("L925").MaxInterceptY. A zero
        /// slope gets no special handling in this class.
        /// </summary>
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L925").MaxInterceptY(dSlope);
        }
                
        public static double MinInterceptY(double dSlope) {
            return new SALink("L925").MinInterceptY(dSlope);
        }
                
        public static double LinearRegressionSlope {
            get { return new SALink("L925").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L925").LinearRegressionInterceptY; }
        }
                
        /// <summary>
        /// IsValid also comes from a fresh SALink. A true here is not tied to the SALink objects
        /// that later member calls build.
        /// </summary>
        public static bool IsValid {
            get { return new SALink("L925").IsValid; }
        }
                
        /// <summary>
        /// link2Id may be any string, not only one of the ids with a class in this file. It is used
        /// exactly as passed.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L925");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    
    /// <summary>
    /// This API provides link based API for [L926] data.
    /// </summary>
    public static class L926 {
        
        /// <summary>
        /// Reads of L926 members go through SALink with the id "L926" and nothing else. There is no
        /// setter, so these classes only read link data.
        /// </summary>
        public static double Slope {
            get { return new SALink("L926").Slope; }
        }
                
        public static double Length {
            get { return new SALink("L926").Length; }
        }
                
        public static double XLength {
            get { return new SALink("L926").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L926").YLength; }
        }
                
        /// <summary>
        /// StartPoint is typed SAPoint, not double, and is passed back exactly as SALink.StartPoint
        /// returns it.
        /// </summary>
        public static SAPoint StartPoint {
            get { return new SALink("L926").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L926").EndPoint; }
        }
                
        public static double MinY {
            get { return new SALink("L926").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L926").MaxY; }
        }
                
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L926").MaxInterceptY(dSlope);
        }
                
        public static double MinInterceptY(double dSlope) {
            return new SALink("L926").MinInterceptY(dSlope);
        }
                
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY each take their own SALink. This
        /// class does not pair them from a single instance.
        /// </summary>
        public static double LinearRegressionSlope {
            get { return new SALink("L926").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L926").LinearRegressionInterceptY; }
        }
                
        public static bool IsValid {
            get { return new SALink("L926").IsValid; }
        }
                
        /// <summary>
        /// For example, L926.HasIntersection("L927", false, true) builds SALink("L926") then
        /// SALink("L927") and passes false, true in that order.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L926");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    
    /// <summary>
    /// This API provides link based API for [L927] data.
    /// </summary>
    public static class L927 {
        
        /// <summary>
        /// The getter does nothing beyond the constructor call and the property read, so its result
        /// is exactly SALink.Slope for "L927".
        /// </summary>
        public static double Slope {
            get { return new SALink("L927").Slope; }
        }
                
        public static double Length {
            get { return new SALink("L927").Length; }
        }
                
        public static double XLength {
            get { return new SALink("L927").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L927").YLength; }
        }
                
        public static SAPoint StartPoint {
            get { return new SALink("L927").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L927").EndPoint; }
        }
                
        public static double MinY {
            get { return new SALink("L927").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L927").MaxY; }
        }
                
        /// <summary>
        /// MaxInterceptY and MinInterceptY pass dSlope straight through. Calling both with the same
        /// dSlope makes two SALink objects for "L927".
        /// </summary>
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L927").MaxInterceptY(dSlope);
        }
                
        public static double MinInterceptY(double dSlope) {
            return new SALink("L927").MinInterceptY(dSlope);
        }
                
        public static double LinearRegressionSlope {
            get { return new SALink("L927").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L927").LinearRegressionInterceptY; }
        }
                
        public static bool IsValid {
            get { return new SALink("L927").IsValid; }
        }
                
        /// <summary>
        /// The bool is SALink.HasIntersection's answer unchanged. Nothing is cached, so repeating
        /// the call repeats both constructions.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L927");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    
    /// <summary>
    /// This API provides link based API for [L928] data.
    /// </summary>
    public static class L928 {
        
        /// <summary>
        /// The class name and the "L928" literal are the only link-specific parts. All fourteen
        /// members otherwise match the other classes line for line.
        /// </summary>
        public static double Slope {
            get { return new SALink("L928").Slope; }
        }
                
        public static double Length {
            get { return new SALink("L928").Length; }
        }
                
        public static double XLength {
            get { return new SALink("L928").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L928").YLength; }
        }
                
        public static SAPoint StartPoint {
            get { return new SALink("L928").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L928").EndPoint; }
        }
                
        public static double MinY {
            get { return new SALink("L928").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L928").MaxY; }
        }
                
        /// <summary>
        /// For example, with dSlope = 1.5, L928.MaxInterceptY passes 1.5 to
        /// SALink("L928").MaxInterceptY and returns that double.
        /// </summary>
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L928").MaxInterceptY(dSlope);
        }
                
        public static double MinInterceptY(double dSlope) {
            return new SALink("L928").MinInterceptY(dSlope);
        }
                
        public static double LinearRegressionSlope {
            get { return new SALink("L928").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L928").LinearRegressionInterceptY; }
        }
                
        public static bool IsValid {
            get { return new SALink("L928").IsValid; }
        }
                
        /// <summary>
        /// The defaults let L928.HasIntersection("L929") be written with one argument, which is the
        /// same as passing false for both extend flags.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L928");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    
    /// <summary>
    /// This API provides link based API for [L929] data.
    /// </summary>
    public static class L929 {
        
        /// <summary>
        /// Slope for "L929" follows the same one-line forward as every getter here, creating a new
        /// SALink per read.
        /// </summary>
        public static double Slope {
            get { return new SALink("L929").Slope; }
        }
                
        public static double Length {
            get { return new SALink("L929").Length; }
        }
                
        public static double XLength {
            get { return new SALink("L929").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L929").YLength; }
        }
                
        public static SAPoint StartPoint {
            get { return new SALink("L929").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L929").EndPoint; }
        }
                
        public static double MinY {
            get { return new SALink("L929").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L929").MaxY; }
        }
                
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L929").MaxInterceptY(dSlope);
        }
                
        public static double MinInterceptY(double dSlope) {
            return new SALink("L929").MinInterceptY(dSlope);
        }
                
        /// <summary>
        /// When this is paired with LinearRegressionInterceptY, the two values come from two
        /// separate SALink objects for "L929".
        /// </summary>
        public static double LinearRegressionSlope {
            get { return new SALink("L929").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L929").LinearRegressionInterceptY; }
        }
                
        /// <summary>
        /// No other L929 member reads IsValid, so calling Slope or HasIntersection does not depend
        /// on it here.
        /// </summary>
        public static bool IsValid {
            get { return new SALink("L929").IsValid; }
        }
                
        /// <summary>
        /// For example, L929.HasIntersection("L929") passes the same id for both links, and the two
        /// SALink objects are still built separately.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L929");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    
    /// <summary>
    /// This API provides link based API for [L930] data.
    /// </summary>
    public static class L930 {
        
        /// <summary>
        /// Each L930 getter returns the SALink value of the same name for "L930", with no
        /// conversion between types.
        /// </summary>
        public static double Slope {
            get { return new SALink("L930").Slope; }
        }
                
        public static double Length {
            get { return new SALink("L930").Length; }
        }
                
        public static double XLength {
            get { return new SALink("L930").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L930").YLength; }
        }
                
        /// <summary>
        /// StartPoint and EndPoint each return an SAPoint from their own new SALink. The pair is
        /// not read from one object.
        /// </summary>
        public static SAPoint StartPoint {
            get { return new SALink("L930").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L930").EndPoint; }
        }
                
        public static double MinY {
            get { return new SALink("L930").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L930").MaxY; }
        }
                
        /// <summary>
        /// dSlope is accepted as any double. For example, MaxInterceptY(-2.0) hands -2.0 to
        /// SALink("L930") unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L930").MaxInterceptY(dSlope);
        }
                
        public static double MinInterceptY(double dSlope) {
            return new SALink("L930").MinInterceptY(dSlope);
        }
                
        public static double LinearRegressionSlope {
            get { return new SALink("L930").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L930").LinearRegressionInterceptY; }
        }
                
        /// <summary>
        /// IsValid for "L930" is a plain forward, read afresh on each access.
        /// </summary>
        public static bool IsValid {
            get { return new SALink("L930").IsValid; }
        }
                
        /// <summary>
        /// Here link1 is always "L930". Callers who want this link tested as the second operand
        /// must use the class for the other link and pass "L930" as link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            // link1 is built before link2 in each HasIntersection, and both are local to the call.
            SALink link1 = new SALink("L930");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    
    /// <summary>
    /// This API provides link based API for [L931] data.
    /// </summary>
    public static class L931 {
        
        /// <summary>
        /// Slope for "L931" is fetched through a new SALink each time, like every member of this
        /// class.
        /// </summary>
        public static double Slope {
            get { return new SALink("L931").Slope; }
        }
                
        public static double Length {
            get { return new SALink("L931").Length; }
        }
                
        public static double XLength {
            get { return new SALink("L931").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L931").YLength; }
        }
                
        /// <summary>
        /// StartPoint is passed back as returned by SALink("L931").StartPoint. This getter does not
        /// compare it with EndPoint.
        /// </summary>
        public static SAPoint StartPoint {
            get { return new SALink("L931").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L931").EndPoint; }
        }
                
        public static double MinY {
            get { return new SALink("L931").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L931").MaxY; }
        }
                
        /// <summary>
        /// dSlope goes unchanged to SALink("L931").MaxInterceptY. For example, MaxInterceptY(0.25)
        /// returns that method's result for 0.25.
        /// </summary>
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L931").MaxInterceptY(dSlope);
        }
                
        public static double MinInterceptY(double dSlope) {
            return new SALink("L931").MinInterceptY(dSlope);
        }
                
        public static double LinearRegressionSlope {
            get { return new SALink("L931").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L931").LinearRegressionInterceptY; }
        }
                
        public static bool IsValid {
            get { return new SALink("L931").IsValid; }
        }
                
        /// <summary>
        /// The signature and defaults match every other class, so calls can switch between link
        /// classes by changing only the class name.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L931");
            // link2Id is used only to build link2. Its value is not compared with "L931" or
            // checked in any other way here.
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    
    /// <summary>
    /// This API provides link based API for [L932] data.
    /// </summary>
    public static class L932 {
        
        /// <summary>
        /// The last class follows the same forwarding rule, with every member bound to the literal
        /// "L932".
        /// </summary>
        public static double Slope {
            get { return new SALink("L932").Slope; }
        }
                
        public static double Length {
            get { return new SALink("L932").Length; }
        }
                
        public static double XLength {
            get { return new SALink("L932").XLength; }
        }
                
        public static double YLength {
            get { return new SALink("L932").YLength; }
        }
                
        /// <summary>
        /// StartPoint for "L932" is an SAPoint straight from a new SALink, one construction per
        /// read.
        /// </summary>
        public static SAPoint StartPoint {
            get { return new SALink("L932").StartPoint; }
        }
                
        public static SAPoint EndPoint {
            get { return new SALink("L932").EndPoint; }
        }
                
        public static double MinY {
            get { return new SALink("L932").MinY; }
        }
                
        public static double MaxY {
            get { return new SALink("L932").MaxY; }
        }
                
        /// <summary>
        /// MaxInterceptY(dSlope) for "L932" passes dSlope unchanged. For example, 0.1 in gives
        /// SALink("L932").MaxInterceptY(0.1) out.
        /// </summary>
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L932").MaxInterceptY(dSlope);
        }
                
        public static double MinInterceptY(double dSlope) {
            return new SALink("L932").MinInterceptY(dSlope);
        }
                
        public static double LinearRegressionSlope {
            get { return new SALink("L932").LinearRegressionSlope; }
        }
                
        public static double LinearRegressionInterceptY {
            get { return new SALink("L932").LinearRegressionInterceptY; }
        }
                
        /// <summary>
        /// IsValid for "L932" is read from its own SALink and is not used by the other members of
        /// this class.
        /// </summary>
        public static bool IsValid {
            get { return new SALink("L932").IsValid; }
        }
                
        /// <summary>
        /// For example, L932.HasIntersection("L922", true, true) passes true for both flags and
        /// tests the last link of this file against the first.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            // Only the literal "L932" ties link1 to this class; the rest of the method body is the
            // same in all eleven classes.
            SALink link1 = new SALink("L932");
            // The second link is built from the caller's id as given.
            SALink link2 = new SALink(link2Id);
            // The two flags are forwarded in declaration order, and the result is returned without
            // change.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
