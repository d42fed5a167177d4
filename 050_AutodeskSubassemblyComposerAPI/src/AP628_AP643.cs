/*
 * Exposes sixteen point ids, AP628 through AP643, as static classes whose ten members each forward
 * to a new SAPoint built from that class's own id string. No class holds fields, so nothing is
 * cached: every property read or method call constructs a fresh SAPoint and returns whatever it
 * reports, and any state behind an id lives outside these classes. The classes differ only in the
 * literal id. Callers reach a point through its class name, as in AP630.Elevation, and can relate
 * points, as in AP628.DistanceTo("AP629"). No member depends on another having been called first.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Static, so it cannot be instantiated. The literal "AP628" is repeated in all ten members and
	/// must stay identical in each, or that one member would quietly address a different id.
	/// </summary>
	public static class AP628
	{
		public static double X
		{
			get
			{
				// Each read of X builds its own SAPoint, so X and Y read back to back come from
				// two separate objects rather than one snapshot.
				return new SAPoint("AP628").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP628").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP628").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP628").Elevation;
			}
		}

		/// <summary>
		/// The id string is handed to SAPoint unchanged; whether an unknown, empty or null id
		/// throws or yields a value is decided there, not here.
		/// </summary>
		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP628").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP628").SlopeTo(otherPointId);
		}

		/// <summary>
		/// Overload resolution picks this version only when the argument's static type is SAPoint,
		/// so a string literal goes to the id overload above.
		/// </summary>
		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP628").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP628").SlopeTo(otherPoint);
		}

		/// <summary>
		/// Read from yet another fresh SAPoint, so it is not tied to any earlier X, Y or distance
		/// call on this class.
		/// </summary>
		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP628").IsValid;
			}
		}

		/// <summary>
		/// The surface argument is passed through without checks; any null handling belongs to
		/// SAPoint.DistanceToSurface.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP628").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Same ten forwarding members as AP628 with only the literal "AP629" changed, so a behavior
	/// change made to one class has to be repeated in every class here to keep them in step.
	/// </summary>
	public static class AP629
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP629").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP629").Y;
			}
		}

		public static double Offset
		{
			get
			{
				// Offset, like Elevation, X and Y, is forwarded as is; no conversion or unit
				// change happens in this layer.
				return new SAPoint("AP629").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP629").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP629").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			// The sign and units of the slope are whatever SAPoint.SlopeTo returns;
			// AP630.SlopeTo("AP629") asks the same question from the other end.
			return new SAPoint("AP629").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP629").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP629").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP629").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP629").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Has no static fields or static constructor, so all work happens inside whichever member is
	/// called.
	/// </summary>
	public static class AP630
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP630").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP630").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP630").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP630").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			// Called repeatedly, for example in a loop, this constructs one SAPoint per call,
			// since nothing is kept between calls.
			return new SAPoint("AP630").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP630").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP630").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP630").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP630").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP630").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Forwards the id "AP631" through the same ten members as its neighbours.
	/// </summary>
	public static class AP631
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP631").X;
			}
		}

		public static double Y
		{
			get
			{
				// A coordinate pair built from AP631.X and AP631.Y comes from two objects and is
				// only as consistent as whatever SAPoint looks up for the id between the two
				// reads.
				return new SAPoint("AP631").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP631").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP631").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP631").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP631").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP631").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP631").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP631").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP631").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Every member is a single return expression with no try or catch, so any exception raised by
	/// SAPoint reaches the caller unchanged.
	/// </summary>
	public static class AP632
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP632").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP632").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP632").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP632").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP632").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP632").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP632").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP632").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP632").IsValid;
			}
		}

		/// <summary>
		/// The only member that takes a SurfaceTarget; its result, like every other, comes entirely
		/// from SAPoint.
		/// </summary>
		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP632").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// A typo in any one of the ten "AP633" literals would still compile and simply address another
	/// id.
	/// </summary>
	public static class AP633
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP633").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP633").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP633").Offset;
			}
		}

		/// <summary>
		/// Elevation, like every property in these classes, has only a getter; nothing here can
		/// change the point.
		/// </summary>
		public static double Elevation
		{
			get
			{
				return new SAPoint("AP633").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP633").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP633").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP633").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP633").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP633").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP633").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Forwards the id "AP634".
	/// </summary>
	public static class AP634
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP634").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP634").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP634").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP634").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			// otherPointId may name any id, including one served by another class in this file,
			// such as "AP640".
			return new SAPoint("AP634").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP634").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP634").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP634").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP634").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP634").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Its members are independent of one another, so callers may use any subset in any order.
	/// </summary>
	public static class AP635
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP635").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP635").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP635").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP635").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP635").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP635").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP635").DistanceTo(otherPoint);
		}

		/// <summary>
		/// SAPoint-taking overload of SlopeTo; calls with an id string bind to the string overload
		/// instead.
		/// </summary>
		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP635").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP635").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP635").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Forwards the id "AP636".
	/// </summary>
	public static class AP636
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP636").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP636").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP636").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP636").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP636").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP636").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP636").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP636").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				// The bool comes straight from SAPoint; this class adds no default or fallback
				// when it is false.
				return new SAPoint("AP636").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP636").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Forwards the id "AP637".
	/// </summary>
	public static class AP637
	{
		public static double X
		{
			get
			{
				// X is returned as the double SAPoint reports, with no rounding here.
				return new SAPoint("AP637").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP637").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP637").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP637").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP637").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP637").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP637").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP637").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP637").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP637").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Forwards the id "AP638".
	/// </summary>
	public static class AP638
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP638").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP638").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP638").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP638").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			// Distances to another point are computed by SAPoint from this class's id and the
			// given one; nothing is stored for reuse.
			return new SAPoint("AP638").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP638").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP638").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP638").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP638").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP638").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Forwards the id "AP639".
	/// </summary>
	public static class AP639
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP639").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP639").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP639").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP639").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP639").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP639").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			// Takes a ready SAPoint rather than an id, so the other point's lookup already
			// happened when the caller built it.
			return new SAPoint("AP639").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP639").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP639").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP639").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Forwards the id "AP640".
	/// </summary>
	public static class AP640
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP640").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP640").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP640").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP640").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP640").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			// The string-id form of SlopeTo; pairing it with DistanceTo to the same id constructs
			// two separate SAPoint objects for "AP640".
			return new SAPoint("AP640").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP640").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP640").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP640").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP640").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Forwards the id "AP641".
	/// </summary>
	public static class AP641
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP641").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP641").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP641").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				// Elevation is read alone; it does not require X, Y or IsValid to be read first.
				return new SAPoint("AP641").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP641").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP641").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP641").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP641").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP641").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP641").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Forwards the id "AP642".
	/// </summary>
	public static class AP642
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP642").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP642").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP642").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP642").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP642").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP642").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP642").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP642").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				// Reporting validity comes from the same kind of fresh lookup as the coordinates,
				// so it is rechecked on each read.
				return new SAPoint("AP642").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			return new SAPoint("AP642").DistanceToSurface(surface);
		}
	}
}

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Forwards the id "AP643", the last in the consecutive run that starts at AP628.
	/// </summary>
	public static class AP643
	{
		public static double X
		{
			get
			{
				return new SAPoint("AP643").X;
			}
		}

		public static double Y
		{
			get
			{
				return new SAPoint("AP643").Y;
			}
		}

		public static double Offset
		{
			get
			{
				return new SAPoint("AP643").Offset;
			}
		}

		public static double Elevation
		{
			get
			{
				return new SAPoint("AP643").Elevation;
			}
		}

		public static double DistanceTo(string otherPointId)
		{
			return new SAPoint("AP643").DistanceTo(otherPointId);
		}

		public static double SlopeTo(string otherPointId)
		{
			return new SAPoint("AP643").SlopeTo(otherPointId);
		}

		public static double DistanceTo(SAPoint otherPoint)
		{
			return new SAPoint("AP643").DistanceTo(otherPoint);
		}

		public static double SlopeTo(SAPoint otherPoint)
		{
			return new SAPoint("AP643").SlopeTo(otherPoint);
		}

		public static bool IsValid
		{
			get
			{
				return new SAPoint("AP643").IsValid;
			}
		}

		public static double DistanceToSurface(SurfaceTarget surface)
		{
			// Same pass-through as the other classes: the SurfaceTarget reaches SAPoint unchanged
			// and its double is returned directly.
			return new SAPoint("AP643").DistanceToSurface(surface);
		}
	}
}
