/*
 * Exposes seventeen point ids, P545 through P561, as static classes, so a point's coordinates and
 * measurements can be read as, for example, P550.X instead of through an explicit SAPoint object.
 * Every member of every class builds a new SAPoint from its class's fixed id string, forwards the
 * read or call to it, and returns the result unchanged. The classes hold no fields and share no
 * state, so the order in which members or classes are used does not matter to this code. The
 * seventeen classes differ only in that id string.
 */
namespace Autodesk.SubassemblyComposer.API
{
  using Autodesk.SubassemblyComposer.WorkflowEngine;

  /// <summary>
  /// Static wrapper for the point whose id is the literal "P545". The class name and that literal
  /// are tied only by matching text. Renaming the class, or copying it for another point, must
  /// change every literal inside it, or the members will quietly read a different point.
  /// </summary>
  public static class P545
  {
    public static double X
    {
      get
      {
        // A new SAPoint is built on each read and dropped once X is taken from it. Nothing is
        // cached here between calls, so every read goes through SAPoint again.
        return new SAPoint("P545").X;
      }
    }

    public static double Y
    {
      get
      {
        // Y is read from a second, separate SAPoint, not the one X came from. A caller that needs
        // X and Y from one object can build SAPoint("P545") once and read both from it.
        return new SAPoint("P545").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P545").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P545").Elevation;
      }
    }

