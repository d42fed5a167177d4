/*
 * Gives script code sixteen static entry points, AP324 through AP339, each tied to one fixed
 * identifier string. Each class passes its own identifier to SAPoint and forwards the result of
 * the matching SAPoint member. The classes keep no fields, cache nothing and do not depend on one
 * another. Every property read or method call builds a new SAPoint from the class's literal and
 * drops it after returning, so calls can come in any order. Any failure or special case, such as
 * an unknown id, comes from SAPoint and reaches the caller unchanged.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;


namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Every member below builds its SAPoint from the literal "AP324", the same text as the class
	/// name. A class copied from this one must have that literal changed in all ten members, or it
	/// will quietly read another class's data.
	/// </summary>
	public static class AP324
	{
		/// <summary>
		/// The getter runs a constructor on every read. Reading X, Y, Offset and Elevation in turn
		/// builds four separate SAPoint instances, each from "AP324", and keeps none of them.
		/// </summary>
		public static double X { get { SAPoint point = new("AP324"); return point.X; } }
		public static double Y { get { SAPoint point = new("AP324"); return point.Y; } }
		public static double Offset { get { SAPoint point = new("AP324"); return point.Offset; } }
		public static double Elevation { get { SAPoint point = new("AP324"); return point.Elevation; } }

		/// <summary>
		/// The string overload passes the other id to SAPoint as written, with no check or trimming
		/// here. SAPoint alone decides what an empty, null or unknown id gives.
		/// </summary>
		public static double DistanceTo(string otherPointId) { SAPoint point = new("AP324"); return point.DistanceTo(otherPointId); }
		public static double SlopeTo(string otherPointId) { SAPoint point = new("AP324"); return point.SlopeTo(otherPointId); }
		/// <summary>
		/// This overload takes an SAPoint object rather than an id. A caller holding a point from
		/// one of these classes can pass an SAPoint it built itself with that id.
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP324"); return point.DistanceTo(otherPoint); }
		public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP324"); return point.SlopeTo(otherPoint); }

		/// <summary>
		/// IsValid is read from its own fresh SAPoint, so a true result is not stored. Later calls
		/// to X or DistanceTo build new instances and do not use this check.
		/// </summary>
		public static bool IsValid { get { SAPoint point = new("AP324"); return point.IsValid; } }

		/// <summary>
		/// The surface argument goes to SAPoint unchanged. The sign, the units and the result when
		/// the surface does not reach the point are decided there.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP324"); return point.DistanceToSurface(surface); }
	}

  /// <summary>
  /// Same shape as AP324, with every member bound to "AP325". The ten members match those of AP324
  /// one for one, so changing a member signature means changing it in all sixteen classes.
  /// </summary>
  public static class AP325
  {
    public static double X { get { SAPoint point = new("AP325"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP325"); return point.Y; } }
    /// <summary>
    /// Offset and Elevation are separate reads from separate SAPoint instances. A caller wanting
    /// both pays for two constructions.
    /// </summary>
    public static double Offset { get { SAPoint point = new("AP325"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP325"); return point.Elevation; } }

    /// <summary>
    /// A call such as AP325.DistanceTo("AP326") builds one SAPoint from "AP325" and passes the text
    /// "AP326" on. It does not go through the AP326 class.
    /// </summary>
    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP325"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP325"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP325"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP325"); return point.SlopeTo(otherPoint); }

    /// <summary>
    /// Nothing here branches on IsValid. Calls to the other members are forwarded whether or not
    /// this returns true.
    /// </summary>
    public static bool IsValid { get { SAPoint point = new("AP325"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP325"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP326"; each member builds its own SAPoint from that literal and shares nothing with
  /// the other members.
  /// </summary>
  public static class AP326
  {
    public static double X { get { SAPoint point = new("AP326"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP326"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP326"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP326"); return point.Elevation; } }

    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP326"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP326"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP326"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP326"); return point.SlopeTo(otherPoint); }

    /// <summary>
    /// IsValid, like every other member, is computed again on each call from a new SAPoint built
    /// from "AP326".
    /// </summary>
    public static bool IsValid { get { SAPoint point = new("AP326"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP326"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP327". Because the class holds no state, calls from more than one caller do not
  /// share anything in this class.
  /// </summary>
  public static class AP327
  {
    public static double X { get { SAPoint point = new("AP327"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP327"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP327"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP327"); return point.Elevation; } }

    /// <summary>
    /// The string and SAPoint overloads of DistanceTo and SlopeTo differ only in the argument
    /// passed on. The point on the left side is always the one built from "AP327".
    /// </summary>
    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP327"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP327"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP327"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP327"); return point.SlopeTo(otherPoint); }

    public static bool IsValid { get { SAPoint point = new("AP327"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP327"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP328"; it follows the same pattern of building and forwarding as the classes above.
  /// </summary>
  public static class AP328
  {
    public static double X { get { SAPoint point = new("AP328"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP328"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP328"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP328"); return point.Elevation; } }

    /// <summary>
    /// For the string overloads, overload resolution in C# picks the string version when the
    /// argument is a string literal. An argument typed as SAPoint picks the other version.
    /// </summary>
    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP328"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP328"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP328"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP328"); return point.SlopeTo(otherPoint); }

    public static bool IsValid { get { SAPoint point = new("AP328"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP328"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP329". Adding a member to SAPoint does not expose it here; each class lists by hand
  /// the ten members it forwards.
  /// </summary>
  public static class AP329
  {
    public static double X { get { SAPoint point = new("AP329"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP329"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP329"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP329"); return point.Elevation; } }

    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP329"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP329"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP329"); return point.DistanceTo(otherPoint); }
    /// <summary>
    /// SlopeTo with an SAPoint passes that object by reference. What SAPoint does with it is not
    /// controlled here.
    /// </summary>
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP329"); return point.SlopeTo(otherPoint); }

    public static bool IsValid { get { SAPoint point = new("AP329"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP329"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP330"; the literal in each of its ten members must stay equal to this class's name.
  /// </summary>
  public static class AP330
  {
    public static double X { get { SAPoint point = new("AP330"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP330"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP330"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP330"); return point.Elevation; } }

    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP330"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP330"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP330"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP330"); return point.SlopeTo(otherPoint); }

    /// <summary>
    /// A script that tests IsValid and then reads X makes two constructions. The test and the read
    /// are independent calls.
    /// </summary>
    public static bool IsValid { get { SAPoint point = new("AP330"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP330"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP331", with the same ten forwarding members.
  /// </summary>
  public static class AP331
  {
    public static double X { get { SAPoint point = new("AP331"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP331"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP331"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP331"); return point.Elevation; } }

    /// <summary>
    /// Asking for the distance from this point to its own id, "AP331", is passed to SAPoint like
    /// any other id. This class gives it no special handling.
    /// </summary>
    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP331"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP331"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP331"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP331"); return point.SlopeTo(otherPoint); }

    public static bool IsValid { get { SAPoint point = new("AP331"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP331"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP332".
  /// </summary>
  public static class AP332
  {
    public static double X { get { SAPoint point = new("AP332"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP332"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP332"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP332"); return point.Elevation; } }

    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP332"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP332"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP332"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP332"); return point.SlopeTo(otherPoint); }

    public static bool IsValid { get { SAPoint point = new("AP332"); return point.IsValid; } }

    /// <summary>
    /// DistanceToSurface builds its SAPoint before it uses the surface argument. The constructor
    /// therefore runs even when the call then fails inside SAPoint on that argument.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP332"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP333"; members forward to a new SAPoint built from that literal.
  /// </summary>
  public static class AP333
  {
    public static double X { get { SAPoint point = new("AP333"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP333"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP333"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP333"); return point.Elevation; } }

    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP333"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP333"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP333"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP333"); return point.SlopeTo(otherPoint); }

    public static bool IsValid { get { SAPoint point = new("AP333"); return point.IsValid; } }

    /// <summary>
    /// Same forwarding as the other classes, with the surface passed on unchanged.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP333"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP334".
  /// </summary>
  public static class AP334
  {
    public static double X { get { SAPoint point = new("AP334"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP334"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP334"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP334"); return point.Elevation; } }

    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP334"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP334"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP334"); return point.DistanceTo(otherPoint); }
    /// <summary>
    /// SlopeTo forwards the result unchanged, so its sign and its units for slope are those SAPoint
    /// gives.
    /// </summary>
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP334"); return point.SlopeTo(otherPoint); }

    public static bool IsValid { get { SAPoint point = new("AP334"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP334"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP335"; the same ten members as every other class in this namespace.
  /// </summary>
  public static class AP335
  {
    public static double X { get { SAPoint point = new("AP335"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP335"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP335"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP335"); return point.Elevation; } }

    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP335"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP335"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP335"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP335"); return point.SlopeTo(otherPoint); }

    /// <summary>
    /// IsValid is the only bool member here; all the other members return double.
    /// </summary>
    public static bool IsValid { get { SAPoint point = new("AP335"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP335"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP336".
  /// </summary>
  public static class AP336
  {
    public static double X { get { SAPoint point = new("AP336"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP336"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP336"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP336"); return point.Elevation; } }

    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP336"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP336"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP336"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP336"); return point.SlopeTo(otherPoint); }

    public static bool IsValid { get { SAPoint point = new("AP336"); return point.IsValid; } }

    /// <summary>
    /// The surface target is not checked or copied here before it is passed on.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP336"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP337"; members build their SAPoint from that literal.
  /// </summary>
  public static class AP337
  {
    public static double X { get { SAPoint point = new("AP337"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP337"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP337"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP337"); return point.Elevation; } }

    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP337"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP337"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP337"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP337"); return point.SlopeTo(otherPoint); }

    /// <summary>
    /// A fresh SAPoint is built for this check, as for every member.
    /// </summary>
    public static bool IsValid { get { SAPoint point = new("AP337"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP337"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP338".
  /// </summary>
  public static class AP338
  {
    public static double X { get { SAPoint point = new("AP338"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP338"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP338"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP338"); return point.Elevation; } }

    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP338"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP338"); return point.SlopeTo(otherPointId); }
    /// <summary>
    /// The SAPoint argument may itself come from "AP338"; this class passes it on without comparing
    /// it to its own id.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP338"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP338"); return point.SlopeTo(otherPoint); }

    public static bool IsValid { get { SAPoint point = new("AP338"); return point.IsValid; } }

    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP338"); return point.DistanceToSurface(surface); }
  }

  /// <summary>
  /// Bound to "AP339", the last of the sixteen classes. Its ten members match those of AP324
  /// through AP338.
  /// </summary>
  public static class AP339
  {
    public static double X { get { SAPoint point = new("AP339"); return point.X; } }
    public static double Y { get { SAPoint point = new("AP339"); return point.Y; } }
    public static double Offset { get { SAPoint point = new("AP339"); return point.Offset; } }
    public static double Elevation { get { SAPoint point = new("AP339"); return point.Elevation; } }

    /// <summary>
    /// As in every class, the string overload passes the other id on as written.
    /// </summary>
    public static double DistanceTo(string otherPointId) { SAPoint point = new("AP339"); return point.DistanceTo(otherPointId); }
    public static double SlopeTo(string otherPointId) { SAPoint point = new("AP339"); return point.SlopeTo(otherPointId); }
    public static double DistanceTo(SAPoint otherPoint) { SAPoint point = new("AP339"); return point.DistanceTo(otherPoint); }
    public static double SlopeTo(SAPoint otherPoint) { SAPoint point = new("AP339"); return point.SlopeTo(otherPoint); }

    public static bool IsValid { get { SAPoint point = new("AP339"); return point.IsValid; } }

    /// <summary>
    /// This class ends the run of sixteen. A new identifier needs a new static class with all ten
    /// members, each given its own literal.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) { SAPoint point = new("AP339"); return point.DistanceToSurface(surface); }
  }
}
