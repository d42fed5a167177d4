/*
 * Builds a station-by-station comparison between a main alignment and an offset alignment for a
 * report. Each row holds formatted stations, the offset between the two alignments and, when
 * profiles are available, their elevations, and rows go into the shared sorted list _data.
 * ExtractData clears _data and looks up both alignments by name inside one read transaction. It
 * then walks the main alignment at a fixed increment, casting a perpendicular line at each station
 * and intersecting it with the offset alignment. When geometry points are requested it then calls
 * ProcessAlignment twice, first for the main alignment's sub-entity start stations and then for
 * the offset alignment's, so earlier rows win any key collision.
 */
using System;
using System.Collections;

using Microsoft.VisualBasic.CompilerServices;
using AeccSettingsLib = Autodesk.AECC.Interop.Land;

namespace Report;

	/// <summary>
	/// Results live in static state, so callers read _data and the station equation flags after
	/// ExtractData returns rather than from its return value.
	/// </summary>
	internal class AlignOffset_ExtractData
	{
		
		/// <summary>
		/// Keys are main-alignment stations rounded to the drawing's station precision, held as
		/// boxed doubles so rows sort by ascending station; values are AlignmentData rows. Every
		/// add is guarded by ContainsKey, so the first row written for a rounded station is kept
		/// and later ones are dropped.
		/// </summary>
		public static SortedList _data = new SortedList();

		/// <summary>
		/// Set from the main alignment's station equation count on each call once the lookup loop
		/// has finished.
		/// </summary>
		public static bool _bAlign1HasStaEq = false;

		/// <summary>
		/// Set from the offset alignment's station equations; if that alignment was not found, the
		/// exception comes first and the flag keeps its previous value.
		/// </summary>
		public static bool _bAlign2HasStaEq = false;

		/// <summary>
		/// dInc is the grid step, and iProf and iProfOff are zero-based profile indexes on each
		/// alignment. The result is always true, even when an exception stops the work, because the
		/// outer catch only records and clears the VB error state; callers must look at _data to
		/// see what was found.
		/// </summary>
		public static object ExtractData(string sAlign1, string sAlign2, int iProf, int iProfOff, string sStartStation, string sEndStation, double dInc, bool bGeometryPoints, string sStaDelim = "+")
		{
			_data.Clear();
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Unit.Value;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Precision.Value;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Rounding.Value;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Sign.Value;
			// Distance display settings are read once here and converted to their enum types on
			// every FormatDistance call below.
			object distanceUnit = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Unit.Value;
			object distancePrecision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Precision.Value;
			object distanceRounding = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Rounding.Value;
			object distanceSign = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Sign.Value;
			bool distanceFudge = true;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Unit.Value;
			object stationPrecision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Precision.Value;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Rounding.Value;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Sign.Value;
			// All alignment and profile objects are opened read-only through this one transaction,
			// which is disposed after the try whether or not its body threw.
			Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection alignmentIds = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument.GetAlignmentIds();
			Autodesk.AutoCAD.DatabaseServices.Transaction transaction = mdiActiveDocument.TransactionManager.StartTransaction();
			double startStation = Conversions.ToDouble(sStartStation.Replace(sStaDelim, ""));
			double endStation = Conversions.ToDouble(sEndStation.Replace(sStaDelim, ""));
			double station = 0.0;
			Autodesk.Civil.DatabaseServices.Alignment alignment = null;
			Autodesk.Civil.DatabaseServices.Alignment offsetAlignment = null;
			double key = 0.0;
			bool hasProfiles = false;
			Autodesk.Civil.DatabaseServices.Profile profile = null;
			Autodesk.Civil.DatabaseServices.Profile offsetProfile = null;
			try
			{
				// Names are compared with a binary, case-sensitive comparison; a name matching
				// sAlign1 is never taken as the offset alignment, and the scan stops as soon as
				// both are found.
				foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId objectId in alignmentIds)
				{
					Autodesk.Civil.DatabaseServices.Alignment candidate = (Autodesk.Civil.DatabaseServices.Alignment)transaction.GetObject(objectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
					if (Operators.CompareString(candidate.Name, sAlign1, false) == 0)
					{
						alignment = candidate;
					}
					else if (Operators.CompareString(candidate.Name, sAlign2, false) == 0)
					{
						offsetAlignment = candidate;
					}
					if (alignment != null & offsetAlignment != null)
					{
						break;
					}
				}
				// If either name had no match, its variable is still null here and the resulting
				// exception lands in the outer catch, leaving _data empty.
				if (alignment.StationEquations.Count > 0)
				{
					_bAlign1HasStaEq = true;
				}
				else
				{
					_bAlign1HasStaEq = false;
				}
				if (offsetAlignment.StationEquations.Count > 0)
				{
					_bAlign2HasStaEq = true;
				}
				else
				{
					_bAlign2HasStaEq = false;
				}
				Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection profileIds = alignment.GetProfileIds();
				// An index at or beyond the profile count leaves that profile null; elevations are
				// reported only when both profiles were resolved.
				if (iProf < profileIds.Count)
				{
					profile = (Autodesk.Civil.DatabaseServices.Profile)transaction.GetObject(profileIds[iProf], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
				}
				profileIds = offsetAlignment.GetProfileIds();
				if (iProfOff < profileIds.Count)
				{
					offsetProfile = (Autodesk.Civil.DatabaseServices.Profile)transaction.GetObject(profileIds[iProfOff], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
				}
				if (profile != null & offsetProfile != null)
				{
					hasProfiles = true;
				}
				else
				{
					hasProfiles = false;
				}
				AlignmentData alignmentData = new AlignmentData();
				double easting = 0.0;
				double northing = 0.0;
				double scratchOffset = 0.0;
				double offsetStation = 0.0;
				double intersectionStation = 0.0;
				double offset = 0.0;
				double elevation = 0.0;
				double offsetElevation = 0.0;
				double minStation = 0.0;
				double maxStation = 0.0;
				double stationAtStart = 0.0;
				double stationAtEnd = 0.0;
				try
				{
					offsetAlignment.PointLocation(offsetAlignment.StartingStation, 0.0, ref easting, ref northing);
					alignment.StationOffset(easting, northing, ref stationAtStart, ref scratchOffset);
					offsetAlignment.PointLocation(offsetAlignment.EndingStation, 0.0, ref easting, ref northing);
					alignment.StationOffset(easting, northing, ref stationAtEnd, ref scratchOffset);
					if (stationAtStart > stationAtEnd)
					{
						minStation = stationAtEnd;
						maxStation = stationAtStart;
					}
					else
					{
						minStation = stationAtStart;
						maxStation = stationAtEnd;
					}
					if (minStation >= startStation)
					{
						station = minStation;
					}
					else
					{
						station = startStation;
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					station = startStation;
					ProjectData.ClearProjectError();
				}
				// firstStep makes the first increment snap onto the dInc grid; reachedEnd stops
				// the loop after the exact ending station has had its pass.
				bool firstStep = true;
				bool reachedEnd = false;
				object roundedEnd = Math.Round(alignment.EndingStation, Conversions.ToInteger(stationPrecision));

				if (Operators.ConditionalCompareObjectEqual(endStation, roundedEnd, false) && endStation < alignment.EndingStation)
				{
					endStation = alignment.EndingStation;
				}
				startStation = Conversions.ToDouble(sStartStation.Replace(sStaDelim, ""));
				endStation = Conversions.ToDouble(sEndStation.Replace(sStaDelim, ""));
				// The first row is taken at the requested start station itself, even when it is
				// not a multiple of dInc.
				station = startStation;
				// Each pass adds at most one row; a station whose perpendicular does not meet the
				// offset alignment is skipped without a row.
				while (station <= endStation)
				{
					alignmentData = new AlignmentData();
					// Points at offset 0 and offset 100 at the same station define a line square
					// to the main alignment; only its direction matters, because ExtendArgument
					// lets IntersectWith treat the line as extended.
					alignment.PointLocation(station, 0.0, ref easting, ref northing);
					Autodesk.AutoCAD.Geometry.Point3d pt = new Autodesk.AutoCAD.Geometry.Point3d(easting, northing, 0.0);
					alignment.PointLocation(station, 100.0, ref easting, ref northing);
					Autodesk.AutoCAD.Geometry.Point3d pt2 = new Autodesk.AutoCAD.Geometry.Point3d(easting, northing, 0.0);
					Autodesk.AutoCAD.DatabaseServices.Line entity = new Autodesk.AutoCAD.DatabaseServices.Line(pt, pt2);
					Autodesk.AutoCAD.Geometry.Point3dCollection point3dCollection = new Autodesk.AutoCAD.Geometry.Point3dCollection();
					offsetAlignment.IntersectWith(entity, Autodesk.AutoCAD.DatabaseServices.Intersect.ExtendArgument, point3dCollection, IntPtr.Zero, IntPtr.Zero);
					// Only the first returned intersection point is used when the offset alignment
					// crosses the line more than once.
					if (point3dCollection.Count > 0)
					{
						// The crossing point gives the matching station on the offset alignment;
						// the offset returned by this call is not used.
						offsetAlignment.StationOffset(point3dCollection[0].X, point3dCollection[0].Y, ref offsetStation, ref scratchOffset);
						alignmentData.Sta1_Raw = ReportUtilities.GetStationString(alignment, station, null);
						alignmentData.Sta1_Eq = alignment.GetStationStringWithEquations(station);
						alignmentData.Sta2_Raw = ReportUtilities.GetStationString(offsetAlignment, offsetStation, null);
						alignmentData.Sta2_Eq = offsetAlignment.GetStationStringWithEquations(offsetStation);
						// Projecting the same point back onto the main alignment gives the
						// distance reported as Offset; the projected station is not used, so the
						// row stays keyed by the loop station.
						alignment.StationOffset(point3dCollection[0].X, point3dCollection[0].Y, ref intersectionStation, ref offset);
						alignmentData.Offset = ReportFormat.FormatDistance(offset, (AeccSettingsLib.AeccCoordinateUnitType)Conversions.ToInteger(distanceUnit), Conversions.ToInteger(distancePrecision), (AeccSettingsLib.AeccRoundingType)Conversions.ToInteger(distanceRounding), (AeccSettingsLib.AeccSignType)Conversions.ToInteger(distanceSign), distanceFudge);
						if (hasProfiles)
						{
							elevation = profile.ElevationAt(station);
							offsetElevation = offsetProfile.ElevationAt(offsetStation);
							alignmentData.Elev1 = FormatElevation(elevation, "");
							alignmentData.Elev2 = FormatElevation(offsetElevation, "");
							// DeltaZ is the offset profile's elevation minus the main profile's,
							// so 101.20 against 100.00 gives 1.20.
							alignmentData.DeltaZ = FormatElevation(offsetElevation - elevation, "");
						}
						// Rounding the key means stations closer together than the station
						// precision share one row, and the first one written wins.
						key = Math.Round(station, Conversions.ToInteger(stationPrecision));
						if (!_data.ContainsKey(key))
						{
							_data.Add(key, alignmentData);
						}
					}
					// The first step snaps to the next multiple of dInc: start 1234.5 with dInc 50
					// gives floor(24.69) = 24, then 24 * 50 + 50 = 1250, and later steps add dInc
					// to give 1300, 1350 and so on. A start already on a multiple, such as 1250,
					// moves on to 1300.
					if (firstStep)
					{
						station = Math.Floor(station / dInc) * dInc + dInc;
						firstStep = false;
					}
					else
					{
						station += dInc;
					}
					// Breaking after the increment means the ending-station pass queued below runs
					// at most once.
					if (reachedEnd)
					{
						break;
					}
					// When the requested end equals the alignment's ending station rounded to
					// station precision, the exact ending station is queued for one more pass. The
					// while condition still applies, so the pass runs only if that exact station
					// is not above endStation: an ending station of 1987.656 with precision 2
					// rounds to 1987.66, matches an end of 1987.66 and is processed.
					if (station > endStation)
					{
						object roundedEndStation = Math.Round(alignment.EndingStation, Conversions.ToInteger(stationPrecision));

						if (Operators.ConditionalCompareObjectEqual(endStation, roundedEndStation, false))
						{
							station = alignment.EndingStation;
							reachedEnd = true;
						}
					}
				}
				// Geometry points are added after the grid, so a grid row already holding a
				// rounded station keeps it; the main alignment's points also go in before the
				// offset alignment's.
				if (bGeometryPoints)
				{
					Autodesk.Civil.DatabaseServices.AlignmentEntityCollection entities = alignment.Entities;
					Autodesk.Civil.DatabaseServices.AlignmentEntityCollection offsetEntities = offsetAlignment.Entities;
					ProcessAlignment(false, alignment, offsetAlignment, profile, offsetProfile, hasProfiles, entities, startStation, endStation);
					ProcessAlignment(true, alignment, offsetAlignment, profile, offsetProfile, hasProfiles, offsetEntities, startStation, endStation);
				}
			}
			catch (Exception ex2)
			{
				// Exceptions are absorbed here, and rows already written to _data stay in place.
				ProjectData.SetProjectError(ex2);
				ProjectData.ClearProjectError();
			}
			transaction.Dispose();
			return true;
		}

		/// <summary>
		/// Adds rows at the start of every sub-entity in aec and at one alignment's ending station.
		/// With bOffsetAlign false, aec belongs to a1 and each station is cast as a perpendicular
		/// onto a2, as in ExtractData's grid loop. With bOffsetAlign true, aec belongs to a2 and
		/// each point on a2 is projected straight back onto a1. The return value is always true.
		/// </summary>
		private static object ProcessAlignment(bool bOffsetAlign, Autodesk.Civil.DatabaseServices.Alignment a1, Autodesk.Civil.DatabaseServices.Alignment a2, Autodesk.Civil.DatabaseServices.Profile p1, Autodesk.Civil.DatabaseServices.Profile p2, bool bProfiles, Autodesk.Civil.DatabaseServices.AlignmentEntityCollection aec, double dStartSta, double dEndSta)
		{
			double station = 0.0;
			double easting = 0.0;
			double northing = 0.0;
			double otherStation = 0.0;
			double offset = 0.0;
			double elev = 0.0;
			double elev2 = 0.0;
			double otherOffset = 0.0;
			double key = 0.0;
			AlignmentData alignmentData = new AlignmentData();
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Unit.Value;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Precision.Value;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Rounding.Value;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Sign.Value;
			object distanceUnit = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Unit.Value;
			object distancePrecision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Precision.Value;
			object distanceRounding = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Rounding.Value;
			object distanceSign = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Sign.Value;
			bool distanceFudge = true;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Unit.Value;
			object stationPrecision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Precision.Value;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Rounding.Value;
			_ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Sign.Value;
			if (!bOffsetAlign)
			{
				foreach (Autodesk.Civil.DatabaseServices.AlignmentEntity alignmentEntity in aec)
				{
					// A sub-entity count of 0 gives a last index of -1, so the inner loop does not
					// run.
					int lastIndex = checked(alignmentEntity.SubEntityCount - 1);
					for (int i = 0; i <= lastIndex; i++)
					{
						station = alignmentEntity[i].StartStation;
						// The range test uses the sub-entity start station on a1 before it is
						// replaced by the projected station below; & evaluates both comparisons.
						if (station >= dStartSta & station <= dEndSta)
						{
							try
							{
								a1.PointLocation(station, otherOffset, ref easting, ref northing);
								Autodesk.AutoCAD.Geometry.Point3d pt = new Autodesk.AutoCAD.Geometry.Point3d(easting, northing, 0.0);
								a1.PointLocation(station, 100.0, ref easting, ref northing);
								Autodesk.AutoCAD.Geometry.Point3d pt2 = new Autodesk.AutoCAD.Geometry.Point3d(easting, northing, 0.0);
								Autodesk.AutoCAD.DatabaseServices.Line entity = new Autodesk.AutoCAD.DatabaseServices.Line(pt, pt2);
								Autodesk.AutoCAD.Geometry.Point3dCollection point3dCollection = new Autodesk.AutoCAD.Geometry.Point3dCollection();
								// As in the grid loop, IntersectWith extends the line, and only
								// the first crossing with a2 is used.
								a2.IntersectWith(entity, Autodesk.AutoCAD.DatabaseServices.Intersect.ExtendArgument, point3dCollection, IntPtr.Zero, IntPtr.Zero);
								if (point3dCollection.Count > 0)
								{
									a2.StationOffset(point3dCollection[0].X, point3dCollection[0].Y, ref otherStation, ref otherOffset);
									// station is overwritten with the crossing point's projection
									// onto a1, so the key and the Sta1 strings use this projected
									// station, and offset is the crossing point's distance from
									// a1.
									a1.StationOffset(point3dCollection[0].X, point3dCollection[0].Y, ref station, ref offset);
									alignmentData = new AlignmentData();
									alignmentData.Sta1_Raw = ReportUtilities.GetStationString(a1, station, null);
									alignmentData.Sta1_Eq = a1.GetStationStringWithEquations(station);
									alignmentData.Sta2_Raw = ReportUtilities.GetStationString(a2, otherStation, null);
									alignmentData.Sta2_Eq = a2.GetStationStringWithEquations(otherStation);
									alignmentData.Offset = ReportFormat.FormatDistance(offset, (AeccSettingsLib.AeccCoordinateUnitType)Conversions.ToInteger(distanceUnit), Conversions.ToInteger(distancePrecision), (AeccSettingsLib.AeccRoundingType)Conversions.ToInteger(distanceRounding), (AeccSettingsLib.AeccSignType)Conversions.ToInteger(distanceSign), distanceFudge);
									if (bProfiles)
									{
										elev = p1.ElevationAt(station);
										elev2 = p2.ElevationAt(otherStation);
										alignmentData.Elev1 = FormatElevation(elev, "");
										alignmentData.Elev2 = FormatElevation(elev2, "");
										alignmentData.DeltaZ = FormatElevation(elev2 - elev, "");
									}
									key = Math.Round(station, Conversions.ToInteger(stationPrecision));
									if (!_data.ContainsKey(key))
									{
										_data.Add(key, alignmentData);
									}
								}
							}
							catch (Exception ex)
							{
								ProjectData.SetProjectError(ex);
								ProjectData.ClearProjectError();
							}
						}
					}
				}
				// The ending station of a1 is processed the same way as a sub-entity start, but
				// outside the dStartSta..dEndSta test.
				station = a1.EndingStation;
				try
				{
					a1.PointLocation(station, 0.0, ref easting, ref northing);
					Autodesk.AutoCAD.Geometry.Point3d pt3 = new Autodesk.AutoCAD.Geometry.Point3d(easting, northing, 0.0);
					a1.PointLocation(station, 100.0, ref easting, ref northing);
					Autodesk.AutoCAD.Geometry.Point3d pt4 = new Autodesk.AutoCAD.Geometry.Point3d(easting, northing, 0.0);
					Autodesk.AutoCAD.DatabaseServices.Line entity2 = new Autodesk.AutoCAD.DatabaseServices.Line(pt3, pt4);
					Autodesk.AutoCAD.Geometry.Point3dCollection point3dCollection2 = new Autodesk.AutoCAD.Geometry.Point3dCollection();
					a2.IntersectWith(entity2, Autodesk.AutoCAD.DatabaseServices.Intersect.ExtendArgument, point3dCollection2, IntPtr.Zero, IntPtr.Zero);
					if (point3dCollection2.Count > 0)
					{
						a2.StationOffset(point3dCollection2[0].X, point3dCollection2[0].Y, ref otherStation, ref otherOffset);
						a1.StationOffset(point3dCollection2[0].X, point3dCollection2[0].Y, ref station, ref offset);
						alignmentData = new AlignmentData();
						alignmentData.Sta1_Raw = ReportUtilities.GetStationString(a1, station, null);
						alignmentData.Sta1_Eq = a1.GetStationStringWithEquations(station);
						alignmentData.Sta2_Raw = ReportUtilities.GetStationString(a2, otherStation, null);
						alignmentData.Sta2_Eq = a2.GetStationStringWithEquations(otherStation);
						alignmentData.Offset = ReportFormat.FormatDistance(offset, (AeccSettingsLib.AeccCoordinateUnitType)Conversions.ToInteger(distanceUnit), Conversions.ToInteger(distancePrecision), (AeccSettingsLib.AeccRoundingType)Conversions.ToInteger(distanceRounding), (AeccSettingsLib.AeccSignType)Conversions.ToInteger(distanceSign), distanceFudge);
						if (bProfiles)
						{
							elev = p1.ElevationAt(station);
							elev2 = p2.ElevationAt(otherStation);
							alignmentData.Elev1 = FormatElevation(elev, "");
							alignmentData.Elev2 = FormatElevation(elev2, "");
							alignmentData.DeltaZ = FormatElevation(elev2 - elev, "");
						}
						key = Math.Round(station, Conversions.ToInteger(stationPrecision));
						if (!_data.ContainsKey(key))
						{
							_data.Add(key, alignmentData);
						}
					}
				}
				catch (Exception ex2)
				{
					ProjectData.SetProjectError(ex2);
					ProjectData.ClearProjectError();
				}
			}
			// Nothing is intersected in this mode: each sub-entity start on a2 is placed at offset
			// 0 and projected onto a1 with StationOffset, giving the a1 station in otherStation
			// and the reported distance in otherOffset.
			if (bOffsetAlign)
			{
				foreach (Autodesk.Civil.DatabaseServices.AlignmentEntity alignmentEntity in aec)
				{
					int lastIndex = checked(alignmentEntity.SubEntityCount - 1);
					for (int i = 0; i <= lastIndex; i++)
					{
						station = alignmentEntity[i].StartStation;
						try
						{
							a2.PointLocation(station, 0.0, ref easting, ref northing);
							a1.StationOffset(easting, northing, ref otherStation, ref otherOffset);
							// The row is built in full before the range test, and the test uses
							// the projected a1 station, so a2 points that project outside the
							// requested a1 range are dropped.
							alignmentData = new AlignmentData();
							alignmentData.Sta1_Raw = ReportUtilities.GetStationString(a1, otherStation, null);
							alignmentData.Sta1_Eq = a1.GetStationStringWithEquations(otherStation);
							alignmentData.Sta2_Raw = ReportUtilities.GetStationString(a2, station, null);
							alignmentData.Sta2_Eq = a2.GetStationStringWithEquations(station);
							alignmentData.Offset = ReportFormat.FormatDistance(otherOffset, (AeccSettingsLib.AeccCoordinateUnitType)Conversions.ToInteger(distanceUnit), Conversions.ToInteger(distancePrecision), (AeccSettingsLib.AeccRoundingType)Conversions.ToInteger(distanceRounding), (AeccSettingsLib.AeccSignType)Conversions.ToInteger(distanceSign), distanceFudge);
							if (bProfiles)
							{
								// Elev1 is read at the projected a1 station and Elev2 at the a2
								// station itself.
								elev = p1.ElevationAt(otherStation);
								elev2 = p2.ElevationAt(station);
								alignmentData.Elev1 = FormatElevation(elev, "");
								alignmentData.Elev2 = FormatElevation(elev2, "");
								alignmentData.DeltaZ = FormatElevation(elev2 - elev, "");
							}
							
							if (otherStation >= dStartSta & otherStation <= dEndSta)
							{
								key = Math.Round(otherStation, Conversions.ToInteger(stationPrecision));
								if (!_data.ContainsKey(key))
								{
									_data.Add(key, alignmentData);
								}
							}
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							ProjectData.ClearProjectError();
						}
					}
				}
				// The ending station of a2 is added last; otherOffset is reset to 0 so that the
				// point is taken on a2 itself rather than at the previous projection's offset.
				station = a2.EndingStation;
				otherOffset = 0.0;
				try
				{
					a2.PointLocation(station, otherOffset, ref easting, ref northing);
					a1.StationOffset(easting, northing, ref otherStation, ref otherOffset);
					alignmentData = new AlignmentData();
					alignmentData.Sta1_Raw = ReportUtilities.GetStationString(a1, otherStation, null);
					alignmentData.Sta1_Eq = a1.GetStationStringWithEquations(otherStation);
					alignmentData.Sta2_Raw = ReportUtilities.GetStationString(a2, station, null);
					alignmentData.Sta2_Eq = a2.GetStationStringWithEquations(station);
					alignmentData.Offset = ReportFormat.FormatDistance(otherOffset, (AeccSettingsLib.AeccCoordinateUnitType)Conversions.ToInteger(distanceUnit), Conversions.ToInteger(distancePrecision), (AeccSettingsLib.AeccRoundingType)Conversions.ToInteger(distanceRounding), (AeccSettingsLib.AeccSignType)Conversions.ToInteger(distanceSign), distanceFudge);
					if (bProfiles)
					{
						elev = p1.ElevationAt(otherStation);
						elev2 = p2.ElevationAt(station);
						alignmentData.Elev1 = FormatElevation(elev, "");
						alignmentData.Elev2 = FormatElevation(elev2, "");
						alignmentData.DeltaZ = FormatElevation(elev2 - elev, "");
					}
					
					// Unlike the ending row in the other mode, this row is range-checked against
					// its projected a1 station.
					if (otherStation >= dStartSta & otherStation <= dEndSta)
					{
						key = Math.Round(otherStation, Conversions.ToInteger(stationPrecision));
						if (!_data.ContainsKey(key))
						{
							_data.Add(key, alignmentData);
						}
					}
				}
				catch (Exception ex2)
				{
					ProjectData.SetProjectError(ex2);
					ProjectData.ClearProjectError();
				}
			}
			return true;
		}

		/// <summary>
		/// Formats a direction using every direction setting from the drawing's ambient settings,
		/// which are read afresh on each call.
		/// </summary>
		private static string FormatDirection(double dValue, bool bFudge = true)
		{
			int precision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Precision.Value;
			AeccSettingsLib.AeccFormatType format = (AeccSettingsLib.AeccFormatType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Format.Value;
			AeccSettingsLib.AeccRoundingType rounding = (AeccSettingsLib.AeccRoundingType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Rounding.Value;
			AeccSettingsLib.AeccAngleUnitType unit = (AeccSettingsLib.AeccAngleUnitType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Unit.Value;
			AeccSettingsLib.AeccDirectionType direction = (AeccSettingsLib.AeccDirectionType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Direction.Value;
			AeccSettingsLib.AeccCapitalizationType capitalization = (AeccSettingsLib.AeccCapitalizationType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Capitalization.Value;
			AeccSettingsLib.AeccSignType sign = (AeccSettingsLib.AeccSignType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Sign.Value;
			AeccSettingsLib.AeccMeasurementType measurementType = (AeccSettingsLib.AeccMeasurementType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.MeasurementType.Value;
			AeccSettingsLib.AeccBearingQuadrantType bearingQuadrant = (AeccSettingsLib.AeccBearingQuadrantType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.BearingQuadrant.Value;
			return ReportFormat.FormatDirection(dValue, unit, precision, rounding, format, direction, capitalization, sign, measurementType, bearingQuadrant, true);
		}

		/// <summary>
		/// Formats a distance with the drawing's distance settings and appends sUnits; with the
		/// default empty sUnits the formatted text is returned as is.
		/// </summary>
		private static string FormatDistance(double dDist, string sUnits = "")
		{
			AeccSettingsLib.AeccCoordinateUnitType unit = (AeccSettingsLib.AeccCoordinateUnitType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Unit.Value;
			AeccSettingsLib.AeccRoundingType rounding = (AeccSettingsLib.AeccRoundingType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Rounding.Value;
			int precision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Precision.Value;
			AeccSettingsLib.AeccSignType sign = (AeccSettingsLib.AeccSignType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Sign.Value;
			return Conversions.ToString(Operators.ConcatenateObject(ReportFormat.FormatDistance(dDist, unit, precision, rounding, sign, true), sUnits));
		}

		/// <summary>
		/// Serves Elev1, Elev2 and DeltaZ. Commas are stripped from the formatted elevation, so
		/// text such as 1,234.50 becomes 1234.50, before sUnits is appended.
		/// </summary>
		private static string FormatElevation(double dElev, string sUnits = "")
		{
			AeccSettingsLib.AeccCoordinateUnitType unit = (AeccSettingsLib.AeccCoordinateUnitType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Unit.Value;
			AeccSettingsLib.AeccRoundingType rounding = (AeccSettingsLib.AeccRoundingType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Rounding.Value;
			int precision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Precision.Value;
			AeccSettingsLib.AeccSignType sign = (AeccSettingsLib.AeccSignType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.ElevationSettings.Sign.Value;
			return Conversions.ToString(Operators.ConcatenateObject(Conversions.ToString(ReportFormat.FormatElevation(dElev, unit, precision, rounding, sign, true)).Replace(",", ""), sUnits));
		}

		/// <summary>
		/// Formats a coordinate with the drawing's coordinate settings and appends sUnits; unlike
		/// the other helpers, it passes false as the last argument to ReportFormat.
		/// </summary>
		private static string FormatCoordinate(double dCoord, int i = 4, string sUnits = "")
		{
			AeccSettingsLib.AeccCoordinateUnitType unit = (AeccSettingsLib.AeccCoordinateUnitType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.CoordinateSettings.Unit.Value;
			AeccSettingsLib.AeccRoundingType rounding = (AeccSettingsLib.AeccRoundingType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.CoordinateSettings.Rounding.Value;
			int precision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.CoordinateSettings.Precision.Value;
			AeccSettingsLib.AeccSignType sign = (AeccSettingsLib.AeccSignType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.CoordinateSettings.Sign.Value;
			return Conversions.ToString(Operators.ConcatenateObject(ReportFormat.FormatCoordinate(dCoord, unit, precision, rounding, sign, false), sUnits));
		}

		/// <summary>
		/// One report row, in which the fields ending in 1 describe the main alignment and those
		/// ending in 2 the offset alignment. Raw stations come from
		/// ReportUtilities.GetStationString and Eq stations from GetStationStringWithEquations.
		/// Elev1, Elev2 and DeltaZ stay null when either profile is missing, and every value is
		/// already formatted text.
		/// </summary>
		public class AlignmentData
		{
			public string Sta1_Raw;

			public string Sta1_Eq;

			public string Elev1;

			public string Sta2_Raw;

			public string Sta2_Eq;

			public string Elev2;

			/// <summary>
			/// Distance from the main alignment to the matching point on the offset alignment,
			/// formatted with the drawing's distance settings.
			/// </summary>
			public string Offset;

			/// <summary>
			/// Elev2 minus Elev1, computed from the unformatted elevations before either is rounded
			/// for display.
			/// </summary>
			public string DeltaZ;
		}
	}
