/*
 * Converts points, vectors and line segments between Dynamo and AutoCAD geometry, and maps
 * lineweight text to AutoCAD LineWeight values and back. Numeric text is read as a width,
 * converted to millimetres if needed and snapped to a standard width whose enum name is then
 * built. Other text is matched against By-style keywords or LineWeight member names, and anything
 * unmatched raises an ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using acGeo = Autodesk.AutoCAD.Geometry;
using dyGeo = Autodesk.DesignScript.Geometry;
using acGe = Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DynamoNodes
{
  [SupressImportIntoVM]
  public static class PointExtensions
  {
    public static dyGeo.Point ToDyn(this acGeo.Point2d pt)
    {
      return dyGeo.Point.ByCoordinates(pt.X, pt.Y);
    }

    public static dyGeo.Point ToDyn(this acGeo.Point3d pt)
    {
      return dyGeo.Point.ByCoordinates(pt.X, pt.Y, pt.Z);
    }

    public static dyGeo.Vector ToDyn(this acGeo.Vector2d vec)
    {
      return dyGeo.Vector.ByCoordinates(vec.X, vec.Y, 0);
    }

    public static dyGeo.Vector ToDyn(this acGeo.Vector3d vec)
    {
      return dyGeo.Vector.ByCoordinates(vec.X, vec.Y, vec.Z);
    }

    public static acGeo.Point3d ToAc(this dyGeo.Point pt)
    {
      return new acGeo.Point3d(pt.X, pt.Y, pt.Z);
    }

    public static acGeo.Point2d ToAc2d(this dyGeo.Point pt)
    {
      return new acGeo.Point2d(pt.X, pt.Y);
    }

    /// <summary>
    /// Returns a 3D point with Z set to 0.
    /// </summary>
    public static acGeo.Point3d To2d(this acGeo.Point2d pt)
    {
      return new acGeo.Point3d(pt.X, pt.Y, 0);
    }
  }

  [IsVisibleInDynamoLibrary(false)]
  [SupressImportIntoVM]
  public static class LineWeightExtensions
  {
    public static Autodesk.AutoCAD.DatabaseServices.LineWeight StringToLineweight(this string lw)
    {
      lw = lw.ToLower();
      // The unit flags are read before the suffixes are stripped, because the stripped text no
      // longer shows which unit was given.
      bool isMm = lw.Contains(" mm");
      bool isInch = lw.Contains("\"");
      lw = lw.Replace(" mm", "");
      lw = lw.Replace("\"", "");

      if (double.TryParse(lw, out double w))
      {
        // An inch suffix, or LWUNITS 0 with no suffix, means the width is in inches, so convert
        // to millimetres before snapping.
        if (isInch || (!isMm && (short)Autodesk.AutoCAD.ApplicationServices.Core
            .Application.GetSystemVariable("LWUNITS") == 0))
        {
          w *= 25.4;
        }

        // Standard widths in millimetres, the only values the parsed width can snap to.
        var p = new List<double>
        {
          0, 0.05, 0.09, 0.13, 0.15, 0.18, 0.2, 0.25, 0.3,
          0.35, 0.4, 0.5, 0.53, 0.6, 0.7, 0.8, 0.9, 1, 1.06,
          1.2, 1.4, 1.58, 2, 2.11
        };

        // OrderBy is stable, so on a tie the earlier, smaller width wins; e.g. 0.01" becomes 0.254
        // mm and snaps to 0.25.
        double get_p = p
            .OrderBy(item => Math.Abs(w - item))
            .First();

        // The width times 100, zero-padded to three digits, forms the enum name, e.g. 0.25 gives
        // LineWeight025.
        lw = string.Concat("LineWeight", (get_p * 100).ToString("000"));

        if (Enum.TryParse(lw, true, out Autodesk.AutoCAD.DatabaseServices.LineWeight p1))
        {
          return p1;
        }

        return Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight000;
      }

      // Reached only when the text is not a number; lw is already lowercased with unit suffixes
      // removed.
      switch (lw.ToLower())
      {
        case "byblock":
          return Autodesk.AutoCAD.DatabaseServices.LineWeight.ByBlock;

        case "bylayer":
          return Autodesk.AutoCAD.DatabaseServices.LineWeight.ByLayer;

        case "bydefault":
        case "default":
        case "bylineweightdefault":
          return Autodesk.AutoCAD.DatabaseServices.LineWeight.ByLineWeightDefault;
        default:
          // Also accepts enum member names typed directly, such as "lineweight050", ignoring case.
          if (Enum.TryParse(lw, true, out Autodesk.AutoCAD.DatabaseServices.LineWeight lw1))
          {
            return lw1;
          }
          break;
      }

      throw new ArgumentException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_LAYER_UNSUPPORT_LINE_WEIGHT, lw));
    }

    public static string ToDyn(this Autodesk.AutoCAD.DatabaseServices.LineWeight lw)
    {
      var conv = new Autodesk.AutoCAD.DatabaseServices.LineWeightConverter();
      // The display text comes from AutoCAD's own LineWeightConverter.
      return conv.ConvertToString(lw);
    }
  }

  [SupressImportIntoVM]
  [IsVisibleInDynamoLibrary(false)]
  public static class LineSegExtensions
  {
    public static LineSegment3d ToAc(this Autodesk.DesignScript.Geometry.Line line)
    {
      return new LineSegment3d(
        line.StartPoint.ToAc(),
        line.EndPoint.ToAc()
      );
    }
  }
}
