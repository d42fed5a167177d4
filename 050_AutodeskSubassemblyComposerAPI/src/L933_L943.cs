/*
 * Gives static, by-name access to eleven SALink objects through the classes L933 to L943, each of
 * which passes its own class name as a fixed id string to the SALink constructor. No class keeps
 * any state. Every property read or method call builds a fresh SALink, reads one member from it
 * and returns that value, so nothing is cached and no call order is needed. HasIntersection is the
 * only member that touches a second link, which it builds from an id string the caller supplies.
 * The eleven classes differ only in the id literal, so a change to one class's member list must be
 * repeated in all of them to keep them in step.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
  /// <summary>
  /// L933 forwards everything to new SALink("L933"). The literal matches the class name. Renaming
  /// the class without changing the string, or the reverse, would make it construct an SALink for a
  /// different id.
  /// </summary>
  public static class L933
  {
    /// <summary>
    /// An expression-bodied getter is evaluated again on every read. Two reads of Slope therefore
    /// mean two SALink constructions, and the second value reflects whatever SALink reports at that
    /// moment.
    /// </summary>
    public static double Slope => new SALink("L933").Slope;
    public static double Length => new SALink("L933").Length;
    public static double XLength => new SALink("L933").XLength;
    public static double YLength => new SALink("L933").YLength;
    /// <summary>
    /// StartPoint and EndPoint each build their own SALink. Reading both costs two constructions,
    /// and the two points do not come from one shared object.
    /// </summary>
    public static SAPoint StartPoint => new SALink("L933").StartPoint;
    public static SAPoint EndPoint => new SALink("L933").EndPoint;
    public static double MinY => new SALink("L933").MinY;
    public static double MaxY => new SALink("L933").MaxY;
    /// <summary>
    /// dSlope is passed through unchanged, with no range, zero or NaN check here. Any handling of
    /// unusual slopes is left to SALink.MaxInterceptY, and the same holds for MinInterceptY below.
    /// </summary>
    public static double MaxInterceptY(double dSlope) => new SALink("L933").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L933").MinInterceptY(dSlope);
    /// <summary>
    /// LinearRegressionSlope and LinearRegressionInterceptY are separate reads. A caller combining
    /// them into one line equation triggers two independent SALink constructions.
    /// </summary>
    public static double LinearRegressionSlope => new SALink("L933").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L933").LinearRegressionInterceptY;
    /// <summary>
    /// IsValid is reported by a fresh SALink as well. A true result here does not carry over to
    /// later reads, each of which constructs its own object.
    /// </summary>
    public static bool IsValid => new SALink("L933").IsValid;
    /// <summary>
    /// By argument position, this class's link is the receiver and the link named by link2Id is the
    /// argument. extendLink1 therefore applies to this class's link and extendLink2 to the named
    /// one. Both default to false, so L933.HasIntersection("L940") is the same call as
    /// HasIntersection("L940", false, false).
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         // link2Id goes straight into the SALink constructor with no null or empty check. Passing
         // "L933" itself builds two separate SALink objects with the same id.
         return new SALink("L933").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
  /// <summary>
  /// L934 repeats the L933 pattern with the id "L934". Like the others, it has no fields, so it
  /// needs no setup before use.
  /// </summary>
  public static class L934
  {
    public static double Slope => new SALink("L934").Slope;
    public static double Length => new SALink("L934").Length;
    public static double XLength => new SALink("L934").XLength;
    public static double YLength => new SALink("L934").YLength;
    public static SAPoint StartPoint => new SALink("L934").StartPoint;
    public static SAPoint EndPoint => new SALink("L934").EndPoint;
    public static double MinY => new SALink("L934").MinY;
    public static double MaxY => new SALink("L934").MaxY;
    /// <summary>
    /// MaxInterceptY and MinInterceptY take the slope as their only input. The link itself is still
    /// chosen by the fixed id "L934", not by any argument.
    /// </summary>
    public static double MaxInterceptY(double dSlope) => new SALink("L934").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L934").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("L934").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L934").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("L934").IsValid;
    /// <summary>
    /// Example: L934.HasIntersection("L937", true) becomes new SALink("L934").HasIntersection(new
    /// SALink("L937"), true, false). Only the L934 link gets the extend flag.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         return new SALink("L934").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
  /// <summary>
  /// L935 wraps the SALink with id "L935". Its member set is the same as every other class here,
  /// with double measures, SAPoint ends and bool checks.
  /// </summary>
  public static class L935
  {
    public static double Slope => new SALink("L935").Slope;
    public static double Length => new SALink("L935").Length;
    public static double XLength => new SALink("L935").XLength;
    public static double YLength => new SALink("L935").YLength;
    public static SAPoint StartPoint => new SALink("L935").StartPoint;
    public static SAPoint EndPoint => new SALink("L935").EndPoint;
    /// <summary>
    /// MinY and MaxY are separate getters. A caller computing the vertical spread as MaxY - MinY
    /// triggers two constructions of SALink("L935").
    /// </summary>
    public static double MinY => new SALink("L935").MinY;
    public static double MaxY => new SALink("L935").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("L935").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L935").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("L935").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L935").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("L935").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         return new SALink("L935").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
  /// <summary>
  /// L936 forwards to SALink("L936"). Because each member is static and stateless, calls from
  /// different places never share an SALink instance.
  /// </summary>
  public static class L936
  {
    public static double Slope => new SALink("L936").Slope;
    public static double Length => new SALink("L936").Length;
    public static double XLength => new SALink("L936").XLength;
    public static double YLength => new SALink("L936").YLength;
    public static SAPoint StartPoint => new SALink("L936").StartPoint;
    public static SAPoint EndPoint => new SALink("L936").EndPoint;
    public static double MinY => new SALink("L936").MinY;
    public static double MaxY => new SALink("L936").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("L936").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L936").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("L936").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L936").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("L936").IsValid;
    /// <summary>
    /// Swapping which class the call starts from also swaps the meaning of the flags.
    /// L936.HasIntersection("L939", true) extends L936's link, while L939.HasIntersection("L936",
    /// true) extends L939's link.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         return new SALink("L936").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
  /// <summary>
  /// L937 wraps the SALink with id "L937". Any new SALink member exposed here needs the same
  /// one-line forwarder added to all eleven classes.
  /// </summary>
  public static class L937
  {
    public static double Slope => new SALink("L937").Slope;
    public static double Length => new SALink("L937").Length;
    public static double XLength => new SALink("L937").XLength;
    public static double YLength => new SALink("L937").YLength;
    public static SAPoint StartPoint => new SALink("L937").StartPoint;
    public static SAPoint EndPoint => new SALink("L937").EndPoint;
    public static double MinY => new SALink("L937").MinY;
    public static double MaxY => new SALink("L937").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("L937").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L937").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("L937").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L937").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("L937").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         return new SALink("L937").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
  /// <summary>
  /// L938 forwards to SALink("L938"), and the id string must stay equal to the class name for the
  /// name to identify the link it reads.
  /// </summary>
  public static class L938
  {
    public static double Slope => new SALink("L938").Slope;
    public static double Length => new SALink("L938").Length;
    public static double XLength => new SALink("L938").XLength;
    public static double YLength => new SALink("L938").YLength;
    public static SAPoint StartPoint => new SALink("L938").StartPoint;
    /// <summary>
    /// The returned SAPoint comes from a throwaway SALink, so the caller receives whatever object
    /// that SALink's EndPoint getter hands out.
    /// </summary>
    public static SAPoint EndPoint => new SALink("L938").EndPoint;
    public static double MinY => new SALink("L938").MinY;
    public static double MaxY => new SALink("L938").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("L938").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L938").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("L938").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L938").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("L938").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         return new SALink("L938").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
  /// <summary>
  /// L939 wraps the SALink with id "L939". Apart from that literal, it is identical to L933.
  /// </summary>
  public static class L939
  {
    public static double Slope => new SALink("L939").Slope;
    public static double Length => new SALink("L939").Length;
    public static double XLength => new SALink("L939").XLength;
    public static double YLength => new SALink("L939").YLength;
    public static SAPoint StartPoint => new SALink("L939").StartPoint;
    public static SAPoint EndPoint => new SALink("L939").EndPoint;
    public static double MinY => new SALink("L939").MinY;
    public static double MaxY => new SALink("L939").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("L939").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L939").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("L939").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L939").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("L939").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         return new SALink("L939").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
  /// <summary>
  /// L940 forwards to SALink("L940"). No member of this class writes anything; each only reads from
  /// a newly built link.
  /// </summary>
  public static class L940
  {
    public static double Slope => new SALink("L940").Slope;
    public static double Length => new SALink("L940").Length;
    public static double XLength => new SALink("L940").XLength;
    public static double YLength => new SALink("L940").YLength;
    public static SAPoint StartPoint => new SALink("L940").StartPoint;
    public static SAPoint EndPoint => new SALink("L940").EndPoint;
    public static double MinY => new SALink("L940").MinY;
    public static double MaxY => new SALink("L940").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("L940").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L940").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("L940").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L940").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("L940").IsValid;
    /// <summary>
    /// The second link is built inside the call on every invocation. Repeated intersection tests
    /// against the same id each construct both SALinks again.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         return new SALink("L940").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
  /// <summary>
  /// L941 wraps the SALink with id "L941", following the same one-construction-per-member rule as
  /// the rest of the file.
  /// </summary>
  public static class L941
  {
    public static double Slope => new SALink("L941").Slope;
    public static double Length => new SALink("L941").Length;
    public static double XLength => new SALink("L941").XLength;
    public static double YLength => new SALink("L941").YLength;
    public static SAPoint StartPoint => new SALink("L941").StartPoint;
    public static SAPoint EndPoint => new SALink("L941").EndPoint;
    public static double MinY => new SALink("L941").MinY;
    public static double MaxY => new SALink("L941").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("L941").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L941").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("L941").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L941").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("L941").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         return new SALink("L941").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
  /// <summary>
  /// L942 forwards to SALink("L942"). Its optional parameters keep the same names and defaults as
  /// the others, so named arguments work the same across all eleven classes.
  /// </summary>
  public static class L942
  {
    public static double Slope => new SALink("L942").Slope;
    public static double Length => new SALink("L942").Length;
    public static double XLength => new SALink("L942").XLength;
    public static double YLength => new SALink("L942").YLength;
    public static SAPoint StartPoint => new SALink("L942").StartPoint;
    public static SAPoint EndPoint => new SALink("L942").EndPoint;
    public static double MinY => new SALink("L942").MinY;
    public static double MaxY => new SALink("L942").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("L942").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L942").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("L942").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L942").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("L942").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         return new SALink("L942").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
  /// <summary>
  /// L943 wraps the SALink with id "L943" and is the last of the eleven classes. Extending the
  /// series means copying this block and changing all fifteen "L943" literals consistently.
  /// </summary>
  public static class L943
  {
    public static double Slope => new SALink("L943").Slope;
    public static double Length => new SALink("L943").Length;
    public static double XLength => new SALink("L943").XLength;
    public static double YLength => new SALink("L943").YLength;
    public static SAPoint StartPoint => new SALink("L943").StartPoint;
    public static SAPoint EndPoint => new SALink("L943").EndPoint;
    public static double MinY => new SALink("L943").MinY;
    public static double MaxY => new SALink("L943").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("L943").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("L943").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("L943").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("L943").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("L943").IsValid;
    /// <summary>
    /// The flags are forwarded by position without any change. Passing extendLink2 alone requires a
    /// named argument or an explicit false for extendLink1.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
         return new SALink("L943").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
  }
}
