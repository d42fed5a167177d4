/*
 * Gives each of sixteen point ids, AP148 through AP163, a static class of its own, so calling code
 * can write AP150.Elevation instead of building the point object itself. Every property and method
 * in every class constructs a new SAPoint from that class's id string and returns what the SAPoint
 * member of the same name returns, passing any argument through unchanged. No class declares a
 * field, so nothing is cached or shared between calls and no call order is required. All sixteen
 * classes have the same ten members; only the id literal differs.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
  /// <summary>
  /// Wrapper for the id "AP148". The literal is repeated in all ten members rather than held in one
  /// place, so a typo in any one of them would make only that member read a different point.
  /// </summary>
  public static class AP148
  {
    /// <summary>
    /// Computed on every get, with no stored value: reading AP148.X and then AP148.Y constructs two
    /// separate SAPoint objects, one per access.
    /// </summary>
    public static double X { get { return new SAPoint("AP148").X; } }
    public static double Y { get { return new SAPoint("AP148").Y; } }
    public static double Offset { get { return new SAPoint("AP148").Offset; } }
    public static double Elevation { get { return new SAPoint("AP148").Elevation; } }
    /// <summary>
    /// This string overload passes the other point's id as text. The SAPoint overload further down
    /// passes an object the caller has already built instead.
    /// </summary>
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP148").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP148").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP148").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP148").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP148").IsValid; } }
    /// <summary>
    /// The surface argument goes to SAPoint.DistanceToSurface untouched; this wrapper does no check
    /// on it and no conversion of the result.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP148").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Same forwarding pattern for "AP149". The class is static, so it has no instances, and its
  /// members are reached as AP149.X, AP149.SlopeTo(...) and so on.
  /// </summary>
  public static class AP149
  {
    public static double X { get { return new SAPoint("AP149").X; } }
    public static double Y { get { return new SAPoint("AP149").Y; } }
    public static double Offset { get { return new SAPoint("AP149").Offset; } }
    public static double Elevation { get { return new SAPoint("AP149").Elevation; } }
    /// <summary>
    /// Another wrapper's id can be passed here. For example, AP149.DistanceTo("AP150") builds a
    /// SAPoint for "AP149" and hands "AP150" to its DistanceTo.
    /// </summary>
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP149").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP149").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP149").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP149").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP149").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP149").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP150". Because nothing is stored, each result is whatever the freshly
  /// constructed SAPoint reports at the moment of the call.
  /// </summary>
  public static class AP150
  {
    public static double X { get { return new SAPoint("AP150").X; } }
    public static double Y { get { return new SAPoint("AP150").Y; } }
    /// <summary>
    /// Offset and Elevation are forwarded in the same way as X and Y; this class does no conversion
    /// between any of them.
    /// </summary>
    public static double Offset { get { return new SAPoint("AP150").Offset; } }
    public static double Elevation { get { return new SAPoint("AP150").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP150").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP150").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP150").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP150").SlopeTo(otherPoint); }
    /// <summary>
    /// IsValid is also a fresh lookup. Checking it and then reading X means two independent SAPoint
    /// constructions, not one guarded access to the same object.
    /// </summary>
    public static bool IsValid { get { return new SAPoint("AP150").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP150").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP151". A member added here but not to the other fifteen classes would
  /// make their call surfaces differ.
  /// </summary>
  public static class AP151
  {
    public static double X { get { return new SAPoint("AP151").X; } }
    public static double Y { get { return new SAPoint("AP151").Y; } }
    public static double Offset { get { return new SAPoint("AP151").Offset; } }
    public static double Elevation { get { return new SAPoint("AP151").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP151").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP151").SlopeTo(otherPointId); }
    /// <summary>
    /// The SAPoint argument is handed on as is; this wrapper neither copies nor inspects it.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP151").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP151").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP151").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP151").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP152". Its two SlopeTo overloads pass their argument through exactly
  /// as the two DistanceTo overloads do.
  /// </summary>
  public static class AP152
  {
    public static double X { get { return new SAPoint("AP152").X; } }
    public static double Y { get { return new SAPoint("AP152").Y; } }
    public static double Offset { get { return new SAPoint("AP152").Offset; } }
    public static double Elevation { get { return new SAPoint("AP152").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP152").DistanceTo(otherPointId); }
    /// <summary>
    /// The string form of SlopeTo takes the other point's id as text; the result is the double that
    /// SAPoint.SlopeTo returns for that id.
    /// </summary>
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP152").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP152").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP152").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP152").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP152").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP153". Nothing in this class catches exceptions, so a failure in the
  /// SAPoint constructor or member reaches the caller directly.
  /// </summary>
  public static class AP153
  {
    public static double X { get { return new SAPoint("AP153").X; } }
    public static double Y { get { return new SAPoint("AP153").Y; } }
    public static double Offset { get { return new SAPoint("AP153").Offset; } }
    public static double Elevation { get { return new SAPoint("AP153").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP153").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP153").SlopeTo(otherPointId); }
    /// <summary>
    /// The SAPoint passed in is forwarded without being read here, so it can be any point object,
    /// including one built for a different id.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP153").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP153").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP153").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP153").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP154". To make it read a different point, all ten "AP154" literals
  /// below need the same edit.
  /// </summary>
  public static class AP154
  {
    public static double X { get { return new SAPoint("AP154").X; } }
    public static double Y { get { return new SAPoint("AP154").Y; } }
    public static double Offset { get { return new SAPoint("AP154").Offset; } }
    public static double Elevation { get { return new SAPoint("AP154").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP154").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP154").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP154").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP154").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP154").IsValid; } }
    /// <summary>
    /// Returns the double from SAPoint.DistanceToSurface as is; this wrapper does no rounding or
    /// unit change.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP154").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP155". Each property has only a getter, so these values can be read
  /// through this class but not assigned.
  /// </summary>
  public static class AP155
  {
    public static double X { get { return new SAPoint("AP155").X; } }
    public static double Y { get { return new SAPoint("AP155").Y; } }
    public static double Offset { get { return new SAPoint("AP155").Offset; } }
    public static double Elevation { get { return new SAPoint("AP155").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP155").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP155").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP155").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP155").SlopeTo(otherPoint); }
    /// <summary>
    /// Returns the bool from SAPoint.IsValid for "AP155" as is; this class has no fallback value of
    /// its own.
    /// </summary>
    public static bool IsValid { get { return new SAPoint("AP155").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP155").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP156". Each access costs one SAPoint construction, so code that reads
  /// many values of one point in a loop repeats that work every time.
  /// </summary>
  public static class AP156
  {
    public static double X { get { return new SAPoint("AP156").X; } }
    public static double Y { get { return new SAPoint("AP156").Y; } }
    public static double Offset { get { return new SAPoint("AP156").Offset; } }
    public static double Elevation { get { return new SAPoint("AP156").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP156").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP156").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP156").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP156").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP156").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP156").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP157". Its members match SAPoint's members of the same names and
  /// parameter types one to one.
  /// </summary>
  public static class AP157
  {
    public static double X { get { return new SAPoint("AP157").X; } }
    public static double Y { get { return new SAPoint("AP157").Y; } }
    public static double Offset { get { return new SAPoint("AP157").Offset; } }
    public static double Elevation { get { return new SAPoint("AP157").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP157").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP157").SlopeTo(otherPointId); }
    /// <summary>
    /// The overload is picked at compile time from the argument's static type: string goes to the
    /// id form, SAPoint to this form.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP157").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP157").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP157").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP157").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP158". Its ten members behave identically to those in AP148; only the
  /// id differs.
  /// </summary>
  public static class AP158
  {
    public static double X { get { return new SAPoint("AP158").X; } }
    public static double Y { get { return new SAPoint("AP158").Y; } }
    public static double Offset { get { return new SAPoint("AP158").Offset; } }
    /// <summary>
    /// Elevation for "AP158" is read from a new SAPoint each time, so two reads in one expression
    /// are two separate constructions.
    /// </summary>
    public static double Elevation { get { return new SAPoint("AP158").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP158").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP158").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP158").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP158").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP158").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP158").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP159". Like the others, it keeps no state, so there is nothing to
  /// initialize before use or reset afterwards.
  /// </summary>
  public static class AP159
  {
    public static double X { get { return new SAPoint("AP159").X; } }
    public static double Y { get { return new SAPoint("AP159").Y; } }
    public static double Offset { get { return new SAPoint("AP159").Offset; } }
    public static double Elevation { get { return new SAPoint("AP159").Elevation; } }
    /// <summary>
    /// Calling DistanceTo with "AP159" itself as the argument passes that same id to SAPoint; this
    /// wrapper does not special-case it.
    /// </summary>
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP159").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP159").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP159").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP159").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP159").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP159").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP160". As with every class here, renaming the class alone does not
  /// change which point it reads; only the literal does.
  /// </summary>
  public static class AP160
  {
    public static double X { get { return new SAPoint("AP160").X; } }
    public static double Y { get { return new SAPoint("AP160").Y; } }
    public static double Offset { get { return new SAPoint("AP160").Offset; } }
    public static double Elevation { get { return new SAPoint("AP160").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP160").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP160").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP160").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP160").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP160").IsValid; } }
    /// <summary>
    /// The surface is forwarded unchanged. Any handling of a surface the point cannot reach is left
    /// to SAPoint.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP160").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP161". Its members can be mixed with SAPoint calls, since both end in
  /// the same SAPoint members.
  /// </summary>
  public static class AP161
  {
    public static double X { get { return new SAPoint("AP161").X; } }
    public static double Y { get { return new SAPoint("AP161").Y; } }
    public static double Offset { get { return new SAPoint("AP161").Offset; } }
    public static double Elevation { get { return new SAPoint("AP161").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP161").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP161").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP161").DistanceTo(otherPoint); }
    /// <summary>
    /// Slope to an object built elsewhere; the object is passed as is, and the "AP161" side is
    /// constructed fresh for this call.
    /// </summary>
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP161").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP161").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP161").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Forwarding wrapper for "AP162". Members are expression-free one-liners, so any logic change
  /// belongs in SAPoint rather than here.
  /// </summary>
  public static class AP162
  {
    public static double X { get { return new SAPoint("AP162").X; } }
    public static double Y { get { return new SAPoint("AP162").Y; } }
    public static double Offset { get { return new SAPoint("AP162").Offset; } }
    public static double Elevation { get { return new SAPoint("AP162").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP162").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP162").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP162").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP162").SlopeTo(otherPoint); }
    /// <summary>
    /// Validity is re-queried on every get, so checking it once does not carry over to later reads
    /// of X or Y.
    /// </summary>
    public static bool IsValid { get { return new SAPoint("AP162").IsValid; } }
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP162").DistanceToSurface(surface); }
  }

  /// <summary>
  /// Last of the sixteen wrappers, for "AP163". Its layout matches AP148 member for member, with
  /// only the id changed.
  /// </summary>
  public static class AP163
  {
    public static double X { get { return new SAPoint("AP163").X; } }
    public static double Y { get { return new SAPoint("AP163").Y; } }
    public static double Offset { get { return new SAPoint("AP163").Offset; } }
    public static double Elevation { get { return new SAPoint("AP163").Elevation; } }
    public static double DistanceTo(string otherPointId) { return new SAPoint("AP163").DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { return new SAPoint("AP163").SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP163").DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP163").SlopeTo(otherPoint); }
    public static bool IsValid { get { return new SAPoint("AP163").IsValid; } }
    /// <summary>
    /// Returns SAPoint.DistanceToSurface for "AP163"; like every member here, it constructs its own
    /// SAPoint and holds nothing after returning.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP163").DistanceToSurface(surface); }
  }
}
