using System;
using System.Collections.Generic;
using System.Globalization;


using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Windows;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Settings;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace ObreRel.C3D.ProjectExplorer
{
  internal static partial class NetApi
  {
    /// <summary>
    /// Returns the parcel's segments with the compared object appended; an empty list when the id
    /// does not open as a Parcel.
    /// </summary>
    internal static List<CvxSiteParcelSegment> GetSiteParcelPointsDictionary(Transaction ts, ObjectId parcelId,
      LayoutStyle lStyle, ObjectId comparedId)
    {
      var output = new List<CvxSiteParcelSegment>();
      // GetObject returns null for a non-Parcel through the as-cast, and the using block accepts a
      // null resource.
      using (var cvxC3dParcel = ts.GetObject(parcelId, OpenMode.ForRead) as Parcel)
      {
        if (cvxC3dParcel != null)
        {
          // The list is replaced by the one from ComApi, so the initial empty list only survives
          // when the parcel is null.
          output = ComApi.GetSegmentDetailsFromParcelLoopCollection(cvxC3dParcel);
          AddComparedObjectToSiteParcelSegmentsList(ts, comparedId, output, lStyle);
        }
      }
      return output;
    }

    /// <summary>
    /// Matches on the DXF class name case-insensitively by upper-casing it; corridor, automatic and
    /// plain feature lines all count.
    /// </summary>
    internal static bool IsSiteFeatureLineId(ObjectId featureLineId)
    {
      return featureLineId.ObjectClass.DxfName.ToUpper() == "AECC_AUTO_CORRIDOR_FEATURE_LINE" ||
             featureLineId.ObjectClass.DxfName.ToUpper() == "AECC_AUTO_FEATURE_LINE" ||
             featureLineId.ObjectClass.DxfName.ToUpper() == "AECC_FEATURE_LINE";
    }

    /// <summary>
    /// Resets the filter, then fills coordinate and slope bounds only for an up-to-date TIN or grid
    /// surface whose reference is not stale.
    /// </summary>
    internal static void InitializeTriangleFilterForSurface(Transaction ts, Surface c3dSurface,
      CvxPointAndTriangleFilter cvxFilter)
    {
      // Reset happens first, so any other surface type, or a failed read, leaves the filter at its
      // initialized defaults.
      cvxFilter.Initialize();

      if (c3dSurface is TinSurface tinSurface && !c3dSurface.IsOutOfDate && !tinSurface.IsReferenceStale)
      {
        try
        {
          var generalProperties = c3dSurface.GetGeneralProperties();
          cvxFilter.CoordinateValueMinimum = new Point3d(generalProperties.MinimumCoordinateX,
            generalProperties.MinimumCoordinateY, generalProperties.MinimumElevation);
          cvxFilter.CoordinateValueMaximum = new Point3d(generalProperties.MaximumCoordinateX,
            generalProperties.MaximumCoordinateY, generalProperties.MaximumElevation);

          var terrainProperties = tinSurface.GetTerrainProperties();
          // Range and value both get the same min and max slope, so the filter starts with its
          // full slope range selected.
          cvxFilter.EdgeSlopeRangeMinMax = cvxFilter.EdgeSlopeValueMinMax = new Point2d(
            terrainProperties.MinimumGradeOrSlope,
            terrainProperties.MaximumGradeOrSlope);
        }
        catch (InvalidOperationException)
        {
          //Unable to get points or TIN from the C3D surface.
        }
      }

      // TinSurface and GridSurface are separate types, so at most one of these two blocks runs.
      if (c3dSurface is GridSurface gridSurface && !c3dSurface.IsOutOfDate && !gridSurface.IsReferenceStale)
      {
        try
        {
          var generalProperties = c3dSurface.GetGeneralProperties();
          cvxFilter.CoordinateValueMinimum = new Point3d(generalProperties.MinimumCoordinateX,
            generalProperties.MinimumCoordinateY, generalProperties.MinimumElevation);
          cvxFilter.CoordinateValueMaximum = new Point3d(generalProperties.MaximumCoordinateX,
            generalProperties.MaximumCoordinateY, generalProperties.MaximumElevation);

          var terrainProperties = gridSurface.GetTerrainProperties();
          cvxFilter.EdgeSlopeRangeMinMax = cvxFilter.EdgeSlopeValueMinMax = new Point2d(
            terrainProperties.MinimumGradeOrSlope,
            terrainProperties.MaximumGradeOrSlope);
        }
        catch (InvalidOperationException)
        {
          //Unable to get points or TIN from the C3D surface.
        }
      }
    }

    /// <summary>
    /// Builds one table row for a TIN surface: the int pair is image index and status flag, the
    /// strings are the column values by index.
    /// </summary>
    internal static KeyValuePair<int[], string[]> GetTinSurfaceDetailsBySurface(Transaction ts, Surface c3dSurface,
      LayoutStyle lStyle)
    {
      //get the style strings
      var worldStyle = lStyle.StrWorldDisplayFormat;
      var elevationStyle = lStyle.StrElevationDisplayFormat;
      var areaStyle = lStyle.StrAreaDisplayFormat;

      // Array length comes from the layout's column list; the indexes below go up to 36, so the
      // list must hold at least 37 columns.
      var aReturn = new string[lStyle.SurfaceDataColumns.Count];
      var intTriangleCount = 0;
      var intNumPoints = 0;
      double dblMinElevation = 0;
      double dblMeanElevation = 0;
      double dblMaxElevation = 0;
      var pt2Nordd = new Point2d(0, 0); //minimum coordinate (LOWER LEFT)
      var pt2Soudd = new Point2d(0, 0); //maximum coordinate (UPPER RIGHT)
      // Hard cast: the caller must pass a TinSurface, or this throws InvalidCastException before
      // any row is built.
      var tinSurface = (TinSurface) c3dSurface;

      // Out-of-date or stale-reference surfaces skip the property read, so point count stays 0 and
      // the row keeps only name, description, style and type.
      if (!c3dSurface.IsOutOfDate && !tinSurface.IsReferenceStale)
      {
        try
        {
          var generalProperties = c3dSurface.GetGeneralProperties();
          intNumPoints = generalProperties.NumberOfPoints;
          dblMinElevation = generalProperties.MinimumElevation;
          dblMeanElevation = generalProperties.MeanElevation;
          dblMaxElevation = generalProperties.MaximumElevation;
          pt2Nordd = new Point2d(generalProperties.MinimumCoordinateX, generalProperties.MinimumCoordinateY);
          pt2Soudd = new Point2d(generalProperties.MaximumCoordinateX, generalProperties.MaximumCoordinateY);
        }
        catch
        {
          //Unable to get points or TIN from the C3D surface.
        }
      }

      // The import record is read by position: 3 sub-file, 2 sub-type, 1 source path, 0 source
      // file, as listed in the volume method below.
      var importXrecord = GetImportXrecordsByObjectId(ts, c3dSurface.ObjectId);
      var styleName = string.Empty;
      // Style name stays empty when the id is invalid or does not open as a SurfaceStyle.
      if (IsValidObjectId(c3dSurface.StyleId))
      {
        using (var surfaceStyle = ts.GetObject(c3dSurface.StyleId, OpenMode.ForRead) as SurfaceStyle)
        {
          if (surfaceStyle != null)
          {
            styleName = surfaceStyle.Name;
          }
        }
      }

      aReturn[0] = c3dSurface.Name;
      aReturn[1] = SanitizeDescriptionValue(c3dSurface.Description, lStyle);
      aReturn[2] = styleName;
      aReturn[3] = Localizer.GetString("NETA_TIN_Surface");
      aReturn[4] = intNumPoints.ToString();

      // Columns 5 to 36 are filled only when points were read; with no points they stay null in
      // the returned array, not empty strings.
      if (intNumPoints > 0)
      {
        // These calls sit outside the try block, so an exception here propagates to the caller.
        var tinProperties = tinSurface.GetTinProperties();
        var terrainProperties = tinSurface.GetTerrainProperties();

        intTriangleCount = tinProperties.NumberOfTriangles;
        double minSlope = terrainProperties.MinimumGradeOrSlope;
        double maxSlope = terrainProperties.MaximumGradeOrSlope;
        aReturn[5] = intTriangleCount.ToString();
        aReturn[6] = CvxStringConversions.ConvertBooleanToString(c3dSurface.Lock, lStyle);
        aReturn[7] = terrainProperties.SurfaceArea2D.ToString(areaStyle, CultureInfo.InvariantCulture);
        aReturn[8] = terrainProperties.SurfaceArea3D.ToString(areaStyle, CultureInfo.InvariantCulture);
        aReturn[9] = dblMinElevation.ToString(elevationStyle, CultureInfo.InvariantCulture);
        aReturn[10] = dblMeanElevation.ToString(elevationStyle, CultureInfo.InvariantCulture);
        aReturn[11] = dblMaxElevation.ToString(elevationStyle, CultureInfo.InvariantCulture);
        aReturn[12] = CvxUtilities.GradeValueOrNaNToString(minSlope, lStyle);
        aReturn[13] = CvxUtilities.GradeValueOrNaNToString(maxSlope, lStyle);
        //These values are not applicable to TIN surfaces so populate them with empty strings
        aReturn[14] = string.Empty; //Grid spacingX
        aReturn[15] = string.Empty; //Grid spacingY
        aReturn[16] = string.Empty; //Grid orientation
        aReturn[17] = pt2Nordd.X.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[18] = pt2Nordd.Y.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[19] = pt2Soudd.X.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[20] = pt2Soudd.Y.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[21] = string.Empty; //Unadjusted Cut Volume
        aReturn[22] = string.Empty; //Unadjusted Fill Volume
        aReturn[23] = string.Empty; //Unadjusted Net Volume
        aReturn[24] = string.Empty; //Cut factor
        aReturn[25] = string.Empty; //Fill factor
        aReturn[26] = string.Empty; //Adjusted Cut Volume
        aReturn[27] = string.Empty; //Adjusted Fill Volume
        aReturn[28] = string.Empty; //Adjusted Net Volume
        aReturn[29] = string.Empty; //Base Surface Name
        aReturn[30] = string.Empty; //Comparison Surface Name;
        aReturn[31] = c3dSurface.Handle.ToString();
        aReturn[32] = importXrecord[3];
        aReturn[33] = importXrecord[2];
        // Only the file name part of the stored path is shown, so "C:\data\site.xml" becomes
        // "site.xml".
        aReturn[34] = System.IO.Path.GetFileName(importXrecord[1]);
        aReturn[35] = importXrecord[0];
        aReturn[36] = getPropertySetCount(ts, c3dSurface).ToString();
      }

      // The second int is a status flag: 1 when the surface has both points and triangles, 0
      // otherwise.
      var intReturn = new[] {SetImageIndexBySurfaceType(ts, c3dSurface, true), 1};
      // A surface with points but zero triangles is still flagged 0, as is one whose properties
      // could not be read.
      if (intTriangleCount == 0 || intNumPoints == 0)
      {
        intReturn[1] = 0;
      }

      return new KeyValuePair<int[], string[]>(intReturn, aReturn);
    }

    /// <summary>
    /// Builds the table row for a grid surface; column layout matches the TIN row, with grid
    /// spacing and orientation in 14 to 16.
    /// </summary>
    internal static KeyValuePair<int[], string[]> GetGridSurfaceDetailsBySurface(Transaction ts, Surface c3dSurface,
      LayoutStyle lStyle)
    {
      //get the style strings
      var worldStyle = lStyle.StrWorldDisplayFormat;
      var elevationStyle = lStyle.StrElevationDisplayFormat;
      var areaStyle = lStyle.StrAreaDisplayFormat;

      var aReturn = new string[lStyle.SurfaceDataColumns.Count];
      // Status starts at 1 and is cleared below only when no points were read; grids have no
      // triangle check.
      var intReturn = new[] {SetImageIndexBySurfaceType(ts, c3dSurface, true), 1};
      // Hard cast: a non-grid surface throws here.
      var gridSurface = (GridSurface) c3dSurface;
      var intNumPoints = 0;
      double dblMinElevation = 0;
      double dblMeanElevation = 0;
      double dblMaxElevation = 0;
      var pt2Nordd = new Point2d(0, 0); //minimum coordinate (LOWER LEFT)
      var pt2Soudd = new Point2d(0, 0); //maximum coordinate (UPPER RIGHT)

      // The stale check uses the base Surface property here, while the TIN version reads it
      // through the cast object.
      if (!c3dSurface.IsOutOfDate && !c3dSurface.IsReferenceStale)
      {
        try
        {
          var generalProperties = c3dSurface.GetGeneralProperties();
          intNumPoints = generalProperties.NumberOfPoints;
          dblMinElevation = generalProperties.MinimumElevation;
          dblMeanElevation = generalProperties.MeanElevation;
          dblMaxElevation = generalProperties.MaximumElevation;
          pt2Nordd = new Point2d(generalProperties.MinimumCoordinateX, generalProperties.MinimumCoordinateY);
          pt2Soudd = new Point2d(generalProperties.MaximumCoordinateX, generalProperties.MaximumCoordinateY);
        }
        catch (InvalidOperationException)
        {
          //Unable to get points or TIN from the C3D surface.
        }
      }


      var importXrecord = GetImportXrecordsByObjectId(ts, c3dSurface.ObjectId);
      var styleName = string.Empty;
      if (IsValidObjectId(c3dSurface.StyleId))
      {
        using (var surfaceStyle = ts.GetObject(c3dSurface.StyleId, OpenMode.ForRead) as SurfaceStyle)
        {
          if (surfaceStyle != null)
          {
            styleName = surfaceStyle.Name;
          }
        }
      }

      aReturn[0] = c3dSurface.Name;
      aReturn[1] = SanitizeDescriptionValue(c3dSurface.Description, lStyle);
      aReturn[2] = styleName;
      aReturn[3] = Localizer.GetString("NETA_Grid_Surface");
      aReturn[4] = intNumPoints.ToString();

      if (intNumPoints > 0)
      {
        var gridProperties = gridSurface.GetGridProperties();
        var terrainProperties = gridSurface.GetTerrainProperties();
        double minSlope = terrainProperties.MinimumGradeOrSlope;
        double maxSlope = terrainProperties.MaximumGradeOrSlope;
        // Column 5 holds the grid cell count in place of a triangle count.
        aReturn[5] = gridSurface.Cells.Count.ToString();
        aReturn[6] = CvxStringConversions.ConvertBooleanToString(c3dSurface.Lock, lStyle);
        aReturn[7] = terrainProperties.SurfaceArea2D.ToString(areaStyle, CultureInfo.InvariantCulture);
        aReturn[8] = terrainProperties.SurfaceArea3D.ToString(areaStyle, CultureInfo.InvariantCulture);
        aReturn[9] = dblMinElevation.ToString(elevationStyle, CultureInfo.InvariantCulture);
        aReturn[10] = dblMeanElevation.ToString(elevationStyle, CultureInfo.InvariantCulture);
        aReturn[11] = dblMaxElevation.ToString(elevationStyle, CultureInfo.InvariantCulture);
        aReturn[12] = CvxUtilities.GradeValueOrNaNToString(minSlope, lStyle);
        aReturn[13] = CvxUtilities.GradeValueOrNaNToString(maxSlope, lStyle);
        aReturn[14] = gridProperties.SpacingX.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[15] = gridProperties.SpacingY.ToString(worldStyle, CultureInfo.InvariantCulture);
        // Orientation goes through the coordinate format, so it shows with the same decimals as
        // the X and Y values.
        aReturn[16] = gridProperties.Orientation.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[17] = pt2Nordd.X.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[18] = pt2Nordd.Y.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[19] = pt2Soudd.X.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[20] = pt2Soudd.Y.ToString(worldStyle, CultureInfo.InvariantCulture);
        //These values are not applicable to Grid surfaces so populate them with empty strings
        aReturn[21] = string.Empty; //Unadjusted Cut Volume
        aReturn[22] = string.Empty; //Unadjusted Fill Volume
        aReturn[23] = string.Empty; //Unadjusted Net Volume
        aReturn[24] = string.Empty; //Cut factor
        aReturn[25] = string.Empty; //Fill factor
        aReturn[26] = string.Empty; //Adjusted Cut Volume
        aReturn[27] = string.Empty; //Adjusted Fill Volume
        aReturn[28] = string.Empty; //Adjusted Net Volume
        aReturn[29] = string.Empty; //Base Surface Name
        aReturn[30] = string.Empty; //Comparison Surface Name;
        aReturn[31] = c3dSurface.Handle.ToString();
        aReturn[32] = importXrecord[3];
        aReturn[33] = importXrecord[2];
        aReturn[34] = System.IO.Path.GetFileName(importXrecord[1]);
        aReturn[35] = importXrecord[0];
        aReturn[36] = getPropertySetCount(ts, c3dSurface).ToString();
      }

      if (intNumPoints == 0)
      {
        intReturn[1] = 0;
      }

      return new KeyValuePair<int[], string[]>(intReturn, aReturn);
    }

    /// <summary>
    /// Builds the table row for a TIN volume surface; areas and slopes are left empty and the cut,
    /// fill and net volumes fill 21 to 28.
    /// </summary>
    internal static KeyValuePair<int[], string[]> GetTinVolumeSurfaceDetailsBySurface(Transaction ts,
      Surface c3dSurface,
      LayoutStyle lStyle)
    {
      //Declare and Initialize variables that will be used. When using local variables remember that they must be initialized before using otherwise it will throw an error in the invocation

      //Points
      var intNumPoints = 0;
      double dblMinElevation = 0;
      double dblMeanElevation = 0;
      double dblMaxElevation = 0;
      //Bounds
      var pt2Nordd = new Point2d(0, 0); //minimum coordinate (LOWER LEFT)
      var pt2Soudd = new Point2d(0, 0); //maximum coordinate (UPPER RIGHT)

      //get the style strings
      var worldStyle = lStyle.StrWorldDisplayFormat;
      var elevationStyle = lStyle.StrElevationDisplayFormat;
      var volumeStyle = lStyle.StrVolumeDisplayFormat;

      //Get the points properties
      if (!c3dSurface.IsOutOfDate && !c3dSurface.IsReferenceStale)
      {
        try
        {
          var generalProperties = c3dSurface.GetGeneralProperties();
          intNumPoints = generalProperties.NumberOfPoints;
          dblMinElevation = generalProperties.MinimumElevation;
          dblMeanElevation = generalProperties.MeanElevation;
          dblMaxElevation = generalProperties.MaximumElevation;
          pt2Nordd = new Point2d(generalProperties.MinimumCoordinateX,
            generalProperties.MinimumCoordinateY); //minimum coordinate (LOWER LEFT)
          pt2Soudd = new Point2d(generalProperties.MaximumCoordinateX,
            generalProperties.MaximumCoordinateY); //maximum coordinate (UPPER RIGHT)
        }
        catch (InvalidOperationException)
        {
          //Unable to get points or TIN from the C3D surface.
        }
      }

      var importXrecord = GetImportXrecordsByObjectId(ts, c3dSurface.ObjectId); //get the import information
      var styleName = string.Empty;
      if (IsValidObjectId(c3dSurface.StyleId)) //get the style name
      {
        using (var surfaceStyle = ts.GetObject(c3dSurface.StyleId, OpenMode.ForRead) as SurfaceStyle)
        {
          if (surfaceStyle != null)
          {
            styleName = surfaceStyle.Name;
          }
        }
      }

      //Now read the data and populate the dataset values that will be returned for this surface
      //0. Name
      //1. Description
      //2. Style
      //3. Type
      //4. Point Count
      //5. Triangle Count
      //6. Locked
      //7. Area (2d)
      //8. Area (3d)
      //9. Minimum Elevation
      //10. Mean Elevation
      //11. Maximum Elevation
      //12. Edge Min Slope
      //13. Edge Max Slope
      //14 - 16. Grid Values (Spacing X, Spacing Y, Orienation) not applicable - leave as empty string
      //17. MinimumCoordinateX
      //18. MinimumCoordinateY
      //19. MaximumCoordinateX
      //20. MaximumCoordinateY
      //21. Unadjusted Cut
      //22. Unadjusted Fill
      //23. Unadjusted Net
      //24. Cut Factor
      //25. Fill Factor
      //26. Adjusted Cut
      //27. Adjusted Fill
      //28. Adjusted Net
      //29. Base Surface Name
      //30. Comparison Surface Name
      //31. Handle
      //32. Import SubFile
      //33. Import SubType
      //34. Import Source
      //35. Import SourceFile
      //36. Property Sets

      //populate the rest of the values
      var aReturn = new string[lStyle.SurfaceDataColumns.Count];
      aReturn[0] = c3dSurface.Name;
      aReturn[1] = SanitizeDescriptionValue(c3dSurface.Description, lStyle);
      aReturn[2] = styleName;
      aReturn[3] = Localizer.GetString("NETA_TIN_Volume_Surface");
      aReturn[4] = intNumPoints.ToString();

      var intTriangleCount = 0;
      if (intNumPoints > 0)
      {
        // The as-cast gives null for a non-volume surface, so the next line would throw
        // NullReferenceException.
        var tinVolumeSurface = c3dSurface as TinVolumeSurface;
        intTriangleCount = tinVolumeSurface.GetTinProperties().NumberOfTriangles;
        var volumeProperties = tinVolumeSurface.GetVolumeProperties();
        var baseSurfaceName = string.Empty;
        var comparisonSurfaceName = string.Empty;
        // Base and comparison surface names stay empty when those ids do not open as a Surface.
        using (var baseSurface = volumeProperties.BaseSurface.GetObject(OpenMode.ForRead) as Surface)
        {
          if (baseSurface != null)
          {
            baseSurfaceName = baseSurface.Name;
          }
        }

        using (var comparisonSurface = volumeProperties.ComparisonSurface.GetObject(OpenMode.ForRead) as Surface)
        {
          if (comparisonSurface != null)
          {
            comparisonSurfaceName = comparisonSurface.Name;
          }
        }

        aReturn[5] = intTriangleCount.ToString();
        aReturn[6] = CvxStringConversions.ConvertBooleanToString(c3dSurface.Lock, lStyle);
        //These values are not applicable to TIN volume surfaces (always expressed as 2D) so populate them with empty strings
        aReturn[7] = string.Empty; //2d area
        aReturn[8] = string.Empty; //3d area
        aReturn[9] = dblMinElevation.ToString(elevationStyle, CultureInfo.InvariantCulture);
        aReturn[10] = dblMeanElevation.ToString(elevationStyle, CultureInfo.InvariantCulture);
        aReturn[11] = dblMaxElevation.ToString(elevationStyle, CultureInfo.InvariantCulture);
        //These values are not applicable to TIN surfaces so populate them with empty strings
        aReturn[12] = string.Empty; //Not applicable to TIN volume surfaces  (always expressed as 2D)
        aReturn[13] = string.Empty; //undefined for 2d volume surface
        aReturn[14] = string.Empty; //Grid spacingX
        aReturn[15] = string.Empty; //Grid spacingY
        aReturn[16] = string.Empty; //Grid orientation
        aReturn[17] = pt2Nordd.X.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[18] = pt2Nordd.Y.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[19] = pt2Soudd.X.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[20] = pt2Soudd.Y.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[21] = volumeProperties.UnadjustedCutVolume.ToString(volumeStyle, CultureInfo.InvariantCulture);
        aReturn[22] = volumeProperties.UnadjustedFillVolume.ToString(volumeStyle, CultureInfo.InvariantCulture);
        aReturn[23] = volumeProperties.UnadjustedNetVolume.ToString(volumeStyle, CultureInfo.InvariantCulture);
        // Cut and fill factors use the coordinate format, not the volume format.
        aReturn[24] = volumeProperties.CutFactor.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[25] = volumeProperties.FillFactor.ToString(worldStyle, CultureInfo.InvariantCulture);
        aReturn[26] = volumeProperties.AdjustedCutVolume.ToString(volumeStyle, CultureInfo.InvariantCulture);
        aReturn[27] = volumeProperties.AdjustedFillVolume.ToString(volumeStyle, CultureInfo.InvariantCulture);
        aReturn[28] = volumeProperties.AdjustedNetVolume.ToString(volumeStyle, CultureInfo.InvariantCulture);
        aReturn[29] = baseSurfaceName;
        aReturn[30] = comparisonSurfaceName;
        aReturn[31] = c3dSurface.Handle.ToString();
        aReturn[32] = importXrecord[3];
        aReturn[33] = importXrecord[2];
        aReturn[34] = System.IO.Path.GetFileName(importXrecord[1]);
        aReturn[35] = importXrecord[0];
        aReturn[36] = getPropertySetCount(ts, c3dSurface).ToString();
      }

      // Here the status depends only on out-of-date or stale state; a surface with no points but
      // current state still gets 1.
      var intReturn = new[] {SetImageIndexBySurfaceType(ts, c3dSurface, true), 1};
      if (c3dSurface.IsOutOfDate || c3dSurface.IsReferenceStale)
      {
        intReturn[1] = 0;
      }

      return new KeyValuePair<int[], string[]>(intReturn, aReturn);
    }
  }
}
