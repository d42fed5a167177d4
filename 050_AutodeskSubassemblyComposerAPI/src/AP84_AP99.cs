/*
 * Gives each point identifier from AP84 to AP99 its own static class, so callers can read that
 * point's coordinates and measure from it without building an SAPoint. Every member of every class
 * constructs a fresh SAPoint from its class's own identifier literal and forwards the property
 * read or method call unchanged, returning whatever that instance reports. No class holds a field,
 * so nothing is cached between calls and no call order is required. Reading X and then Y builds
 * two separate instances. Apart from the literal, the ten members in each class are identical, so
 * callers can switch from one point to another by changing only the class name.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Every member here passes the literal "AP84". The string has to match the class name in all
	/// ten members, or one member would describe a different point than its siblings.
	/// </summary>
	public static class AP84
	{
		public static double X
		{
			get
			{
				// A new SAPoint is built on each read rather than stored, so X is whatever SAPoint
				// reports at the moment of this call.
				return new SAPoint("AP84").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP84").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP84").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP84").Elevation;
			}
		}

		/// <summary>
		/// The other point is named by its identifier string and passed through as given. Nothing
		/// here checks for null or empty text, so SAPoint decides how such input is handled. For
		/// example, AP84.DistanceTo("AP85") builds SAPoint("AP84") and asks it for its distance to
		/// "AP85".
		/// </summary>
		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP84").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP84").SlopeTo(otherPointId);
		}

		/// <summary>
		/// This overload takes an SAPoint that is already built. Static classes such as AP85 cannot
		/// be passed as arguments, so a caller who wants one of them writes new SAPoint("AP85")
		/// instead.
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP84").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP84").SlopeTo(otherPoint);
		}

		/// <summary>
		/// IsValid is also read from a fresh instance. Checking it and then reading X in a later
		/// statement therefore consults two separate SAPoint objects.
		/// </summary>
		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP84").IsValid;
			}
		}

		/// <summary>
		/// The surface argument goes straight to SAPoint.DistanceToSurface. The sign, units and
		/// handling of a null surface are all left to that method.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP84").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Same ten forwarding members as AP84, bound to "AP85". In AP85.SlopeTo("AP84") the receiving
	/// point is AP85 and the argument is AP84, which swaps the roles used in AP84.SlopeTo("AP85").
	/// </summary>
	public static class AP85
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP85").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP85").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP85").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP85").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP85").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP85").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP85").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP85").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP85").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP85").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP86". Offset and Elevation follow the same fresh-instance pattern, so reading
	/// both costs two SAPoint constructions.
	/// </summary>
	public static class AP86
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP86").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP86").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP86").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP86").Elevation;
			}
		}

		/// <summary>
		/// Works like the other string overloads: SAPoint("AP86") is the receiver and otherPointId
		/// is forwarded untouched, with no lookup or validation in this class.
		/// </summary>
		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP86").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP86").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP86").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP86").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP86").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP86").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP87". The identifier is a literal rather than a parameter, so code that picks a
	/// point at run time has to construct SAPoint with the chosen string instead of using these
	/// classes.
	/// </summary>
	public static class AP87
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP87").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP87").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP87").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP87").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP87").DistanceTo(otherPointId);
		}

		/// <summary>
		/// Uses the string overload, so AP87.SlopeTo("AP88") and AP87.SlopeTo(new SAPoint("AP88"))
		/// both reach SAPoint with "AP87" as the receiver. They differ only in how the other point
		/// is supplied.
		/// </summary>
		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP87").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP87").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP87").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP87").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP87").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP88". Each member is a single expression with no exception handling, so any
	/// exception that SAPoint raises reaches the caller unchanged.
	/// </summary>
	public static class AP88
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP88").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP88").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP88").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP88").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP88").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP88").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP88").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP88").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP88").IsValid;
			}
		}

		/// <summary>
		/// Only the receiving point is fixed here. The SurfaceTarget is chosen by the caller, so
		/// the same AP88 point can be measured against different surfaces on successive calls.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP88").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP89". A caller measuring between two points of this set can use either overload,
	/// for example AP89.DistanceTo("AP90") or AP89.DistanceTo(new SAPoint("AP90")).
	/// </summary>
	public static class AP89
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP89").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP89").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP89").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP89").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP89").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP89").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP89").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP89").SlopeTo(otherPoint);
		}

		/// <summary>
		/// IsValid comes from its own new instance, just like the coordinate reads in this class.
		/// </summary>
		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP89").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP89").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP90". A caller comparing two points, for example AP90.Elevation - AP91.Elevation,
	/// triggers two constructions, one in each class.
	/// </summary>
	public static class AP90
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP90").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP90").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP90").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP90").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP90").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP90").SlopeTo(otherPointId);
		}

		/// <summary>
		/// The SAPoint argument is passed by reference to the call unchanged. This class neither
		/// copies it nor reads it before forwarding.
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP90").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP90").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP90").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP90").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP91". IsValid and the coordinate properties are independent reads, so nothing
	/// here stops a caller from reading X of a point whose IsValid is false. Whatever value SAPoint
	/// gives is returned.
	/// </summary>
	public static class AP91
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP91").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP91").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP91").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP91").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP91").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP91").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP91").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP91").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP91").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP91").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP92". DistanceToSurface takes a SurfaceTarget and returns the double from SAPoint
	/// without any conversion or rounding in this class.
	/// </summary>
	public static class AP92
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP92").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP92").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP92").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP92").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP92").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP92").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP92").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP92").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP92").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP92").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP93". The class has no fields and no static constructor, so its members need no
	/// setup before they are called.
	/// </summary>
	public static class AP93
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP93").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP93").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP93").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP93").Elevation;
			}
		}

		/// <summary>
		/// The argument can name any identifier, including "AP93" itself. The result of measuring a
		/// point to itself is whatever SAPoint computes for that case.
		/// </summary>
		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP93").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP93").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP93").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP93").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP93").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP93").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP94". Like its siblings, this class only forwards; any change to how coordinates
	/// or distances are computed belongs in SAPoint, not here.
	/// </summary>
	public static class AP94
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP94").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP94").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP94").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP94").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP94").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP94").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP94").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP94").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP94").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP94").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP95". The four coordinate properties each build their own instance, so reading
	/// all four means four constructions in total.
	/// </summary>
	public static class AP95
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP95").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP95").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP95").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP95").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP95").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP95").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP95").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP95").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP95").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP95").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP96". Because the class is static, it cannot be instantiated or passed as a
	/// value; callers always reach the point through the class name.
	/// </summary>
	public static class AP96
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP96").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP96").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP96").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP96").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP96").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP96").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP96").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP96").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP96").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP96").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP97". The SlopeTo overloads mirror DistanceTo, taking either an identifier string
	/// or an SAPoint, with the receiver fixed to "AP97".
	/// </summary>
	public static class AP97
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP97").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP97").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP97").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP97").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP97").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP97").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP97").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP97").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP97").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP97").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP98". The members are independent of one another, and none calls another member
	/// of the same class.
	/// </summary>
	public static class AP98
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP98").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP98").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP98").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP98").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP98").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP98").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP98").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP98").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP98").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP98").DistanceToSurface(surface);
		}
	}
	/// <summary>
	/// Bound to "AP99", the last class in this set. Its ten members repeat the pattern of AP84 with
	/// the literal changed, so an edit to that pattern has to be repeated in every class.
	/// </summary>
	public static class AP99
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP99").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP99").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP99").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP99").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP99").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP99").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP99").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP99").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP99").IsValid;
			}
		}

		/// <summary>
		/// As in the other classes, the result comes straight from
		/// SAPoint("AP99").DistanceToSurface, and any exception it throws is passed on to the
		/// caller.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP99").DistanceToSurface(surface);
		}
	}
}
