/*
 * Converts Dynamo vectors to AutoCAD 3D or 2D vectors, dropping Z for the 2D form, and converts
 * double angles between degrees and radians.
 */
using System;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using acGeo = Autodesk.AutoCAD.Geometry;
using dyGeo = Autodesk.DesignScript.Geometry;
using acGe = Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DynamoNodes
{
  [SupressImportIntoVM]
  public static class VectorExtensions
  {
    public static acGeo.Vector3d ToAc(this Vector vec)
    {
      return new acGeo.Vector3d(vec.X, vec.Y, vec.Z);
    }

    public static acGeo.Vector2d ToAc2d(this Vector vec)
    {
      return new acGeo.Vector2d(vec.X, vec.Y);
    }
  }

  [SupressImportIntoVM]
  [IsVisibleInDynamoLibrary(false)]
  public static class AngleExtensions
  {
    public static double ToRad(this double angle)
    {
      // For example, 90 becomes 90 / 180 * pi, about 1.5708 radians.
      return angle / 180 * Math.PI;
    }

    public static double ToDeg(this double angle)
    {
      return (angle * 180) / Math.PI;
    }
  }
}
