/*
 * Turns Civil 3D objects (alignments and profiles, assemblies, subassemblies, corridors, point
 * groups and site feature lines) into AutoCAD report tables inside the caller's transaction. Each
 * writer opens its object read-only and fills the shared objectTableContent and a list of
 * sub-object rows through a get…ReportContent helper. It then draws one base table and, depending
 * on cvxItem.SubObjectType, further tables cut into slices by
 * divideSubObjectTableIntoMultipleTables. eTablePosX and eTablePosY are passed by ref through
 * every table call, so each new table is placed relative to the ones before it, and created ids
 * are gathered into local_reportTables. A notes row is appended only for an object that neither
 * passes data on to the next object table nor receives data from the previous one.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
	partial class CvxOutputTools
	{
		/// <summary>
		/// Chooses between alignment and profile reporting from the object's runtime class and
		/// leaves all table building to generateReportToAutoCADTablesForAlignmentsAndProfiles. For
		/// an alignment the profile argument is null; for a profile, its parent alignment is opened
		/// too and both are passed on. An id of any other class produces nothing.
		/// timerObjectModified is passed by ref to getAlignmentReportContent only.
		/// </summary>
		static void WriteAlignmentOrProfileToAutoCADTables(
			 LayoutStyle lStyle
			, TableStyle tableStyle
			, string titleCellText
			, List<ObjectId> local_reportTables
			, ref double eTablePosX
			, ref double eTablePosY
			, string strMultiObjectString
			, Transaction ts
			, ObjectId acadTableStyleId
			, ref List<List<string>> objectTableContent
			, List<string> objectTableInlineNotes
			, CvxObjectSetItem cvxItem
			, ref ObjectId entityId
			, bool pushesDataToNextObjectTable
			, bool hasDataFromPreviousObjectTable
			, BlockTableRecord acadBtr
			, ref System.Windows.Forms.Timer timerObjectModified)
		{
			// Filled through out parameters by getAlignmentReportContent, one variable per branch.
			List<string[]> alignmentObjectDataTable;
			List<string[]> profileObjectDataTable;

			// RXClass equality is an exact class match, so an object of a class derived from
			// Alignment would not take this branch.
			if (entityId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
			{
				using (Alignment alignment = ts.GetObject(entityId, OpenMode.ForRead) as Alignment)
				{
					if (alignment != null)
					{
						// Passing null as the profile selects alignment reporting. The helper adds
						// to objectTableContent by ref and returns the sub-object rows separately.
						getAlignmentReportContent(cvxItem, lStyle, ts, alignment, null, ref objectTableContent, out alignmentObjectDataTable, ref timerObjectModified);

						// The sub-object rows are sliced by the style's row limit before any table
						// is drawn, and the slices are handed on as adti.
						List<List<List<string>>> adti = divideSubObjectTableIntoMultipleTables(alignmentObjectDataTable, tableStyle.MaximumRowsPerAcadTable);

						generateReportToAutoCADTablesForAlignmentsAndProfiles(
							ts, alignment, null, cvxItem, acadBtr, titleCellText, local_reportTables,
							ref eTablePosX, ref eTablePosY, strMultiObjectString, acadTableStyleId,
							pushesDataToNextObjectTable, hasDataFromPreviousObjectTable, tableStyle, lStyle,
							objectTableContent, adti, objectTableInlineNotes);
					}
				}

				// This sits outside the null check, so it runs for any id whose class matched
				// Alignment, once the object has been released.
				if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
					NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
			}
			else if (entityId.ObjectClass == RXObject.GetClass(typeof(Profile)))
			{
				// GetObject with as yields null for an object that is not a Profile, and the using
				// statement then disposes nothing.
				using (Profile profile = ts.GetObject(entityId, OpenMode.ForRead) as Profile)
				{
					if (profile != null)
					{
						// The profile's report content needs its parent alignment, which is read
						// through profile.AlignmentId in the same transaction.
						using (Alignment alignment = ts.GetObject(profile.AlignmentId, OpenMode.ForRead) as Alignment)
						{
							getAlignmentReportContent(cvxItem, lStyle, ts, alignment, profile, ref objectTableContent, out profileObjectDataTable, ref timerObjectModified);

							List<List<List<string>>> adti = divideSubObjectTableIntoMultipleTables(profileObjectDataTable, tableStyle.MaximumRowsPerAcadTable);

							generateReportToAutoCADTablesForAlignmentsAndProfiles(
								ts, alignment, profile, cvxItem, acadBtr, titleCellText, local_reportTables,
								ref eTablePosX, ref eTablePosY, strMultiObjectString, acadTableStyleId,
								pushesDataToNextObjectTable, hasDataFromPreviousObjectTable, tableStyle, lStyle,
								objectTableContent, adti, objectTableInlineNotes);
						}
					}
				}

				if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
					NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
			}
		}

		/// <summary>
		/// Draws the assembly base table, then one of three groups of sub-object tables chosen by
		/// the SubObjectType value. Every table goes through the same position refs, so they appear
		/// in the order they are created.
		/// </summary>
		static void WriteAssemblyToAutoCADTables(
			 LayoutStyle lStyle
			, TableStyle tableStyle
			, string titleCellText
			, List<ObjectId> local_reportTables
			, ref double eTablePosX
			, ref double eTablePosY
			, string strMultiObjectString
			, Transaction ts
			, ObjectId acadTableStyleId
			, ref List<List<string>> objectTableContent
			, List<string> objectTableInlineNotes
			, CvxObjectSetItem cvxItem
			, ObjectId assembyId
			, bool pushesDataToNextObjectTable
			, bool hasDataFromPreviousObjectTable
			, BlockTableRecord acadBtr)
		{
			using (Assembly assy = ts.GetObject(assembyId, OpenMode.ForRead) as Assembly)
			{
				if (assy != null)
				{
					// When this object continues a previous object table, the shared multi-object
					// string takes the place of the assembly name in the caption.
					string tableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : assy.Name);
					// Collects the ids of every table drawn by this call. They are filtered and
					// appended to local_reportTables at the end.
					ObjectIdCollection docIds = new ObjectIdCollection();

					List<string[]> assemblyData;
					List<List<string[]>> subAssemblyData;
					List<CvxSubassembly> subAssemblies;
					// assemblyData holds one row per subassembly (or per reference or property
					// set, depending on the item). subAssemblyData holds parameter rows grouped
					// per subassembly.
					getAssemblyReportContent(cvxItem, lStyle, ts, assy, ref objectTableContent, out assemblyData, out subAssemblyData, out subAssemblies);

					// Only the base table uses the item's data-row layout; every sub-object table
					// below passes false.
					var USE_DATA_ROWS = cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows ? true : false;

					// The base table alone receives pushesDataToNextObjectTable and the inline
					// notes, and it is the one call here marked as not pre-filtered.
					docIds.Add(NetApi.GenerateReportTableInAutoCAD(
						USE_DATA_ROWS,
						ts,
						acadBtr,
						acadTableStyleId,
						objectTableContent,
						tableStyle,
						ref eTablePosX,
						ref eTablePosY,
						lStyle.AssemblyDataColumns,
						tableCaption,
						pushesDataToNextObjectTable,
						local_reportTables,
						CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes));

					// SubObjectType is reinterpreted as the assembly-specific enum. A value that
					// matches none of the cases falls to default, and only the base table is
					// drawn.
					var subObjectType = (CvxObjectSetItemSubObjectTypeForAssemblies)cvxItem.SubObjectType;

					switch (subObjectType)
					{
						case CvxObjectSetItemSubObjectTypeForAssemblies.SubAssemblies:
							// With no parameter groups, the subassembly rows are drawn as plain
							// tables, each limited to MaximumRowsPerAcadTable rows.
							if (subAssemblyData.Count == 0)
							{
								var subAssemblyDataTables = divideSubObjectTableIntoMultipleTables(assemblyData, tableStyle.MaximumRowsPerAcadTable);

								for (int i = 0; i < subAssemblyDataTables.Count; i++)
									docIds.Add(NetApi.GenerateReportTableInAutoCAD(
										 false
										, ts
										, acadBtr
										, acadTableStyleId
										, subAssemblyDataTables[i]
										, tableStyle
										, ref eTablePosX
										, ref eTablePosY
										, lStyle.SubassemblyDataColumns
										, tableCaption
										, false
										, local_reportTables
										, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							}
							else if (assemblyData.Count == subAssemblyData.Count)
							{
								// A row limit of 1 gives one slice per assemblyData row, so slice
								// i lines up with parameter group subAssemblyData[i]. That is why
								// this branch requires equal counts. If both lists are non-empty
								// but their counts differ, neither branch runs and no subassembly
								// tables are drawn.
								var subAssemblyDataTables = divideSubObjectTableIntoMultipleTables(assemblyData, 1);

								for (int i = 0; i < subAssemblyDataTables.Count; i++)
								{
									docIds.Add(NetApi.GenerateReportTableInAutoCAD(
										 false
										, ts
										, acadBtr
										, acadTableStyleId
										, subAssemblyDataTables[i]
										, tableStyle
										, ref eTablePosX
										, ref eTablePosY
										, lStyle.SubassemblyDataColumns
										, tableCaption
										, false
										, local_reportTables
										, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));

									// Each subassembly's parameters follow its own one-row table.
									// For example, 3 subassemblies whose parameters each split
									// into 2 slices give 3 × (1 + 2) = 9 tables, ordered row, its
									// parameters, next row.
									var paramDataTables = divideSubObjectTableIntoMultipleTables(subAssemblyData[i], tableStyle.MaximumRowsPerAcadTable);

									foreach (var dataTable in paramDataTables)
										docIds.Add(NetApi.GenerateReportTableInAutoCAD(
											false
											, ts
											, acadBtr
											, acadTableStyleId
											, dataTable
											, tableStyle
											, ref eTablePosX
											, ref eTablePosY
											, lStyle.SubassemblyParameterDataColumns
											, tableCaption
											, false
											, local_reportTables
											, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
								}
							}
							break;
						// Here assemblyData holds the corridor region references, drawn with their
						// own column set.
						case CvxObjectSetItemSubObjectTypeForAssemblies.AssemblyCorridorRegionReferences:
							{
								var assemblyDataTables = divideSubObjectTableIntoMultipleTables(assemblyData, tableStyle.MaximumRowsPerAcadTable);
								for (int i = 0; i < assemblyDataTables.Count; i++)
									docIds.Add(NetApi.GenerateReportTableInAutoCAD(
										 false
										, ts
										, acadBtr
										, acadTableStyleId
										, assemblyDataTables[i]
										, tableStyle
										, ref eTablePosX
										, ref eTablePosY
										, lStyle.AssemblyCorridorReferenceDataColumns
										, tableCaption
										, false
										, local_reportTables
										, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
								break;
							}
						// The same assemblyData slicing as above, drawn with the property-set
						// column set.
						case CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets:
							var adti3 = divideSubObjectTableIntoMultipleTables(assemblyData, tableStyle.MaximumRowsPerAcadTable);
							foreach (var dataTable in adti3)
								docIds.Add(NetApi.GenerateReportTableInAutoCAD(
									 false
									, ts
									, acadBtr
									, acadTableStyleId
									, dataTable
									, tableStyle
									, ref eTablePosX
									, ref eTablePosY
									, lStyle.PropertySetDataColumns
									, tableCaption
									, false
									, local_reportTables
									, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							break;
						default:
							break;
					}

					// Only ids that pass IsValidObjectId are added to local_reportTables.
					foreach (ObjectId id in docIds)
					{
						if (NetApi.IsValidObjectId(id))
							local_reportTables.Add(id);
					}

					// This is checked after the sub-object tables, so the notes row comes after
					// all tables drawn for this object.
					if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
						NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
				}
			}
		}

		/// <summary>
		/// Same flow as the assembly writer, with a single list of sub-object rows. The three
		/// sub-object cases reuse the same slices and differ only in their column set. Unlike the
		/// other writers, the base table is drawn with CvxUsingPreFilteredData.Yes.
		/// </summary>
		static void WriteSubassemblyToAutoCADTables(
			 LayoutStyle lStyle
			, TableStyle tableStyle
			, string titleCellText
			, List<ObjectId> local_reportTables
			, ref double eTablePosX
			, ref double eTablePosY
			, string strMultiObjectString
			, Transaction ts
			, ObjectId acadTableStyleId
			, ref List<List<string>> objectTableContent
			, List<string> objectTableInlineNotes
			, CvxObjectSetItem cvxItem
			, ObjectId subassemblyId
			, bool pushesDataToNextObjectTable
			, bool hasDataFromPreviousObjectTable
			, BlockTableRecord acadBtr)
		{
			using (Subassembly subassy = ts.GetObject(subassemblyId, OpenMode.ForRead) as Subassembly)
			{
				if (subassy != null)
				{
					string tableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : subassy.Name);
					ObjectIdCollection docIds = new ObjectIdCollection();

					List<string[]> objectDataTable;
					// Note the argument order: ts comes before cvxItem here, unlike the other
					// content helpers.
					getBaseSubassemblyReportContent(ts, cvxItem, subassy, ref objectTableContent, out objectDataTable, lStyle);
					// The slicing happens before the base table is drawn. It does not depend on
					// the base table, so the order has no effect on the output.
					List<List<List<String>>> foundBaseSubassemblyTable = divideSubObjectTableIntoMultipleTables(objectDataTable, tableStyle.MaximumRowsPerAcadTable);

					var USE_DATA_ROWS = cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows ? true : false;

					docIds.Add(NetApi.GenerateReportTableInAutoCAD(
						USE_DATA_ROWS,
						ts,
						acadBtr,
						acadTableStyleId,
						objectTableContent,
						tableStyle,
						ref eTablePosX,
						ref eTablePosY,
						lStyle.BaseSubassemblyDataColumns,
						tableCaption,
						pushesDataToNextObjectTable,
						local_reportTables,
						CvxUsingPreFilteredData.Yes, lStyle, objectTableInlineNotes));

					// An unmatched SubObjectType value reaches default, leaving only the base
					// table.
					var subObjectType = (CvxObjectSetItemSubObjectTypeForBaseSubassemblies)cvxItem.SubObjectType;

					switch (subObjectType)
					{
						case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.SubassemblyParams:
							foreach (var baseSubassemblyTableSlice in foundBaseSubassemblyTable)
								docIds.Add(NetApi.GenerateReportTableInAutoCAD(
									 false
									, ts
									, acadBtr
									, acadTableStyleId
									, baseSubassemblyTableSlice
									, tableStyle
									, ref eTablePosX
									, ref eTablePosY
									, lStyle.BaseSubassemblyParameterDataColumns
									, tableCaption
									, false
									, local_reportTables
									, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							break;
						case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.CorridorRegionReferences:
							foreach (var baseSubassemblyTableSlice in foundBaseSubassemblyTable)
								docIds.Add(NetApi.GenerateReportTableInAutoCAD(
									 false
									, ts
									, acadBtr
									, acadTableStyleId
									, baseSubassemblyTableSlice
									, tableStyle
									, ref eTablePosX
									, ref eTablePosY
									, lStyle.BaseSubassemblyCorridorReferenceDataColumns
									, tableCaption
									, false, local_reportTables
									, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							break;
						case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets:
							foreach (var baseSubassemblyTableSlice in foundBaseSubassemblyTable)
								docIds.Add(NetApi.GenerateReportTableInAutoCAD(
									 false
									, ts
									, acadBtr
									, acadTableStyleId
									, baseSubassemblyTableSlice
									, tableStyle
									, ref eTablePosX
									, ref eTablePosY
									, lStyle.PropertySetDataColumns
									, tableCaption
									, false
									, local_reportTables
									, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							break;
						default:
							break;
					}

					foreach (ObjectId id in docIds)
					{
						if (NetApi.IsValidObjectId(id))
							local_reportTables.Add(id);
					}

					if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
						NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
				}
			}
		}

		/// <summary>
		/// Feeds part of the corridor data into the base table and the rest into sub-object tables.
		/// Baseline, feature line and feature point data fill objectTableContent; corridorLineData
		/// and corridorPointData drive the tables chosen by SubObjectType.
		/// </summary>
		static void WriteCorridorToAutoCADTables(
			 LayoutStyle lStyle
			, TableStyle tableStyle
			, string titleCellText
			, List<ObjectId> local_reportTables
			, ref double eTablePosX
			, ref double eTablePosY
			, string strMultiObjectString
			, Transaction ts
			, ObjectId acadTableStyleId
			, ref List<List<string>> objectTableContent
			, List<string> objectTableInlineNotes
			, CvxObjectSetItem cvxItem
			, ObjectId corridorId
			, bool pushesDataToNextObjectTable
			, bool hasDataFromPreviousObjectTable
			, BlockTableRecord acadBtr)
		{
			using (Autodesk.Civil.DatabaseServices.Corridor corridor = ts.GetObject(corridorId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor)
			{
				if (corridor != null)
				{
					// As in the other writers, a continuation caption uses strMultiObjectString in
					// place of the corridor name.
					string tableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : corridor.Name);
					ObjectIdCollection docIds = new ObjectIdCollection();

					string[] baselineData;
					List<string[]> featureLineData;
					List<List<string[]>> featurePointData;
					List<string[]> corridorLineData;
					List<List<string[]>> corridorPointData;
					// All five outputs come from one pass over the corridor baselines.
					getCorridorBaselineReportContent(cvxItem, lStyle, ts, corridor, out baselineData, out featureLineData, out featurePointData, out corridorLineData, out corridorPointData);

					// This must run before the base table is drawn, because it appends the
					// baseline rows to objectTableContent, which that call reads.
					addCorridorBaselineRowsToBaseObjectTable(cvxItem, lStyle, baselineData, featureLineData, featurePointData, ref objectTableContent);

					var USE_DATA_ROWS = cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows ? true : false;

					docIds.Add(NetApi.GenerateReportTableInAutoCAD(
						USE_DATA_ROWS,
						ts,
						acadBtr,
						acadTableStyleId,
						objectTableContent,
						tableStyle,
						ref eTablePosX,
						ref eTablePosY,
						lStyle.CorridorRegionDataColumns,
						tableCaption,
						pushesDataToNextObjectTable, local_reportTables,
						CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes));

					// FeatureLines and PropertySets are the only handled values; any other value
					// draws just the base table.
					var subObjectType = (CvxObjectSetItemSubObjectTypeForCorridors)cvxItem.SubObjectType;

					switch (subObjectType)
					{
						case CvxObjectSetItemSubObjectTypeForCorridors.FeatureLines:
							// With no point groups, the line rows are drawn as plain tables sliced
							// by the row limit.
							if (corridorPointData.Count == 0)
							{
								var featureLineDataTables = divideSubObjectTableIntoMultipleTables(corridorLineData, tableStyle.MaximumRowsPerAcadTable);

								for (int i = 0; i < featureLineDataTables.Count; i++)
									docIds.Add(NetApi.GenerateReportTableInAutoCAD(
										 false
										, ts
										, acadBtr
										, acadTableStyleId
										, featureLineDataTables[i]
										, tableStyle
										, ref eTablePosX
										, ref eTablePosY
										, lStyle.CorridorLineDataColumns
										, tableCaption
										, false
										, local_reportTables
										, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							}
							else if (corridorLineData.Count == corridorPointData.Count)
							{
								// A limit of 1 pairs slice i with corridorPointData[i], so each
								// line's one-row table is followed by its point tables. If the
								// counts are non-zero and unequal, this case draws nothing.
								var featureLineDataTables = divideSubObjectTableIntoMultipleTables(corridorLineData, 1);

								for (int i = 0; i < featureLineDataTables.Count; i++)
								{
									docIds.Add(NetApi.GenerateReportTableInAutoCAD(
										 false
										, ts
										, acadBtr
										, acadTableStyleId
										, featureLineDataTables[i]
										, tableStyle
										, ref eTablePosX
										, ref eTablePosY
										, lStyle.CorridorLineDataColumns
										, tableCaption
										, false
										, local_reportTables
										, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));

									// The points of line i are sliced independently, so a long
									// point list spreads over several tables that all share the
									// corridor caption.
									var pointDataTables = divideSubObjectTableIntoMultipleTables(corridorPointData[i], tableStyle.MaximumRowsPerAcadTable);

									foreach (var dataTable in pointDataTables)
										docIds.Add(NetApi.GenerateReportTableInAutoCAD(
											 false
											, ts
											, acadBtr
											, acadTableStyleId
											, dataTable
											, tableStyle
											, ref eTablePosX
											, ref eTablePosY
											, lStyle.CorridorPointDataColumns
											, tableCaption
											, false
											, local_reportTables
											, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
								}
							}
							break;
						case CvxObjectSetItemSubObjectTypeForCorridors.PropertySets:
							// For property sets the rows also come from corridorLineData, drawn
							// with the property-set columns.
							var adti3 = divideSubObjectTableIntoMultipleTables(corridorLineData, tableStyle.MaximumRowsPerAcadTable);
							foreach (var dataTable in adti3)
								docIds.Add(NetApi.GenerateReportTableInAutoCAD(
									 false
									, ts
									, acadBtr
									, acadTableStyleId
									, dataTable
									, tableStyle
									, ref eTablePosX
									, ref eTablePosY
									, lStyle.PropertySetDataColumns
									, tableCaption
									, false
									, local_reportTables
									, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							break;
						default:
							break;
					}

					// Only ids accepted by IsValidObjectId reach local_reportTables.
					foreach (ObjectId id in docIds)
					{
						if (NetApi.IsValidObjectId(id))
							local_reportTables.Add(id);
					}

					if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
						NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
				}
			}
		}

		/// <summary>
		/// Adds a property-set filter, parsed from cvxItem.RawFilterString, to the usual flow. The
		/// filter is used when gathering content and, in the PropertySets case, to build a longer
		/// caption.
		/// </summary>
		static void WritePointGroupToAutoCADTables(
			 LayoutStyle lStyle
			, TableStyle tableStyle
			, string titleCellText
			, List<ObjectId> local_reportTables
			, ref double eTablePosX
			, ref double eTablePosY
			, string strMultiObjectString
			, Transaction ts
			, ObjectId acadTableStyleId
			, ref List<List<string>> objectTableContent
			, List<string> objectTableInlineNotes
			, CvxObjectSetItem cvxItem
			, ObjectId pointGroupId
			, bool pushesDataToNextObjectTable
			, bool hasDataFromPreviousObjectTable
			, BlockTableRecord acadBtr)
		{
			using (PointGroup pointGroup = ts.GetObject(pointGroupId, OpenMode.ForRead) as PointGroup)
			{
				if (pointGroup != null)
				{
					CvxPropertySetFilter filter;
					// The filter is filled through an out parameter and passed to
					// getPointGroupReportContent, so the point rows come back already filtered.
					// This is why every sub-object table is marked pre-filtered.
					CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out filter);

					// Kept in a variable because the PropertySets case rebuilds the caption from
					// it.
					string groupName = pointGroup.Name;
					string tableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : groupName);
					ObjectIdCollection docIds = new ObjectIdCollection();

					List<string[]> objectDataTable;
					// cvxItem.ComparedId is passed through unchanged to the content helper.
					getPointGroupReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, pointGroup, ref objectTableContent, out objectDataTable, filter);

					List<List<List<string>>> foundObjectTable = divideSubObjectTableIntoMultipleTables(objectDataTable, tableStyle.MaximumRowsPerAcadTable);

					// The comparison already yields a bool, the same value the other writers
					// compute with a ternary.
					var USE_DATA_ROWS = cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows;

					docIds.Add(NetApi.GenerateReportTableInAutoCAD(
						 USE_DATA_ROWS
						, ts
						, acadBtr
						, acadTableStyleId
						, objectTableContent
						, tableStyle
						, ref eTablePosX
						, ref eTablePosY
						, lStyle.PointGroupDataColumns
						, tableCaption
						, pushesDataToNextObjectTable
						, local_reportTables
						, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes));

					var subObjectType = (CvxObjectSetItemSubObjectTypeForPointGroups)cvxItem.SubObjectType;

					switch (subObjectType)
					{
						case CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints:
							foreach (var foundObjectSlice in foundObjectTable)
								docIds.Add(NetApi.GenerateReportTableInAutoCAD(
									 false
									, ts
									, acadBtr
									, acadTableStyleId
									, foundObjectSlice
									, tableStyle
									, ref eTablePosX
									, ref eTablePosY
									, lStyle.CogoPointDataColumns
									, tableCaption
									, false
									, local_reportTables
									, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							break;
						case CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets:
							// The caption becomes "name | type: subname", with both parts from the
							// filter for the PointGroup base type. This rebuilt caption replaces
							// the one from above, even when the object continues a previous table.
							groupName = string.Format("{0} | {1}: {2}", groupName, filter.GetSubObjectType(CvxBaseObjectType.PointGroup), filter.GetSubObjectName(CvxBaseObjectType.PointGroup, strMultiObjectString));

							tableCaption = CvxUtilities.GetActualTableCaption(titleCellText, groupName);
							foreach (var foundObjectSlice in foundObjectTable)
								docIds.Add(NetApi.GenerateReportTableInAutoCAD(
									 false
									, ts
									, acadBtr
									, acadTableStyleId
									, foundObjectSlice
									, tableStyle
									, ref eTablePosX
									, ref eTablePosY
									, lStyle.PropertySetDataColumns
									, tableCaption
									, false
									, local_reportTables
									, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							break;
						default:
							break;
					}

					foreach (ObjectId id in docIds)
					{
						if (NetApi.IsValidObjectId(id))
							local_reportTables.Add(id);
					}

					// Uses the same standalone test as the other writers: both flags false.
					if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
						NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
				}
			}
		}

		/// <summary>
		/// Reads a site feature line through getSiteFeatureLineReportContent and draws its base
		/// table. Its points or property sets follow, sliced by the row limit and differing only in
		/// their column set.
		/// </summary>
		static void WriteFeaturelineToAutoCADTables(
			 LayoutStyle lStyle
			, TableStyle tableStyle
			, string titleCellText
			, List<ObjectId> local_reportTables
			, ref double eTablePosX
			, ref double eTablePosY
			, string strMultiObjectString
			, Transaction ts
			, ObjectId acadTableStyleId
			, ref List<List<string>> objectTableContent
			, List<string> objectTableInlineNotes
			, CvxObjectSetItem cvxItem
			, ObjectId featurelineId
			, bool pushesDataToNextObjectTable
			, bool hasDataFromPreviousObjectTable
			, BlockTableRecord acadBtr)
		{
			using (FeatureLine featureline = ts.GetObject(featurelineId, OpenMode.ForRead) as FeatureLine)
			{
				if (featureline != null)
				{
					string tableCaption = CvxUtilities.GetActualTableCaption(titleCellText, hasDataFromPreviousObjectTable ? strMultiObjectString : featureline.Name);
					ObjectIdCollection docIds = new ObjectIdCollection();

					List<string[]> objectDataTable;
					// Like the point-group helper, this one receives cvxItem.ComparedId along with
					// the feature line.
					getSiteFeatureLineReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, featureline, ref objectTableContent, out objectDataTable);

					// The same slices serve both sub-object cases. An empty row list is passed on
					// to divideSubObjectTableIntoMultipleTables, and whether any sub-object tables
					// result depends on that method.
					List<List<List<string>>> adti = divideSubObjectTableIntoMultipleTables(objectDataTable, tableStyle.MaximumRowsPerAcadTable);
					var USE_DATA_ROWS = cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows ? true : false;

					docIds.Add(NetApi.GenerateReportTableInAutoCAD(
						 USE_DATA_ROWS
						, ts
						, acadBtr
						, acadTableStyleId
						, objectTableContent
						, tableStyle
						, ref eTablePosX
						, ref eTablePosY
						, lStyle.SiteFeatureLineDataColumns
						, tableCaption
						, pushesDataToNextObjectTable
						, local_reportTables
						, CvxUsingPreFilteredData.No, lStyle, objectTableInlineNotes));

					// Values other than Points and PropertySets fall to default, leaving only the
					// base table.
					var subObjectType = (CvxObjectSetItemSubObjectTypeForSiteFeatureLines)cvxItem.SubObjectType;

					switch (subObjectType)
					{
						case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points:
							foreach (var dataTable in adti)
								docIds.Add(NetApi.GenerateReportTableInAutoCAD(
									 false
									, ts
									, acadBtr
									, acadTableStyleId
									, dataTable
									, tableStyle
									, ref eTablePosX
									, ref eTablePosY
									, lStyle.SiteFeatureLinePointDataColumns
									, tableCaption
									, false
									, local_reportTables
									, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							break;
						case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets:
							foreach (var dataTable in adti)
								docIds.Add(NetApi.GenerateReportTableInAutoCAD(
									 false
									, ts
									, acadBtr
									, acadTableStyleId
									, dataTable
									, tableStyle
									, ref eTablePosX
									, ref eTablePosY
									, lStyle.PropertySetDataColumns
									, tableCaption
									, false
									, local_reportTables
									, CvxUsingPreFilteredData.Yes, lStyle, new List<string>()));
							break;
						default:
							break;
					}

					// Filtering by IsValidObjectId keeps only valid ids in local_reportTables.
					foreach (ObjectId id in docIds)
					{
						if (NetApi.IsValidObjectId(id))
							local_reportTables.Add(id);
					}

					if (!pushesDataToNextObjectTable && !hasDataFromPreviousObjectTable)
						NetApi.AddNotesRowToAutoCADTables(ts, cvxItem, tableStyle, local_reportTables, ref eTablePosY);
				}
			}
		}
	}

}
