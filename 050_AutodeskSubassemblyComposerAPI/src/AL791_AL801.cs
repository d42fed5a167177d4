/*
 * Eleven static classes, AL791 through AL801, each bind one fixed link id string to
 * WorkflowEngine.SALink. Every member builds a new SALink from that id and returns the matching
 * property or method result unchanged. No class stores a field, so nothing is shared between calls
 * and no call order is required, since each read starts from a fresh SALink. HasIntersection is
 * the only member that takes an id from the caller, and it turns that id into a second SALink
 * before querying the first. The classes differ only in the id literal, which matches the class
 * name in every case.
 */
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Wraps the id "AL791". The literal appears separately in all fourteen members, so one
    /// mistyped copy would make that single member query a different link while the rest stay
    /// correct.
    /// </summary>
    public static class AL791 {
        /// <summary>
        /// A new SALink is constructed on every get, so reading Slope and then Length performs two
        /// separate constructions rather than reusing one object.
        /// </summary>
        public static double Slope { get { return new WorkflowEngine.SALink("AL791").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL791").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL791").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL791").YLength; } }
        /// <summary>
        /// StartPoint and EndPoint each return the WorkflowEngine.SAPoint given by their own SALink
        /// instance, so reading both involves two constructions of the same id.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL791").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL791").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL791").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL791").MaxY; } }
        /// <summary>
        /// The caller's dSlope goes untouched to SALink.MaxInterceptY. No range or NaN check
        /// happens here, so any value, zero and negatives included, reaches SALink as given.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL791").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL791").MinInterceptY(dSlope); }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY on the next line are read from two
        /// separate SALink objects, one per property access.
        /// </summary>
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL791").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL791").LinearRegressionInterceptY; } }
        /// <summary>
        /// IsValid is forwarded like every other member. None of the other members in this class
        /// read it before returning, so a caller who wants that check must read IsValid itself.
        /// </summary>
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL791").IsValid; } }
        /// <summary>
        /// The caller's id becomes link2 first, and only then is the "AL791" link built to act as
        /// the receiver. Example: AL791.HasIntersection("AL795", true) builds SALink("AL795"), then
        /// returns SALink("AL791").HasIntersection(link2, true, false). The link2Id string passes
        /// through without any check in this method.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL791").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Same wrapper shape, bound to "AL792". Because the class is static it has no instances, so
    /// callers reach it only through its type name.
    /// </summary>
    public static class AL792 {
        public static double Slope { get { return new WorkflowEngine.SALink("AL792").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL792").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL792").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL792").YLength; } }
        /// <summary>
        /// The SAPoint returned is whatever SALink("AL792").StartPoint yields; this wrapper adds no
        /// conversion or other step of its own.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL792").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL792").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL792").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL792").MaxY; } }
        /// <summary>
        /// MaxInterceptY and MinInterceptY on "AL792" take the same kind of dSlope argument, but
        /// each builds its own SALink, so calling both for one slope constructs two links.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL792").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL792").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL792").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL792").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL792").IsValid; } }
        /// <summary>
        /// extendLink1 always pairs with "AL792", the receiving link, and extendLink2 with the
        /// caller's link. With both defaults false, AL792.HasIntersection("AL801") forwards (link2,
        /// false, false); calling AL801.HasIntersection("AL792") instead reverses which link each
        /// flag refers to.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL792").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Bound to "AL793". Apart from the id literal, its members match those of every other class in
    /// this group one for one.
    /// </summary>
    public static class AL793 {
        public static double Slope { get { return new WorkflowEngine.SALink("AL793").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL793").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL793").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL793").YLength; } }
        /// <summary>
        /// Reading StartPoint builds SALink("AL793") anew, so two consecutive reads are two
        /// independent calls into SALink.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL793").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL793").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL793").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL793").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL793").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL793").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL793").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL793").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL793").IsValid; } }
        /// <summary>
        /// Two SALink objects exist for the duration of this call: link2 from link2Id, then the
        /// receiver built from "AL793". Passing "AL793" as link2Id makes both objects come from the
        /// same id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL793").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Bound to "AL794"; like the other classes it holds no state, so concurrent callers share
    /// nothing at this level.
    /// </summary>
    public static class AL794 {
        public static double Slope { get { return new WorkflowEngine.SALink("AL794").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL794").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL794").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL794").YLength; } }
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL794").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL794").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL794").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL794").MaxY; } }
        /// <summary>
        /// The dSlope argument is the only caller-supplied value these members accept apart from
        /// HasIntersection's parameters; it passes to SALink("AL794").MaxInterceptY as is.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL794").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL794").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL794").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL794").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL794").IsValid; } }
        /// <summary>
        /// Default parameters are compiled into the caller, so AL794.HasIntersection("AL799")
        /// forwards (link2, false, false). Changing a default here affects callers only after they
        /// are recompiled.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL794").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Bound to "AL795". Each property getter here is an expression with no local variables, so
    /// every value comes straight from a newly built SALink.
    /// </summary>
    public static class AL795 {
        public static double Slope { get { return new WorkflowEngine.SALink("AL795").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL795").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL795").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL795").YLength; } }
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL795").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL795").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL795").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL795").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL795").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL795").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL795").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL795").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL795").IsValid; } }
        /// <summary>
        /// Example with both flags: AL795.HasIntersection("AL797", true, true) builds
        /// SALink("AL797") as link2, then calls SALink("AL795").HasIntersection(link2, true, true).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL795").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Bound to "AL796"; the literal string, not the class name, decides which link every member
    /// reads.
    /// </summary>
    public static class AL796 {
        public static double Slope { get { return new WorkflowEngine.SALink("AL796").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL796").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL796").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL796").YLength; } }
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL796").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL796").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL796").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL796").MaxY; } }
        /// <summary>
        /// SALink("AL796").MaxInterceptY receives dSlope directly. Whatever that method returns,
        /// including a value such as NaN or an infinity, comes back to the caller unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL796").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL796").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL796").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL796").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL796").IsValid; } }
        /// <summary>
        /// If SALink's constructor or HasIntersection throws, the exception reaches the caller
        /// directly, since this method has no try or catch. The link2 construction runs first, so a
        /// failure there happens before "AL796" is built.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL796").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Bound to "AL797". The class body holds only get accessors and static methods, so the link id
    /// is the only thing that can be changed from here.
    /// </summary>
    public static class AL797 {
        public static double Slope { get { return new WorkflowEngine.SALink("AL797").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL797").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL797").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL797").YLength; } }
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL797").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL797").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL797").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL797").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL797").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL797").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL797").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL797").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL797").IsValid; } }
        /// <summary>
        /// The name link2 marks the caller's id as the second link. AL797 always supplies the first
        /// link, which is why the flag named extendLink1 refers to "AL797".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL797").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Bound to "AL798"; callers that need several values from this link trigger one SALink
    /// construction per value read.
    /// </summary>
    public static class AL798 {
        public static double Slope { get { return new WorkflowEngine.SALink("AL798").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL798").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL798").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL798").YLength; } }
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL798").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL798").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL798").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL798").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL798").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL798").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL798").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL798").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL798").IsValid; } }
        /// <summary>
        /// For AL798.HasIntersection("AL791", false, true), only the extend flag for the "AL791"
        /// link is set; the "AL798" link receives false as its flag.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL798").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Bound to "AL799"; its fourteen members use the literal "AL799" in each constructor call, as
    /// checked member by member.
    /// </summary>
    public static class AL799 {
        public static double Slope { get { return new WorkflowEngine.SALink("AL799").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL799").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL799").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL799").YLength; } }
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL799").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL799").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL799").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL799").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL799").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL799").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL799").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL799").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL799").IsValid; } }
        /// <summary>
        /// link2 is a local that is used only as the argument to the receiver's HasIntersection and
        /// is not returned. The bool result is handed back unchanged.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL799").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Bound to "AL800". The forwarding pattern is the same as in the other classes, with no
    /// member-specific logic.
    /// </summary>
    public static class AL800 {
        public static double Slope { get { return new WorkflowEngine.SALink("AL800").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL800").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL800").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL800").YLength; } }
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL800").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL800").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL800").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL800").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL800").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL800").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL800").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL800").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL800").IsValid; } }
        /// <summary>
        /// Example: AL800.HasIntersection("AL801") builds SALink("AL801"), then returns
        /// SALink("AL800").HasIntersection(link2, false, false), using the default for both extend
        /// flags.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL800").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Bound to "AL801", the last id in the run, with the same fourteen forwarding members as the
    /// other classes.
    /// </summary>
    public static class AL801 {
        public static double Slope { get { return new WorkflowEngine.SALink("AL801").Slope; } }
        public static double Length { get { return new WorkflowEngine.SALink("AL801").Length; } }
        public static double XLength { get { return new WorkflowEngine.SALink("AL801").XLength; } }
        public static double YLength { get { return new WorkflowEngine.SALink("AL801").YLength; } }
        public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("AL801").StartPoint; } }
        public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("AL801").EndPoint; } }
        public static double MinY { get { return new WorkflowEngine.SALink("AL801").MinY; } }
        public static double MaxY { get { return new WorkflowEngine.SALink("AL801").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL801").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("AL801").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new WorkflowEngine.SALink("AL801").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("AL801").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new WorkflowEngine.SALink("AL801").IsValid; } }
        /// <summary>
        /// Passing this class's own id, as in AL801.HasIntersection("AL801"), builds two SALink
        /// objects from the same string and compares them through SALink's HasIntersection, with no
        /// special case at this level.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id); return new WorkflowEngine.SALink("AL801").HasIntersection(link2, extendLink1, extendLink2); }
    }
}
