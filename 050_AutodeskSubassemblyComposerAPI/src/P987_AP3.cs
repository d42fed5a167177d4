using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Runtime.CompilerServices;

namespace Autodesk.SubassemblyComposer.API
{
    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P987
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            // Static getter with no backing field. The class holds no state of its own, and the
            // SAPoint behind it is thrown away after the read.
            get
            {
                // Every read builds a new SAPoint from the id, so nothing is cached between reads.
                // Reading X and then Y makes two separate instances, and each reflects whatever
                // the point holds when it is built.
                return new SAPoint("P987").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                // Y comes from its own SAPoint instance, not the one X used, so an X/Y pair is
                // read through two separate instances.
                return new SAPoint("P987").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                // Offset is returned exactly as SAPoint gives it. This wrapper derives nothing
                // from X or Y.
                return new SAPoint("P987").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                // Elevation is also passed through unchanged from a fresh instance.
                return new SAPoint("P987").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            // otherPointId is forwarded as given. Nothing here checks for null, empty or unknown
            // ids, so their outcome rests entirely with SAPoint.DistanceTo.
            return new SAPoint("P987").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            // This point is always the receiver and the argument is the far end. P987.SlopeTo("X")
            // and the reverse call are therefore not the same call, and any sign or direction rule
            // belongs to SAPoint.SlopeTo.
            return new SAPoint("P987").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // The SAPoint overload lets a caller reuse an instance it already has for the far end.
            // This end is still rebuilt from "P987" on every call.
            return new SAPoint("P987").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // Same receiver-then-argument order as the string overload, so the two overloads
            // differ only in how the far end is supplied.
            return new SAPoint("P987").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                // Validity is read from its own fresh instance. A true result here is not tied to
                // a later X or Elevation read, which builds another instance.
                return new SAPoint("P987").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // surface is forwarded untouched. Handling of a null or unusable target is left to
            // SAPoint.DistanceToSurface.
            return new SAPoint("P987").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P988
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P988" must match the class name. It is repeated in all ten members
                // of this class, so the ten literals must change together.
                return new SAPoint("P988").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P988").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P988").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P988").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P988").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P988").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P988").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P988").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P988").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P988").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P989
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P989" must match the class name. It is repeated in all ten members
                // of this class, so a change must reach every one of them.
                return new SAPoint("P989").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P989").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P989").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P989").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P989").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P989").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P989").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P989").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P989").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P989").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P990
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P990" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("P990").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P990").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P990").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P990").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P990").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P990").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P990").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P990").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P990").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P990").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P991
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P991" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("P991").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P991").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P991").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P991").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P991").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P991").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P991").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P991").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P991").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P991").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P992
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P992" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("P992").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P992").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P992").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P992").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P992").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P992").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P992").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P992").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P992").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P992").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P993
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P993" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("P993").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P993").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P993").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P993").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P993").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P993").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P993").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P993").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P993").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P993").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P994
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P994" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("P994").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P994").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P994").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P994").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P994").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P994").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P994").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P994").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P994").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P994").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P995
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P995" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("P995").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P995").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P995").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P995").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P995").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P995").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P995").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P995").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P995").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P995").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P996
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P996" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("P996").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P996").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P996").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P996").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P996").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P996").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P996").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P996").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P996").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P996").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P997
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P997" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("P997").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P997").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P997").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P997").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P997").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P997").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P997").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P997").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P997").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P997").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P998
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P998" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("P998").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P998").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P998").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P998").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P998").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P998").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P998").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P998").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P998").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P998").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P999
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P999" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("P999").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P999").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P999").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P999").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("P999").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P999").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P999").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P999").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P999").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P999").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class P1000
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "P1000" must match the class name, and each of the ten members
                // repeats it. It is the only id in this file with four digits after the prefix.
                return new SAPoint("P1000").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("P1000").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("P1000").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("P1000").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            // As in the other classes, the string id is forwarded without checks. The far point
            // can be any id, including one of these shortcut ids or this point's own.
            return new SAPoint("P1000").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("P1000").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("P1000").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("P1000").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("P1000").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("P1000").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class AP1
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // The AP ids use a different prefix from the P ids but the same rule applies. The
                // literal "AP1" must match the class name in all ten members.
                return new SAPoint("AP1").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("AP1").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("AP1").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("AP1").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            // Each call builds a fresh "AP1" instance, so two calls with the same far id are two
            // independent computations.
            return new SAPoint("AP1").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP1").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP1").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP1").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("AP1").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP1").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class AP2
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "AP2" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("AP2").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("AP2").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("AP2").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("AP2").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP2").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP2").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP2").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP2").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("AP2").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP2").DistanceToSurface(surface);
        }
    }

    ///<summary>
    /// A static class for a SAPoint wrapper to allow custom SAPoint classes.
    ///</summary>
    ///<example>
    ///<code source="./Examples/ExampleSAPointCode0.cs" title="Getting Point Values"/>
    ///</example>
    public static class AP3
    {
        ///<summary>
        ///Gets the X component of this stored SAPoint.
        ///</summary>
        public static double X
        {
            get
            {
                // Id literal "AP3" must match the class name, and each of the ten members repeats
                // it.
                return new SAPoint("AP3").X;
            }
        }

        ///<summary>
        ///Gets the Y component of this stored SAPoint.
        ///</summary>
        public static double Y
        {
            get
            {
                return new SAPoint("AP3").Y;
            }
        }

        ///<summary>
        ///Gets the Offset component of this stored SAPoint.
        ///</summary>
        public static double Offset
        {
            get
            {
                return new SAPoint("AP3").Offset;
            }
        }

        ///<summary>
        ///Gets the Elevation component of this stored SAPoint.
        ///</summary>
        public static double Elevation
        {
            get
            {
                return new SAPoint("AP3").Elevation;
            }
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP3").DistanceTo(otherPointId);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP3").SlopeTo(otherPointId);
        }

        ///<summary>
        ///Gets the distance between this stored SAPoint and another.
        ///</summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP3").DistanceTo(otherPoint);
        }

        ///<summary>
        ///Gets the slope between this stored SAPoint and another.
        ///</summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // Receiver is always "AP3" and the argument is the far end. Swapping them means
            // calling the far point's own SlopeTo, which is a different call.
            return new SAPoint("AP3").SlopeTo(otherPoint);
        }

        ///<summary>
        ///Gets whether this point is valid.
        ///</summary>
        public static bool IsValid
        {
            get
            {
                return new SAPoint("AP3").IsValid;
            }
        }

        ///<summary>
        ///Gets the distance between this SAPoint and a surface.
        ///</summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP3").DistanceToSurface(surface);
        }
    }
}
