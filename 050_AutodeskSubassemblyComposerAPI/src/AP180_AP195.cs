/*
 * Gives sixteen fixed names, AP180 through AP195, static access to the same set of point members,
 * so calling code can write AP185.Elevation instead of building a point object itself. Every
 * member of every class constructs a new SAPoint from its own class name, taken with nameof, and
 * returns the matching member of that instance. No class holds fields or caches anything, so
 * AP180.X followed by AP180.Y constructs two separate SAPoint objects, and no call order is
 * required. The classes differ only in that name string.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

/// <summary>
/// The string given to SAPoint is "AP180", produced by nameof. Renaming this class therefore also
/// changes the argument every member passes, so the class name and the constructor argument can
/// never drift apart.
/// </summary>
public static class AP180
{
    /// <summary>
    /// X, Y, Offset and Elevation are separate expression-bodied getters. Each read constructs its
    /// own SAPoint("AP180"), so reading all four costs four constructions rather than sharing one
    /// instance.
    /// </summary>
    public static double X => new SAPoint(nameof(AP180)).X;
    public static double Y => new SAPoint(nameof(AP180)).Y;
    public static double Offset => new SAPoint(nameof(AP180)).Offset;
    public static double Elevation => new SAPoint(nameof(AP180)).Elevation;
    /// <summary>
    /// DistanceTo and SlopeTo each have two overloads: this one takes another point's string id and
    /// forwards it unchanged, while the later pair takes an SAPoint object. The compiler picks the
    /// overload from the argument's static type.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP180)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP180)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP180)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP180)).SlopeTo(otherPoint);
    /// <summary>
    /// IsValid comes wholly from a fresh SAPoint built for "AP180". These classes add no check of
    /// their own before X, Y or the other members are read, so testing IsValid first is up to the
    /// caller.
    /// </summary>
    public static bool IsValid => new SAPoint(nameof(AP180)).IsValid;
    /// <summary>
    /// The surface argument is handed straight through with no check, so any handling of a null or
    /// unusable surface rests with SAPoint.DistanceToSurface.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP180)).DistanceToSurface(surface);
}

/// <summary>
/// Same shape as AP180, with "AP181" as the constructor argument. For example,
/// AP181.DistanceTo("AP180") constructs SAPoint("AP181") and passes it the id "AP180".
/// </summary>
public static class AP181
{
    public static double X => new SAPoint(nameof(AP181)).X;
    public static double Y => new SAPoint(nameof(AP181)).Y;
    public static double Offset => new SAPoint(nameof(AP181)).Offset;
    public static double Elevation => new SAPoint(nameof(AP181)).Elevation;
    /// <summary>
    /// The id string goes through untouched. Passing nameof(AP182) here instead of a literal keeps
    /// the id in step with that class's name if it is ever renamed.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP181)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP181)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP181)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP181)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP181)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP181)).DistanceToSurface(surface);
}

/// <summary>
/// Static classes cannot be instantiated or passed as arguments, so none of these can serve the
/// overloads that take an SAPoint. That object has to come from elsewhere, for example new
/// SAPoint(nameof(AP182)), the same expression used inside.
/// </summary>
public static class AP182
{
    public static double X => new SAPoint(nameof(AP182)).X;
    public static double Y => new SAPoint(nameof(AP182)).Y;
    public static double Offset => new SAPoint(nameof(AP182)).Offset;
    public static double Elevation => new SAPoint(nameof(AP182)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP182)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP182)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP182)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP182)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP182)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP182)).DistanceToSurface(surface);
}

/// <summary>
/// AP183 repeats the pattern. AP183.DistanceTo(p) builds SAPoint("AP183") and calls its DistanceTo
/// with p, so the result is exactly what that instance method returns for p.
/// </summary>
public static class AP183
{
    public static double X => new SAPoint(nameof(AP183)).X;
    public static double Y => new SAPoint(nameof(AP183)).Y;
    public static double Offset => new SAPoint(nameof(AP183)).Offset;
    public static double Elevation => new SAPoint(nameof(AP183)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP183)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP183)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP183)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP183)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP183)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP183)).DistanceToSurface(surface);
}

/// <summary>
/// Every member here is either a getter-only property or a method returning a value. An assignment
/// such as AP184.X = 1 does not compile, so a point's values cannot be changed through these
/// classes.
/// </summary>
public static class AP184
{
    public static double X => new SAPoint(nameof(AP184)).X;
    public static double Y => new SAPoint(nameof(AP184)).Y;
    public static double Offset => new SAPoint(nameof(AP184)).Offset;
    public static double Elevation => new SAPoint(nameof(AP184)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP184)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP184)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP184)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP184)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP184)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP184)).DistanceToSurface(surface);
}

/// <summary>
/// Nothing is cached, so each read of an AP185 member reflects only what a newly constructed
/// SAPoint("AP185") returns at that moment.
/// </summary>
public static class AP185
{
    public static double X => new SAPoint(nameof(AP185)).X;
    public static double Y => new SAPoint(nameof(AP185)).Y;
    public static double Offset => new SAPoint(nameof(AP185)).Offset;
    public static double Elevation => new SAPoint(nameof(AP185)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP185)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP185)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP185)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP185)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP185)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP185)).DistanceToSurface(surface);
}

/// <summary>
/// AP186.SlopeTo("AP187") builds SAPoint("AP186") and passes "AP187". The reverse call,
/// AP187.SlopeTo("AP186"), builds the other instance instead, and whether the two results agree is
/// decided by SAPoint.SlopeTo.
/// </summary>
public static class AP186
{
    public static double X => new SAPoint(nameof(AP186)).X;
    public static double Y => new SAPoint(nameof(AP186)).Y;
    public static double Offset => new SAPoint(nameof(AP186)).Offset;
    public static double Elevation => new SAPoint(nameof(AP186)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP186)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP186)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP186)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP186)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP186)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP186)).DistanceToSurface(surface);
}

/// <summary>
/// Each member is a one-line forward. A member added to SAPoint is not reachable as AP187.Something
/// until it is added by hand to all sixteen classes, each with its own name.
/// </summary>
public static class AP187
{
    public static double X => new SAPoint(nameof(AP187)).X;
    public static double Y => new SAPoint(nameof(AP187)).Y;
    public static double Offset => new SAPoint(nameof(AP187)).Offset;
    public static double Elevation => new SAPoint(nameof(AP187)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP187)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP187)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP187)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP187)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP187)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP187)).DistanceToSurface(surface);
}

/// <summary>
/// nameof is resolved at compile time into the constant "AP188", so no reflection happens at run
/// time. Each call costs one SAPoint construction plus the forwarded member.
/// </summary>
public static class AP188
{
    public static double X => new SAPoint(nameof(AP188)).X;
    public static double Y => new SAPoint(nameof(AP188)).Y;
    public static double Offset => new SAPoint(nameof(AP188)).Offset;
    public static double Elevation => new SAPoint(nameof(AP188)).Elevation;
    /// <summary>
    /// The string overload forwards otherPointId as given, including null or empty strings. What
    /// such an id yields is left entirely to SAPoint.DistanceTo.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP188)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP188)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP188)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP188)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP188)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP188)).DistanceToSurface(surface);
}

/// <summary>
/// AP189 follows the same ten-member layout. Callers can switch between point names by editing only
/// the class prefix, for example AP189.Offset to AP190.Offset.
/// </summary>
public static class AP189
{
    public static double X => new SAPoint(nameof(AP189)).X;
    public static double Y => new SAPoint(nameof(AP189)).Y;
    public static double Offset => new SAPoint(nameof(AP189)).Offset;
    public static double Elevation => new SAPoint(nameof(AP189)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP189)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP189)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP189)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP189)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP189)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP189)).DistanceToSurface(surface);
}

/// <summary>
/// AP190 passes "AP190". A copy that accidentally kept another class's name inside nameof would
/// still compile while asking SAPoint about the wrong name, so each nameof must match its enclosing
/// class.
/// </summary>
public static class AP190
{
    public static double X => new SAPoint(nameof(AP190)).X;
    public static double Y => new SAPoint(nameof(AP190)).Y;
    public static double Offset => new SAPoint(nameof(AP190)).Offset;
    public static double Elevation => new SAPoint(nameof(AP190)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP190)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP190)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP190)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP190)).SlopeTo(otherPoint);
    /// <summary>
    /// As with every IsValid here, the value is read from a new instance. A true result does not
    /// carry over to a later X or Elevation read, which builds yet another SAPoint.
    /// </summary>
    public static bool IsValid => new SAPoint(nameof(AP190)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP190)).DistanceToSurface(surface);
}

/// <summary>
/// AP191 passes "AP191". Because all members are static, they can be used without any setup step
/// and in any order.
/// </summary>
public static class AP191
{
    public static double X => new SAPoint(nameof(AP191)).X;
    public static double Y => new SAPoint(nameof(AP191)).Y;
    public static double Offset => new SAPoint(nameof(AP191)).Offset;
    public static double Elevation => new SAPoint(nameof(AP191)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP191)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP191)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP191)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP191)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP191)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP191)).DistanceToSurface(surface);
}

/// <summary>
/// AP192 passes "AP192". Its two DistanceTo overloads differ only in parameter type, so
/// DistanceTo(someString) and DistanceTo(someSAPoint) resolve to different SAPoint methods.
/// </summary>
public static class AP192
{
    public static double X => new SAPoint(nameof(AP192)).X;
    public static double Y => new SAPoint(nameof(AP192)).Y;
    public static double Offset => new SAPoint(nameof(AP192)).Offset;
    public static double Elevation => new SAPoint(nameof(AP192)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP192)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP192)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP192)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP192)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP192)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP192)).DistanceToSurface(surface);
}

/// <summary>
/// AP193 passes "AP193". For example, AP193.DistanceToSurface(s) equals new
/// SAPoint("AP193").DistanceToSurface(s) evaluated at the same moment.
/// </summary>
public static class AP193
{
    public static double X => new SAPoint(nameof(AP193)).X;
    public static double Y => new SAPoint(nameof(AP193)).Y;
    public static double Offset => new SAPoint(nameof(AP193)).Offset;
    public static double Elevation => new SAPoint(nameof(AP193)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP193)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP193)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP193)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP193)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP193)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP193)).DistanceToSurface(surface);
}

/// <summary>
/// AP194 passes "AP194". Its ten members keep the same order as every other class here, which makes
/// a mismatched name easy to spot by comparing blocks.
/// </summary>
public static class AP194
{
    public static double X => new SAPoint(nameof(AP194)).X;
    public static double Y => new SAPoint(nameof(AP194)).Y;
    public static double Offset => new SAPoint(nameof(AP194)).Offset;
    public static double Elevation => new SAPoint(nameof(AP194)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP194)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP194)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP194)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP194)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP194)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP194)).DistanceToSurface(surface);
}

/// <summary>
/// AP195 closes the contiguous run from 180 to 195, sixteen classes in all. A new name outside that
/// range needs its own class written in the same form.
/// </summary>
public static class AP195
{
    public static double X => new SAPoint(nameof(AP195)).X;
    public static double Y => new SAPoint(nameof(AP195)).Y;
    public static double Offset => new SAPoint(nameof(AP195)).Offset;
    public static double Elevation => new SAPoint(nameof(AP195)).Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint(nameof(AP195)).DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint(nameof(AP195)).SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint(nameof(AP195)).DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint(nameof(AP195)).SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint(nameof(AP195)).IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint(nameof(AP195)).DistanceToSurface(surface);
}
