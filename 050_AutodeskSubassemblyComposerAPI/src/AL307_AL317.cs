/*
 * Eleven static classes, AL307 through AL317, give name-based access to links. Each one passes a
 * fixed identifier string to the SALink constructor, and that string always equals the class name.
 * Every getter and method builds a new SALink on each call and returns the member of the same name
 * from it. Nothing is cached, and no state is shared between calls or between classes. The classes
 * differ only in that literal, so a change to one member has to be repeated in all eleven to keep
 * them matching. HasIntersection is the only member that reaches a second link, which the caller
 * names by identifier.
 */
namespace Autodesk.SubassemblyComposer.API {
    using Autodesk.SubassemblyComposer.WorkflowEngine;

    /// <summary>
    /// Because the class is static, callers read members as AL307.Slope without creating an
    /// instance. All fourteen members hard-code "AL307". When a class is copied from this pattern,
    /// the class name and all fourteen literals must change. Missing even one literal makes that
    /// member pass a different identifier than the rest.
    /// </summary>
    public static class AL307
    {
        /// <summary>
        /// Each read constructs a fresh SALink("AL307") and returns its Slope. Reading Slope and
        /// then Length therefore uses two separate SALink instances, and this class keeps neither.
        /// </summary>
        public static double Slope
        {
            get => new SALink("AL307").Slope;
        }

        public static double Length
        {
            get => new SALink("AL307").Length;
        }

        /// <summary>
        /// XLength and YLength are returned exactly as SALink gives them. No sign change, rounding
        /// or unit conversion happens here.
        /// </summary>
        public static double XLength
        {
            get => new SALink("AL307").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL307").YLength;
        }

        /// <summary>
        /// StartPoint and EndPoint each return the SAPoint from their own new SALink, so fetching
        /// both endpoints costs two constructions.
        /// </summary>
        public static SAPoint StartPoint
        {
            get => new SALink("AL307").StartPoint;
        }


        public static SAPoint EndPoint
        {
            get => new SALink("AL307").EndPoint;
        }

        public static double MinY
        {
            get => new SALink("AL307").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL307").MaxY;
        }

        /// <summary>
        /// dSlope is passed straight to SALink.MaxInterceptY without any check. Whatever rule
        /// applies to zero, negative or non-finite slopes is the one SALink applies.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL307").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL307").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get => new SALink("AL307").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL307").LinearRegressionInterceptY;
        }

        /// <summary>
        /// No other member here reads IsValid before forwarding. A caller that must not use an
        /// invalid link has to check this property first. That check and the later read run on
        /// different SALink instances.
        /// </summary>
        public static bool IsValid
        {
            get => new SALink("AL307").IsValid;
        }

        /// <summary>
        /// link2Id goes straight into the SALink constructor, with no null or empty check at this
        /// level. The two flags are passed in order: extendLink1 always belongs to this class's
        /// link and extendLink2 to the link named by link2Id. For example,
        /// AL307.HasIntersection("AL310", true) passes true for AL307 and false for AL310. With
        /// both defaults, the two links are compared with both flags false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link1 is always built from this class's own literal. Passing "AL307" as link2Id
            // therefore compares two separate SALink instances made from the same identifier.
            var link1 = new SALink("AL307");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// AL308 repeats the AL307 pattern with "AL308" in all fourteen members. The classes share no
    /// state, so AL308 results never depend on whether any AL307 member was read first.
    /// </summary>
    public static class AL308
    {
        public static double Slope
        {
            get => new SALink("AL308").Slope;
        }

        public static double Length
        {
            get => new SALink("AL308").Length;
        }

        public static double XLength
        {
            get => new SALink("AL308").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL308").YLength;
        }

        public static SAPoint StartPoint
        {
            get => new SALink("AL308").StartPoint;
        }


        public static SAPoint EndPoint
        {
            get => new SALink("AL308").EndPoint;
        }

