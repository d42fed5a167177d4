/*
 * Represents one entry of an object set. It pairs a drawing ObjectId with a raw filter string, a
 * sub-object type, two table layouts, notes, a compared object id and violation notes. The base
 * object type is never stored: it is looked up through NetApi from the ObjectId each time it is
 * read, and most other derived flags and strings depend on it. The string helpers build one
 * display row. When the owning set is an exporting action, many cells become the not-applicable
 * text. WriteToAcadNOD appends the stored state to a result buffer in a fixed order, and Copy
 * duplicates the state with its own violations array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Telerik.WinControls.UI;

using ObreRel.C3D.ProjectExplorer.EditableParams;

namespace ObreRel.C3D.ProjectExplorer
{
	#region CvxObjectSetItem

	internal class CvxObjectSetItem : IDisposable
	{
		#region Members.

		/// <summary>
		/// initialize applies these defaults to every new item. Because neither layout is None,
		/// UseObjectTable and UseSubObjectTable both start out true.
		/// </summary>
		internal const BaseObjectTableLayout DefaultBaseObjectLayout = BaseObjectTableLayout.UseDataColumns;
		internal const SubObjectTableLayout DefaultSubObjectLayout = SubObjectTableLayout.UseDataColumns;

		#endregion // Members.

		#region IDisposable members.

		/// <summary>
		/// Guards Dispose(bool) so that a second call does nothing.
		/// </summary>
		private bool disposed = false;
		
		/// <summary>
		/// Dispose of all unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Dispose of all unmanaged resources.
		/// </summary>
		/// <param name="disposing">true if derived from IDisposable.Dispose, otherwise false.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Repeated calls return here and leave the values reset by the first call in place.
			if (this.disposed) 
				return;

			// Only the managed branch resets state. After it runs, ObjectId is ObjectId.Null, so
			// any later read of BaseObjectType queries a null id. RawFilterString, Notes and both
			// layouts are left unchanged.
			if (disposing)
			{
				// Dispose managed resources
				
				this.ObjectId = ObjectId.Null;
				this.ComparedId = ObjectId.Null;
				this.Violations = new string[0];
				this.SubObjectType = 0;
			}
			
			// Set in both branches, so Dispose(false) also blocks any later reset.
			this.disposed = true;
		}

		#endregion // IDisposable members.

		#region Properties.

		/// <summary>
		/// The drawing object this item refers to. BaseObjectType, the parent name and the surface
		/// check in SubObjectTypeToString all derive from it on each access.
		/// </summary>
		internal ObjectId ObjectId { get; set; }

		/// <summary>
		/// Stores the item object filtering string and converts it into proper
		/// object and property set filters when needed.
		/// </summary>
		internal string RawFilterString { get; set; }

		/// <summary>
		/// Stores the notes for this item in the markup file.
		/// </summary>
		internal string Notes { get; set; }
		
		/// <summary>
		/// Gets the base object type of the item.
		/// </summary>
		internal CvxBaseObjectType BaseObjectType { get { return NetApi.GetBaseObjectTypeByObjectId(this.ObjectId); } }

		/// <summary>
		/// Converts the item base object type into a string.
		/// </summary>
		internal string BaseObjectTypeToString
		{
			get
			{
				// The localizer takes a list of ids, so the single ObjectId is wrapped in a
				// one-element list.
				var myObjectIdList = new List<ObjectId>() { this.ObjectId };
				return CvxLocalize.BaseObjectEnumToString(this.BaseObjectType, myObjectIdList);
			}
		}

		/// <summary>
		/// Checks if the item uses cant data.
		/// </summary>
		internal bool IsUsingCantData
		{
			get
			{
				// All three conditions must hold. For example, an alignment with
				// SubObjectTableLayout None returns false whatever SubObjectType holds.
				return this.BaseObjectType == CvxBaseObjectType.AlignmentOrProfile 
					&& this.UseSubObjectTable
					&& this.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.CantCurves;
			}
		}

		/// <summary>
		/// Checks if the item uses a sample line group filter.
		/// </summary>
		internal bool IsUsingSampleLineGroupFilter
		{
			get
			{
				// Returning early skips opening a transaction for items that cannot carry a sample
				// line group filter.
				if (this.BaseObjectType != CvxBaseObjectType.AlignmentOrProfile || !this.UseSubObjectTable)
					return false;

				bool hasSampleLineGroupFilter;
				// Reads from the active document's database, so an active document must exist when
				// this property is read.
				var database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				// The transaction is never committed; it only serves the read-only parse and ends
				// when the using block closes.
				using (var ts = database.TransactionManager.StartTransaction())
				{
					// Parses the whole alignment filter string, but only sampleLineGroupId is used
					// afterwards. The parsed flag is overwritten on the next statement.
					CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(ts, this.RawFilterString,
						out hasSampleLineGroupFilter, out double staStart, out double staEnd,
						out CvxPropertySetFilter propFilter, out CvxAlignmentPiFilter piFilter,
						out ObjectId sampleLineGroupId);

					// Returns true only for the SampleLineTable sub-object type together with a
					// valid group id parsed from the filter. The parser's own flag is discarded.
					hasSampleLineGroupFilter = this.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SampleLineTable
						&& NetApi.IsValidObjectId(sampleLineGroupId);
				}

				return hasSampleLineGroupFilter;
			}
		}

		/// <summary>
		/// Checks if the item supports compared objects.
		/// </summary>
		internal bool HasComparedObjectSupport
		{
			get
			{
				// Nine base types are listed. Assembly, Subassembly, Surface, Catchment and
				// PropertySetDefinition give false, which makes GetComparedName return an empty
				// string and GetParameterIndexes override the compared-object column.
				return this.BaseObjectType == CvxBaseObjectType.AlignmentOrProfile ||
					this.BaseObjectType == CvxBaseObjectType.Corridor ||
					this.BaseObjectType == CvxBaseObjectType.PointGroup ||
					this.BaseObjectType == CvxBaseObjectType.SiteFeatureLine ||
					this.BaseObjectType == CvxBaseObjectType.SiteParcel ||
					this.BaseObjectType == CvxBaseObjectType.PipeNetwork ||
					this.BaseObjectType == CvxBaseObjectType.PressureNetwork ||
					this.BaseObjectType == CvxBaseObjectType.BlockTableRecord ||
					this.BaseObjectType == CvxBaseObjectType.SampleLineGroup;
			}
		}

		/// <summary>
		/// True when property sets apply at either the base-object or the sub-object level for the
		/// current type pair. HasFilteringSupport relies on it.
		/// </summary>
		internal bool IsPropertySetBasedSubObjectType
		{
			get
			{
				return CvxObjectSetUtilities.ArePropertySetsAtBaseObjectLevel(this.BaseObjectType, this.SubObjectType) ||
						CvxObjectSetUtilities.ArePropertySetsAtSubObjectLevel(this.BaseObjectType, this.SubObjectType);
			}
		}

		/// <summary>
		/// How this integer is read depends on BaseObjectType: SubObjectTypeToString and
		/// FilterToString interpret it per base type, casting to that type's enum where they pass
		/// an enum. It is 0 after construction and after Dispose.
		/// </summary>
		internal int SubObjectType { get; set; }
		
		internal bool IsReferenceObject { get; set; }

		/// <summary>
		/// Derived from the layout, so setting ObjectTableLayout to None is the only way to turn
		/// the object table off.
		/// </summary>
		internal bool UseObjectTable { get { return this.ObjectTableLayout != BaseObjectTableLayout.None; } }

		internal bool UseSubObjectTable { get { return this.SubObjectTableLayout != SubObjectTableLayout.None; } }

		/// <summary>
		/// Gets or sets the compared object ID.
		/// </summary>
		internal ObjectId ComparedId { get; set; }

		/// <summary>
		/// Gets or sets the violations notes
		/// </summary>
		internal string[] Violations { get; set; }

		/// <summary>
		/// Persisted as an Int32 by WriteToAcadNOD.
		/// </summary>
		internal BaseObjectTableLayout ObjectTableLayout { get; set; }

		internal SubObjectTableLayout SubObjectTableLayout { get; set; }

		#endregion // Properties.

		#region Constructors.

		internal CvxObjectSetItem(ObjectId oId, string strFilter)
		{
			this.initialize(oId, strFilter);
		}

		#endregion // Constructors.

		#region Private functions.

		/// <summary>
		/// Sets every stored property. Violations starts as an empty array rather than null, so
		/// Copy can enumerate it straight away.
		/// </summary>
		private void initialize(ObjectId oId, string strFilter)
		{
			this.ObjectId = oId;
			this.RawFilterString = strFilter;
			this.SubObjectType = 0;
			this.IsReferenceObject = false;
			this.ObjectTableLayout = DefaultBaseObjectLayout;
			this.SubObjectTableLayout = DefaultSubObjectLayout;
			this.Notes = string.Empty;
			this.ComparedId = ObjectId.Null;
			this.Violations = new string[] { };
		}

		#endregion // Private functions.

		#region Internal functions.

		/// <summary>
		/// Violations are copied into a new array, so changing the copy's array does not affect
		/// this item; the strings themselves are shared.
		/// </summary>
		internal CvxObjectSetItem Copy()
		{
			var myStrList = new List<string>();
			
			foreach (var strValue in this.Violations)
				myStrList.Add(strValue);

			// The object initializer runs after the constructor, so these values overwrite the
			// defaults set by initialize.
			return new CvxObjectSetItem(this.ObjectId, this.RawFilterString)
			{
				SubObjectType = this.SubObjectType,
				IsReferenceObject = this.IsReferenceObject,
				ObjectTableLayout = this.ObjectTableLayout,
				SubObjectTableLayout = this.SubObjectTableLayout,
				Notes = this.Notes,
				Violations = myStrList.ToArray(),
				ComparedId = this.ComparedId
			};
		}

		/// <summary>
		/// Appends eight values in this order: object soft pointer, filter text, sub-object type,
		/// object layout, sub-object layout, compared-object handle text, notes and set index. Code
		/// that reads them back must use the same order. IsReferenceObject and Violations are not
		/// written.
		/// </summary>
		internal void WriteToAcadNOD(ResultBuffer myRb, int objectSetIndex)
		{
			myRb.Add(new TypedValue((int)DxfCode.SoftPointerId, this.ObjectId));
			myRb.Add(new TypedValue((int)DxfCode.Text, this.RawFilterString));
			myRb.Add(new TypedValue((int)DxfCode.Int32, this.SubObjectType));
			myRb.Add(new TypedValue((int)DxfCode.Int32, System.Convert.ToInt32(this.ObjectTableLayout)));
			myRb.Add(new TypedValue((int)DxfCode.Int32, System.Convert.ToInt32(this.SubObjectTableLayout)));
			// The compared object is stored as handle text rather than as a pointer entry.
			myRb.Add(new TypedValue((int)DxfCode.Text, this.ComparedId.Handle.ToString()));
			myRb.Add(new TypedValue((int)DxfCode.Text, this.Notes));
			myRb.Add(new TypedValue((int)DxfCode.Int32, objectSetIndex));
		}

		internal bool HasFilteringSupport(CvxObjectSet cvxObjectSet)
		{
			// Only the alignment/profile clause and the property-set clause depend on the export
			// flag. A corridor with BaseBaselines, for example, still returns true during an
			// export.
			if ((this.BaseObjectType == CvxBaseObjectType.AlignmentOrProfile && !cvxObjectSet.IsExportingAction) ||
				(this.BaseObjectType == CvxBaseObjectType.Corridor && this.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForCorridors.BaseBaselines) ||
				(this.BaseObjectType == CvxBaseObjectType.PipeNetwork && this.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PartsList) ||
				(this.BaseObjectType == CvxBaseObjectType.PressureNetwork && this.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PartsList) ||
				(this.BaseObjectType == CvxBaseObjectType.PropertySetDefinition && this.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPropertySetDefs.Definition) ||
				(this.IsPropertySetBasedSubObjectType && !cvxObjectSet.IsExportingAction))
			{
				return true;
			}

			return false;
		}

		internal int[] GetParameterIndexes(CvxObjectSet cvxObjectSet, DataColumnCollection dataColumns)
		{
			// Cloned so that the overrides below do not change the array held by the shared column
			// collection.
			int[] myParamIndexes = (int[])dataColumns.FilteredParameterIndexes.Clone();

			// Without filtering support, the ContentFilter parameter is overridden with None.
			if (!this.HasFilteringSupport(cvxObjectSet)) CvxListViewTools.OverrideEditableParameter(ref myParamIndexes, (int)ObjectSetItemParams.ContentFilter, (int)ObjectSetItemParams.None);
			// The compared-object parameter is overridden when the base type has no comparison
			// support or the set is exporting.
			if (!this.HasComparedObjectSupport || cvxObjectSet.IsExportingAction) CvxListViewTools.OverrideEditableParameter(ref myParamIndexes, (int)ObjectSetItemParams.ComparedObject, (int)ObjectSetItemParams.None);

			// During an export, both table-layout parameters and notes are also overridden,
			// matching the not-applicable text the string helpers return for those cells.
			if (cvxObjectSet.IsExportingAction)
			{
				CvxListViewTools.OverrideEditableParameter(ref myParamIndexes, (int)ObjectSetItemParams.UseObjectTable, (int)ObjectSetItemParams.None);
				CvxListViewTools.OverrideEditableParameter(ref myParamIndexes, (int)ObjectSetItemParams.UseSubObjectTable, (int)ObjectSetItemParams.None);
				CvxListViewTools.OverrideEditableParameter(ref myParamIndexes, (int)ObjectSetItemParams.Notes, (int)ObjectSetItemParams.None);
			}

			return myParamIndexes;
		}

		internal string SubObjectTypeToString()
		{
			// BaseObjectType is evaluated once for the switch. Any base type without a case
			// returns an empty string.
			switch (this.BaseObjectType)
			{
				case CvxBaseObjectType.AlignmentOrProfile:
					return CvxLocalize.ObjectSetItemSubObjectTypeForAlignmentsAndProfilesEnumToText(this.SubObjectType);

				case CvxBaseObjectType.Assembly:
					return CvxLocalize.ObjectSetItemSubObjectTypeForAssembliesEnumToText(this.SubObjectType);

				case CvxBaseObjectType.Subassembly:
					return CvxLocalize.ObjectSetItemSubObjectTypeForSubassembliesEnumToText(this.SubObjectType);

				case CvxBaseObjectType.Corridor:
					return CvxLocalize.ObjectSetItemSubObjectTypeForCorridorsEnumToText(this.SubObjectType);

				case CvxBaseObjectType.PointGroup:
					return CvxLocalize.ObjectSetItemSubObjectTypeForPointGroupEnumToText(this.SubObjectType);

				case CvxBaseObjectType.Surface:
					// Surface text also depends on whether the surface is cell-based, which is
					// queried from the ObjectId.
					var isCellBasedSurface = NetApi.IsCellBasedSurface(this.ObjectId);
					return CvxLocalize.ObjectSetItemSubObjectTypeForSurfacesEnumToText(this.SubObjectType, isCellBasedSurface);

				case CvxBaseObjectType.SiteFeatureLine:
					return CvxLocalize.ObjectSetItemSubObjectTypeForSiteFeatureLinesEnumToText(this.SubObjectType);

				case CvxBaseObjectType.SiteParcel:
					return CvxLocalize.ObjectSetItemSubObjectTypeForParcelsEnumToText(this.SubObjectType);

				case CvxBaseObjectType.Catchment:
					return CvxLocalize.ObjectSetItemSubObjectTypeForCatchmentsEnumToText(this.SubObjectType);

				case CvxBaseObjectType.PipeNetwork:
					return CvxLocalize.ObjectSetItemSubObjectTypeForPipeNetworksEnumToText(this.SubObjectType);

				case CvxBaseObjectType.PressureNetwork:
					return CvxLocalize.ObjectSetItemSubObjectTypeForPressureNetworksEnumToText(this.SubObjectType);
				
				case CvxBaseObjectType.SampleLineGroup:
					return CvxLocalize.ObjectSetItemSubObjectTypeForSampleLineGroupsEnumToText(this.SubObjectType);
				
				case CvxBaseObjectType.BlockTableRecord:
					return CvxLocalize.ObjectSetItemSubObjectTypeForBlocksEnumToText(this.SubObjectType);

				case CvxBaseObjectType.PropertySetDefinition:
					return CvxLocalize.ObjectSetItemSubObjectTypeForPropertySetDefsEnumToText(this.SubObjectType);

				default:
					return string.Empty;
			}
		}

		internal string FilterToString(Transaction ts, CvxObjectSet cvxObjectSet, LayoutStyle lStyle)
		{
			// Stored in a local so that NetApi is queried only once.
			var myBaseObjectType = this.BaseObjectType;
			switch (myBaseObjectType)
			{
				case CvxBaseObjectType.AlignmentOrProfile:

					// The alignment parse yields the station range, property set filter, PI filter
					// and sample line group. All of them, plus the sub-object type, go to the
					// formatter.
					CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(ts, this.RawFilterString,
						out bool hasSampleLineGroupFilter, out double staStart, out double staEnd,
						out CvxPropertySetFilter propFilter, out CvxAlignmentPiFilter piFilter,
						out ObjectId sampleLineGroupId);

					return CvxObjectSetUtilities.AlignmentOrProfileItemFilterToString(ts, cvxObjectSet, hasSampleLineGroupFilter, staStart, staEnd,
						propFilter, piFilter, sampleLineGroupId, lStyle,
						(CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles)this.SubObjectType);
				
				case CvxBaseObjectType.Assembly:

					// Assemblies and several other types parse only a property set filter from the
					// raw string.
					CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out propFilter);
					return CvxObjectSetUtilities.AssemblyItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForAssemblies)this.SubObjectType, propFilter);

				case CvxBaseObjectType.Subassembly:

					CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out propFilter);
					return CvxObjectSetUtilities.BaseSubassemblyItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForBaseSubassemblies)this.SubObjectType, propFilter);

				case CvxBaseObjectType.Corridor:

					// The corridor parse also returns station indexes, version date indexes and an
					// override flag, but only the baseline names and the property filter reach the
					// text.
					CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(ts, this.RawFilterString, out string[] strBaselineNames,
						out int staStartIndex, out int staEndIndex, out int designVersionDateIndex, out int sampleLinesVersionDateIndex,
						out bool overrideSampleLines, out propFilter);
					return CvxObjectSetUtilities.CorridorItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForCorridors)this.SubObjectType, strBaselineNames, propFilter);
				
				case CvxBaseObjectType.PointGroup:
					
					CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out propFilter);
					return CvxObjectSetUtilities.PointGroupItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForPointGroups)this.SubObjectType, propFilter);

				case CvxBaseObjectType.Surface:

					CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out propFilter);
					return CvxObjectSetUtilities.SurfaceItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForSurfaces)this.SubObjectType, propFilter);

				case CvxBaseObjectType.SiteFeatureLine:

					CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out propFilter);
					return CvxObjectSetUtilities.SiteFeaturelineItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForSiteFeatureLines)this.SubObjectType, propFilter);

				case CvxBaseObjectType.SiteParcel:

					CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out propFilter);
					return CvxObjectSetUtilities.ParcelItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForParcels)this.SubObjectType, propFilter);

				case CvxBaseObjectType.Catchment:

					CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out propFilter);
					return CvxObjectSetUtilities.CatchmentItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForCatchments)this.SubObjectType, propFilter);
				
				case CvxBaseObjectType.PipeNetwork:

					// Two ruleset ids come from the pipe network filter. The sub-object type is
					// passed as a raw int, not an enum.
					CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, this.RawFilterString, out ObjectId pressurePipeRulesetId, out ObjectId structureRulesetId, out propFilter);
					return CvxObjectSetUtilities.PIpeNetworkItemFilterToString(ts, cvxObjectSet, pressurePipeRulesetId, structureRulesetId, this.SubObjectType, propFilter);
				
				case CvxBaseObjectType.PressureNetwork:

					CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts,	this.RawFilterString, out ObjectId pipeRulesetId, out propFilter);
					return CvxObjectSetUtilities.PressureNetworkItemFilterToString(ts, cvxObjectSet, pipeRulesetId, this.SubObjectType, propFilter);
				
				case CvxBaseObjectType.SampleLineGroup:

					CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out propFilter);
					return CvxObjectSetUtilities.SampleLineGroupItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForSampleLineGroups)this.SubObjectType, propFilter);
				
				case CvxBaseObjectType.BlockTableRecord:

					CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out propFilter);
					return CvxObjectSetUtilities.BlockItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForBlocks)this.SubObjectType, propFilter);

				case CvxBaseObjectType.PropertySetDefinition:

					// The property set definition filter also yields a reference type, which the
					// formatter receives.
					CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(this.RawFilterString, out PropertySetRefType refType,
						out propFilter);
					return CvxObjectSetUtilities.PropertySetDefItemFilterToString(cvxObjectSet, (CvxObjectSetItemSubObjectTypeForPropertySetDefs)this.SubObjectType,
						refType, propFilter);

				// Base types without a case produce an empty filter cell.
				default:
					return string.Empty;
			}
		}

		internal string[] ToArray(Transaction ts, CvxObjectSet cvxObjectSet, int itemIndex, string objectName, LayoutStyle lStyle)
		{
			// Builds the ten display cells in a fixed order, from the index and sanitized name
			// through to the notes. The given transaction is shared by the helpers that need one.
			var myStrArr = new[]
			{
				itemIndex.ToString(),
				SanitizeObjectName(objectName),
				this.GetParentName(ts),
				this.BaseObjectTypeToString,
				this.SubObjectTypeToString(),
				this.UseObjectTableToString(cvxObjectSet),
				this.UseSubObjectTableToString(cvxObjectSet),
				this.FilterToString(ts, cvxObjectSet, lStyle),
				this.GetComparedName(ts, cvxObjectSet),
				this.GetSanitizedNotes(cvxObjectSet, lStyle)
			};

			return myStrArr;
		}

		internal string GetComparedName(CvxObjectSet cvxObjectSet)
		{
			// This overload serves callers without a transaction. It opens an uncommitted one on
			// the active document's database.
			var publicDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (var ts = publicDb.TransactionManager.StartTransaction())
			{
				return this.GetComparedName(ts, cvxObjectSet);
			}
		}

		internal string GetComparedName(Transaction ts, CvxObjectSet cvxObjectSet)
		{
			// The export check comes first, so exports show the not-applicable text even for base
			// types that support comparison.
			if (cvxObjectSet.IsExportingAction)
			{
				return CvxStringConversions.strNotApplicable;
			}

			if (!this.HasComparedObjectSupport)
			{
				return string.Empty;
			}

			// If the converter yields no entity, strNone is returned. An entity with a null or
			// empty name gives strNoName. The using statement disposes the entity wrapper.
			using (Autodesk.Civil.DatabaseServices.Entity comparedItem = NetApi.ConvertObjectIdToEntity(ts, this.ComparedId))
			{
				if (comparedItem == null)
				{
					return CvxStringConversions.strNone;
				}

				return string.IsNullOrEmpty(comparedItem.Name) ? CvxStringConversions.strNoName : comparedItem.Name;
			}
		}

		internal static string SanitizeObjectName(string name)
		{
			// Null and empty both become strNoName; whitespace-only names pass through unchanged.
			if (string.IsNullOrEmpty(name))
			{
				return CvxStringConversions.strNoName;
			}

			return name;
		}

		internal string GetParentName(Transaction ts)
		{
			// Corridors show their own Civil 3D object name. Other types ask NetApi for a parent
			// name, passing strNone and strNoName as fallback texts.
			if (this.BaseObjectType == CvxBaseObjectType.Corridor)
			{
				return SanitizeObjectName(NetApi.GetCivil3DObjectNameByObjectId(this.ObjectId));
			}

			return NetApi.GetParentNameByObjectId(ts, this.ObjectId, CvxStringConversions.strNone, CvxStringConversions.strNoName);
		}

		internal string GetSanitizedNotes(CvxObjectSet cvxObjectSet, LayoutStyle lStyle)
		{
			if (cvxObjectSet.IsExportingAction)
			{
				return CvxStringConversions.strNotApplicable;
			}

			// Notes are sanitized according to the layout style before display.
			return NetApi.SanitizeDescriptionValue(this.Notes, lStyle);
		}

		internal string UseObjectTableToString(CvxObjectSet cvxObjectSet)
		{
			if (cvxObjectSet.IsExportingAction)
			{
				return CvxStringConversions.strNotApplicable;
			}

			return CvxLocalize.BaseObjectTableLayoutToString(this.ObjectTableLayout);
		}

		internal string UseSubObjectTableToString(CvxObjectSet cvxObjectSet)
		{
			if (cvxObjectSet.IsExportingAction)
			{
				return CvxStringConversions.strNotApplicable;
			}

			return CvxLocalize.SubObjectTableLayoutToString(this.SubObjectTableLayout);
		}

		#endregion // Internal functions.
	}

	#endregion // CvxObjectSetItem
}
