/*
 * Reads and writes Civil 3D pipe-network structure properties through AutoCAD transactions on the
 * active document, and builds display strings from part data. The setters lock the document and
 * open structures ForWrite. The batch setters loop over a list of ids inside a single transaction,
 * apply the edit, and call UpdateStructureAndConnectedPipesInCache for each structure before one
 * Commit. The caller-owned structuresList and pipesList caches therefore change together with the
 * drawing. GetStructurePropertyDouble returns a value plus an enabled flag for the editor. The
 * private helpers map part descriptions through a family-name dictionary and read part data fields
 * by context type, returning an empty string when the part lacks that context.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObreRel.C3D.ProjectExplorer
{
	static partial class NetApi
	{

		/// <summary>
		/// Applies one numeric edit to one structure, chosen by myParamType. If the id is not a
		/// Structure, nothing is written or committed. Any exception thrown while setting a
		/// property is swallowed and Commit is skipped, so the transaction is disposed uncommitted
		/// and the edit rolls back. Parameter types not listed fall to default and commit an
		/// unchanged structure. Unlike the batch setters, this method does not refresh any cache.
		/// </summary>
		internal static void SetStructurePropertyDouble(ObjectId structureId, EditableParams.StructureParams myParamType, double myValue, LayoutStyle lStyle)
		{
			Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			// The document lock is needed to write to the database from outside a command context.
			// It is released when this using block ends, after the transaction is disposed.
			using (doc.LockDocument())
			{
				using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
				{
					// The `as` cast yields null for ids that exist but are not structures, which
					// the null check below handles.
					using (Autodesk.Civil.DatabaseServices.Structure c3dStructure = ts.GetObject(structureId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Structure)
					{
						if (c3dStructure != null)
						{
							try
							{
								switch (myParamType)
								{
									case EditableParams.StructureParams.Easting:
										// Only X is replaced and Y and Z are kept. For example, a
										// location of (100, 200, 5) with myValue 150 becomes (150,
										// 200, 5).
										c3dStructure.Location = new Point3d(myValue, c3dStructure.Location.Y, c3dStructure.Location.Z);
										break;
									case EditableParams.StructureParams.Northing:
										c3dStructure.Location = new Point3d(c3dStructure.Location.X, myValue, c3dStructure.Location.Z);
										break;
									case EditableParams.StructureParams.RimElevation:
										{
											// A manual rim elevation is only written while
											// automatic surface adjustment is off. When it is on,
											// the request is silently ignored and the unchanged
											// structure is committed.
											if (!c3dStructure.AutomaticRimSurfaceAdjustment)
											{
												c3dStructure.RimElevation = myValue;
											}
											break;
										}
									case EditableParams.StructureParams.SurfaceAdjustmentValue:
										{
											// This is the mirror of the rim case: the adjustment
											// value only applies while automatic adjustment is on,
											// and the helper also resizes the structure to the
											// pipe depths.
											if (c3dStructure.AutomaticRimSurfaceAdjustment)
											{
												SetStructureSurfaceAdjustmentValue(ts, c3dStructure, myValue);
											}
											break;
										}
									case EditableParams.StructureParams.RimToSumpHeight:
										{
											c3dStructure.RimToSumpHeight = myValue;
											break;
										}
									case EditableParams.StructureParams.Rotation:
										{
											// The incoming value is a bearing in display units,
											// such as degrees or a formatted bearing under lStyle,
											// and it is converted to the radians that Rotation
											// stores.
											c3dStructure.Rotation = CvxUtilities.ConvertBearingInDisplayUnitsToRadians(myValue, lStyle);
											break;
										}
									case EditableParams.StructureParams.SumpDepth:
										{
											c3dStructure.SumpDepth = myValue;
											break;
										}
									case EditableParams.StructureParams.SumpElevation:
										{
											c3dStructure.SumpElevation = myValue;
											break;
										}
									default:
										break;
								}
								// Commit is reached only when the switch finished without
								// throwing.
								ts.Commit();
							}
							catch
							{
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns automatic rim surface adjustment on or off for many structures in one transaction.
		/// A myValue of 1 turns it on, and any other integer, such as 0 or 2, turns it off. Ids
		/// failing IsValidObjectId are skipped. There is no try/catch, so an exception propagates
		/// before Commit and none of the edits are kept.
		/// </summary>
		internal static void SetStructuresAutoSurfaceAdjustment(List<ObjectId> structureIds, int myValue, Dictionary<string, string> partFamiliesDict, List<CvxPipe> pipesList, List<CvxStructure> structuresList, LayoutStyle lStyle)
		{
			Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			using (doc.LockDocument())
			{
				using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
				{

					foreach (ObjectId myStructureId in structureIds)
					{
						if (IsValidObjectId(myStructureId))
						{
							using (Autodesk.Civil.DatabaseServices.Structure c3dStructure = ts.GetObject(myStructureId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Structure)
							{
								// The int-to-bool mapping treats exactly 1 as on.
								c3dStructure.AutomaticRimSurfaceAdjustment = (myValue == 1) ? true : false;
								// The cache is refreshed while the transaction is still open, so
								// the cached structure and its connected pipes are read with the
								// edit already applied.
								UpdateStructureAndConnectedPipesInCache(ts, c3dStructure, structuresList, pipesList, partFamiliesDict, lStyle);
							}
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Sets the surface adjustment value on each listed structure in one transaction.
		/// Structures with automatic adjustment off are left untouched and their cache entries are
		/// not refreshed.
		/// </summary>
		internal static void SetStructuresSurfaceAdjustmentValue(List<ObjectId> structureIds, double myValue, Dictionary<string, string> partFamiliesDict, List<CvxPipe> pipesList, List<CvxStructure> structuresList, LayoutStyle lStyle)
		{
			Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			using (doc.LockDocument())
			{
				using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
				{

					foreach (ObjectId myStructureId in structureIds)
					{
						if (IsValidObjectId(myStructureId))
						{
							using (Autodesk.Civil.DatabaseServices.Structure c3dStructure = ts.GetObject(myStructureId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Structure)
							{
								if (c3dStructure.AutomaticRimSurfaceAdjustment)
								{
									// Setting the value also resizes the structure to its pipe
									// depths before the cache reads it back.
									SetStructureSurfaceAdjustmentValue(ts, c3dStructure, myValue);
									UpdateStructureAndConnectedPipesInCache(ts, c3dStructure, structuresList, pipesList, partFamiliesDict, lStyle);
								}
							}
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Assigns one reference surface to every valid listed structure, resizing each by pipe
		/// depths and refreshing the cache, all within a single commit.
		/// </summary>
		internal static void SetStructuresReferenceSurface(List<ObjectId> structureIds, ObjectId refSurfaceId, Dictionary<string, string> partFamiliesDict, List<CvxPipe> pipesList, List<CvxStructure> structuresList, LayoutStyle lStyle)
		{
			Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			using (doc.LockDocument())
			{
				using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
				{

					foreach (ObjectId myStructureId in structureIds)
					{
						if (IsValidObjectId(myStructureId))
						{
							using (Autodesk.Civil.DatabaseServices.Structure c3dStructure = ts.GetObject(myStructureId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Structure)
							{
								SetStructureReferenceSurfaceById(ts, c3dStructure, refSurfaceId);
								UpdateStructureAndConnectedPipesInCache(ts, c3dStructure, structuresList, pipesList, partFamiliesDict, lStyle);
							}
						}
					}
					ts.Commit();
				}
			}
		}


		/// <summary>
		/// Writes the adjustment value and then calls ResizeByPipeDepths so the structure's
		/// dimensions follow the new rim. A null structure is a no-op. The transaction argument is
		/// not read here.
		/// </summary>
		private static void SetStructureSurfaceAdjustmentValue(Transaction ts, Autodesk.Civil.DatabaseServices.Structure c3dStructure, double adjustmentValue)
		{
			if (c3dStructure == null)
			{
				return;
			}
			c3dStructure.SurfaceAdjustmentValue = adjustmentValue;
			c3dStructure.ResizeByPipeDepths();
		}


		/// <summary>
		/// Same pattern as the adjustment-value helper: assign the reference surface, then resize
		/// by pipe depths. A null structure returns without change.
		/// </summary>
		internal static void SetStructureReferenceSurfaceById(Transaction ts, Autodesk.Civil.DatabaseServices.Structure c3dStructure, ObjectId refSurfaceId)
		{
			if (c3dStructure == null)
			{
				return;
			}
			c3dStructure.RefSurfaceId = refSurfaceId;
			c3dStructure.ResizeByPipeDepths();
		}

		/// <summary>
		/// Assigns a reference alignment to each valid listed structure in one transaction. Unlike
		/// the surface setter, no resize by pipe depths is performed before the cache refresh.
		/// </summary>
		internal static void SetStructuresReferenceAlignment(List<ObjectId> structureIds, ObjectId refAlignmentId, Dictionary<string, string> partFamiliesDict, List<CvxPipe> pipesList, List<CvxStructure> structuresList, LayoutStyle lStyle)
		{
			Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			using (doc.LockDocument())
			{
				using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
				{

					foreach (ObjectId myStructureId in structureIds)
					{
						if (IsValidObjectId(myStructureId))
						{
							using (Autodesk.Civil.DatabaseServices.Structure c3dStructure = ts.GetObject(myStructureId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Structure)
							{
								c3dStructure.RefAlignmentId = refAlignmentId;

								UpdateStructureAndConnectedPipesInCache(ts, c3dStructure, structuresList, pipesList, partFamiliesDict, lStyle);
							}
						}
					}
					ts.Commit();
				}
			}
		}


		/// <summary>
		/// Returns the structure's reference surface opened ForRead, or null when RefSurfaceId is
		/// null, fails IsValidObjectId, or is not a Surface. Any exception also yields null.
		/// </summary>
		static Autodesk.Civil.DatabaseServices.Surface getStructureReferenceSurface(Transaction ts, Autodesk.Civil.DatabaseServices.Structure c3dStructure)
		{
			try
			{
				if (c3dStructure.RefSurfaceId != ObjectId.Null && (IsValidObjectId(c3dStructure.RefSurfaceId)))
				{
					Autodesk.Civil.DatabaseServices.Surface retVal;
					if ((retVal = (ts.GetObject(c3dStructure.RefSurfaceId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Surface)) != null)
					{
						return retVal;
					}
				}
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Resolves a display family name from the part description. If the description is a key,
		/// the mapped value is returned; if it is already one of the values, it is returned as is;
		/// otherwise an empty string is returned. With the map {"A": "B"}, "A" gives "B", "B" gives
		/// "B" and "C" gives "". ContainsValue scans every entry.
		/// </summary>
		private static String getStructurePartDescription(Transaction ts, Dictionary<string, string> partFamilyNameDictionary, Autodesk.Civil.DatabaseServices.Structure myStructure)
		{
			if (partFamilyNameDictionary.ContainsKey(myStructure.PartDescription))
			{
				return partFamilyNameDictionary[myStructure.PartDescription];
			}
			else if (partFamilyNameDictionary.ContainsValue(myStructure.PartDescription))
			{
				return myStructure.PartDescription;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Returns the structure's Name, or an empty string when the id is null, fails
		/// IsValidObjectId, or is not a Structure. The caller supplies the transaction and keeps
		/// ownership of it.
		/// </summary>
		internal static string GetStructureNameByObjectId(Transaction ts, Autodesk.AutoCAD.DatabaseServices.ObjectId structureId)
		{
			string retVal = string.Empty;
			if (structureId == Autodesk.AutoCAD.DatabaseServices.ObjectId.Null)
				return retVal;
			if (!IsValidObjectId(structureId))
				return retVal;
			using (Autodesk.Civil.DatabaseServices.Structure c3dStructure = ts.GetObject(structureId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Structure)
			{
				if (c3dStructure != null)
				{
					retVal = c3dStructure.Name;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Returns the pipe's size name only when its part definition id is valid; otherwise it
		/// returns an empty string.
		/// </summary>
		private static String getPipePartSizeName(Transaction ts, Autodesk.Civil.DatabaseServices.Pipe c3dPipe)
		{
			string retVal = String.Empty;

			if (IsValidObjectId(c3dPipe.PartDefId))
			{
				retVal = c3dPipe.PartSizeName;
			}
			return retVal;
		}

		/// <summary>
		/// The size name is returned only when there is a valid part definition and the part type
		/// is not ForcedMain; otherwise the result is an empty string.
		/// </summary>
		private static String getStructurePartSizeName(Transaction ts, Autodesk.Civil.DatabaseServices.Structure c3dStructure)
		{
			string retVal = String.Empty;

			if (IsValidObjectId(c3dStructure.PartDefId) && c3dStructure.PartType != Autodesk.Civil.DatabaseServices.PartType.ForcedMain)
			{
				retVal = c3dStructure.PartSizeName;
			}
			return retVal;
		}
		/// <summary>
		/// Reads one numeric property for display and sets isParamEnabled to say whether the editor
		/// should allow changes. The flag starts true, and 0 is returned for invalid ids or
		/// non-structure objects. The read-only transaction is never committed, so disposing it
		/// simply ends it.
		/// </summary>
		internal static double GetStructurePropertyDouble(ObjectId structureId, EditableParams.StructureParams myParamType, ref Boolean isParamEnabled, LayoutStyle lStyle)
		{
			double retVal = 0;
			isParamEnabled = true;
			if (!IsValidObjectId(structureId))
			{
				return retVal;
			}

			using (Transaction ts = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				using (Autodesk.Civil.DatabaseServices.Structure c3dStructure = ts.GetObject(structureId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Structure)
				{
					if (c3dStructure != null)
					{
						// Independent if blocks are used, but each compares the same myParamType,
						// so at most one branch assigns retVal.
						if (myParamType == EditableParams.StructureParams.Easting)
						{
							retVal = c3dStructure.Easting;
						}
						if (myParamType == EditableParams.StructureParams.Northing)
						{
							retVal = c3dStructure.Northing;
						}
						if (myParamType == EditableParams.StructureParams.RimElevation)
						{
							retVal = c3dStructure.RimElevation.Value;
						}
						if (myParamType == EditableParams.StructureParams.SurfaceAdjustmentValue)
						{
							retVal = c3dStructure.SurfaceAdjustmentValue;
						}
						if (myParamType == EditableParams.StructureParams.RimToSumpHeight)
						{
							retVal = c3dStructure.RimToSumpHeight.Value;
							// Rim-to-sump height is shown for every structure but is editable only
							// when the part type is Structure.
							if (c3dStructure.PartType != PartType.Structure)
								isParamEnabled = false;
						}
						if (myParamType == EditableParams.StructureParams.SumpDepth)
						{
							retVal = c3dStructure.SumpDepth.Value;
							// Sump depth is editable only for a Structure part whose sump is
							// controlled by depth. For example, a structure controlled by
							// elevation still shows its depth but gets isParamEnabled false.
							if (c3dStructure.PartType != PartType.Structure || c3dStructure.ControlSumpBy != StructureControlSumpType.Depth)
								isParamEnabled = false;
						}
						if (myParamType == EditableParams.StructureParams.SumpElevation)
						{
							retVal = c3dStructure.SumpElevation.Value;
							// This is the mirror of the depth case: sump elevation is editable
							// only when the sump is controlled by elevation.
							if (c3dStructure.PartType != PartType.Structure || c3dStructure.ControlSumpBy != StructureControlSumpType.Elevation)
								isParamEnabled = false;
						}
						if (myParamType == EditableParams.StructureParams.Rotation)
						{
							// Rotation is stored in radians and converted back into the bearing
							// display format of lStyle, the inverse of the conversion in the
							// setter.
							retVal = CvxUtilities.ConvertBearingInRadiansToDisplayedValue(c3dStructure.Rotation, lStyle);
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Uses the same key-then-value lookup as the structure description helper, applied to a
		/// pipe's description. A description that is neither a key nor a value gives an empty
		/// string.
		/// </summary>
		private static String getPipePartFamilyName(Transaction ts, Dictionary<string, string> partFamilyNameDictionary, Autodesk.Civil.DatabaseServices.Pipe myPipe)
		{
			if (partFamilyNameDictionary.ContainsKey(myPipe.PartDescription))
			{
				return partFamilyNameDictionary[myPipe.PartDescription];
			}
			else if (partFamilyNameDictionary.ContainsValue(myPipe.PartDescription))
			{
				return myPipe.PartDescription;
			}
			else
			{
				return "";
			}
		}
		/// <summary>
		/// Returns the Cover name only when the part declares the Cover context; otherwise it
		/// returns an empty string. The grate and frame helpers below follow the same rule.
		/// </summary>
		private static String getStructureCoverType(Autodesk.Civil.DatabaseServices.Structure myStructure, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.Cover))
			{
				retVal = myStructure.Cover;
			}
			return retVal;
		}
		private static String getStructureGrateType(Autodesk.Civil.DatabaseServices.Structure myStructure, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.Grate))
			{
				retVal = myStructure.Grate;
			}
			return retVal;
		}
		private static String getStructureFrameType(Autodesk.Civil.DatabaseServices.Structure myStructure, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.Frame))
			{
				retVal = myStructure.Frame;
			}
			return retVal;
		}
		/// <summary>
		/// Reads one part data field and formats it with strElevationFormat through
		/// GetPartDataFieldCurrentValue. Checking the context types first means GetDataFieldBy is
		/// only asked for fields the part actually has; parts without the context give an empty
		/// string. The dimension helpers below follow this pattern.
		/// </summary>
		private static String getStructureFloorThickness(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.FloorThickness))//Floor Thickness
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.FloorThickness);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// Returns the formatted cone height, or an empty string when the part has no ConeHeight
		/// context.
		/// </summary>
		private static String getStructureConeHeight(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			String retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.ConeHeight))//Cone Height
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.ConeHeight);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// The value is read from the RectangularOpeningHeight context.
		/// </summary>
		private static String getStructureFrameHeight(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.RectangularOpeningHeight))//Frame Height
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.RectangularOpeningHeight);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// Returns the formatted frame length, or an empty string when the FrameLength context is
		/// absent.
		/// </summary>
		private static String getStructureFrameLength(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.FrameLength))//Frame Length
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.FrameLength);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// When both contexts exist, the frame inner diameter takes precedence over FrameDiameter.
		/// With neither present, the result is an empty string.
		/// </summary>
		private static String getStructureFrameDiameter(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.FrameInnerDiameter))//Frame Diameter
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.FrameInnerDiameter);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			else if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.FrameDiameter))//Frame Diameter
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.FrameDiameter);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// Returns the formatted overall Height field, or an empty string when the part lacks that
		/// context.
		/// </summary>
		private static String getStructureHeight(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			//Height
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.Height))
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.Height);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// Returns the formatted headwall base thickness, present only on parts that declare
		/// HeadwallBaseThickness.
		/// </summary>
		private static String getStructureHeadwallBaseThickness(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.HeadwallBaseThickness))//Headwall Base Thickness
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.HeadwallBaseThickness);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// Returns the formatted headwall base width, or an empty string when the context is
		/// absent.
		/// </summary>
		private static String getStructureHeadwallBaseWidth(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.HeadwallBaseWidth))//Headwall Base Width
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.HeadwallBaseWidth);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// Returns the formatted slab clearance, or an empty string when the SlabClearance context
		/// is absent.
		/// </summary>
		private static String getStructureSlabClearance(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.SlabClearance))//Slab Clearance
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.SlabClearance);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// Returns the formatted barrel height, or an empty string when the BarrelHeight context is
		/// absent.
		/// </summary>
		private static String getStructureBarrelHeight(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.BarrelHeight))//Barrel Height
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.BarrelHeight);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// The value is read from the HorizontalBarrelPipeClearance context.
		/// </summary>
		private static String getStructureBarrelPipeClearance(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.HorizontalBarrelPipeClearance))//Pipe Clearance
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.HorizontalBarrelPipeClearance);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// The value is read from the VerticalClearanceBetweenPipeAndStructure context.
		/// </summary>
		private static String getStructureVerticalPipeClearance(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.VerticalClearanceBetweenPipeAndStructure))//Vertical Pipe Clearance
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.VerticalClearanceBetweenPipeAndStructure);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
		/// <summary>
		/// When both are present, OuterDiameter takes precedence over OuterWidth. A part with
		/// neither gives an empty string.
		/// </summary>
		private static String getStructureOuterDiameterOrWidth(Transaction ts, string strElevationFormat, Autodesk.Civil.DatabaseServices.PartDataRecord myRecord, Autodesk.Civil.DatabaseServices.PartContextType[] myContextTypes)
		{
			string retVal = string.Empty;
			if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.OuterDiameter))//Outer Diameter
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.OuterDiameter);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			else if (myContextTypes.Contains(Autodesk.Civil.DatabaseServices.PartContextType.OuterWidth))//Outer Width
			{
				Autodesk.Civil.DatabaseServices.PartDataField myField = myRecord.GetDataFieldBy(Autodesk.Civil.DatabaseServices.PartContextType.OuterWidth);
				retVal = GetPartDataFieldCurrentValue(ts, myField, strElevationFormat);
			}
			return retVal;
		}
	}
}
