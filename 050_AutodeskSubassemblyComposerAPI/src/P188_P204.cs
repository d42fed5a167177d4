/*
 * Gives the geometry points named P188 through P204 fixed static entry points, so callers can
 * write P190.Offset instead of building a point object themselves. Each class holds no fields.
 * Every member creates a new SAPoint from the class's own name string, reads or calls the matching
 * SAPoint member and returns the result unchanged. No state lives in these classes, so calls can
 * come in any order. Each value reflects whatever SAPoint reports for that id when it is read.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member builds its own SAPoint("P188") on each access, so nothing is cached between
    /// calls. Two reads can disagree if the data behind SAPoint changes between them.
    /// </summary>
    public static class P188
    {
		/// <summary>
		/// X and Y are two separate lookups. Reading both creates two SAPoint instances rather than
		/// one snapshot of the point.
		/// </summary>
		public static double X => new SAPoint("P188").X;
		public static double Y => new SAPoint("P188").Y;
		public static double Offset => new SAPoint("P188").Offset;
		public static double Elevation => new SAPoint("P188").Elevation;

		/// <summary>
		/// P188 is always the receiver and the string names the target. The target id is resolved
		/// inside SAPoint, not here.
		/// </summary>
		public static double DistanceTo(string otherPointId) => new SAPoint("P188").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P188").SlopeTo(otherPointId);
		/// <summary>
		/// Calling DistanceTo(null) with a bare null literal does not compile, because both the
		/// string and the SAPoint overloads accept null and neither is more specific. A cast picks
		/// one.
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P188").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P188").SlopeTo(otherPoint);

		/// <summary>
		/// Reports whatever SAPoint computes for the id "P188". These classes add no checks of
		/// their own before the coordinate getters run.
		/// </summary>
		public static bool IsValid => new SAPoint("P188").IsValid;

		/// <summary>
		/// The SurfaceTarget is passed through as given. This class does nothing with it beyond
		/// forwarding it to SAPoint.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P188").DistanceToSurface(surface);
	}
    /// <summary>
    /// The literal "P189" appears in all ten members and must match the class name in each. A
    /// copied class with one literal left unchanged would silently answer for a different point.
    /// </summary>
    public static class P189
    {
		public static double X => new SAPoint("P189").X;
		public static double Y => new SAPoint("P189").Y;
		public static double Offset => new SAPoint("P189").Offset;
		public static double Elevation => new SAPoint("P189").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P189").DistanceTo(otherPointId);
		/// <summary>
		/// The slope is computed by SAPoint with P189 as the receiver. P189.SlopeTo("P190")
		/// therefore calls SlopeTo on the P189 point, and swapping the two ids calls it on P190
		/// instead.
		/// </summary>
		public static double SlopeTo(string otherPointId) => new SAPoint("P189").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P189").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P189").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P189").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P189").DistanceToSurface(surface);
	}
    /// <summary>
    /// A static class cannot be passed as a value. To hand this point to a method that takes an
    /// SAPoint, construct new SAPoint("P190") in the same way these members do.
    /// </summary>
    public static class P190
    {
		public static double X => new SAPoint("P190").X;
		public static double Y => new SAPoint("P190").Y;
		public static double Offset => new SAPoint("P190").Offset;
		public static double Elevation => new SAPoint("P190").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P190").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P190").SlopeTo(otherPointId);
		/// <summary>
		/// Forwards the given SAPoint instance as is. Callers may pass any point here, not only one
		/// produced by these classes.
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P190").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P190").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P190").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P190").DistanceToSurface(surface);
	}
    /// <summary>
    /// All properties are get-only, expression-bodied lookups. No setter exists, so this class
    /// cannot move or edit point P191.
    /// </summary>
    public static class P191
    {
		public static double X => new SAPoint("P191").X;
		public static double Y => new SAPoint("P191").Y;
		public static double Offset => new SAPoint("P191").Offset;
		public static double Elevation => new SAPoint("P191").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P191").DistanceTo(otherPointId);
		/// <summary>
		/// P191.SlopeTo(P192) does not compile, because P192 is a static class and not an SAPoint.
		/// Pass the id string "P192" or an SAPoint instead.
		/// </summary>
		public static double SlopeTo(string otherPointId) => new SAPoint("P191").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P191").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P191").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P191").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P191").DistanceToSurface(surface);
	}
    /// <summary>
    /// Same ten forwarding members as its neighbours, bound to the id "P192".
    /// </summary>
    public static class P192
    {
		public static double X => new SAPoint("P192").X;
		public static double Y => new SAPoint("P192").Y;
		public static double Offset => new SAPoint("P192").Offset;
		/// <summary>
		/// Offset and Elevation come from the same fresh SAPoint lookup as X and Y. They are read
		/// from SAPoint directly, not derived here from X or Y.
		/// </summary>
		public static double Elevation => new SAPoint("P192").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P192").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P192").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P192").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P192").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P192").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P192").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P193". Each member still pays for constructing a new SAPoint.
    /// </summary>
    public static class P193
    {
		public static double X => new SAPoint("P193").X;
		public static double Y => new SAPoint("P193").Y;
		public static double Offset => new SAPoint("P193").Offset;
		public static double Elevation => new SAPoint("P193").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P193").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P193").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P193").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P193").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P193").IsValid;

		/// <summary>
		/// Each call constructs a new SAPoint("P193") before forwarding the surface. Repeated calls
		/// in a loop repeat that construction every time.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P193").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P194". Its members differ from P193's only in that literal.
    /// </summary>
    public static class P194
    {
		public static double X => new SAPoint("P194").X;
		public static double Y => new SAPoint("P194").Y;
		public static double Offset => new SAPoint("P194").Offset;
		public static double Elevation => new SAPoint("P194").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P194").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P194").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P194").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P194").SlopeTo(otherPoint);

		/// <summary>
		/// Validity is looked up again on every read. A check followed by a coordinate read
		/// therefore performs two independent lookups.
		/// </summary>
		public static bool IsValid => new SAPoint("P194").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P194").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P195".
    /// </summary>
    public static class P195
    {
		public static double X => new SAPoint("P195").X;
		public static double Y => new SAPoint("P195").Y;
		public static double Offset => new SAPoint("P195").Offset;
		public static double Elevation => new SAPoint("P195").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P195").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P195").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P195").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P195").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P195").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P195").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P196".
    /// </summary>
    public static class P196
    {
		public static double X => new SAPoint("P196").X;
		public static double Y => new SAPoint("P196").Y;
		public static double Offset => new SAPoint("P196").Offset;
		public static double Elevation => new SAPoint("P196").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P196").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P196").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P196").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P196").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P196").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P196").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P197".
    /// </summary>
    public static class P197
    {
		public static double X => new SAPoint("P197").X;
		public static double Y => new SAPoint("P197").Y;
		public static double Offset => new SAPoint("P197").Offset;
		public static double Elevation => new SAPoint("P197").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P197").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P197").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P197").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P197").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P197").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P197").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P198".
    /// </summary>
    public static class P198
    {
		public static double X => new SAPoint("P198").X;
		public static double Y => new SAPoint("P198").Y;
		public static double Offset => new SAPoint("P198").Offset;
		public static double Elevation => new SAPoint("P198").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P198").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P198").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P198").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P198").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P198").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P198").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P199".
    /// </summary>
    public static class P199
    {
		public static double X => new SAPoint("P199").X;
		public static double Y => new SAPoint("P199").Y;
		public static double Offset => new SAPoint("P199").Offset;
		public static double Elevation => new SAPoint("P199").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P199").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P199").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P199").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P199").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P199").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P199").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P200".
    /// </summary>
    public static class P200
    {
		public static double X => new SAPoint("P200").X;
		public static double Y => new SAPoint("P200").Y;
		public static double Offset => new SAPoint("P200").Offset;
		public static double Elevation => new SAPoint("P200").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P200").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P200").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P200").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P200").SlopeTo(otherPoint);

		/// <summary>
		/// Reads IsValid from a fresh SAPoint("P200"). No result from an earlier member call is
		/// reused.
		/// </summary>
		public static bool IsValid => new SAPoint("P200").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P200").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P201".
    /// </summary>
    public static class P201
    {
		public static double X => new SAPoint("P201").X;
		public static double Y => new SAPoint("P201").Y;
		public static double Offset => new SAPoint("P201").Offset;
		public static double Elevation => new SAPoint("P201").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P201").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P201").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P201").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P201").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P201").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P201").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P202".
    /// </summary>
    public static class P202
    {
		public static double X => new SAPoint("P202").X;
		public static double Y => new SAPoint("P202").Y;
		public static double Offset => new SAPoint("P202").Offset;
		public static double Elevation => new SAPoint("P202").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P202").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P202").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P202").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P202").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P202").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P202").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P203".
    /// </summary>
    public static class P203
    {
		public static double X => new SAPoint("P203").X;
		public static double Y => new SAPoint("P203").Y;
		public static double Offset => new SAPoint("P203").Offset;
		public static double Elevation => new SAPoint("P203").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P203").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P203").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P203").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P203").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P203").IsValid;

		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P203").DistanceToSurface(surface);
	}
    /// <summary>
    /// Bound to the id "P204", the highest id in this range. Adding a point means a new class with
    /// all ten literals set to its own id.
    /// </summary>
    public static class P204
    {
		public static double X => new SAPoint("P204").X;
		public static double Y => new SAPoint("P204").Y;
		public static double Offset => new SAPoint("P204").Offset;
		public static double Elevation => new SAPoint("P204").Elevation;

		public static double DistanceTo(string otherPointId) => new SAPoint("P204").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P204").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P204").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P204").SlopeTo(otherPoint);

		public static bool IsValid => new SAPoint("P204").IsValid;

		/// <summary>
		/// Like every other member, this builds SAPoint("P204") and returns its result unchanged.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P204").DistanceToSurface(surface);
	}
}
