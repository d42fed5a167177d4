/*
 * Reads Civil 3D surfaces and turns them into data for an explorer view. For grid volume surfaces
 * it builds a row of formatted strings plus an icon index and a validity flag. It also builds
 * lists of triangles or cells with edge slopes and lengths, which the two filter methods then mark
 * in place with a match status. Other methods return name lists and split row counts into
 * sub-table ranges. Most methods open objects ForRead through a transaction the caller passes in,
 * so that transaction must stay open while they run. The ObjectId overload of IsSurfaceHasCells is
 * the one exception and starts its own.
 */
namespace ObreRel.C3D.ProjectExplorer
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using Autodesk.AutoCAD.ApplicationServices.Core;
	using Autodesk.AutoCAD.DatabaseServices;
	using Autodesk.AutoCAD.Geometry;
	using Autodesk.AutoCAD.Runtime;
	using Autodesk.Civil.ApplicationServices;
	using Autodesk.Civil.DatabaseServices;
	using Autodesk.Civil.DatabaseServices.Styles;
	using Surface = Autodesk.Civil.DatabaseServices.Surface;
	using static ObreRel.C3D.ProjectExplorer.ComApi;
	using CvxString = ObreRel.C3D.ProjectExplorer.CvxStringConversions;

	internal static partial class NetApi
	{
		#region Methods

		/// <summary>
		/// Returns a pair: the key is {icon index, 1 if the surface is current or 0 if it is out of
		/// date or stale}, and the value is one row of column strings. If the surface reports no
		/// points, only columns 0–4 are filled and every later entry stays null.
		/// </summary>
		internal static KeyValuePair<int[], string[]> GetGridVolumeSurfaceDetailsBySurface(
			Transaction ts,
			Surface c3dSurface,
			LayoutStyle lStyle)
		{
			string lengthFormat = lStyle.StrWorldDisplayFormat;
			string elevationFormat = lStyle.StrElevationDisplayFormat;
			string volumeFormat = lStyle.StrVolumeDisplayFormat;
			// The array is sized from the style's column list, but indexes 0 through 36 are
			// written below. The style must therefore define at least 37 columns, or the
			// assignments throw IndexOutOfRangeException.
			string[] exportData = new string[lStyle.SurfaceDataColumns.Count];

			// The cast result is only used inside the point-count branch, and there it is used
			// without a null check. Callers are expected to pass a GridVolumeSurface here.
			GridVolumeSurface gridVolumeSurface = c3dSurface as GridVolumeSurface;

			#region General Surface Data

			int surfaceNumberOfPoints = default;
			double surfaceMinimumElevation = default;
			double surfaceMeanElevation = default;
			double surfaceMaximumElevation = default;

			Point2d pointSW = new Point2d(0.0, 0.0);
			Point2d pointNE = new Point2d(0.0, 0.0);

			// Out-of-date or stale surfaces skip the property read. The counts, elevations and
			// corners then stay zero, and because the point count is 0, the detail columns are not
			// written.
			if (!c3dSurface.IsOutOfDate && !c3dSurface.IsReferenceStale)
			{
				try
				{
					GeneralSurfaceProperties gsprop = c3dSurface.GetGeneralProperties();

					surfaceNumberOfPoints = gsprop.NumberOfPoints;

					surfaceMinimumElevation = gsprop.MinimumElevation;
					surfaceMeanElevation = gsprop.MeanElevation;
					surfaceMaximumElevation = gsprop.MaximumElevation;

					pointSW = new Point2d(gsprop.MinimumCoordinateX, gsprop.MinimumCoordinateY);
					pointNE = new Point2d(gsprop.MaximumCoordinateX, gsprop.MaximumCoordinateY);
				}
				catch (InvalidOperationException)
				{
					// We already set the default values when declaring the variables.
				}
			}

			#endregion

			#region Surface References

			// Entries 0–3 of this array are written to columns 35 down to 32 in reverse order.
			// Entry 1 is cut down to its file name.
			string[] arrDataImportXrecord = GetImportXrecordsByObjectId(ts, c3dSurface.ObjectId);

			string strSurfaceStyle = string.Empty;

			if (IsValidObjectId(c3dSurface.StyleId))
			{
				using (SurfaceStyle surfaceStyle = ts.GetObject(c3dSurface.StyleId, OpenMode.ForRead) as SurfaceStyle)
				{
					if ((surfaceStyle != null))
					{
						strSurfaceStyle = surfaceStyle.Name;
					}
				}
			}
			#endregion

			#region Translate the data to the exportData string array

			exportData[0] = c3dSurface.Name;
			exportData[1] = SanitizeDescriptionValue(c3dSurface.Description, lStyle);
			exportData[2] = strSurfaceStyle;
			exportData[3] = Localizer.GetString("NETA_Grid_Volume_Surface");
			exportData[4] = surfaceNumberOfPoints.ToString();

			// The grid, volume and reference data are read only when the surface has points. An
			// empty surface never reaches the GetGridProperties and GetVolumeProperties calls.
			if (surfaceNumberOfPoints > 0)
			{
				#region Grid Volume Surface Only

				GridSurfaceProperties gridSurfaceProperties = gridVolumeSurface.GetGridProperties();
				VolumeSurfaceProperties volumeSurfaceProperties = gridVolumeSurface.GetVolumeProperties();

				int totalCount = ComApi.GetCellCountFromGridVolumeSurface(gridVolumeSurface);

				string baseSurface = string.Empty;
				// Opened through the ObjectId rather than through ts. The name stays empty when
				// the id does not resolve to a Surface.
				using (Surface sf1 = volumeSurfaceProperties.BaseSurface.GetObject(OpenMode.ForRead) as Surface)
				{
					if (sf1 != null)
					{
						baseSurface = sf1.Name;
					}
				}

				string comparisonSurface = string.Empty;
				using (Surface sf2 = volumeSurfaceProperties.ComparisonSurface.GetObject(OpenMode.ForRead) as Surface)
				{
					if (sf2 != null)
					{
						comparisonSurface = sf2.Name;
					}
				}

				exportData[5] = totalCount.ToString();
				exportData[6] = CvxString.ConvertBooleanToString(c3dSurface.Lock, lStyle);
				exportData[7] = string.Empty; // TIN Only
				exportData[8] = string.Empty; // TIN Only

				// Invariant culture keeps the decimal separator fixed regardless of the machine
				// locale. With a format of "0.00", an elevation of 12.5 becomes "12.50".
				exportData[9] = surfaceMinimumElevation.ToString(elevationFormat, CultureInfo.InvariantCulture);
				exportData[10] = surfaceMeanElevation.ToString(elevationFormat, CultureInfo.InvariantCulture);
				exportData[11] = surfaceMaximumElevation.ToString(elevationFormat, CultureInfo.InvariantCulture);

				exportData[12] = string.Empty; // Grid Only
				exportData[13] = string.Empty; // Grid Only

				exportData[14] = gridSurfaceProperties.SpacingX.ToString(lengthFormat, CultureInfo.InvariantCulture);
				exportData[15] = gridSurfaceProperties.SpacingY.ToString(lengthFormat, CultureInfo.InvariantCulture);
				exportData[16] = gridSurfaceProperties.Orientation.ToString(lengthFormat, CultureInfo.InvariantCulture);

				exportData[17] = pointSW.X.ToString(lengthFormat, CultureInfo.InvariantCulture);
				exportData[18] = pointSW.Y.ToString(lengthFormat, CultureInfo.InvariantCulture);
				exportData[19] = pointNE.X.ToString(lengthFormat, CultureInfo.InvariantCulture);
				exportData[20] = pointNE.Y.ToString(lengthFormat, CultureInfo.InvariantCulture);

				exportData[21] = volumeSurfaceProperties.UnadjustedCutVolume.ToString(volumeFormat, CultureInfo.InvariantCulture);
				exportData[22] = volumeSurfaceProperties.UnadjustedFillVolume.ToString(volumeFormat, CultureInfo.InvariantCulture);
				exportData[23] = volumeSurfaceProperties.UnadjustedNetVolume.ToString(volumeFormat, CultureInfo.InvariantCulture);

				// The cut and fill factors are formatted with the length format, not the volume
				// format.
				exportData[24] = volumeSurfaceProperties.CutFactor.ToString(lengthFormat, CultureInfo.InvariantCulture);
				exportData[25] = volumeSurfaceProperties.FillFactor.ToString(lengthFormat, CultureInfo.InvariantCulture);

				exportData[26] = volumeSurfaceProperties.AdjustedCutVolume.ToString(volumeFormat, CultureInfo.InvariantCulture);
				exportData[27] = volumeSurfaceProperties.AdjustedFillVolume.ToString(volumeFormat, CultureInfo.InvariantCulture);
				exportData[28] = volumeSurfaceProperties.AdjustedNetVolume.ToString(volumeFormat, CultureInfo.InvariantCulture);

				exportData[29] = baseSurface;
				exportData[30] = comparisonSurface;

				exportData[31] = c3dSurface.Handle.ToString();

				exportData[32] = arrDataImportXrecord[3];
				exportData[33] = arrDataImportXrecord[2];
				exportData[34] = Path.GetFileName(arrDataImportXrecord[1]);
				exportData[35] = arrDataImportXrecord[0];

				exportData[36] = getPropertySetCount(ts, c3dSurface).ToString();
				#endregion
			}

			#endregion

			// The icon is always chosen with isValid set to true, so for this surface the stale or
			// out-of-date state shows only in the second element.
			int[] intArray = { SetImageIndexBySurfaceType(ts, c3dSurface, true), 1 /* Surface Is Valid */ };
			if (c3dSurface.IsOutOfDate || c3dSurface.IsReferenceStale)
			{
				// Surface Is Not Valid
				intArray[1] = 0;
			}

			return new KeyValuePair<int[], string[]>(intArray, exportData);
		}

		/// <summary>
		/// Opens the id once per candidate type and returns true on the first match, TIN volume
		/// before grid volume. Any other object, including a plain surface, gives false.
		/// </summary>
		internal static bool IsVolumeSurface(Transaction ts, ObjectId surfaceId)
		{
			bool blTin = false;
			using (TinVolumeSurface tvs = ts.GetObject(surfaceId, OpenMode.ForRead) as TinVolumeSurface)
			{
				blTin = (tvs != null);
			}

			if (blTin)
			{
				return true;
			}

			bool blGrid = false;
			using (GridVolumeSurface gvs = ts.GetObject(surfaceId, OpenMode.ForRead) as GridVolumeSurface)
			{
				blGrid = (gvs != null);
			}

			if (blGrid)
			{
				return true;
			}

			// This means the surface is neither a TIN volume surface nor a grid volume surface.
			return false;
		}

		/// <summary>
		/// Starts as true, so an id that does not open as a Surface is reported as locked.
		/// </summary>
		internal static bool IsSurfaceLocked(Transaction ts, ObjectId surfaceId)
		{
			// To be absolutely safe
			bool lockSurface = true;

			using (Surface surface = ts.GetObject(surfaceId, OpenMode.ForRead) as Surface)
			{
				if (surface != null)
				{
					lockSurface = surface.Lock;
				}
			}

			return lockSurface;
		}

		/// <summary>
		/// Runs its own transaction on the active document's database. The transaction is disposed
		/// without Commit, which aborts it, and only reads happen inside it.
		/// </summary>
		internal static bool IsSurfaceHasCells(ObjectId surfaceId)
		{
			bool blIsSurfaceHasCells = false;

			using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				using (Surface surface = ts.GetObject(surfaceId, OpenMode.ForRead) as Surface)
				{
					if ((surface != null))
					{
						blIsSurfaceHasCells = NetApi.IsSurfaceHasCells(ts, surface);
					}
				}
			}

			return blIsSurfaceHasCells;
		}

		/// <summary>
		/// Only GridSurface and GridVolumeSurface count as having cells. TIN types and a null
		/// surface give false.
		/// </summary>
		internal static bool IsSurfaceHasCells(Transaction ts, Surface c3dSurface)
		{
			bool result = false;

			if (c3dSurface != null)
			{
				switch (c3dSurface)
				{
					case GridSurface _:
					case GridVolumeSurface _:
						result = true;
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Chooses an icon by surface type. Within each type, the order of tests is: invalid first,
		/// then non-reference, then the reference variant. The type cases are tested in the order
		/// written.
		/// </summary>
		internal static int SetImageIndexBySurfaceType(
			Transaction ts,
			Surface c3dSurface,
			bool isValid)
		{
			// A reference (shortcut) object gets the "_ref" variant of the icon. A local object
			// gets the plain icon.
			bool isReference = c3dSurface.IsReferenceObject;

			switch (c3dSurface)
			{
				case GridSurface _:
					{
						// Invalid Surface
						if (!isValid)
						{
							return (int)LeafNodeIcon.grid_surface_invalid;
						}

						// If Consumer Surface
						if (!isReference)
						{
							return (int)LeafNodeIcon.grid_surface;
						}
						return (int)LeafNodeIcon.grid_surface_ref;
					}
				case TinVolumeSurface _:
					{
						// Invalid Surface
						if (!isValid)
						{
							return (int)LeafNodeIcon.tin_volume_surface_invalid;
						}

						// If Consumer Surface
						if (!isReference)
						{
							return (int)LeafNodeIcon.tin_volume_surface;
						}
						return (int)LeafNodeIcon.tin_volume_surface_ref;
					}
				case GridVolumeSurface _:
					{
						// Invalid Surface
						if (!isValid)
						{
							return (int)LeafNodeIcon.grid_volume_surface_invalid;
						}

						// If Consumer Surface
						if (!isReference)
						{
							return (int)LeafNodeIcon.grid_volume_surface;
						}
						return (int)LeafNodeIcon.grid_volume_surface_ref;
					}
				// Any other surface type gets a TIN icon only if it is current, not stale and of
				// Normal origination. Otherwise it gets a generic icon. For example, an
				// out-of-date surface with isValid true gets generic_object_valid, not a TIN icon.
				default:
					{
						// If Normal Surface. To check if it is a valid TIN Surface. :-)
						if (!c3dSurface.IsOutOfDate && !c3dSurface.IsReferenceStale && c3dSurface.OriginationType == SurfaceOriginationType.Normal)
						{
							if (isValid)
							{
								if (!isReference)
								{
									return (int)LeafNodeIcon.tin_surface;
								}
								return (int)LeafNodeIcon.tin_surface_oref;
							}
							return (int)LeafNodeIcon.tin_surface_invalid;
						}

						// Just in Case
						if (isValid)
						{
							if (!isReference)
							{
								return (int)LeafNodeIcon.generic_object_valid;
							}
							return (int)LeafNodeIcon.generic_object_valid_ref;
						}
						return (int)LeafNodeIcon.generic_object_invalid;
					}
			}
		}

		/// <summary>
		/// Returns an empty list for out-of-date surfaces or surfaces that are not TIN volume
		/// surfaces. The counter is incremented before use, so displayed indexes start at 1.
		/// </summary>
		internal static List<CvxSurfaceTriangle> GetTinVolumeSurfaceTriangleDictionary(Transaction ts, Surface c3dSurface)
		{
			uint counter = 0;
			List<CvxSurfaceTriangle> triangleList = new List<CvxSurfaceTriangle>();

			if (c3dSurface.IsOutOfDate)
			{
				return triangleList;
			}

			TinVolumeSurface volumeSurface = c3dSurface as TinVolumeSurface;
			if (volumeSurface == null)
			{
				return triangleList;
			}

			// Triangles come from the ComApi helper, and unlike the TIN path, none of them is
			// checked for validity.
			foreach (CvxTriangle triangle in ComApi.GetTriangleCollectionFromTinVolumeSurface(volumeSurface))
			{
				counter++;

				Point3d pt3A = triangle.Vertex1;
				Point3d pt3B = triangle.Vertex2;
				Point3d pt3C = triangle.Vertex3;

				Point2d pA = new Point2d(pt3A.X, pt3A.Y);
				Point2d pB = new Point2d(pt3B.X, pt3B.Y);
				Point2d pC = new Point2d(pt3C.X, pt3C.Y);

				Vector3d v3AB = pt3A.GetVectorTo(pt3B);
				Vector3d v3BC = pt3B.GetVectorTo(pt3C);
				Vector3d v3CA = pt3C.GetVectorTo(pt3A);

				Vector2d v2AB = pA.GetVectorTo(pB);
				Vector2d v2BC = pB.GetVectorTo(pC);
				Vector2d v2CA = pC.GetVectorTo(pA);

				// Slope is rise over horizontal run for each edge, taken in the direction A→B,
				// B→C, C→A. For example, with A=(0,0,0) and B=(3,4,2), the run is 5 and the slope
				// is 0.4, while the 3D length is √29 ≈ 5.385. Two vertices with the same XY give a
				// zero run, which by double division produces Infinity or NaN rather than an
				// exception.
				double s1 = v3AB.Z / v2AB.Length;
				double s2 = v3BC.Z / v2BC.Length;
				double s3 = v3CA.Z / v2CA.Length;

				CvxSurfaceTriangle ctt = new CvxSurfaceTriangle()
				{
					TriangleDisplayedIndex = counter,

					Vertex1Coordinate = pt3A,
					Vertex2Coordinate = pt3B,
					Vertex3Coordinate = pt3C,

					EdgeSlopes = new Point3d(s1, s2, s3),
					Edge3DLengths = new Point3d(v3AB.Length, v3BC.Length, v3CA.Length),
					Edge2DLengths = new Point3d(v2AB.Length, v2BC.Length, v2CA.Length)
				};

				triangleList.Add(ctt);
			}

			return triangleList;
		}

		/// <summary>
		/// Same output as the TIN volume version, read from TinSurface.GetTriangles instead. An
		/// empty triangle collection returns an empty list early.
		/// </summary>
		internal static List<CvxSurfaceTriangle> GetTinSurfaceTriangleDictionary(Transaction ts, Surface c3dSurface)
		{
			uint counter = 0;
			List<CvxSurfaceTriangle> triangleList = new List<CvxSurfaceTriangle>();

			if (c3dSurface.IsOutOfDate)
			{
				return triangleList;
			}

			TinSurface tinSurface = c3dSurface as TinSurface;
			if (tinSurface == null)
			{
				return triangleList;
			}

			if (tinSurface.Triangles.Count == 0)
			{
				return triangleList;
			}

			foreach (TinSurfaceTriangle triangle in tinSurface.GetTriangles(false))
			{
				counter++;

				CvxSurfaceTriangle tst = new CvxSurfaceTriangle()
				{
					TriangleDisplayedIndex = counter
				};

				// Triangles that fail the validity checks are still added with their index. Their
				// coordinates, slopes and lengths are left unset, so the displayed numbering has
				// no gaps.
				if (!triangle.IsValid)
				{
					tst.IsValid = false;
				}

				if (tst.IsValid)
				{
					if (!triangle.Vertex1.IsValid || !triangle.Vertex2.IsValid || !triangle.Vertex3.IsValid)
					{
						tst.IsValid = false;
					}
				}

				if (tst.IsValid)
				{
					Point3d pt3A = triangle.Vertex1.Location;
					Point3d pt3B = triangle.Vertex2.Location;
					Point3d pt3C = triangle.Vertex3.Location;

					Point2d pA = new Point2d(pt3A.X, pt3A.Y);
					Point2d pB = new Point2d(pt3B.X, pt3B.Y);
					Point2d pC = new Point2d(pt3C.X, pt3C.Y);

					Vector3d v3AB = pt3A.GetVectorTo(pt3B);
					Vector3d v3BC = pt3B.GetVectorTo(pt3C);
					Vector3d v3CA = pt3C.GetVectorTo(pt3A);

					Vector2d v2AB = pA.GetVectorTo(pB);
					Vector2d v2BC = pB.GetVectorTo(pC);
					Vector2d v2CA = pC.GetVectorTo(pA);

					double s1 = v3AB.Z / v2AB.Length;
					double s2 = v3BC.Z / v2BC.Length;
					double s3 = v3CA.Z / v2CA.Length;

					tst.Vertex1Coordinate = pt3A;
					tst.Vertex2Coordinate = pt3B;
					tst.Vertex3Coordinate = pt3C;

					tst.EdgeSlopes = new Point3d(s1, s2, s3);
					tst.Edge3DLengths = new Point3d(v3AB.Length, v3BC.Length, v3CA.Length);
					tst.Edge2DLengths = new Point3d(v2AB.Length, v2BC.Length, v2CA.Length);
				}

				triangleList.Add(tst);
			}

			return triangleList;
		}

		/// <summary>
		/// Unlike the triangle lists, the counter here is incremented after each cell, so cell
		/// indexes start at 0.
		/// </summary>
		internal static List<CvxSurfaceCell> GetGridVolumeSurfaceCellDictionary(Transaction ts, Surface c3dSurface)
		{
			uint counter = 0;
			List<CvxSurfaceCell> cellList = new List<CvxSurfaceCell>();

			if (c3dSurface.IsOutOfDate)
			{
				return cellList;
			}

			GridVolumeSurface volumeSurface = c3dSurface as GridVolumeSurface;
			if (volumeSurface == null)
			{
				return cellList;
			}

			foreach (CvxCell cell in ComApi.GetCellCollectionFromGridVolumeSurface(volumeSurface))
			{
				Point3d pt3tl = cell.TopLeftVertex;
				Point3d pt3tr = cell.TopRightVertex;
				Point3d pt3br = cell.BottomRightVertex;
				Point3d pt3bl = cell.BottomLeftVertex;

				Point2d ptA = new Point2d(pt3tl.X, pt3tl.Y);
				Point2d ptB = new Point2d(pt3tr.X, pt3tr.Y);
				Point2d ptC = new Point2d(pt3br.X, pt3br.Y);
				Point2d ptD = new Point2d(pt3bl.X, pt3bl.Y);

				Vector3d v3AB = pt3tl.GetVectorTo(pt3tr);
				Vector3d v3BC = pt3tr.GetVectorTo(pt3br);
				Vector3d v3CD = pt3br.GetVectorTo(pt3bl);
				Vector3d v3DA = pt3bl.GetVectorTo(pt3tl);

				Vector2d v2AB = ptA.GetVectorTo(ptB);
				Vector2d v2BC = ptB.GetVectorTo(ptC);
				Vector2d v2CD = ptC.GetVectorTo(ptD);
				Vector2d v2DA = ptD.GetVectorTo(ptA);

				// The edges run around the cell TL→TR→BR→BL→TL, so the top and bottom slopes are
				// measured in opposite directions. On a cell rising 1 over a width of 10 toward
				// TR/BR, the top slope is 0.1 and the bottom slope is −0.1.
				double s1 = v3AB.Z / v2AB.Length;
				double s2 = v3BC.Z / v2BC.Length;
				double s3 = v3CD.Z / v2CD.Length;
				double s4 = v3DA.Z / v2DA.Length;

				CvxSurfaceCell cst = new CvxSurfaceCell(counter)
				{
					VertexTlCoordinate = pt3tl,
					VertexTrCoordinate = pt3tr,
					VertexBlCoordinate = pt3bl,
					VertexBrCoordinate = pt3br,

					EdgeSlopeTop = s1,
					EdgeSlopeRight = s2,
					EdgeSlopeBottom = s3,
					EdgeSlopeLeft = s4
				};

				cellList.Add(cst);

				counter++;
			}

			return cellList;
		}

		/// <summary>
		/// Reads GridSurface cells. A cell that is invalid, or has an invalid corner vertex, is
		/// kept with its index but gets no geometry.
		/// </summary>
		internal static List<CvxSurfaceCell> GetGridSurfaceCellDictionary(Transaction ts, Surface c3dSurface)
		{
			uint counter = 0;
			List<CvxSurfaceCell> cellList = new List<CvxSurfaceCell>();

			if (c3dSurface.IsOutOfDate)
			{
				return cellList;
			}

			GridSurface gridSurface = c3dSurface as GridSurface;
			if (gridSurface == null)
			{
				return cellList;
			}

			if (gridSurface.Cells.Count == 0)
			{
				return cellList;
			}

			foreach (GridSurfaceCell cell in gridSurface.GetCells(false))
			{
				CvxSurfaceCell cst = new CvxSurfaceCell(counter);

				if (!cell.IsValid)
				{
					cst.IsValid = false;
				}

				if (cst.IsValid)
				{
					if (!cell.BottomLeftVertex.IsValid || !cell.BottomRightVertex.IsValid || !cell.TopLeftVertex.IsValid || !cell.TopRightVertex.IsValid)
					{
						cst.IsValid = false;
					}
				}

				if (cst.IsValid)
				{
					Point3d pt3A = cell.TopLeftVertex.Location;
					Point3d pt3B = cell.TopRightVertex.Location;
					Point3d pt3C = cell.BottomRightVertex.Location;
					Point3d pt3D = cell.BottomLeftVertex.Location;

					Point2d ptA = new Point2d(pt3A.X, pt3A.Y);
					Point2d ptB = new Point2d(pt3B.X, pt3B.Y);
					Point2d ptC = new Point2d(pt3C.X, pt3C.Y);
					Point2d ptD = new Point2d(pt3D.X, pt3D.Y);

					Vector3d v3AB = pt3A.GetVectorTo(pt3B);
					Vector3d v3BC = pt3B.GetVectorTo(pt3C);
					Vector3d v3CD = pt3C.GetVectorTo(pt3D);
					Vector3d v3DA = pt3D.GetVectorTo(pt3A);

					Vector2d v2AB = ptA.GetVectorTo(ptB);
					Vector2d v2BC = ptB.GetVectorTo(ptC);
					Vector2d v2CD = ptC.GetVectorTo(ptD);
					Vector2d v2DA = ptD.GetVectorTo(ptA);

					double s1 = v3AB.Z / v2AB.Length;
					double s2 = v3BC.Z / v2BC.Length;
					double s3 = v3CD.Z / v2CD.Length;
					double s4 = v3DA.Z / v2DA.Length;

					// A through D follow TL, TR, BR, BL, so the bottom-left corner takes D and the
					// bottom-right corner takes C.
					cst.VertexTlCoordinate = pt3A;
					cst.VertexTrCoordinate = pt3B;
					cst.VertexBlCoordinate = pt3D;
					cst.VertexBrCoordinate = pt3C;

					cst.EdgeSlopeTop = s1;
					cst.EdgeSlopeRight = s2;
					cst.EdgeSlopeBottom = s3;
					cst.EdgeSlopeLeft = s4;
				}

				cellList.Add(cst);

				counter++;
			}

			return cellList;
		}

		/// <summary>
		/// Filters the provided surface triangles list according to the input filter settings.
		/// </summary>
		/// <returns>Number of items that match the filter.</returns>
		internal static int FilterSurfaceTrianglesList(ref List<CvxSurfaceTriangle> triangles, CvxPointAndTriangleFilter filter)
		{
			// A triangle matches when any enabled criterion hits (OR, not AND). If no criterion is
			// enabled, every item is set to DoesNotMatchFilter and the count is 0. The items are
			// updated in place, and the list reference is not replaced.
			int count = 0;
			foreach (CvxSurfaceTriangle triangel in triangles)
			{
				bool blMatchXY = filter.FilterByXYRange && filter.IsTriangleFilteredByXY(triangel);
				bool blMatchZ = filter.FilterByElevationRange && filter.IsTriangleFilteredByZ(triangel);
				bool blMatchLen = filter.FilterByEdgeLengthRange && filter.IsTriangleFilteredByEdgeLength(triangel);
				bool blMatchSlp = filter.FilterByEdgeSlopeRange && filter.IsTriangleFilteredByEdgeSlope(triangel);

				if (blMatchXY || blMatchZ || blMatchLen || blMatchSlp)
				{
					triangel.FilterStatus = CvxFilterStatus.MatchesFilter;
					count++;
				}
				else
				{
					triangel.FilterStatus = CvxFilterStatus.DoesNotMatchFilter;
				}
			}

			return count;
		}

		/// <summary>
		/// Filters the provided surface cells list according to the input filter settings.
		/// </summary>
		/// <returns>Number of items that match the filter.</returns>
		internal static int FilterSurfaceCellsList(ref List<CvxSurfaceCell> cellList, CvxPointAndTriangleFilter myFilter)
		{
			// Same OR logic as the triangle filter, but cells are tested by XY, elevation and edge
			// slope only; there is no edge-length test.
			int count = 0;
			foreach (CvxSurfaceCell cell in cellList)
			{
				bool blMatchXY = myFilter.FilterByXYRange && myFilter.IsCellFilteredByXY(cell);
				bool blMatchZ = myFilter.FilterByElevationRange && myFilter.IsCellFilteredByZ(cell);
				bool blMatchSlp = myFilter.FilterByEdgeSlopeRange && myFilter.IsCellFilteredByEdgeSlope(cell);

				if (blMatchXY || blMatchZ || blMatchSlp)
				{
					cell.FilterStatus = CvxFilterStatus.MatchesFilter;
					count++;
				}
				else
				{
					cell.FilterStatus = CvxFilterStatus.DoesNotMatchFilter;
				}
			}

			return count;
		}

		/// <summary>
		/// Maps surface ids to names. When addNullId is set, ObjectId.Null is added first with the
		/// "none" label, so a picker can offer no selection.
		/// </summary>
		internal static Dictionary<ObjectId, string> GetTinAndGridSurfaceDictionary(Transaction ts, bool addNullId)
		{
			Dictionary<ObjectId, string> surfaceCollection = new Dictionary<ObjectId, string>();

			if (addNullId)
			{
				surfaceCollection.Add(ObjectId.Null, CvxString.strNone);
			}

			CivilDocument document = CivilApplication.ActiveDocument;
			if (document == null)
			{
				return surfaceCollection;
			}

			using (ObjectIdCollection surfaceIds = document.GetSurfaceIds())
			{
				foreach (ObjectId objectId in surfaceIds)
				{
					// The ContainsKey check keeps a repeated id from making Add throw
					// ArgumentException.
					if (!surfaceCollection.ContainsKey(objectId))
					{
						using (Surface sf = ts.GetObject(objectId, OpenMode.ForRead) as Surface)
						{
							// Only TinSurface or GridSurface instances are added. Any other id, or
							// one that is not a Surface, is skipped.
							if (sf is TinSurface || sf is GridSurface)
							{
								surfaceCollection.Add(objectId, sf.Name);
							}
						}
					}
				}
			}

			return surfaceCollection;
		}

		/// <summary>
		/// Splits listSize rows into zero-based inclusive (first, last) index pairs, with at most
		/// rowsPerTable rows in each. For example, 25 rows at 10 per table give (0,9), (10,19) and
		/// (20,24). A rowsPerTable of 0 throws DivideByZeroException.
		/// </summary>
		internal static List<KeyValuePair<int, int>> GetSubTableIndexRangesByMaxRowsPerTable(
			int listSize,
			int rowsPerTable)
		{
			List<KeyValuePair<int, int>> subTableIndexRanges = new List<KeyValuePair<int, int>>();

			// This is ceiling division in integers. With listSize 0, (−1/10) truncates to 0, so
			// one range (0,−1) is still produced, with its last index below its first.
			int finalSetElements = ((listSize - 1) / rowsPerTable) + 1;
			for (int i = 0; i < finalSetElements; i++)
			{
				int rangeMin = ((i * rowsPerTable) + 1);
				int rangeMax = (i + 1) * rowsPerTable;

				if (rangeMax > listSize)
				{
					rangeMax = listSize;
				}

				subTableIndexRanges.Add(new KeyValuePair<int, int>(rangeMin - 1, rangeMax - 1));
			}

			return subTableIndexRanges;
		}

		#endregion Methods
	}
}
