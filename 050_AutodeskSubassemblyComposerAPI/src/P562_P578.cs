/*
 * Provides seventeen static classes, P562 through P578, that have the same ten members and forward
 * every property and method to a new SAPoint built from the string literal matching the class
 * name. Nothing is stored: there are no fields, caches or static constructors, and each access
 * runs its own `new SAPoint(...)`, so no call order is needed. DistanceTo and SlopeTo each come in
 * two overloads, one taking another point's id string and one taking an SAPoint, and both hand the
 * argument straight on. The classes add no checks of their own, so every result, and any
 * exception, comes from SAPoint.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Bound to the key "P562". All ten members below repeat that literal. To rename this class, or
	/// copy it for another point, change every occurrence, or some members will read a different
	/// SAPoint than the rest.
	/// </summary>
	public static class P562
	{
		/// <summary>
		/// Expression-bodied property with no backing field. Each read builds a new SAPoint("P562")
		/// and returns its X, so nothing is kept between reads of X, Y, Offset or Elevation.
		/// </summary>
		public static double X => new SAPoint("P562").X;
		public static double Y => new SAPoint("P562").Y;
		public static double Offset => new SAPoint("P562").Offset;
		public static double Elevation => new SAPoint("P562").Elevation;
		/// <summary>
		/// String overload. For example, P562.DistanceTo("P570") builds SAPoint("P562") and returns
		/// that object's DistanceTo("P570"), passing on whatever it returns or throws.
		/// </summary>
		public static double DistanceTo(string otherPointId) => new SAPoint("P562").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P562").SlopeTo(otherPointId);
		/// <summary>
		/// SAPoint overload. The given instance goes to SAPoint.DistanceTo as is, so the caller
		/// decides how the other point was built.
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P562").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P562").SlopeTo(otherPoint);
		/// <summary>
		/// IsValid is evaluated again on every access. Checking it and then reading X builds two
		/// SAPoint objects, not one.
		/// </summary>
		public static bool IsValid => new SAPoint("P562").IsValid;
		/// <summary>
		/// The SurfaceTarget is handed straight to the new SAPoint. No null or other check happens
		/// here, so SAPoint.DistanceToSurface sees the argument exactly as passed.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P562").DistanceToSurface(surface);
	}
	/// <summary>
	/// Same ten-member shape as P562, keyed by "P563". The key is the only difference, so a change
	/// to one class's member list needs to be repeated across all seventeen to keep them
	/// interchangeable.
	/// </summary>
	public static class P563
	{
		public static double X => new SAPoint("P563").X;
		public static double Y => new SAPoint("P563").Y;
		public static double Offset => new SAPoint("P563").Offset;
		public static double Elevation => new SAPoint("P563").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P563").DistanceTo(otherPointId);
		/// <summary>
		/// P563.SlopeTo("P562") asks SAPoint("P563") for the slope toward P562. The starting point
		/// is fixed by the class called through, so P562.SlopeTo("P563") is a separate call whose
		/// result SAPoint decides.
		/// </summary>
		public static double SlopeTo(string otherPointId) => new SAPoint("P563").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P563").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P563").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P563").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P563").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P564". With no fields and no static constructor, the class has nothing to
	/// initialise and can be used from the first call.
	/// </summary>
	public static class P564
	{
		public static double X => new SAPoint("P564").X;
		public static double Y => new SAPoint("P564").Y;
		public static double Offset => new SAPoint("P564").Offset;
		/// <summary>
		/// Elevation is read from a new SAPoint("P564") every time. Copy it to a local when it is
		/// needed in several places in one calculation.
		/// </summary>
		public static double Elevation => new SAPoint("P564").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P564").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P564").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P564").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P564").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P564").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P564").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P565". The ids in this file rise by one per class from P562 to P578, and each
	/// class's literal equals its own name.
	/// </summary>
	public static class P565
	{
		public static double X => new SAPoint("P565").X;
		public static double Y => new SAPoint("P565").Y;
		public static double Offset => new SAPoint("P565").Offset;
		public static double Elevation => new SAPoint("P565").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P565").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P565").SlopeTo(otherPointId);
		/// <summary>
		/// The argument may be built inline. For example, P565.DistanceTo(new SAPoint("P566"))
		/// creates two SAPoint objects for one call: the argument and the internal one for "P565".
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P565").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P565").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P565").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P565").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P566". Every member only forwards to SAPoint("P566"), so a call here and the same
	/// call on new SAPoint("P566") go through the same SAPoint code.
	/// </summary>
	public static class P566
	{
		public static double X => new SAPoint("P566").X;
		public static double Y => new SAPoint("P566").Y;
		public static double Offset => new SAPoint("P566").Offset;
		public static double Elevation => new SAPoint("P566").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P566").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P566").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P566").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P566").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P566").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P566").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P567". Its ten literals must stay equal to one another so the class keeps
	/// describing a single point.
	/// </summary>
	public static class P567
	{
		public static double X => new SAPoint("P567").X;
		public static double Y => new SAPoint("P567").Y;
		public static double Offset => new SAPoint("P567").Offset;
		public static double Elevation => new SAPoint("P567").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P567").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P567").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P567").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P567").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P567").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P567").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P568". Members here behave like those of P562, differing only in the key passed to
	/// SAPoint.
	/// </summary>
	public static class P568
	{
		public static double X => new SAPoint("P568").X;
		public static double Y => new SAPoint("P568").Y;
		public static double Offset => new SAPoint("P568").Offset;
		public static double Elevation => new SAPoint("P568").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P568").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P568").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P568").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P568").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P568").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P568").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P569". Its properties are read-only and have no setters, so values can only change
	/// through whatever SAPoint reads for this key.
	/// </summary>
	public static class P569
	{
		public static double X => new SAPoint("P569").X;
		public static double Y => new SAPoint("P569").Y;
		public static double Offset => new SAPoint("P569").Offset;
		public static double Elevation => new SAPoint("P569").Elevation;
		/// <summary>
		/// The id argument is not compared with "P569" here. P569.DistanceTo("P569") is forwarded
		/// like any other id, and SAPoint decides the result.
		/// </summary>
		public static double DistanceTo(string otherPointId) => new SAPoint("P569").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P569").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P569").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P569").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P569").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P569").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P570". The forwarding pattern matches P562, so one member's behaviour can be
	/// learned from that class.
	/// </summary>
	public static class P570
	{
		public static double X => new SAPoint("P570").X;
		public static double Y => new SAPoint("P570").Y;
		public static double Offset => new SAPoint("P570").Offset;
		public static double Elevation => new SAPoint("P570").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P570").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P570").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P570").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P570").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P570").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P570").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P571". Like every class here it is static, so it cannot be instantiated and is
	/// reached only as P571.Member.
	/// </summary>
	public static class P571
	{
		public static double X => new SAPoint("P571").X;
		public static double Y => new SAPoint("P571").Y;
		public static double Offset => new SAPoint("P571").Offset;
		public static double Elevation => new SAPoint("P571").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P571").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P571").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P571").DistanceTo(otherPoint);
		/// <summary>
		/// SlopeTo with an SAPoint argument mirrors the string overload above. Which one runs is
		/// chosen at compile time from the argument's declared type.
		/// </summary>
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P571").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P571").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P571").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P572". The ten members follow the same order as in every sibling, which keeps a
	/// per-class comparison simple.
	/// </summary>
	public static class P572
	{
		public static double X => new SAPoint("P572").X;
		public static double Y => new SAPoint("P572").Y;
		public static double Offset => new SAPoint("P572").Offset;
		public static double Elevation => new SAPoint("P572").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P572").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P572").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P572").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P572").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P572").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P572").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P573". Nothing here relies on any other class in this file, so classes can be used
	/// in any combination.
	/// </summary>
	public static class P573
	{
		public static double X => new SAPoint("P573").X;
		public static double Y => new SAPoint("P573").Y;
		public static double Offset => new SAPoint("P573").Offset;
		public static double Elevation => new SAPoint("P573").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P573").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P573").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P573").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P573").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P573").IsValid;
		/// <summary>
		/// A surface distance for P573 builds one new SAPoint per call, the same as every other
		/// member.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P573").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P574". Its literal must match the class name, just as for P562 through P578.
	/// </summary>
	public static class P574
	{
		public static double X => new SAPoint("P574").X;
		public static double Y => new SAPoint("P574").Y;
		public static double Offset => new SAPoint("P574").Offset;
		public static double Elevation => new SAPoint("P574").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P574").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P574").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P574").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P574").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P574").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P574").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P575". As elsewhere, two reads such as X and Offset come from two separate SAPoint
	/// objects.
	/// </summary>
	public static class P575
	{
		public static double X => new SAPoint("P575").X;
		public static double Y => new SAPoint("P575").Y;
		public static double Offset => new SAPoint("P575").Offset;
		public static double Elevation => new SAPoint("P575").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P575").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P575").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P575").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P575").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P575").IsValid;
		/// <summary>
		/// The property is re-evaluated on each access, so a loop that polls P575.IsValid builds
		/// one SAPoint per iteration.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P575").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P576". It has the same members and forwarding as its neighbours.
	/// </summary>
	public static class P576
	{
		public static double X => new SAPoint("P576").X;
		public static double Y => new SAPoint("P576").Y;
		public static double Offset => new SAPoint("P576").Offset;
		public static double Elevation => new SAPoint("P576").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P576").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P576").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P576").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P576").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P576").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P576").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P577". It is the next to last class in this run.
	/// </summary>
	public static class P577
	{
		public static double X => new SAPoint("P577").X;
		public static double Y => new SAPoint("P577").Y;
		public static double Offset => new SAPoint("P577").Offset;
		public static double Elevation => new SAPoint("P577").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P577").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P577").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P577").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P577").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P577").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P577").DistanceToSurface(surface);
	}
	/// <summary>
	/// Keyed by "P578", the highest id in this file. Adding P579 means copying this class and
	/// replacing all ten literals.
	/// </summary>
	public static class P578
	{
		public static double X => new SAPoint("P578").X;
		public static double Y => new SAPoint("P578").Y;
		public static double Offset => new SAPoint("P578").Offset;
		public static double Elevation => new SAPoint("P578").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P578").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P578").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P578").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P578").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P578").IsValid;
		/// <summary>
		/// The last member of the last class. As in every class, the wrapper returns SAPoint's
		/// DistanceToSurface result directly, without rounding or other changes.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface)
		   => new SAPoint("P578").DistanceToSurface(surface);
	}
}
