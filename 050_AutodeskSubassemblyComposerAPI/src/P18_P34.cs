/*
 * Gives script code static, name-based access to the subassembly points P18 through P34, with one
 * static class per point. Every property and method in these classes builds a new SAPoint from a
 * fixed id string and forwards to the SAPoint member of the same name, so P25.Elevation does the
 * same work as new SAPoint("P25").Elevation. No class holds fields or cached values, so calls
 * share no state here and can be made in any order. Resolving an id and computing coordinates,
 * distances, slopes and validity is all left to SAPoint.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.API 
{
	/// <summary>
	/// Wrapper for point P18. The literal "P18" in its ten members must stay equal to the class
	/// name. If one literal is changed alone, that member would quietly read a different point
	/// while the other nine still read P18.
	/// </summary>
	public static class P18
	{
		/// <summary>
		/// Expression-bodied, so the getter runs on every read. Reading X and then Y builds two
		/// separate SAPoint objects rather than reusing one.
		/// </summary>
		public static double X => new SAPoint("P18").X;
		public static double Y => new SAPoint("P18").Y;
		public static double Offset => new SAPoint("P18").Offset;
		public static double Elevation => new SAPoint("P18").Elevation;
		/// <summary>
		/// The string overload passes otherPointId through unchanged. P18.DistanceTo("P30") becomes
		/// new SAPoint("P18").DistanceTo("P30"), with P18 as the receiver and the argument as the
		/// other point.
		/// </summary>
		public static double DistanceTo(string otherPointId) => new SAPoint("P18").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P18").SlopeTo(otherPointId);
		/// <summary>
		/// Takes an SAPoint object instead of an id, for a point the caller already holds. The
		/// result comes from SAPoint's own DistanceTo(SAPoint) overload, not from the string
		/// overload above.
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P18").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P18").SlopeTo(otherPoint);
		/// <summary>
		/// Validity is read through a fresh SAPoint, like the coordinates. Checking P18.IsValid and
		/// then reading P18.X constructs twice and does not pin one instance for both reads.
		/// </summary>
		public static bool IsValid => new SAPoint("P18").IsValid;
		/// <summary>
		/// The SurfaceTarget argument is forwarded untouched, with no checks in this class.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P18").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P19. It has the same ten members as P18 with only the id literal changed,
	/// so a change to one wrapper's member list has to be repeated in all seventeen classes to keep
	/// them alike.
	/// </summary>
	public static class P19
	{
		public static double X => new SAPoint("P19").X;
		public static double Y => new SAPoint("P19").Y;
		public static double Offset => new SAPoint("P19").Offset;
		public static double Elevation => new SAPoint("P19").Elevation;
		/// <summary>
		/// The receiver is P19 and otherPointId is the second point. Swapping them, as in calling
		/// the P21 class with "P19", puts a different point in the receiver role.
		/// </summary>
		public static double DistanceTo(string otherPointId) => new SAPoint("P19").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P19").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P19").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P19").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P19").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P19").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P20. Its members forward by id exactly like those in P18 and P19.
	/// </summary>
	public static class P20
	{
		public static double X => new SAPoint("P20").X;
		public static double Y => new SAPoint("P20").Y;
		public static double Offset => new SAPoint("P20").Offset;
		public static double Elevation => new SAPoint("P20").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P20").DistanceTo(otherPointId);
		/// <summary>
		/// The receiver is P20 and the argument is the other point. Whatever direction or sign
		/// SAPoint.SlopeTo gives its result depends on which point is the receiver, so
		/// P20.SlopeTo("P21") and P21.SlopeTo("P20") are two different calls.
		/// </summary>
		public static double SlopeTo(string otherPointId) => new SAPoint("P20").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P20").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P20").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P20").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P20").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P21. Its literal "P21" follows the same rule: it must match the class name
	/// in all ten members.
	/// </summary>
	public static class P21
	{
		public static double X => new SAPoint("P21").X;
		public static double Y => new SAPoint("P21").Y;
		public static double Offset => new SAPoint("P21").Offset;
		public static double Elevation => new SAPoint("P21").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P21").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P21").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P21").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P21").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P21").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P21").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P22.
	/// </summary>
	public static class P22
	{
		public static double X => new SAPoint("P22").X;
		public static double Y => new SAPoint("P22").Y;
		/// <summary>
		/// Offset and Elevation are forwarded the same way as X and Y. This class has no conversion
		/// between the two pairs, so any relation between them comes from SAPoint.
		/// </summary>
		public static double Offset => new SAPoint("P22").Offset;
		public static double Elevation => new SAPoint("P22").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P22").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P22").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P22").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P22").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P22").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P22").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P23.
	/// </summary>
	public static class P23
	{
		public static double X => new SAPoint("P23").X;
		public static double Y => new SAPoint("P23").Y;
		public static double Offset => new SAPoint("P23").Offset;
		public static double Elevation => new SAPoint("P23").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P23").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P23").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P23").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P23").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P23").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P23").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P24.
	/// </summary>
	public static class P24
	{
		public static double X => new SAPoint("P24").X;
		public static double Y => new SAPoint("P24").Y;
		public static double Offset => new SAPoint("P24").Offset;
		public static double Elevation => new SAPoint("P24").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P24").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P24").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P24").DistanceTo(otherPoint);
		/// <summary>
		/// The SAPoint overload of SlopeTo receives the caller's object as is. Only the receiver is
		/// rebuilt from the "P24" id.
		/// </summary>
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P24").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P24").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P24").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P25.
	/// </summary>
	public static class P25
	{
		public static double X => new SAPoint("P25").X;
		public static double Y => new SAPoint("P25").Y;
		public static double Offset => new SAPoint("P25").Offset;
		public static double Elevation => new SAPoint("P25").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P25").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P25").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P25").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P25").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P25").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P25").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P26.
	/// </summary>
	public static class P26
	{
		public static double X => new SAPoint("P26").X;
		public static double Y => new SAPoint("P26").Y;
		public static double Offset => new SAPoint("P26").Offset;
		public static double Elevation => new SAPoint("P26").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P26").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P26").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P26").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P26").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P26").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P26").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P27.
	/// </summary>
	public static class P27
	{
		public static double X => new SAPoint("P27").X;
		public static double Y => new SAPoint("P27").Y;
		public static double Offset => new SAPoint("P27").Offset;
		public static double Elevation => new SAPoint("P27").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P27").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P27").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P27").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P27").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P27").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P27").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P28.
	/// </summary>
	public static class P28
	{
		public static double X => new SAPoint("P28").X;
		public static double Y => new SAPoint("P28").Y;
		public static double Offset => new SAPoint("P28").Offset;
		public static double Elevation => new SAPoint("P28").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P28").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P28").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P28").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P28").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P28").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P28").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P29.
	/// </summary>
	public static class P29
	{
		public static double X => new SAPoint("P29").X;
		public static double Y => new SAPoint("P29").Y;
		public static double Offset => new SAPoint("P29").Offset;
		public static double Elevation => new SAPoint("P29").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P29").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P29").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P29").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P29").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P29").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P29").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P30.
	/// </summary>
	public static class P30
	{
		public static double X => new SAPoint("P30").X;
		public static double Y => new SAPoint("P30").Y;
		public static double Offset => new SAPoint("P30").Offset;
		public static double Elevation => new SAPoint("P30").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P30").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P30").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P30").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P30").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P30").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P30").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P31.
	/// </summary>
	public static class P31
	{
		public static double X => new SAPoint("P31").X;
		public static double Y => new SAPoint("P31").Y;
		public static double Offset => new SAPoint("P31").Offset;
		public static double Elevation => new SAPoint("P31").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P31").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P31").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P31").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P31").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P31").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P31").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P32.
	/// </summary>
	public static class P32
	{
		public static double X => new SAPoint("P32").X;
		public static double Y => new SAPoint("P32").Y;
		public static double Offset => new SAPoint("P32").Offset;
		public static double Elevation => new SAPoint("P32").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P32").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P32").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P32").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P32").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P32").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P32").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P33.
	/// </summary>
	public static class P33
	{
		public static double X => new SAPoint("P33").X;
		public static double Y => new SAPoint("P33").Y;
		public static double Offset => new SAPoint("P33").Offset;
		public static double Elevation => new SAPoint("P33").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P33").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P33").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P33").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P33").SlopeTo(otherPoint);
		public static bool IsValid => new SAPoint("P33").IsValid;
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P33").DistanceToSurface(surface);
	}
	/// <summary>
	/// Wrapper for point P34, the last class in this file. Points after P34 are not covered here.
	/// </summary>
	public static class P34
	{
		/// <summary>
		/// As in every class above, X is fetched from a newly built SAPoint("P34") on each read.
		/// Code that needs several values of P34 in a loop pays one construction per value read.
		/// </summary>
		public static double X => new SAPoint("P34").X;
		public static double Y => new SAPoint("P34").Y;
		public static double Offset => new SAPoint("P34").Offset;
		public static double Elevation => new SAPoint("P34").Elevation;
		public static double DistanceTo(string otherPointId) => new SAPoint("P34").DistanceTo(otherPointId);
		public static double SlopeTo(string otherPointId) => new SAPoint("P34").SlopeTo(otherPointId);
		public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P34").DistanceTo(otherPoint);
		public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P34").SlopeTo(otherPoint);
		/// <summary>
		/// Like the other members, IsValid has no guard in this class. Reading X, Offset or
		/// DistanceToSurface does not check IsValid first; whether an invalid point is handled is
		/// left to SAPoint.
		/// </summary>
		public static bool IsValid => new SAPoint("P34").IsValid;
		/// <summary>
		/// Distance from P34 to the given surface, computed entirely by SAPoint.DistanceToSurface
		/// on a fresh P34 instance.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P34").DistanceToSurface(surface);
	}
}
