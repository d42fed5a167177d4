/*
 * Exposes eleven fixed links, AL230 through AL240, as static classes with an identical set of
 * members, each class hard-coding its own id string. Every property read and method call
 * constructs a fresh SALink from that id, forwards straight to the SALink member of the same name
 * and returns its result unchanged. No class keeps fields or caches, so nothing is shared between
 * calls and no call order has to be respected. HasIntersection is the one member that builds a
 * second SALink, from an id the caller supplies, and passes both to SALink.HasIntersection.
 */
namespace Autodesk.SubassemblyComposer.API
{
    using Autodesk.SubassemblyComposer.WorkflowEngine;

    // AL230
    public static class AL230
    {
        /// <summary>
        /// Builds a new SALink("AL230") on every read and returns its Slope. The class stores
        /// nothing, so repeated reads repeat the construction rather than reuse an earlier
        /// instance.
        /// </summary>
        public static double Slope => new SALink("AL230").Slope;
        public static double Length => new SALink("AL230").Length;
        public static double XLength => new SALink("AL230").XLength;
        public static double YLength => new SALink("AL230").YLength;
        /// <summary>
        /// StartPoint and EndPoint below are read from two different SALink instances, so a caller
        /// that pairs them depends on SALink giving matching values for the same id across
        /// constructions.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL230").StartPoint;
        public static SAPoint EndPoint => new SALink("AL230").EndPoint;
        public static double MinY => new SALink("AL230").MinY;
        public static double MaxY => new SALink("AL230").MaxY;
        
        /// <summary>
        /// Passes dSlope to SALink.MaxInterceptY exactly as given. No range, NaN or infinity check
        /// happens in this class, so any such value reaches SALink unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL230");
            return link.MaxInterceptY(dSlope);
        }
        
