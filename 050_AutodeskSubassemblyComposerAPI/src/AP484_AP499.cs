#pragma warning disable
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Each of the ten members repeats the id literal, and it matches the class name. A typo in one
    /// literal would make only that member read a different point, because nothing ties the ten
    /// strings together.
    /// </summary>
    public static class AP484
	{
		/// <summary>
		/// X and Y are read from two separate SAPoint instances, so reading both means two
		/// constructions. A caller that needs several values at once can hold one new
		/// SAPoint("AP484") and read it repeatedly.
		/// </summary>
		public static double X => new SAPoint("AP484").X;
		public static double Y => new SAPoint("AP484").Y;
		public static double Offset => new SAPoint("AP484").Offset;
		public static double Elevation => new SAPoint("AP484").Elevation;
		/// <summary>
		/// Resolves the other end by id string. AP484.DistanceTo("AP490") evaluates as new
		/// SAPoint("AP484").DistanceTo("AP490"), so this class's point is always the receiver and
		/// the argument is the other end.
		/// </summary>
		public static double DistanceTo(string otherPointId) => new SAPoint("AP484").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP484").SlopeTo(otherPointId);
		/// <summary>
		/// Works like the string overload, but the other point is already an object. C# picks the
		/// overload at compile time from the argument type, so passing a string literal never
		/// reaches this one.
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP484").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP484").SlopeTo(otherPoint);
		/// <summary>
		/// IsValid is forwarded as is. The other members in this class run without consulting it,
		/// so whatever SAPoint does for a point that is not valid also applies to X, Y and the
		/// distance calls here.
		/// </summary>
		public static bool IsValid => new SAPoint("AP484").IsValid;
		/// <summary>
		/// Passes the surface argument straight to SAPoint.DistanceToSurface and returns its result
		/// unchanged, with no conversion in between.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP484").DistanceToSurface(surface);
	}

	/// <summary>
	/// Has the same ten members as AP484, bound to id "AP485". Copying a class to cover a new id
	/// means changing all ten literals together.
	/// </summary>
	public static class AP485
	{
		public static double X => new SAPoint("AP485").X;
		public static double Y => new SAPoint("AP485").Y;
		public static double Offset => new SAPoint("AP485").Offset;
		public static double Elevation => new SAPoint("AP485").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP485").DistanceTo(otherPointId);
		/// <summary>
		/// A slope between two points is asked of this class's point, with the other id as the
		/// argument. AP485.SlopeTo("AP486") becomes new SAPoint("AP485").SlopeTo("AP486").
		/// </summary>
		public static double SlopeTo(string otherPointId) => new SAPoint("AP485").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP485").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP485").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP485").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP485").DistanceToSurface(surface);
	}

	/// <summary>
	/// Binds the same forwarding pattern to id "AP486". No member here is cached, so two reads in a
	/// row each create their own SAPoint.
	/// </summary>
	public static class AP486
	{
		public static double X => new SAPoint("AP486").X;
		public static double Y => new SAPoint("AP486").Y;
		public static double Offset => new SAPoint("AP486").Offset;
		public static double Elevation => new SAPoint("AP486").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP486").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP486").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP486").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP486").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP486").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP486").DistanceToSurface(surface);
	}

	/// <summary>
	/// Wraps id "AP487". Offset and Elevation come from SAPoint unchanged, the same as X and Y.
	/// </summary>
	public static class AP487
	{
		public static double X => new SAPoint("AP487").X;
		public static double Y => new SAPoint("AP487").Y;
		public static double Offset => new SAPoint("AP487").Offset;
		public static double Elevation => new SAPoint("AP487").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP487").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP487").SlopeTo(otherPointId);
		/// <summary>
		/// An SAPoint passed in here can be one built from any id, including this class's own.
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP487").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP487").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP487").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP487").DistanceToSurface(surface);
	}

	/// <summary>
	/// Binds the same forwarding pattern to id "AP488". Each member is an expression body that
	/// evaluates fresh on every access.
	/// </summary>
	public static class AP488
	{
		public static double X => new SAPoint("AP488").X;
		public static double Y => new SAPoint("AP488").Y;
		public static double Offset => new SAPoint("AP488").Offset;
		public static double Elevation => new SAPoint("AP488").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP488").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP488").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP488").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP488").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP488").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP488").DistanceToSurface(surface);
	}

	/// <summary>
	/// Wraps id "AP489". Renaming the class alone would leave it reading "AP489", because the
	/// members use the string literal and not the class name.
	/// </summary>
	public static class AP489
	{
		public static double X => new SAPoint("AP489").X;
		public static double Y => new SAPoint("AP489").Y;
		public static double Offset => new SAPoint("AP489").Offset;
		public static double Elevation => new SAPoint("AP489").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP489").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP489").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP489").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP489").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP489").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP489").DistanceToSurface(surface);
	}

	/// <summary>
	/// Binds the same forwarding pattern to id "AP490".
	/// </summary>
	public static class AP490
	{
		public static double X => new SAPoint("AP490").X;
		public static double Y => new SAPoint("AP490").Y;
		public static double Offset => new SAPoint("AP490").Offset;
		public static double Elevation => new SAPoint("AP490").Elevation;
		/// <summary>
		/// Tracing the string form: AP490.DistanceTo("AP499") builds new SAPoint("AP490") and
		/// passes "AP499" to its DistanceTo. The second id is not resolved in this class.
		/// </summary>
		public static double DistanceTo(string otherPointId) => new SAPoint("AP490").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP490").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP490").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP490").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP490").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP490").DistanceToSurface(surface);
	}

	/// <summary>
	/// Wraps id "AP491", with the same ten forwarding members.
	/// </summary>
	public static class AP491
	{
		public static double X => new SAPoint("AP491").X;
		public static double Y => new SAPoint("AP491").Y;
		public static double Offset => new SAPoint("AP491").Offset;
		public static double Elevation => new SAPoint("AP491").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP491").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP491").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP491").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP491").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP491").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP491").DistanceToSurface(surface);
	}

	/// <summary>
	/// Binds the same forwarding pattern to id "AP492". As with every class here, it has no
	/// constructor or fields, so it needs no setup before use.
	/// </summary>
	public static class AP492
	{
		public static double X => new SAPoint("AP492").X;
		public static double Y => new SAPoint("AP492").Y;
		public static double Offset => new SAPoint("AP492").Offset;
		public static double Elevation => new SAPoint("AP492").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP492").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP492").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP492").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP492").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP492").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP492").DistanceToSurface(surface);
	}

	/// <summary>
	/// Wraps id "AP493".
	/// </summary>
	public static class AP493
	{
		public static double X => new SAPoint("AP493").X;
		public static double Y => new SAPoint("AP493").Y;
		public static double Offset => new SAPoint("AP493").Offset;
		public static double Elevation => new SAPoint("AP493").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP493").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP493").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP493").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP493").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP493").IsValid;
		/// <summary>
		/// Forwards to SAPoint.DistanceToSurface exactly as AP484 does, only with id "AP493".
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP493").DistanceToSurface(surface);
	}

	/// <summary>
	/// Binds the same forwarding pattern to id "AP494".
	/// </summary>
	public static class AP494
	{
		public static double X => new SAPoint("AP494").X;
		public static double Y => new SAPoint("AP494").Y;
		public static double Offset => new SAPoint("AP494").Offset;
		public static double Elevation => new SAPoint("AP494").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP494").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP494").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP494").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP494").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP494").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP494").DistanceToSurface(surface);
	}

	/// <summary>
	/// Wraps id "AP495", with the same members in the same order as the other classes.
	/// </summary>
	public static class AP495
	{
		public static double X => new SAPoint("AP495").X;
		public static double Y => new SAPoint("AP495").Y;
		public static double Offset => new SAPoint("AP495").Offset;
		public static double Elevation => new SAPoint("AP495").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP495").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP495").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP495").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP495").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP495").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP495").DistanceToSurface(surface);
	}

	/// <summary>
	/// Binds the same forwarding pattern to id "AP496".
	/// </summary>
	public static class AP496
	{
		public static double X => new SAPoint("AP496").X;
		public static double Y => new SAPoint("AP496").Y;
		public static double Offset => new SAPoint("AP496").Offset;
		public static double Elevation => new SAPoint("AP496").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP496").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP496").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP496").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP496").SlopeTo(otherPoint);
		/// <summary>
		/// The validity result for "AP496" is recomputed through a new SAPoint on every read, so it
		/// is never a stored flag.
		/// </summary>
		public static bool IsValid => new SAPoint("AP496").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP496").DistanceToSurface(surface);
	}

	/// <summary>
	/// Wraps id "AP497".
	/// </summary>
	public static class AP497
	{
		public static double X => new SAPoint("AP497").X;
		public static double Y => new SAPoint("AP497").Y;
		public static double Offset => new SAPoint("AP497").Offset;
		public static double Elevation => new SAPoint("AP497").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP497").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP497").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP497").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP497").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP497").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP497").DistanceToSurface(surface);
	}

	/// <summary>
	/// Binds the same forwarding pattern to id "AP498".
	/// </summary>
	public static class AP498
	{
		public static double X => new SAPoint("AP498").X;
		public static double Y => new SAPoint("AP498").Y;
		public static double Offset => new SAPoint("AP498").Offset;
		public static double Elevation => new SAPoint("AP498").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP498").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP498").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP498").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP498").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("AP498").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP498").DistanceToSurface(surface);
	}

	/// <summary>
	/// Wraps id "AP499", the last id in this file's run from "AP484". The ten members follow the
	/// same pattern as the fifteen classes before it.
	/// </summary>
	public static class AP499
	{
		public static double X => new SAPoint("AP499").X;
		public static double Y => new SAPoint("AP499").Y;
		public static double Offset => new SAPoint("AP499").Offset;
		public static double Elevation => new SAPoint("AP499").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("AP499").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("AP499").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP499").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP499").SlopeTo(otherPoint);
		/// <summary>
		/// Like every member in the file, this builds a new SAPoint("AP499") on each read and
		/// returns its value unchanged.
		/// </summary>
		public static bool IsValid => new SAPoint("AP499").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP499").DistanceToSurface(surface);
	}
}
