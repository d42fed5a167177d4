using System.Linq;

namespace Autodesk.SubassemblyComposer.API
{
    //*** Do not change or remove the next line!
    using HintPoint = Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint;

    /// <summary>
    /// This class gives access to project points:
    ///    * read X, Y, offset and elevation
    ///    * measure distance and slope to another point
    ///    
    /// To refer to a point is to use its ID. As the result of this, please ensure all point IDs are C# compliant.
    /// 
    /// To get information about a point in the Point Explorer, right click it, then select the "Copy to Clipboard" option under "Advanced".
    ///
    /// Examples:
    ///    P123.X                                  // the X coordinate of point P123
    ///    P123.DistanceTo("P456")                 // the distance between the two points P123 and P456
    ///    P123.DistanceTo(P456)                   // the distance between the two points P123 and P456 - an equivalent way of calling the method
    ///    P789.SlopeTo("P000")                    // the grade between the two points P789 and P000
    ///    P789.SlopeTo(P000)                      // the grade between the two points P789 and P000 - an equivalent way of calling the method
    ///    new SAPoint("P333")                     // explicit syntax for point type and string Id - equivalent to just calling P333.
    ///    HintPoint HP1 = new SAPoint("HintPt1"); // explicit syntax for declaring variable as being a point ID. This is useful
    ///                                            // when a point does not exist in the drawing, but will be created by the scripts
    ///    HP1.SlopeTo("P000")                     // using the new point variable
    ///    HP1.SlopeTo(P000)                       // equivalent call for SlopeTo() method.
    ///    
    /// </summary>
    public static class P324
    {
        /// <summary>
        /// Each getter builds a new HintPoint from the literal "P324" on every read, and nothing is
        /// stored in this class. X, Y, Offset and Elevation therefore each make their own lookup,
        /// and no value from one read is reused by the next.
        /// </summary>
        public static double X { get { return new HintPoint("P324").X; } }
        public static double Y { get { return new HintPoint("P324").Y; } }
        public static double Offset { get { return new HintPoint("P324").Offset; } }
        public static double Elevation { get { return new HintPoint("P324").Elevation; } }

        /// <summary>
        /// The string overload passes the other point's ID through unchanged. A script can name a
        /// point here that has no class of its own in this file.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            // The literal must stay equal to the class name. If they differ, P324.DistanceTo would
            // measure from another point's ID, and nothing here checks that they match.
            return new HintPoint("P324").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Both operands go to HintPoint.SlopeTo with this point first, so the direction of the
        /// slope follows that method's convention. P324.SlopeTo("P325") and P325.SlopeTo("P324")
        /// are separate calls and need not return the same value.
        /// </summary>
        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P324").SlopeTo(otherPointId);
        }