    /// <summary>
    /// The id is passed on unchanged, with no lookup or null check here. An unknown or null id is
    /// handled, or rejected, entirely by SAPoint.DistanceTo.
    /// </summary>
    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P545").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P545").SlopeTo(otherPointId);
    }

    /// <summary>
    /// This overload is chosen at compile time when the argument's static type is SAPoint. The
    /// other point is handed over as given, and the receiver is again a fresh SAPoint for "P545".
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P545").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P545").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        // IsValid is only reported here. No other member of this class reads it first.
        return new SAPoint("P545").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P545").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Same ten members as P545, each forwarding to a new SAPoint for "P546". Because every member
  /// builds its own instance, two calls such as X and then Elevation touch two distinct objects.
  /// </summary>
  public static class P546
  {
    public static double X
    {
      get
      {
        return new SAPoint("P546").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P546").Y;
      }
    }

    public static double Offset
    {
      get
      {
        // This wrapper adds no conversion between Offset and the X and Y values; it returns
        // SAPoint.Offset as is.
        return new SAPoint("P546").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P546").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P546").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P546").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P546").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P546").SlopeTo(otherPoint);
    }

    /// <summary>
    /// Because the other members never check this flag, X, Y and the measurements are returned for
    /// "P546" whether or not the point is valid.
    /// </summary>
    public static bool IsValid
    {
      get
      {
        return new SAPoint("P546").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P546").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for point "P547", built the same way. Apart from the id literal, its body matches
  /// every other class in this namespace, member for member.
  /// </summary>
  public static class P547
  {
    public static double X
    {
      get
      {
        return new SAPoint("P547").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P547").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P547").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P547").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P547").DistanceTo(otherPointId);
    }

    /// <summary>
    /// This method only supplies "P547" as the receiver and forwards the id, so the sign and units
    /// of the slope come from SAPoint.SlopeTo.
    /// </summary>
    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P547").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P547").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P547").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P547").IsValid;
      }
    }

    /// <summary>
    /// The SurfaceTarget is forwarded untouched and nothing about it is stored. Repeated calls with
    /// the same surface repeat the whole call into SAPoint.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P547").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P548". Its members are static on a static class, so they can be called without
  /// creating anything, and no instance of P548 can exist.
  /// </summary>
  public static class P548
  {
    public static double X
    {
      get
      {
        return new SAPoint("P548").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P548").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P548").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P548").Elevation;
      }
    }

    /// <summary>
    /// Passing another point's id string takes this overload, and passing an SAPoint object takes
    /// the one below. Both use a fresh "P548" point as the receiver.
    /// </summary>
    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P548").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P548").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P548").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P548").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P548").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P548").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P549". Calling P549.DistanceTo("P549") hands this point its own id, and the
  /// result is whatever SAPoint returns for that case.
  /// </summary>
  public static class P549
  {
    public static double X
    {
      get
      {
        return new SAPoint("P549").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P549").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P549").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P549").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P549").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P549").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P549").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P549").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P549").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P549").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P550". The properties have getters and no setters, so callers can read the point
  /// through this class but cannot assign to it.
  /// </summary>
  public static class P550
  {
    public static double X
    {
      get
      {
        return new SAPoint("P550").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P550").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P550").Offset;
      }
    }

    /// <summary>
    /// Elevation is read fresh, like every other member. An expression such as P550.Elevation -
    /// P551.Elevation builds two SAPoint objects, one per class.
    /// </summary>
    public static double Elevation
    {
      get
      {
        return new SAPoint("P550").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P550").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P550").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P550").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P550").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P550").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P550").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P551", with the same shape as the others. Any exception thrown by the SAPoint
  /// constructor, or by the member it calls, is not caught here and reaches the caller directly.
  /// </summary>
  public static class P551
  {
    public static double X
    {
      get
      {
        return new SAPoint("P551").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P551").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P551").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P551").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P551").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P551").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P551").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P551").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P551").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P551").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P552". DistanceTo and SlopeTo each come in a string form and an SAPoint form;
  /// with DistanceToSurface that makes five methods beside five properties.
  /// </summary>
  public static class P552
  {
    public static double X
    {
      get
      {
        return new SAPoint("P552").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P552").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P552").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P552").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P552").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P552").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P552").DistanceTo(otherPoint);
    }

    /// <summary>
    /// Here "P552" is the receiver and otherPoint the argument. Swapping the roles means calling
    /// the other point's SlopeTo, and its result depends on SAPoint.
    /// </summary>
    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P552").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P552").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P552").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P553". It has no static constructor or fields, so it needs no setup of its own
  /// before first use.
  /// </summary>
  public static class P553
  {
    public static double X
    {
      get
      {
        return new SAPoint("P553").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P553").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P553").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P553").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P553").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P553").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P553").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P553").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P553").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P553").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P554". The id literal appears ten times in this class, once per member, and all
  /// ten must stay identical.
  /// </summary>
  public static class P554
  {
    public static double X
    {
      get
      {
        return new SAPoint("P554").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P554").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P554").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P554").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P554").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P554").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P554").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P554").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P554").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P554").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P555". The properties return double and IsValid returns bool from SAPoint's
  /// members, with no rounding added here.
  /// </summary>
  public static class P555
  {
    public static double X
    {
      get
      {
        return new SAPoint("P555").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P555").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P555").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P555").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P555").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P555").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P555").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P555").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P555").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P555").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P556". The getters run code on each read, so a loop that reads P556.X many times
  /// builds that many SAPoint objects. Reading the value once into a local avoids this.
  /// </summary>
  public static class P556
  {
    public static double X
    {
      get
      {
        return new SAPoint("P556").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P556").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P556").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P556").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P556").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P556").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P556").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P556").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P556").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P556").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P557". DistanceToSurface takes a SurfaceTarget rather than a point and has no
  /// string overload, so the surface must be passed as an object.
  /// </summary>
  public static class P557
  {
    public static double X
    {
      get
      {
        return new SAPoint("P557").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P557").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P557").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P557").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P557").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P557").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P557").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P557").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P557").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P557").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P558". Nothing in it depends on P557 or P559, so the classes can be used in any
  /// order and any mix.
  /// </summary>
  public static class P558
  {
    public static double X
    {
      get
      {
        return new SAPoint("P558").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P558").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P558").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P558").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P558").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P558").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P558").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P558").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P558").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P558").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P559". When IsValid is false, callers can still read X and the other values, and
  /// they must decide for themselves whether those values are usable.
  /// </summary>
  public static class P559
  {
    public static double X
    {
      get
      {
        return new SAPoint("P559").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P559").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P559").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P559").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P559").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P559").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P559").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P559").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P559").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P559").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P560". Code that picks a point at run time cannot use these class names; it must
  /// build SAPoint from the id string itself, which is what each member here does.
  /// </summary>
  public static class P560
  {
    public static double X
    {
      get
      {
        return new SAPoint("P560").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P560").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P560").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P560").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P560").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P560").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P560").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P560").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P560").IsValid;
      }
    }

    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P560").DistanceToSurface(surface);
    }
  }

  /// <summary>
  /// Wrapper for "P561", the last class in this namespace. It follows the same pattern, with the
  /// literal "P561" in each of its ten members.
  /// </summary>
  public static class P561
  {
    public static double X
    {
      get
      {
        return new SAPoint("P561").X;
      }
    }

    public static double Y
    {
      get
      {
        return new SAPoint("P561").Y;
      }
    }

    public static double Offset
    {
      get
      {
        return new SAPoint("P561").Offset;
      }
    }

    public static double Elevation
    {
      get
      {
        return new SAPoint("P561").Elevation;
      }
    }

    public static double DistanceTo(string otherPointId)
    {
      return new SAPoint("P561").DistanceTo(otherPointId);
    }

    public static double SlopeTo(string otherPointId)
    {
      return new SAPoint("P561").SlopeTo(otherPointId);
    }

    public static double DistanceTo(SAPoint otherPoint)
    {
      return new SAPoint("P561").DistanceTo(otherPoint);
    }

    public static double SlopeTo(SAPoint otherPoint)
    {
      return new SAPoint("P561").SlopeTo(otherPoint);
    }

    public static bool IsValid
    {
      get
      {
        return new SAPoint("P561").IsValid;
      }
    }

    /// <summary>
    /// The last forwarding call: a fresh "P561" point is passed the given surface, and the result
    /// is returned unchanged.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface)
    {
      return new SAPoint("P561").DistanceToSurface(surface);
    }
  }
}
