/*
 * Gives seventeen point ids, P1 through P17, each as a static class whose members forward to a
 * fresh SAPoint built from that id. Every property getter and method constructs its own SAPoint
 * from the class's id literal and returns that object's matching member. The classes therefore
 * hold no fields and share no state with one another. Nothing is cached here: reading P1.X and
 * then P1.Y creates two separate SAPoint objects, and each reports whatever SAPoint gives for the
 * id at that moment. No member needs another to be called first.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.API;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static class, so it cannot be instantiated and is reached as P1.X, P1.SlopeTo(...) and so
    /// on. Every member hardcodes the literal "P1". If this id must change, all ten literals in the
    /// class have to change together, or the members would describe different points.
    /// </summary>
    public static class P1
    {
        /// <summary>
        /// Builds a new SAPoint for "P1" on every get and returns its X. Nothing is stored, so a
        /// loop that reads P1.X a thousand times constructs a thousand SAPoint objects.
        /// </summary>
        public static double X
        {
            get { return new SAPoint("P1").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P1").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P1").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P1").Elevation; }
        }
        /// <summary>
        /// Passes otherPointId to SAPoint.DistanceTo unchanged. No null, empty or unknown-id check
        /// happens in this wrapper, so such input meets whatever SAPoint does with it.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P1").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P1").SlopeTo(otherPointId);
        }
        /// <summary>
        /// Overload taking an SAPoint instead of an id string. Both overloads start from a fresh
        /// SAPoint("P1") and differ only in how the other point is named.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P1").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P1").SlopeTo(otherPoint);
        }
        /// <summary>
        /// No other member in this class reads IsValid first. A caller that needs to know the point
        /// is usable must check it before using X, Offset or the distance and slope methods.
        /// </summary>
        public static bool IsValid
        {
            get { return new SAPoint("P1").IsValid; }
        }
        /// <summary>
        /// The surface argument reaches SAPoint.DistanceToSurface unchanged, with no null check in
        /// this wrapper.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P1").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same shape as P1 with the literal "P2". Each of its ten members creates its own
    /// SAPoint("P2") and returns one member of that object.
    /// </summary>
    public static class P2
    {
        public static double X
        {
            get { return new SAPoint("P2").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P2").Y; }
        }
        /// <summary>
        /// Offset and Elevation are separate getters, and each builds its own SAPoint. Reading both
        /// for P2 therefore costs two constructions, not one.
        /// </summary>
        public static double Offset
        {
            get { return new SAPoint("P2").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P2").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P2").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P2").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P2").DistanceTo(otherPoint);
        }
        /// <summary>
        /// Example: P2.SlopeTo(new SAPoint("P1")) builds SAPoint("P2") here as the receiver and
        /// hands it the caller's object as the argument.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P2").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P2").IsValid; }
        }
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P2").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P3". As in every class here, no field holds a point, so a call never reuses an
    /// SAPoint from an earlier call.
    /// </summary>
    public static class P3
    {
        public static double X
        {
            get { return new SAPoint("P3").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P3").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P3").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P3").Elevation; }
        }
        /// <summary>
        /// Example: P3.DistanceTo("P7") constructs SAPoint("P3") and returns its DistanceTo("P7").
        /// The id string is interpreted by SAPoint, not by this class, so a mistyped id such as
        /// "p7" is not caught here.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P3").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P3").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P3").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P3").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P3").IsValid; }
        }
        /// <summary>
        /// Returns SAPoint("P3").DistanceToSurface(surface) as is, with no rounding, clamping or
        /// sign change applied in this class.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P3").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P4". Its members are static and keep no state, so this class imposes no order in
    /// which they must be called.
    /// </summary>
    public static class P4
    {
        public static double X
        {
            get { return new SAPoint("P4").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P4").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P4").Offset; }
        }
        /// <summary>
        /// Returns the Elevation of a new SAPoint("P4"). The value is whatever that object reports
        /// during this call, not one captured earlier.
        /// </summary>
        public static double Elevation
        {
            get { return new SAPoint("P4").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P4").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P4").SlopeTo(otherPointId);
        }
        /// <summary>
        /// The caller's otherPoint is passed straight through without a check. Only the receiver is
        /// built here.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P4").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P4").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P4").IsValid; }
        }
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P4").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P5" with the same ten forwarding members. Adding a member here without adding it
    /// to the sixteen sibling classes would make the point classes differ in what they expose.
    /// </summary>
    public static class P5
    {
        public static double X
        {
            get { return new SAPoint("P5").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P5").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P5").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P5").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P5").DistanceTo(otherPointId);
        }
        /// <summary>
        /// Both the receiver id "P5" and otherPointId are plain strings handed to SAPoint. A call
        /// such as P5.SlopeTo("P5") gets no special handling here, so a slope from a point to
        /// itself is left to SAPoint.
        /// </summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P5").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P5").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P5").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P5").IsValid; }
        }
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P5").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P6". Every getter and method begins with new SAPoint("P6"), so any exception from
    /// that constructor surfaces from whichever P6 member was called.
    /// </summary>
    public static class P6
    {
        public static double X
        {
            get { return new SAPoint("P6").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P6").Y; }
        }
        public static double Offset
        {
            // Offset of a freshly built SAPoint("P6"), read once and returned without any
            // conversion.
            get { return new SAPoint("P6").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P6").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P6").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P6").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P6").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P6").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P6").IsValid; }
        }
        /// <summary>
        /// The result comes straight from SAPoint.DistanceToSurface. A null or unusable surface is
        /// not screened here.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P6").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P7". P7.DistanceTo("P3") and P3.DistanceTo("P7") each build a different receiver.
    /// Whether they return equal values depends on SAPoint.DistanceTo, which this class does not
    /// constrain.
    /// </summary>
    public static class P7
    {
        public static double X
        {
            get { return new SAPoint("P7").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P7").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P7").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P7").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P7").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P7").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P7").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P7").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            // Reports only on SAPoint("P7"). Any other point later passed to DistanceTo or SlopeTo
            // needs its own check, for example P3.IsValid.
            get { return new SAPoint("P7").IsValid; }
        }
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P7").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P8". The literal is written out once in each of the ten members, and none of them
    /// shares it through a constant.
    /// </summary>
    public static class P8
    {
        public static double X
        {
            get { return new SAPoint("P8").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P8").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P8").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P8").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P8").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P8").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P8").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            // Forwards to SlopeTo on a new SAPoint("P8"). The otherPoint object, which the caller
            // built, is used as given.
            return new SAPoint("P8").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P8").IsValid; }
        }
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P8").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P9", following the same per-call construction as the classes before it.
    /// </summary>
    public static class P9
    {
        public static double X
        {
            // Y of a new SAPoint("P9"). Like X, it is fetched through its own construction, so the
            // two can only be paired by reading both.
            get { return new SAPoint("P9").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P9").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P9").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P9").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            // Distance from a fresh SAPoint("P9") to the point named by otherPointId, computed
            // entirely by SAPoint.
            return new SAPoint("P9").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P9").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P9").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P9").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P9").IsValid; }
        }
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P9").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P10". The literal is the full string "P10" in every member. A member copied from
    /// P1 without editing its literal would still point at "P1".
    /// </summary>
    public static class P10
    {
        public static double X
        {
            get { return new SAPoint("P10").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P10").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P10").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P10").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P10").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P10").SlopeTo(otherPointId);
        }
        /// <summary>
        /// Same forwarding as the string overload, except that the other point arrives already
        /// built as an SAPoint.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P10").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P10").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P10").IsValid; }
        }
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P10").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P11". Callers gain nothing by holding a reference, since each member builds and
    /// discards its own SAPoint.
    /// </summary>
    public static class P11
    {
        public static double X
        {
            get { return new SAPoint("P11").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P11").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P11").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P11").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P11").DistanceTo(otherPointId);
        }
        /// <summary>
        /// Slope from a new SAPoint("P11") to the point named by otherPointId. The id is not
        /// trimmed, validated or case-adjusted here.
        /// </summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P11").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P11").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P11").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P11").IsValid; }
        }
        /// <summary>
        /// Last member of P11. The surface reaches SAPoint.DistanceToSurface without any change.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P11").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P12" with the same ten members, each building SAPoint("P12") on entry.
    /// </summary>
    public static class P12
    {
        public static double X
        {
            get { return new SAPoint("P12").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P12").Y; }
        }
        /// <summary>
        /// Offset of SAPoint("P12"), computed anew each time the property is read.
        /// </summary>
        public static double Offset
        {
            get { return new SAPoint("P12").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P12").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P12").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P12").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Passes the caller's SAPoint to DistanceTo on a new SAPoint("P12") and returns the
            // result directly.
            return new SAPoint("P12").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P12").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P12").IsValid; }
        }
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P12").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P13". Its members differ from P12's only in the id literal they construct.
    /// </summary>
    public static class P13
    {
        public static double X
        {
            // X of a fresh SAPoint("P13"). Reading it twice yields two constructions, and so two
            // separate reads of whatever SAPoint reports.
            get { return new SAPoint("P13").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P13").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P13").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P13").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P13").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P13").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P13").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P13").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P13").IsValid; }
        }
        /// <summary>
        /// Distance from SAPoint("P13") to the given surface, returned exactly as SAPoint computes
        /// it.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P13").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P14". Each member starts from a fresh SAPoint("P14").
    /// </summary>
    public static class P14
    {
        public static double X
        {
            get { return new SAPoint("P14").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P14").Y; }
        }
        public static double Offset
        {
            // Offset of SAPoint("P14"). No validity check comes before the read, so IsValid is not
            // consulted on the way.
            get { return new SAPoint("P14").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P14").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P14").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P14").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P14").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P14").SlopeTo(otherPoint);
        }
        /// <summary>
        /// IsValid of a new SAPoint("P14"). It is the only member in this class that reports
        /// validity, and the others do not depend on it.
        /// </summary>
        public static bool IsValid
        {
            get { return new SAPoint("P14").IsValid; }
        }
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P14").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P15", with each member forwarding to the matching SAPoint member.
    /// </summary>
    public static class P15
    {
        public static double X
        {
            get { return new SAPoint("P15").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P15").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P15").Offset; }
        }
        public static double Elevation
        {
            get { return new SAPoint("P15").Elevation; }
        }
        /// <summary>
        /// Example: P15.DistanceTo("P1") builds SAPoint("P15") and returns its DistanceTo("P1")
        /// without any change.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P15").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P15").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P15").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P15").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            // Validity of SAPoint("P15") at the moment of this call, with nothing stored for later
            // reads.
            get { return new SAPoint("P15").IsValid; }
        }
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P15").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P16". Its members match P15's apart from the id literal.
    /// </summary>
    public static class P16
    {
        public static double X
        {
            get { return new SAPoint("P16").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P16").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P16").Offset; }
        }
        public static double Elevation
        {
            // Elevation of a fresh SAPoint("P16"), with no rounding or unit conversion in this
            // wrapper.
            get { return new SAPoint("P16").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P16").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P16").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P16").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P16").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P16").IsValid; }
        }
        /// <summary>
        /// The surface passes through unchanged, and the returned value is SAPoint's own.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P16").DistanceToSurface(surface);
        }
    }
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wraps id "P17", the last class in the series. These wrappers cover only P1 to P17. Other ids
    /// can still be used through the string or SAPoint overloads, or by constructing SAPoint
    /// directly as these members do.
    /// </summary>
    public static class P17
    {
        public static double X
        {
            get { return new SAPoint("P17").X; }
        }
        public static double Y
        {
            get { return new SAPoint("P17").Y; }
        }
        public static double Offset
        {
            get { return new SAPoint("P17").Offset; }
        }
        public static double Elevation
        {
            // Elevation of SAPoint("P17"), read from a new instance on every get.
            get { return new SAPoint("P17").Elevation; }
        }
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P17").DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P17").SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P17").DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P17").SlopeTo(otherPoint);
        }
        public static bool IsValid
        {
            get { return new SAPoint("P17").IsValid; }
        }
        /// <summary>
        /// Final forwarding member. Like every member in the file, it builds its receiver first and
        /// then returns that object's result unchanged.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P17").DistanceToSurface(surface);
        }
    }
}