        /// <summary>
        /// This overload takes a HintPoint, so a script can pass a variable declared as HintPoint
        /// for a point the scripts will create. It can also pass "new SAPoint(...)" built from any
        /// ID.
        /// </summary>
        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P324").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P324").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P324").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            // The surface target is passed on as given. Handling of a null or unresolved target is
            // left to HintPoint.DistanceToSurface.
            return new HintPoint("P324").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern as P324, with the fixed ID "P325". Each member makes a
    /// fresh HintPoint and forwards to the member of the same name.
    /// </summary>
    public static class P325
    {
        /// <summary>
        /// The literal here must match the class name P325. Scripts write P325.X, and that call
        /// resolves to whatever point carries the ID in this string.
        /// </summary>
        public static double X { get { return new HintPoint("P325").X; } }
        public static double Y { get { return new HintPoint("P325").Y; } }
        public static double Offset { get { return new HintPoint("P325").Offset; } }
        public static double Elevation { get { return new HintPoint("P325").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            // This forwards the other point's ID to HintPoint unchanged, so validation of an
            // unknown or empty ID happens there and not in this class.
            return new HintPoint("P325").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P325").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P325").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P325").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P325").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P325").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P326". Copies like this one are kept
    /// in step: any member added to one class has to be added to every class, or scripts will see
    /// different members on different points.
    /// </summary>
    public static class P326
    {
        /// <summary>
        /// Every access creates a new HintPoint for "P326". A script that reads X and then
        /// Elevation makes two separate lookups.
        /// </summary>
        public static double X { get { return new HintPoint("P326").X; } }
        public static double Y { get { return new HintPoint("P326").Y; } }
        public static double Offset { get { return new HintPoint("P326").Offset; } }
        public static double Elevation { get { return new HintPoint("P326").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P326").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P326").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P326").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P326").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P326").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P326").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P327". Scripts reach it as P327
    /// without declaring a variable, because the class is static and public in this namespace.
    /// </summary>
    public static class P327
    {
        public static double X { get { return new HintPoint("P327").X; } }
        public static double Y { get { return new HintPoint("P327").Y; } }
        public static double Offset { get { return new HintPoint("P327").Offset; } }
        public static double Elevation { get { return new HintPoint("P327").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            // The ID passed here must be a C# identifier only when scripts use it as a class name.
            // As a string argument, any ID that HintPoint accepts can be given.
            return new HintPoint("P327").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P327").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P327").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P327").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P327").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P327").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P328". The class name and the string
    /// literal have to change together.
    /// </summary>
    public static class P328
    {
        public static double X { get { return new HintPoint("P328").X; } }
        public static double Y { get { return new HintPoint("P328").Y; } }
        public static double Offset { get { return new HintPoint("P328").Offset; } }
        public static double Elevation { get { return new HintPoint("P328").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P328").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P328").SlopeTo(otherPointId);
        }

        /// <summary>
        /// The HintPoint overload and the string overload give scripts two spellings of one call.
        /// The class adds no logic beyond choosing which HintPoint method to call.
        /// </summary>
        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P328").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P328").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P328").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P328").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P329".
    /// </summary>
    public static class P329
    {
        public static double X { get { return new HintPoint("P329").X; } }
        public static double Y { get { return new HintPoint("P329").Y; } }
        public static double Offset { get { return new HintPoint("P329").Offset; } }
        public static double Elevation { get { return new HintPoint("P329").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P329").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P329").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P329").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P329").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P329").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P329").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P330".
    /// </summary>
    public static class P330
    {
        public static double X { get { return new HintPoint("P330").X; } }
        public static double Y { get { return new HintPoint("P330").Y; } }
        public static double Offset { get { return new HintPoint("P330").Offset; } }
        public static double Elevation { get { return new HintPoint("P330").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P330").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P330").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P330").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P330").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P330").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P330").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P331".
    /// </summary>
    public static class P331
    {
        public static double X { get { return new HintPoint("P331").X; } }
        public static double Y { get { return new HintPoint("P331").Y; } }
        public static double Offset { get { return new HintPoint("P331").Offset; } }
        public static double Elevation { get { return new HintPoint("P331").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P331").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P331").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P331").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P331").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P331").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P331").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P332".
    /// </summary>
    public static class P332
    {
        public static double X { get { return new HintPoint("P332").X; } }
        public static double Y { get { return new HintPoint("P332").Y; } }
        public static double Offset { get { return new HintPoint("P332").Offset; } }
        public static double Elevation { get { return new HintPoint("P332").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P332").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P332").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P332").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P332").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P332").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P332").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P333". The summary example "new
    /// SAPoint(\"P333\")" gives the same ID that this class wraps.
    /// </summary>
    public static class P333
    {
        /// <summary>
        /// Reading P333.X here gives the same result as "new SAPoint(\"P333\").X" in a script,
        /// because this getter builds exactly that object.
        /// </summary>
        public static double X { get { return new HintPoint("P333").X; } }
        public static double Y { get { return new HintPoint("P333").Y; } }
        public static double Offset { get { return new HintPoint("P333").Offset; } }
        public static double Elevation { get { return new HintPoint("P333").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P333").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P333").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P333").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P333").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P333").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P333").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P334".
    /// </summary>
    public static class P334
    {
        public static double X { get { return new HintPoint("P334").X; } }
        public static double Y { get { return new HintPoint("P334").Y; } }
        public static double Offset { get { return new HintPoint("P334").Offset; } }
        public static double Elevation { get { return new HintPoint("P334").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P334").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P334").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P334").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P334").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P334").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P334").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P335".
    /// </summary>
    public static class P335
    {
        public static double X { get { return new HintPoint("P335").X; } }
        public static double Y { get { return new HintPoint("P335").Y; } }
        public static double Offset { get { return new HintPoint("P335").Offset; } }
        public static double Elevation { get { return new HintPoint("P335").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P335").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P335").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P335").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P335").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P335").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P335").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P336".
    /// </summary>
    public static class P336
    {
        public static double X { get { return new HintPoint("P336").X; } }
        public static double Y { get { return new HintPoint("P336").Y; } }
        public static double Offset { get { return new HintPoint("P336").Offset; } }
        public static double Elevation { get { return new HintPoint("P336").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P336").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P336").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P336").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P336").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P336").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P336").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P337".
    /// </summary>
    public static class P337
    {
        public static double X { get { return new HintPoint("P337").X; } }
        public static double Y { get { return new HintPoint("P337").Y; } }
        public static double Offset { get { return new HintPoint("P337").Offset; } }
        public static double Elevation { get { return new HintPoint("P337").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P337").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P337").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P337").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P337").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P337").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P337").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P338".
    /// </summary>
    public static class P338
    {
        public static double X { get { return new HintPoint("P338").X; } }
        public static double Y { get { return new HintPoint("P338").Y; } }
        public static double Offset { get { return new HintPoint("P338").Offset; } }
        public static double Elevation { get { return new HintPoint("P338").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P338").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P338").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P338").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P338").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P338").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P338").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P339".
    /// </summary>
    public static class P339
    {
        public static double X { get { return new HintPoint("P339").X; } }
        public static double Y { get { return new HintPoint("P339").Y; } }
        public static double Offset { get { return new HintPoint("P339").Offset; } }
        public static double Elevation { get { return new HintPoint("P339").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P339").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P339").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P339").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            return new HintPoint("P339").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P339").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P339").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// This class follows the same pattern, with the fixed ID "P340". It is the last of the
    /// consecutive IDs in this file, from P324 to P340. A script that names an ID outside this
    /// range has to use the string overloads or construct a HintPoint itself.
    /// </summary>
    public static class P340
    {
        /// <summary>
        /// The literal "P340" must match the class name, as it must in every class above.
        /// </summary>
        public static double X { get { return new HintPoint("P340").X; } }
        public static double Y { get { return new HintPoint("P340").Y; } }
        public static double Offset { get { return new HintPoint("P340").Offset; } }
        public static double Elevation { get { return new HintPoint("P340").Elevation; } }

        public static double DistanceTo(string otherPointId)
        {
            return new HintPoint("P340").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new HintPoint("P340").SlopeTo(otherPointId);
        }

        public static double DistanceTo(HintPoint otherPoint)
        {
            return new HintPoint("P340").DistanceTo(otherPoint);
        }

        public static double SlopeTo(HintPoint otherPoint)
        {
            // This forwards to HintPoint.SlopeTo with "P340" as the first point. Any rule for a
            // zero horizontal distance between the two points belongs to that method and not to
            // this class.
            return new HintPoint("P340").SlopeTo(otherPoint);
        }

        // return whether a point exists in the drawing prior to evaluation (used mostly in Modify Mode)
        public static bool IsValid { get { return new HintPoint("P340").IsValid; } }

        /// <summary>
        /// Find the distance from this point to a surface.
        /// </summary>
        /// <param name="surface">A target to a surface.</param>
        public static double DistanceToSurface(WorkflowEngine.SurfaceTarget surface)
        {
            return new HintPoint("P340").DistanceToSurface(surface);
        }
    }
}