        /// <summary>
        /// Mirrors MaxInterceptY for the minimum. The two methods construct separate instances, so
        /// computing both for one slope means two SALink constructions.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL230");
            return link.MinInterceptY(dSlope);
        }
        
        /// <summary>
        /// The regression slope and intercept are read from separate instances. Code that needs
        /// many values at once can construct one SALink("AL230") itself and read them all from it.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("AL230").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL230").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is only reported, not enforced. No other member of this class checks it before
        /// reading geometry, so a caller that needs a guard must read it first.
        /// </summary>
        public static bool IsValid => new SALink("AL230").IsValid;
        
        /// <summary>
        /// The first flag always goes with the AL230 link and the second with the link named by
        /// link2Id. Both default to false, and swapping the arguments swaps which link each flag is
        /// sent with.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL230");
            // link2Id goes straight to the SALink constructor with no null or empty check here, so
            // whatever SALink does with such an id decides the outcome. Passing "AL230" itself
            // yields two separate instances for the same id.
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    // AL231
    public static class AL231
    {
        /// <summary>
        /// Same member set as AL230. The only difference is the literal "AL231", which must appear
        /// in every member, because a mismatched literal would silently return another link's
        /// values.
        /// </summary>
        public static double Slope => new SALink("AL231").Slope;
        public static double Length => new SALink("AL231").Length;
        public static double XLength => new SALink("AL231").XLength;
        public static double YLength => new SALink("AL231").YLength;
        public static SAPoint StartPoint => new SALink("AL231").StartPoint;
        public static SAPoint EndPoint => new SALink("AL231").EndPoint;
        public static double MinY => new SALink("AL231").MinY;
        public static double MaxY => new SALink("AL231").MaxY;
        
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL231");
            return link.MaxInterceptY(dSlope);
        }
        
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL231");
            return link.MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink("AL231").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL231").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL231").IsValid;
        
        /// <summary>
        /// AL231 is always link1 in the forwarded call, so the link named by link2Id is always the
        /// second argument to SALink.HasIntersection.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL231");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    // AL232
    public static class AL232
    {
        /// <summary>
        /// Every member of AL232 repeats the AL230 pattern with the id "AL232". Adding or renaming
        /// a member means changing all eleven classes to keep them aligned.
        /// </summary>
        public static double Slope => new SALink("AL232").Slope;
        public static double Length => new SALink("AL232").Length;
        public static double XLength => new SALink("AL232").XLength;
        public static double YLength => new SALink("AL232").YLength;
        public static SAPoint StartPoint => new SALink("AL232").StartPoint;
        public static SAPoint EndPoint => new SALink("AL232").EndPoint;
        public static double MinY => new SALink("AL232").MinY;
        public static double MaxY => new SALink("AL232").MaxY;
        
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL232");
            return link.MaxInterceptY(dSlope);
        }
        
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL232");
            return link.MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink("AL232").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL232").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL232").IsValid;
        
        /// <summary>
        /// The result is exactly what SALink.HasIntersection returns. Nothing here adjusts it, and
        /// any exception from either constructor or from the call propagates to the caller
        /// unchanged.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL232");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    // AL233
    public static class AL233
    {
        /// <summary>
        /// Each member is expression-bodied with no backing field, so AL233 has no static state to
        /// initialise, share or reset between uses.
        /// </summary>
        public static double Slope => new SALink("AL233").Slope;
        public static double Length => new SALink("AL233").Length;
        public static double XLength => new SALink("AL233").XLength;
        public static double YLength => new SALink("AL233").YLength;
        public static SAPoint StartPoint => new SALink("AL233").StartPoint;
        public static SAPoint EndPoint => new SALink("AL233").EndPoint;
        public static double MinY => new SALink("AL233").MinY;
        public static double MaxY => new SALink("AL233").MaxY;
        
        /// <summary>
        /// Example: MaxInterceptY(0.02) constructs SALink("AL233") and returns its
        /// MaxInterceptY(0.02). The slope is never rescaled or converted on the way.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL233");
            return link.MaxInterceptY(dSlope);
        }
        
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL233");
            return link.MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink("AL233").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL233").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL233").IsValid;
        
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL233");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    // AL234
    public static class AL234
    {
        /// <summary>
        /// Reading Length, XLength and YLength in turn costs three SALink("AL234") constructions,
        /// one per getter, because no instance is kept between reads.
        /// </summary>
        public static double Slope => new SALink("AL234").Slope;
        public static double Length => new SALink("AL234").Length;
        public static double XLength => new SALink("AL234").XLength;
        public static double YLength => new SALink("AL234").YLength;
        public static SAPoint StartPoint => new SALink("AL234").StartPoint;
        public static SAPoint EndPoint => new SALink("AL234").EndPoint;
        public static double MinY => new SALink("AL234").MinY;
        public static double MaxY => new SALink("AL234").MaxY;
        
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL234");
            return link.MaxInterceptY(dSlope);
        }
        
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL234");
            return link.MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink("AL234").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL234").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL234").IsValid;
        
        /// <summary>
        /// link1 and link2 are built before the call, so a failure in either constructor stops the
        /// method before SALink.HasIntersection runs.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL234");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    // AL235
    public static class AL235
    {
        /// <summary>
        /// AL235 follows the same forwarding pattern. Its literal is repeated in every member
        /// rather than held in one constant, so each occurrence must be edited if the id changes.
        /// </summary>
        public static double Slope => new SALink("AL235").Slope;
        public static double Length => new SALink("AL235").Length;
        public static double XLength => new SALink("AL235").XLength;
        public static double YLength => new SALink("AL235").YLength;
        public static SAPoint StartPoint => new SALink("AL235").StartPoint;
        public static SAPoint EndPoint => new SALink("AL235").EndPoint;
        public static double MinY => new SALink("AL235").MinY;
        public static double MaxY => new SALink("AL235").MaxY;
        
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL235");
            return link.MaxInterceptY(dSlope);
        }
        
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL235");
            return link.MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink("AL235").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL235").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL235").IsValid;
        
        /// <summary>
        /// link1 is fixed to "AL235". To test the reverse order, call the class named by link2Id
        /// with "AL235" as its argument; that also swaps which link receives each flag.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL235");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    // AL236
    public static class AL236
    {
        /// <summary>
        /// Slope here has no link to LinearRegressionSlope below. Each is read through its own
        /// SALink("AL236") instance and its own SALink member.
        /// </summary>
        public static double Slope => new SALink("AL236").Slope;
        public static double Length => new SALink("AL236").Length;
        public static double XLength => new SALink("AL236").XLength;
        public static double YLength => new SALink("AL236").YLength;
        public static SAPoint StartPoint => new SALink("AL236").StartPoint;
        public static SAPoint EndPoint => new SALink("AL236").EndPoint;
        public static double MinY => new SALink("AL236").MinY;
        public static double MaxY => new SALink("AL236").MaxY;
        
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL236");
            return link.MaxInterceptY(dSlope);
        }
        
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL236");
            return link.MinInterceptY(dSlope);
        }
        
        /// <summary>
        /// LinearRegressionInterceptY on the next line is read separately, so the pair never comes
        /// from the same SALink instance.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("AL236").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL236").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL236").IsValid;
        
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL236");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    // AL237
    public static class AL237
    {
        /// <summary>
        /// AL237 repeats the AL230 members in the same order with the same signatures, differing
        /// only in the id literal.
        /// </summary>
        public static double Slope => new SALink("AL237").Slope;
        public static double Length => new SALink("AL237").Length;
        public static double XLength => new SALink("AL237").XLength;
        public static double YLength => new SALink("AL237").YLength;
        public static SAPoint StartPoint => new SALink("AL237").StartPoint;
        public static SAPoint EndPoint => new SALink("AL237").EndPoint;
        public static double MinY => new SALink("AL237").MinY;
        public static double MaxY => new SALink("AL237").MaxY;
        
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL237");
            return link.MaxInterceptY(dSlope);
        }
        
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL237");
            return link.MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink("AL237").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL237").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL237").IsValid;
        
        /// <summary>
        /// With the defaults, HasIntersection("AL238") on this class forwards SALink("AL237"),
        /// SALink("AL238"), false and false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL237");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    // AL238
    public static class AL238
    {
        /// <summary>
        /// Every AL238 getter returns the SALink value directly, with no conversion, so any units
        /// or sign conventions are SALink's.
        /// </summary>
        public static double Slope => new SALink("AL238").Slope;
        public static double Length => new SALink("AL238").Length;
        public static double XLength => new SALink("AL238").XLength;
        public static double YLength => new SALink("AL238").YLength;
        public static SAPoint StartPoint => new SALink("AL238").StartPoint;
        public static SAPoint EndPoint => new SALink("AL238").EndPoint;
        public static double MinY => new SALink("AL238").MinY;
        public static double MaxY => new SALink("AL238").MaxY;
        
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL238");
            return link.MaxInterceptY(dSlope);
        }
        
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL238");
            return link.MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink("AL238").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL238").LinearRegressionInterceptY;
        /// <summary>
        /// Reading IsValid does not change what the other getters return later, since each of them
        /// constructs its own instance.
        /// </summary>
        public static bool IsValid => new SALink("AL238").IsValid;
        
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL238");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    // AL239
    public static class AL239
    {
        /// <summary>
        /// AL239 has the same shape as its neighbours. A change to SALink's member names or
        /// signatures breaks all eleven classes at once.
        /// </summary>
        public static double Slope => new SALink("AL239").Slope;
        public static double Length => new SALink("AL239").Length;
        public static double XLength => new SALink("AL239").XLength;
        public static double YLength => new SALink("AL239").YLength;
        public static SAPoint StartPoint => new SALink("AL239").StartPoint;
        public static SAPoint EndPoint => new SALink("AL239").EndPoint;
        public static double MinY => new SALink("AL239").MinY;
        public static double MaxY => new SALink("AL239").MaxY;
        
        /// <summary>
        /// dSlope is the only caller input besides link2Id. It reaches SALink unchanged, just as in
        /// every other class here.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL239");
            return link.MaxInterceptY(dSlope);
        }
        
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL239");
            return link.MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink("AL239").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL239").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL239").IsValid;
        
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL239");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    // AL240
    public static class AL240
    {
        /// <summary>
        /// Last of the eleven classes; its members forward to SALink("AL240") exactly as AL230's do
        /// to SALink("AL230").
        /// </summary>
        public static double Slope => new SALink("AL240").Slope;
        public static double Length => new SALink("AL240").Length;
        public static double XLength => new SALink("AL240").XLength;
        public static double YLength => new SALink("AL240").YLength;
        public static SAPoint StartPoint => new SALink("AL240").StartPoint;
        public static SAPoint EndPoint => new SALink("AL240").EndPoint;
        public static double MinY => new SALink("AL240").MinY;
        public static double MaxY => new SALink("AL240").MaxY;
        
        public static double MaxInterceptY(double dSlope)
        {
            var link = new SALink("AL240");
            return link.MaxInterceptY(dSlope);
        }
        
        public static double MinInterceptY(double dSlope)
        {
            var link = new SALink("AL240");
            return link.MinInterceptY(dSlope);
        }
        
        public static double LinearRegressionSlope => new SALink("AL240").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL240").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL240").IsValid;
        
        /// <summary>
        /// C# compiles optional parameter values into the calling code, so changing these false
        /// defaults only takes effect in callers once they are recompiled.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL240");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