        public static double MinY
        {
            get => new SALink("AL308").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL308").MaxY;
        }

        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL308").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL308").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get => new SALink("AL308").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL308").LinearRegressionInterceptY;
        }

        public static bool IsValid
        {
            get => new SALink("AL308").IsValid;
        }

        /// <summary>
        /// Here AL308 takes the link1 position. AL308.HasIntersection("AL307", true) therefore
        /// flags AL308 for extension, while AL307.HasIntersection("AL308", true) flags AL307. The
        /// two calls are not interchangeable when the flags differ.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL308");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// AL309 uses "AL309" in every member. Each property read is a constructor call plus a member
    /// access, so reading a property inside a loop repeats that construction on every pass.
    /// </summary>
    public static class AL309
    {
        public static double Slope
        {
            get => new SALink("AL309").Slope;
        }

        public static double Length
        {
            get => new SALink("AL309").Length;
        }

        public static double XLength
        {
            get => new SALink("AL309").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL309").YLength;
        }

        public static SAPoint StartPoint
        {
            get => new SALink("AL309").StartPoint;
        }


        public static SAPoint EndPoint
        {
            get => new SALink("AL309").EndPoint;
        }

        /// <summary>
        /// MinY and MaxY come from two separate SALink instances. Any relation between the two
        /// values is provided by SALink, not enforced by this class.
        /// </summary>
        public static double MinY
        {
            get => new SALink("AL309").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL309").MaxY;
        }

        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL309").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL309").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get => new SALink("AL309").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL309").LinearRegressionInterceptY;
        }

        public static bool IsValid
        {
            get => new SALink("AL309").IsValid;
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL309");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// AL310 follows the same pattern with "AL310". The class has no fields, so there is nothing to
    /// initialise and no static constructor order to rely on.
    /// </summary>
    public static class AL310
    {
        public static double Slope
        {
            get => new SALink("AL310").Slope;
        }

        public static double Length
        {
            get => new SALink("AL310").Length;
        }

        public static double XLength
        {
            get => new SALink("AL310").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL310").YLength;
        }

        public static SAPoint StartPoint
        {
            get => new SALink("AL310").StartPoint;
        }


        public static SAPoint EndPoint
        {
            get => new SALink("AL310").EndPoint;
        }

        public static double MinY
        {
            get => new SALink("AL310").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL310").MaxY;
        }

        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL310").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL310").MinInterceptY(dSlope);
        }

        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are read through two different
        /// SALink("AL310") constructions. A caller that needs both values makes two calls, and each
        /// value is forwarded unchanged.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get => new SALink("AL310").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL310").LinearRegressionInterceptY;
        }

        public static bool IsValid
        {
            get => new SALink("AL310").IsValid;
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL310");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// AL311 carries "AL311" in all fourteen members. The member list is identical to its
    /// siblings', so code can swap one class name for another without changing how the members are
    /// called.
    /// </summary>
    public static class AL311
    {
        public static double Slope
        {
            get => new SALink("AL311").Slope;
        }

        public static double Length
        {
            get => new SALink("AL311").Length;
        }

        public static double XLength
        {
            get => new SALink("AL311").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL311").YLength;
        }

        public static SAPoint StartPoint
        {
            get => new SALink("AL311").StartPoint;
        }


        public static SAPoint EndPoint
        {
            get => new SALink("AL311").EndPoint;
        }

        public static double MinY
        {
            get => new SALink("AL311").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL311").MaxY;
        }

        /// <summary>
        /// The slope argument reaches SALink("AL311").MaxInterceptY untouched. Calling
        /// MaxInterceptY and MinInterceptY with the same dSlope constructs two instances, one for
        /// each call.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL311").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL311").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get => new SALink("AL311").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL311").LinearRegressionInterceptY;
        }

        public static bool IsValid
        {
            get => new SALink("AL311").IsValid;
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL311");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// AL312 uses "AL312" throughout. Like the others, it offers only getters and methods, so
    /// nothing can be assigned through it.
    /// </summary>
    public static class AL312
    {
        public static double Slope
        {
            get => new SALink("AL312").Slope;
        }

        public static double Length
        {
            get => new SALink("AL312").Length;
        }

        public static double XLength
        {
            get => new SALink("AL312").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL312").YLength;
        }

        public static SAPoint StartPoint
        {
            get => new SALink("AL312").StartPoint;
        }


        public static SAPoint EndPoint
        {
            get => new SALink("AL312").EndPoint;
        }

        public static double MinY
        {
            get => new SALink("AL312").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL312").MaxY;
        }

        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL312").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL312").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get => new SALink("AL312").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL312").LinearRegressionInterceptY;
        }

        public static bool IsValid
        {
            get => new SALink("AL312").IsValid;
        }

        /// <summary>
        /// extendLink1 and extendLink2 are optional, so AL312.HasIntersection("AL313") is the same
        /// as passing false for both. Only the link2Id argument is required.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL312");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// AL313 uses "AL313" in every member. When searching for a reference to a given link, the
    /// class name and the literal must be checked together, since only the literal reaches SALink.
    /// </summary>
    public static class AL313
    {
        public static double Slope
        {
            get => new SALink("AL313").Slope;
        }

        public static double Length
        {
            get => new SALink("AL313").Length;
        }

        public static double XLength
        {
            get => new SALink("AL313").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL313").YLength;
        }

        public static SAPoint StartPoint
        {
            get => new SALink("AL313").StartPoint;
        }


        public static SAPoint EndPoint
        {
            get => new SALink("AL313").EndPoint;
        }

        public static double MinY
        {
            get => new SALink("AL313").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL313").MaxY;
        }

        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL313").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL313").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get => new SALink("AL313").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL313").LinearRegressionInterceptY;
        }

        public static bool IsValid
        {
            get => new SALink("AL313").IsValid;
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL313");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// AL314 uses "AL314" in all fourteen members. Its property values come only from SALink, so
    /// two reads of the same property may differ only if SALink("AL314") itself returns different
    /// values between calls.
    /// </summary>
    public static class AL314
    {
        public static double Slope
        {
            get => new SALink("AL314").Slope;
        }

        public static double Length
        {
            get => new SALink("AL314").Length;
        }

        public static double XLength
        {
            get => new SALink("AL314").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL314").YLength;
        }

        public static SAPoint StartPoint
        {
            get => new SALink("AL314").StartPoint;
        }


        public static SAPoint EndPoint
        {
            get => new SALink("AL314").EndPoint;
        }

        public static double MinY
        {
            get => new SALink("AL314").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL314").MaxY;
        }

        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL314").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL314").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get => new SALink("AL314").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL314").LinearRegressionInterceptY;
        }

        public static bool IsValid
        {
            get => new SALink("AL314").IsValid;
        }

        /// <summary>
        /// The second link is built after the first, from the caller's string, and both are passed
        /// to link1.HasIntersection. An identifier of another class in this family, such as
        /// "AL315", works the same way as any other string here.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL314");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// AL315 uses "AL315" in each member and follows the same per-call construction as the classes
    /// before it.
    /// </summary>
    public static class AL315
    {
        public static double Slope
        {
            get => new SALink("AL315").Slope;
        }

        public static double Length
        {
            get => new SALink("AL315").Length;
        }

        public static double XLength
        {
            get => new SALink("AL315").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL315").YLength;
        }

        public static SAPoint StartPoint
        {
            get => new SALink("AL315").StartPoint;
        }


        /// <summary>
        /// EndPoint is read from a new SALink("AL315"), separate from the one used by StartPoint,
        /// so the two points come from two constructions.
        /// </summary>
        public static SAPoint EndPoint
        {
            get => new SALink("AL315").EndPoint;
        }

        public static double MinY
        {
            get => new SALink("AL315").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL315").MaxY;
        }

        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL315").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL315").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get => new SALink("AL315").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL315").LinearRegressionInterceptY;
        }

        public static bool IsValid
        {
            get => new SALink("AL315").IsValid;
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL315");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// AL316 uses "AL316" in all fourteen members. Adding a member to SALink does not expose it
    /// here; it must be written into this class and into the other ten.
    /// </summary>
    public static class AL316
    {
        public static double Slope
        {
            get => new SALink("AL316").Slope;
        }

        public static double Length
        {
            get => new SALink("AL316").Length;
        }

        public static double XLength
        {
            get => new SALink("AL316").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL316").YLength;
        }

        public static SAPoint StartPoint
        {
            get => new SALink("AL316").StartPoint;
        }


        public static SAPoint EndPoint
        {
            get => new SALink("AL316").EndPoint;
        }

        public static double MinY
        {
            get => new SALink("AL316").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL316").MaxY;
        }

        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL316").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL316").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get => new SALink("AL316").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL316").LinearRegressionInterceptY;
        }

        public static bool IsValid
        {
            get => new SALink("AL316").IsValid;
        }

        /// <summary>
        /// HasIntersection returns SALink's boolean result without modification. Exceptions raised
        /// while constructing either link, or inside SALink.HasIntersection, are not caught at this
        /// level.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL316");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// AL317 is the last of the eleven classes, with "AL317" in all fourteen members. A class added
    /// after it must repeat the same fourteen members to be used the same way as its siblings.
    /// </summary>
    public static class AL317
    {
        public static double Slope
        {
            get => new SALink("AL317").Slope;
        }

        public static double Length
        {
            get => new SALink("AL317").Length;
        }

        public static double XLength
        {
            get => new SALink("AL317").XLength;
        }

        public static double YLength
        {
            get => new SALink("AL317").YLength;
        }

        public static SAPoint StartPoint
        {
            get => new SALink("AL317").StartPoint;
        }


        public static SAPoint EndPoint
        {
            get => new SALink("AL317").EndPoint;
        }

        public static double MinY
        {
            get => new SALink("AL317").MinY;
        }

        public static double MaxY
        {
            get => new SALink("AL317").MaxY;
        }

        /// <summary>
        /// MaxInterceptY takes dSlope as a plain double and returns SALink's value for that slope.
        /// Calling it with different slopes constructs a new SALink("AL317") each time.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
          return new SALink("AL317").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
          return new SALink("AL317").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get => new SALink("AL317").LinearRegressionSlope;
        }

        public static double LinearRegressionInterceptY
        {
            get => new SALink("AL317").LinearRegressionInterceptY;
        }

        public static bool IsValid
        {
            get => new SALink("AL317").IsValid;
        }

        /// <summary>
        /// As in the other classes, the AL317 link takes the first position and the caller's link
        /// the second. The flag order must match the argument order when the two links are extended
        /// differently.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL317");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
