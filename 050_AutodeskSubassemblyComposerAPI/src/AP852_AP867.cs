/*
 * Gives code a fixed, static handle on sixteen points whose ids run from "AP852" to "AP867", with
 * one static class per id. Every property and method in each class builds a new SAPoint from that
 * class's id literal and returns the same-named member of that instance. No state is kept between
 * calls and no call order is needed. Two reads in a row, such as X and then Y, act on two separate
 * SAPoint objects, each built at the moment of its read. The sixteen classes differ only in the id
 * string they pass.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Each of the ten members writes out the literal "AP852" on its own rather than sharing one
    /// constant. Renaming the class, or copying this block to add another point, leaves all ten
    /// literals to be changed by hand.
    /// </summary>
    public static class AP852
    {
        /// <summary>
        /// Builds a fresh SAPoint on every read, so reading X twice constructs two instances and
        /// returns what each one reports.
        /// </summary>
        public static double X => new SAPoint("AP852").X;

        public static double Y => new SAPoint("AP852").Y;

        public static double Offset => new SAPoint("AP852").Offset;

        public static double Elevation => new SAPoint("AP852").Elevation;

        /// <summary>
        /// Passes otherPointId through unchanged, so AP852.DistanceTo("AP853") gives exactly what
        /// new SAPoint("AP852").DistanceTo("AP853") gives; nothing in this class checks the id.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP852").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP852").SlopeTo(otherPointId);

        /// <summary>
        /// This overload takes a SAPoint the caller already holds instead of an id string, and
        /// hands that instance over as given.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP852").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP852").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid is worked out again from a new instance on every read. Checking it and then
        /// reading X are two separate constructions, not one checked snapshot.
        /// </summary>
        public static bool IsValid => new SAPoint("AP852").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP852").DistanceToSurface(surface);
    }

    /// <summary>
    /// Mirrors AP852 with "AP853" as the id. Because the ten members sit in the same order in all
    /// sixteen classes, a change made to one class can be repeated line for line in the others.
    /// </summary>
    public static class AP853
    {
        public static double X => new SAPoint("AP853").X;

        public static double Y => new SAPoint("AP853").Y;

        /// <summary>
        /// Offset here and Elevation on the next member each construct their own instance, so a
        /// pair read back to back does not come from a single SAPoint object.
        /// </summary>
        public static double Offset => new SAPoint("AP853").Offset;

        public static double Elevation => new SAPoint("AP853").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP853").DistanceTo(otherPointId);

        /// <summary>
        /// The point named by this class, "AP853", is always the receiver and the argument is the
        /// other end, so AP853.SlopeTo("AP854") calls SlopeTo on SAPoint("AP853") with "AP854".
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP853").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP853").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP853").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP853").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP853").DistanceToSurface(surface);
    }

    /// <summary>
    /// Same forwarding pattern for the id "AP854"; the class holds no fields, so it needs no setup
    /// before its first use.
    /// </summary>
    public static class AP854
    {
        public static double X => new SAPoint("AP854").X;

        public static double Y => new SAPoint("AP854").Y;

        public static double Offset => new SAPoint("AP854").Offset;

        public static double Elevation => new SAPoint("AP854").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP854").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP854").SlopeTo(otherPointId);

        /// <summary>
        /// Accepts any SAPoint instance, including one built from this same id, and returns
        /// SAPoint's own result for that pairing.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP854").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP854").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP854").IsValid;

        /// <summary>
        /// Passes the SurfaceTarget through as given; the result is whatever
        /// SAPoint("AP854").DistanceToSurface returns for that surface.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP854").DistanceToSurface(surface);
    }

    /// <summary>
    /// Forwards to SAPoint("AP855"). Its members have expression bodies, so each call does only one
    /// construction and one member access.
    /// </summary>
    public static class AP855
    {
        public static double X => new SAPoint("AP855").X;

        public static double Y => new SAPoint("AP855").Y;

        public static double Offset => new SAPoint("AP855").Offset;

        public static double Elevation => new SAPoint("AP855").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP855").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP855").SlopeTo(otherPointId);

        /// <summary>
        /// With this overload the caller picks the other point by object, while the string overload
        /// two members above picks it by id.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP855").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP855").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP855").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP855").DistanceToSurface(surface);
    }

    /// <summary>
    /// Covers the id "AP856". The compiler does not tie the literal to the class name, so a
    /// mistyped literal in one member would still build and would read another point for that
    /// member alone.
    /// </summary>
    public static class AP856
    {
        public static double X => new SAPoint("AP856").X;

        public static double Y => new SAPoint("AP856").Y;

        public static double Offset => new SAPoint("AP856").Offset;

        public static double Elevation => new SAPoint("AP856").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP856").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP856").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP856").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP856").SlopeTo(otherPoint);

        /// <summary>
        /// Like the other members, IsValid returns SAPoint's answer as is, without translating or
        /// caching it.
        /// </summary>
        public static bool IsValid => new SAPoint("AP856").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP856").DistanceToSurface(surface);
    }

    /// <summary>
    /// Forwards to SAPoint("AP857"). Calls through different classes build instances for different
    /// ids: AP857.X constructs SAPoint("AP857"), while AP858.X constructs SAPoint("AP858").
    /// </summary>
    public static class AP857
    {
        public static double X => new SAPoint("AP857").X;

        public static double Y => new SAPoint("AP857").Y;

        public static double Offset => new SAPoint("AP857").Offset;

        public static double Elevation => new SAPoint("AP857").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP857").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP857").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP857").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP857").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP857").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP857").DistanceToSurface(surface);
    }

    /// <summary>
    /// Same forwarding for "AP858". Since every member is static, callers reach the point through
    /// the class name alone and never create an AP858 object.
    /// </summary>
    public static class AP858
    {
        public static double X => new SAPoint("AP858").X;

        public static double Y => new SAPoint("AP858").Y;

        public static double Offset => new SAPoint("AP858").Offset;

        public static double Elevation => new SAPoint("AP858").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP858").DistanceTo(otherPointId);

        /// <summary>
        /// Hands the other id to SlopeTo on the "AP858" instance; the sign and scale of the result
        /// are whatever SAPoint produces.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP858").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP858").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP858").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP858").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP858").DistanceToSurface(surface);
    }

    /// <summary>
    /// Same forwarding for "AP859"; no member refers to any other class in this group.
    /// </summary>
    public static class AP859
    {
        public static double X => new SAPoint("AP859").X;

        public static double Y => new SAPoint("AP859").Y;

        public static double Offset => new SAPoint("AP859").Offset;

        public static double Elevation => new SAPoint("AP859").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP859").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP859").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP859").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP859").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP859").IsValid;

        /// <summary>
        /// The surface argument goes through unchanged to the instance built from "AP859".
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP859").DistanceToSurface(surface);
    }

    /// <summary>
    /// Forwards every member to SAPoint("AP860"); no member adds any logic of its own around the
    /// call.
    /// </summary>
    public static class AP860
    {
        public static double X => new SAPoint("AP860").X;

        public static double Y => new SAPoint("AP860").Y;

        public static double Offset => new SAPoint("AP860").Offset;

        public static double Elevation => new SAPoint("AP860").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP860").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP860").SlopeTo(otherPointId);

        /// <summary>
        /// To compare this point with one from another class, callers can pass an SAPoint they
        /// built themselves, or use the string overload with that class's id.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP860").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP860").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP860").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP860").DistanceToSurface(surface);
    }

    /// <summary>
    /// Same pattern with the id "AP861". Each member is independent, so any one of them may be
    /// called first.
    /// </summary>
    public static class AP861
    {
        public static double X => new SAPoint("AP861").X;

        public static double Y => new SAPoint("AP861").Y;

        public static double Offset => new SAPoint("AP861").Offset;

        public static double Elevation => new SAPoint("AP861").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP861").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP861").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP861").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP861").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP861").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP861").DistanceToSurface(surface);
    }

    /// <summary>
    /// Forwards to SAPoint("AP862"), with one new instance per property read or method call.
    /// </summary>
    public static class AP862
    {
        public static double X => new SAPoint("AP862").X;

        public static double Y => new SAPoint("AP862").Y;

        public static double Offset => new SAPoint("AP862").Offset;

        public static double Elevation => new SAPoint("AP862").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP862").DistanceTo(otherPointId);

        /// <summary>
        /// The first argument names the far point; the near point is always "AP862".
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP862").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP862").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP862").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP862").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP862").DistanceToSurface(surface);
    }

    /// <summary>
    /// Same forwarding for "AP863"; apart from this literal, its members match those of every other
    /// class here.
    /// </summary>
    public static class AP863
    {
        public static double X => new SAPoint("AP863").X;

        public static double Y => new SAPoint("AP863").Y;

        public static double Offset => new SAPoint("AP863").Offset;

        public static double Elevation => new SAPoint("AP863").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP863").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP863").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP863").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP863").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP863").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP863").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the id "AP864"; because nothing is cached, each read reflects whatever SAPoint reports
    /// when it is constructed.
    /// </summary>
    public static class AP864
    {
        public static double X => new SAPoint("AP864").X;

        public static double Y => new SAPoint("AP864").Y;

        public static double Offset => new SAPoint("AP864").Offset;

        public static double Elevation => new SAPoint("AP864").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP864").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP864").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP864").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP864").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP864").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP864").DistanceToSurface(surface);
    }

    /// <summary>
    /// Same pattern for "AP865". Adding a new member means adding it to all sixteen classes so that
    /// they stay alike.
    /// </summary>
    public static class AP865
    {
        public static double X => new SAPoint("AP865").X;

        public static double Y => new SAPoint("AP865").Y;

        public static double Offset => new SAPoint("AP865").Offset;

        public static double Elevation => new SAPoint("AP865").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP865").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP865").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP865").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP865").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP865").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP865").DistanceToSurface(surface);
    }

    /// <summary>
    /// Forwards to SAPoint("AP866"). A caller that needs several values together gets them from
    /// separate instances, one per read.
    /// </summary>
    public static class AP866
    {
        public static double X => new SAPoint("AP866").X;

        public static double Y => new SAPoint("AP866").Y;

        public static double Offset => new SAPoint("AP866").Offset;

        public static double Elevation => new SAPoint("AP866").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP866").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP866").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP866").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP866").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP866").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP866").DistanceToSurface(surface);
    }

    /// <summary>
    /// Last class in this group, using the id "AP867"; it follows the same ten-member layout as
    /// AP852.
    /// </summary>
    public static class AP867
    {
        public static double X => new SAPoint("AP867").X;

        public static double Y => new SAPoint("AP867").Y;

        public static double Offset => new SAPoint("AP867").Offset;

        public static double Elevation => new SAPoint("AP867").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP867").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP867").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP867").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP867").SlopeTo(otherPoint);

        /// <summary>
        /// Like the other members here, IsValid builds its own SAPoint, so a true result does not
        /// carry over to a later read of X or Elevation.
        /// </summary>
        public static bool IsValid => new SAPoint("AP867").IsValid;

        /// <summary>
        /// Passes the SurfaceTarget to the "AP867" instance and returns its distance as reported.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP867").DistanceToSurface(surface);
    }
}
