#pragma warning disable CS1591
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
  /// <summary>
  /// Every member hardcodes "AL318", and that literal is the only thing that ties these members to
  /// a link. It must stay equal to the class name, and a class copied from this one needs all
  /// fourteen literals changed.
  /// </summary>
  public static class AL318 {
    /// <summary>
    /// Slope is read from a new SALink each time, so reading Slope and then Length builds two
    /// separate objects rather than querying one.
    /// </summary>
    public static double Slope                   { get =>  new SALink("AL318").Slope; }
    public static double Length                  { get =>  new SALink("AL318").Length; }
    public static double XLength                 { get =>  new SALink("AL318").XLength; }
    public static double YLength                 { get =>  new SALink("AL318").YLength; }
    /// <summary>
    /// StartPoint and EndPoint return SAPoint values straight from separate SALink instances, one
    /// per getter call.
    /// </summary>
    public static SAPoint StartPoint             { get =>  new SALink("AL318").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL318").EndPoint; }
    public static double MinY                    { get =>  new SALink("AL318").MinY; }
    public static double MaxY                    { get =>  new SALink("AL318").MaxY; }
    /// <summary>
    /// dSlope is forwarded as given, and MaxInterceptY and MinInterceptY do no checking or
    /// conversion of their own, so any rule on the slope's range is whatever SALink applies.
    /// </summary>
    public static double MaxInterceptY(double dSlope) => new SALink("AL318").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL318").MinInterceptY(dSlope);
    public static double LinearRegressionSlope   { get =>  new SALink("AL318").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL318").LinearRegressionInterceptY; }
    /// <summary>
    /// IsValid is evaluated on its own instance, and later getters construct their own, so the
    /// result of this check is not shared with them.
    /// </summary>
    public static bool IsValid                   { get =>  new SALink("AL318").IsValid; }
    /// <summary>
    /// Tests the link AL318 against the link named by link2Id. extendLink1 applies to AL318 and
    /// extendLink2 to the named link, and both default to false and are passed on unchanged. For
    /// example, AL318.HasIntersection("AL320", true) becomes new
    /// SALink("AL318").HasIntersection(new SALink("AL320"), true, false).
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      // The class's own link is always the receiver, so swapping roles means calling the other
      // class's HasIntersection, which also swaps which flag goes with which link.
      SALink sALink1 = new SALink("AL318");
      // link2Id goes to the SALink constructor without any check here, so what happens for null or
      // an unknown identifier is decided by SALink.
      SALink link2 = new SALink(link2Id);
      // Returns the bool result directly, and neither SALink object is kept after the call.
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

  /// <summary>
  /// Same pattern as AL318 with the literal "AL319", and each getter and method is independent of
  /// the others and of every other class here.
  /// </summary>
  public static class AL319 {
    public static double Slope                   { get =>  new SALink("AL319").Slope; }
    public static double Length                  { get =>  new SALink("AL319").Length; }
    public static double XLength                 { get =>  new SALink("AL319").XLength; }
    public static double YLength                 { get =>  new SALink("AL319").YLength; }
    public static SAPoint StartPoint             { get =>  new SALink("AL319").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL319").EndPoint; }
    public static double MinY                    { get =>  new SALink("AL319").MinY; }
    public static double MaxY                    { get =>  new SALink("AL319").MaxY; }
    public static double MaxInterceptY(double dSlope) => new SALink("AL319").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL319").MinInterceptY(dSlope);
    /// <summary>
    /// LinearRegressionSlope and LinearRegressionInterceptY come from two different SALink
    /// instances, so a caller combining them into a line equation gets values from two
    /// constructions, not one.
    /// </summary>
    public static double LinearRegressionSlope   { get =>  new SALink("AL319").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL319").LinearRegressionInterceptY; }
    public static bool IsValid                   { get =>  new SALink("AL319").IsValid; }
    /// <summary>
    /// Example: AL319.HasIntersection("AL318") forwards with both extend flags false, passing new
    /// SALink("AL319") as receiver and new SALink("AL318") as argument.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      SALink sALink1 = new SALink("AL319");
      SALink link2 = new SALink(link2Id);
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

  /// <summary>
  /// Wrapper for the link "AL320". Renaming this class without changing its literals, or the
  /// reverse, makes the class report another link's values.
  /// </summary>
  public static class AL320 {
    public static double Slope                   { get =>  new SALink("AL320").Slope; }
    public static double Length                  { get =>  new SALink("AL320").Length; }
    public static double XLength                 { get =>  new SALink("AL320").XLength; }
    public static double YLength                 { get =>  new SALink("AL320").YLength; }
    public static SAPoint StartPoint             { get =>  new SALink("AL320").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL320").EndPoint; }
    /// <summary>
    /// MinY and MaxY are separate calls on separate instances, and each is returned as SALink
    /// computes it, with no comparison made here.
    /// </summary>
    public static double MinY                    { get =>  new SALink("AL320").MinY; }
    public static double MaxY                    { get =>  new SALink("AL320").MaxY; }
    public static double MaxInterceptY(double dSlope) => new SALink("AL320").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL320").MinInterceptY(dSlope);
    public static double LinearRegressionSlope   { get =>  new SALink("AL320").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL320").LinearRegressionInterceptY; }
    public static bool IsValid                   { get =>  new SALink("AL320").IsValid; }
    /// <summary>
    /// Passing "AL320" as link2Id is not rejected here: it builds two SALink objects for the same
    /// identifier and leaves the outcome to SALink.HasIntersection.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      SALink sALink1 = new SALink("AL320");
      SALink link2 = new SALink(link2Id);
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

  /// <summary>
  /// Wrapper for "AL321", built member for member like the other ten classes, so callers can swap
  /// class names to address a different link.
  /// </summary>
  public static class AL321 {
    public static double Slope                   { get =>  new SALink("AL321").Slope; }
    /// <summary>
    /// Length, XLength and YLength are three independent forwards, and no relation between them is
    /// computed or checked in this class.
    /// </summary>
    public static double Length                  { get =>  new SALink("AL321").Length; }
    public static double XLength                 { get =>  new SALink("AL321").XLength; }
    public static double YLength                 { get =>  new SALink("AL321").YLength; }
    public static SAPoint StartPoint             { get =>  new SALink("AL321").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL321").EndPoint; }
    public static double MinY                    { get =>  new SALink("AL321").MinY; }
    public static double MaxY                    { get =>  new SALink("AL321").MaxY; }
    public static double MaxInterceptY(double dSlope) => new SALink("AL321").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL321").MinInterceptY(dSlope);
    public static double LinearRegressionSlope   { get =>  new SALink("AL321").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL321").LinearRegressionInterceptY; }
    public static bool IsValid                   { get =>  new SALink("AL321").IsValid; }
    /// <summary>
    /// The defaults let callers write AL321.HasIntersection(id) for a test with no extension, or
    /// set only extendLink1 positionally.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      SALink sALink1 = new SALink("AL321");
      SALink link2 = new SALink(link2Id);
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

  /// <summary>
  /// Wrapper for "AL322". Since nothing is cached, a value read here is whatever SALink returns at
  /// the moment of each read.
  /// </summary>
  public static class AL322 {
    public static double Slope                   { get =>  new SALink("AL322").Slope; }
    public static double Length                  { get =>  new SALink("AL322").Length; }
    public static double XLength                 { get =>  new SALink("AL322").XLength; }
    public static double YLength                 { get =>  new SALink("AL322").YLength; }
    public static SAPoint StartPoint             { get =>  new SALink("AL322").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL322").EndPoint; }
    public static double MinY                    { get =>  new SALink("AL322").MinY; }
    public static double MaxY                    { get =>  new SALink("AL322").MaxY; }
    /// <summary>
    /// MaxInterceptY(2.0) here is exactly new SALink("AL322").MaxInterceptY(2.0), and the wrapper
    /// adds no arithmetic.
    /// </summary>
    public static double MaxInterceptY(double dSlope) => new SALink("AL322").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL322").MinInterceptY(dSlope);
    public static double LinearRegressionSlope   { get =>  new SALink("AL322").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL322").LinearRegressionInterceptY; }
    public static bool IsValid                   { get =>  new SALink("AL322").IsValid; }
    /// <summary>
    /// The forwarded call mirrors the parameter order here: this class's link first, then link2Id's
    /// link, then the two flags in the same order.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      SALink sALink1 = new SALink("AL322");
      SALink link2 = new SALink(link2Id);
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

  /// <summary>
  /// Wrapper for "AL323", identical in shape to its neighbours. A change to the member list should
  /// be made in all eleven classes to keep their surfaces alike.
  /// </summary>
  public static class AL323 {
    public static double Slope                   { get =>  new SALink("AL323").Slope; }
    public static double Length                  { get =>  new SALink("AL323").Length; }
    public static double XLength                 { get =>  new SALink("AL323").XLength; }
    public static double YLength                 { get =>  new SALink("AL323").YLength; }
    public static SAPoint StartPoint             { get =>  new SALink("AL323").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL323").EndPoint; }
    public static double MinY                    { get =>  new SALink("AL323").MinY; }
    public static double MaxY                    { get =>  new SALink("AL323").MaxY; }
    public static double MaxInterceptY(double dSlope) => new SALink("AL323").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL323").MinInterceptY(dSlope);
    public static double LinearRegressionSlope   { get =>  new SALink("AL323").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL323").LinearRegressionInterceptY; }
    public static bool IsValid                   { get =>  new SALink("AL323").IsValid; }
    /// <summary>
    /// For example, AL323.HasIntersection("AL324", false, true) sets extendLink2, which applies to
    /// the AL324 link, while the AL323 link is passed with extendLink1 false.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      SALink sALink1 = new SALink("AL323");
      SALink link2 = new SALink(link2Id);
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

  /// <summary>
  /// Wrapper for "AL324". Each expression-bodied getter runs the SALink constructor on every
  /// access, so a loop reading these properties pays that cost per read.
  /// </summary>
  public static class AL324 {
    public static double Slope                   { get =>  new SALink("AL324").Slope; }
    public static double Length                  { get =>  new SALink("AL324").Length; }
    public static double XLength                 { get =>  new SALink("AL324").XLength; }
    public static double YLength                 { get =>  new SALink("AL324").YLength; }
    public static SAPoint StartPoint             { get =>  new SALink("AL324").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL324").EndPoint; }
    public static double MinY                    { get =>  new SALink("AL324").MinY; }
    public static double MaxY                    { get =>  new SALink("AL324").MaxY; }
    public static double MaxInterceptY(double dSlope) => new SALink("AL324").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL324").MinInterceptY(dSlope);
    public static double LinearRegressionSlope   { get =>  new SALink("AL324").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL324").LinearRegressionInterceptY; }
    public static bool IsValid                   { get =>  new SALink("AL324").IsValid; }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      // The own link is built first and link2 second, and both exist before HasIntersection runs
      // on them.
      SALink sALink1 = new SALink("AL324");
      SALink link2 = new SALink(link2Id);
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

  /// <summary>
  /// Wrapper for "AL325", with the same fourteen forwards to SALink as every other class in this
  /// file.
  /// </summary>
  public static class AL325 {
    public static double Slope                   { get =>  new SALink("AL325").Slope; }
    public static double Length                  { get =>  new SALink("AL325").Length; }
    public static double XLength                 { get =>  new SALink("AL325").XLength; }
    public static double YLength                 { get =>  new SALink("AL325").YLength; }
    public static SAPoint StartPoint             { get =>  new SALink("AL325").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL325").EndPoint; }
    public static double MinY                    { get =>  new SALink("AL325").MinY; }
    public static double MaxY                    { get =>  new SALink("AL325").MaxY; }
    /// <summary>
    /// dSlope reaches SALink untouched, so a slope of 0 or a negative slope gets whatever handling
    /// SALink gives it.
    /// </summary>
    public static double MaxInterceptY(double dSlope) => new SALink("AL325").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL325").MinInterceptY(dSlope);
    public static double LinearRegressionSlope   { get =>  new SALink("AL325").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL325").LinearRegressionInterceptY; }
    public static bool IsValid                   { get =>  new SALink("AL325").IsValid; }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      SALink sALink1 = new SALink("AL325");
      SALink link2 = new SALink(link2Id);
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

  /// <summary>
  /// Wrapper for "AL326". Its members can be called in any order, since none depends on an earlier
  /// call within this class.
  /// </summary>
  public static class AL326 {
    public static double Slope                   { get =>  new SALink("AL326").Slope; }
    public static double Length                  { get =>  new SALink("AL326").Length; }
    public static double XLength                 { get =>  new SALink("AL326").XLength; }
    public static double YLength                 { get =>  new SALink("AL326").YLength; }
    public static SAPoint StartPoint             { get =>  new SALink("AL326").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL326").EndPoint; }
    public static double MinY                    { get =>  new SALink("AL326").MinY; }
    public static double MaxY                    { get =>  new SALink("AL326").MaxY; }
    public static double MaxInterceptY(double dSlope) => new SALink("AL326").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL326").MinInterceptY(dSlope);
    public static double LinearRegressionSlope   { get =>  new SALink("AL326").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL326").LinearRegressionInterceptY; }
    public static bool IsValid                   { get =>  new SALink("AL326").IsValid; }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      // Only the identifier literal differs from the other HasIntersection bodies, and it fixes
      // AL326 as the receiving link.
      SALink sALink1 = new SALink("AL326");
      SALink link2 = new SALink(link2Id);
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

  /// <summary>
  /// Wrapper for "AL327". The other members read their values without first checking IsValid, so a
  /// caller that needs the check must read IsValid itself.
  /// </summary>
  public static class AL327 {
    public static double Slope                   { get =>  new SALink("AL327").Slope; }
    public static double Length                  { get =>  new SALink("AL327").Length; }
    public static double XLength                 { get =>  new SALink("AL327").XLength; }
    public static double YLength                 { get =>  new SALink("AL327").YLength; }
    public static SAPoint StartPoint             { get =>  new SALink("AL327").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL327").EndPoint; }
    public static double MinY                    { get =>  new SALink("AL327").MinY; }
    public static double MaxY                    { get =>  new SALink("AL327").MaxY; }
    public static double MaxInterceptY(double dSlope) => new SALink("AL327").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL327").MinInterceptY(dSlope);
    public static double LinearRegressionSlope   { get =>  new SALink("AL327").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL327").LinearRegressionInterceptY; }
    public static bool IsValid                   { get =>  new SALink("AL327").IsValid; }
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      // As elsewhere, the receiver is fixed to this class's identifier and only the second link
      // comes from the caller.
      SALink sALink1 = new SALink("AL327");
      SALink link2 = new SALink(link2Id);
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

  /// <summary>
  /// Wrapper for "AL328", the last of the consecutive identifiers AL318 to AL328 covered here.
  /// </summary>
  public static class AL328 {
    public static double Slope                   { get =>  new SALink("AL328").Slope; }
    public static double Length                  { get =>  new SALink("AL328").Length; }
    public static double XLength                 { get =>  new SALink("AL328").XLength; }
    public static double YLength                 { get =>  new SALink("AL328").YLength; }
    public static SAPoint StartPoint             { get =>  new SALink("AL328").StartPoint; }
    public static SAPoint EndPoint               { get =>  new SALink("AL328").EndPoint; }
    public static double MinY                    { get =>  new SALink("AL328").MinY; }
    public static double MaxY                    { get =>  new SALink("AL328").MaxY; }
    public static double MaxInterceptY(double dSlope) => new SALink("AL328").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL328").MinInterceptY(dSlope);
    public static double LinearRegressionSlope   { get =>  new SALink("AL328").LinearRegressionSlope; }
    public static double LinearRegressionInterceptY { get =>  new SALink("AL328").LinearRegressionInterceptY; }
    public static bool IsValid                   { get =>  new SALink("AL328").IsValid; }
    /// <summary>
    /// As in the other classes, only the two links and the two flags flow into
    /// SALink.HasIntersection, and its bool comes straight back.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
      SALink sALink1 = new SALink("AL328");
      SALink link2 = new SALink(link2Id);
      return sALink1.HasIntersection(link2, extendLink1, extendLink2);
    }
  }

}
