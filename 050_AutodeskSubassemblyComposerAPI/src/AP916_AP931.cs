/*
 * Exposes the point ids AP916 through AP931 as sixteen static classes, so calling code can write
 * AP920.Elevation instead of building an SAPoint from the id string itself. Every member of every
 * class constructs a new SAPoint from its own class's id and returns that object's matching
 * property or method result unchanged. No class declares a field, so nothing is cached or shared
 * between calls, and the members can be called in any order. Because each read goes through a
 * fresh SAPoint, a value is whatever SAPoint yields for that id at the moment of the call.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Forwards to the point with id "AP916". Each of its ten members writes that literal
    /// separately, so renaming the point means changing the class name and all ten literals
    /// together; one missed literal would make that member report a different point.
    /// </summary>
    public static class AP916
    {
        /// <summary>
        /// Reading AP916.X and then AP916.Y builds two separate SAPoint objects, so the two
        /// coordinates are not taken from one shared snapshot.
        /// </summary>
        public static double X
        {
            get
            {
                return (new SAPoint("AP916")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP916")).Y;
            }
        }

        /// <summary>
        /// Offset and Elevation are separate SAPoint members from X and Y; this class converts
        /// nothing between them and only passes each one through.
        /// </summary>
        public static double Offset
        {
            get
            {
                return (new SAPoint("AP916")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP916")).Elevation;
            }
        }

        /// <summary>
        /// AP916.DistanceTo("AP917") builds SAPoint("AP916") and hands the string "AP917" to its
        /// DistanceTo(string). The lookup and handling of that id happen entirely inside SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP916")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP916")).SlopeTo(otherPointId);
        }

        /// <summary>
        /// Unlike the string overload, this one passes an SAPoint object the caller has already
        /// built. Both overloads start from a newly made SAPoint("AP916").
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP916")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP916")).SlopeTo(otherPoint);
        }

        /// <summary>
        /// Nothing here checks IsValid before X, Offset or the other members are read. A caller who
        /// wants to guard must read IsValid first, and that read is yet another SAPoint
        /// construction.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP916")).IsValid;
            }
        }

        /// <summary>
        /// The surface argument is passed on unchanged, and the double result comes straight back
        /// from SAPoint.DistanceToSurface.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP916")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Same ten members as AP916, each building SAPoint("AP917"). These classes are static, so
    /// AP917 can't be passed where an SAPoint is expected; to hand this point to SlopeTo(SAPoint),
    /// a caller writes new SAPoint("AP917") or uses the string overload with "AP917".
    /// </summary>
    public static class AP917
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP917")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP917")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP917")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP917")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP917")).DistanceTo(otherPointId);
        }

        /// <summary>
        /// AP917.SlopeTo("AP918") and AP917.SlopeTo(new SAPoint("AP918")) reach different SAPoint
        /// overloads. Whether they agree depends on SAPoint, not on this class.
        /// </summary>
        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP917")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP917")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP917")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP917")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP917")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP918". There is no try/catch anywhere in these classes, so any exception from
    /// the SAPoint constructor or from the member it calls propagates directly to whoever read the
    /// property.
    /// </summary>
    public static class AP918
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP918")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP918")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP918")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP918")).Elevation;
            }
        }

        /// <summary>
        /// The argument string is not checked here: a null, empty or unknown id goes to
        /// SAPoint.DistanceTo as given.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP918")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP918")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP918")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP918")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP918")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP918")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP919". The return types match SAPoint's members exactly: double for
    /// coordinates, distances and slopes, and bool for IsValid.
    /// </summary>
    public static class AP919
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP919")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP919")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP919")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP919")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP919")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP919")).SlopeTo(otherPointId);
        }

        /// <summary>
        /// Passing AP919's own point, as AP919.DistanceTo(new SAPoint("AP919")), compares two
        /// separately built SAPoint objects for the same id. The result is whatever SAPoint returns
        /// for that pair.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP919")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP919")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP919")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP919")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP920". With no fields of its own, it can be read from several places without
    /// any shared state in this class; any sharing lives in SAPoint.
    /// </summary>
    public static class AP920
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP920")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP920")).Y;
            }
        }

        /// <summary>
        /// AP920.Offset is exactly the Offset property of a new SAPoint("AP920"), so swapping this
        /// call for the longer form changes nothing in the result.
        /// </summary>
        public static double Offset
        {
            get
            {
                return (new SAPoint("AP920")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP920")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP920")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP920")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP920")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP920")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP920")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP920")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP921". Its member set and order match the other fifteen classes, which lets
    /// calling code switch points by changing only the class name, for example from AP921.Elevation
    /// to AP922.Elevation.
    /// </summary>
    public static class AP921
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP921")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP921")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP921")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP921")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP921")).DistanceTo(otherPointId);
        }

        /// <summary>
        /// The string overload names the other point by id, so AP921.SlopeTo("AP916") works without
        /// the caller constructing anything.
        /// </summary>
        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP921")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP921")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP921")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP921")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP921")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP922". Each member is a single return expression, so the behaviour of this
    /// class is entirely the behaviour of SAPoint for the id "AP922".
    /// </summary>
    public static class AP922
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP922")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP922")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP922")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP922")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP922")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP922")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP922")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP922")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP922")).IsValid;
            }
        }

        /// <summary>
        /// The SurfaceTarget is not stored by this class; a later call must pass the surface again.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP922")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP923". To add a new point in the same style, copy one class, rename it, and
    /// replace the id in every member; the compiler does not catch a stale literal, because every
    /// id is an ordinary string.
    /// </summary>
    public static class AP923
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP923")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP923")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP923")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP923")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP923")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP923")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP923")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP923")).SlopeTo(otherPoint);
        }

        /// <summary>
        /// IsValid is re-evaluated on every read, since a new SAPoint is built each time; an
        /// earlier true result is not remembered here.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP923")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP923")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP924". Reading X, Y, Offset and Elevation in one expression builds four
    /// SAPoint objects, one per property access.
    /// </summary>
    public static class AP924
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP924")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP924")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP924")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP924")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP924")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP924")).SlopeTo(otherPointId);
        }

        /// <summary>
        /// Both DistanceTo overloads return double, and neither changes the result returned by
        /// SAPoint.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP924")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP924")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP924")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP924")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP925". Like every other class here, it adds no validation, rounding or unit
    /// change, so what callers get is exactly what SAPoint returns for "AP925".
    /// </summary>
    public static class AP925
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP925")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP925")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP925")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP925")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP925")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP925")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP925")).DistanceTo(otherPoint);
        }

        /// <summary>
        /// Direction follows the call: AP925.SlopeTo(p) asks the AP925 point for its slope to p.
        /// Reversing the roles means calling SlopeTo on p's side.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP925")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP925")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP925")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP926". The id in each member is a string literal equal to the class name, so
    /// the class name alone tells which SAPoint the members read.
    /// </summary>
    public static class AP926
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP926")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP926")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP926")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP926")).Elevation;
            }
        }

        /// <summary>
        /// A self-reference such as AP926.DistanceTo("AP926") is not special-cased; it goes to
        /// SAPoint like any other id.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP926")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP926")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP926")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP926")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP926")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP926")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP927". Because the class is static and has no constructor, nothing runs
    /// before the first member is read; the SAPoint for "AP927" is created only when a member is
    /// used.
    /// </summary>
    public static class AP927
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP927")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP927")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP927")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP927")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP927")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP927")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP927")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP927")).SlopeTo(otherPoint);
        }

        /// <summary>
        /// A bool is returned as given; this class never turns an invalid point into an exception
        /// or a default value.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP927")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP927")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP928". Its members read the same point but never share an SAPoint object, so
    /// two of them can't observe each other's object state through this class.
    /// </summary>
    public static class AP928
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP928")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP928")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP928")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP928")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP928")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP928")).SlopeTo(otherPointId);
        }

        /// <summary>
        /// The SAPoint argument may stand for any point, including one built from an id outside
        /// AP916 to AP931, because no range is checked here.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP928")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP928")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP928")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP928")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP929". Callers that need several values from this point in one step can build
    /// a single SAPoint("AP929") themselves instead of reading the static members one by one.
    /// </summary>
    public static class AP929
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP929")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP929")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP929")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP929")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP929")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP929")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP929")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP929")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP929")).IsValid;
            }
        }

        /// <summary>
        /// Forwards to SAPoint.DistanceToSurface for "AP929"; a null surface is passed on
        /// unchanged, with no check here.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP929")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wraps the id "AP930". It has the same ten members as its neighbours, all returning the
    /// result of a newly made SAPoint("AP930").
    /// </summary>
    public static class AP930
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP930")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP930")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP930")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP930")).Elevation;
            }
        }

        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP930")).DistanceTo(otherPointId);
        }

        /// <summary>
        /// AP930.SlopeTo("AP931") builds SAPoint("AP930") and passes "AP931" to its
        /// SlopeTo(string). No value is remembered between calls.
        /// </summary>
        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP930")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP930")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP930")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP930")).IsValid;
            }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP930")).DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// The last class in the run, wrapping the id "AP931". It follows the same pattern as AP916
    /// through AP930: a fresh SAPoint per member, results forwarded unchanged, and no state kept.
    /// </summary>
    public static class AP931
    {
        public static double X
        {
            get
            {
                return (new SAPoint("AP931")).X;
            }
        }

        public static double Y
        {
            get
            {
                return (new SAPoint("AP931")).Y;
            }
        }

        public static double Offset
        {
            get
            {
                return (new SAPoint("AP931")).Offset;
            }
        }

        public static double Elevation
        {
            get
            {
                return (new SAPoint("AP931")).Elevation;
            }
        }

        /// <summary>
        /// AP931.DistanceTo("AP916") covers the whole range from end to start. Like every pair, it
        /// is resolved entirely by SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return (new SAPoint("AP931")).DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return (new SAPoint("AP931")).SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP931")).DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return (new SAPoint("AP931")).SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get
            {
                return (new SAPoint("AP931")).IsValid;
            }
        }

        /// <summary>
        /// This is the final forwarding member of the run; it builds SAPoint("AP931") and returns
        /// its distance to the given surface.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return (new SAPoint("AP931")).DistanceToSurface(surface);
        }
    }

}
