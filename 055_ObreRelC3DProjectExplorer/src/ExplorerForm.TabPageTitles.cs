/*
 * Relabels the sub-object tab pages of the explorer form with a localized category name and a
 * count, and fills the alignment list with alignments and their profiles. Each set...TabPageTitles
 * method takes counts already computed by its caller, formats them through the
 * "UI_CategoryName_And_Count_0_1" resource (or "EXUI_0_Filtered_1_2" when a filter is active), and
 * passes the text to setTabPageLabel together with a fixed number per tab. The alignment variant
 * is the exception: it opens its own read transaction on the active drawing and counts entities,
 * PIs, superelevation critical stations, cant curves and profile items itself, gated by the form's
 * bl_..._NeedsUpdating flags. A helper maps the selected primary tab to its list view and selected
 * item name, and the list-fill routine builds every row in memory before handing them to
 * CvxListViewTools in one final update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DataShortcuts;
using acApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;

using ObreRel.C3D.ProjectExplorer;

namespace ObreRel.C3D.ProjectExplorer
{
	internal partial class ExplorerForm: Form
	{
		/// <summary>
		/// The stations and property-set labels are always set from the arguments. The other six
		/// labels are recomputed only when doClearValues is false and a matching NeedsUpdating flag
		/// is set; otherwise they keep their current text. Counts start at zero, so a missing
		/// selection, an alignment with no entities or a profile of another type labels its tabs
		/// with 0 rather than skipping them.
		/// </summary>
		private void setAlignmentTabPageTitles(int stationCount, int propertySets, bool doClearValues)
		{
			// station tab page
			setAlignmentStationsTabPageTitle(stationCount);

			// Alignment Design Entities tab page
			int alignmentEntities = 0;

			// Alignment PIs tab page
			int alignmentPis = 0;
			
			// Profile Design Entities tab page
			int profileEntities = 0;

			// Profile PVIs tab page
			int profilePvis = 0;

			// Superelevation Critical Stations tab page
			int superelevationEntities = 0;

			// Cant Curves For Alignment tab page
			int cantCurvesForAlignment = 0;

			// only continue with updating the tabs if we're supposed to
			if (!doClearValues)
			{
				// The transaction is only read from and is disposed without Commit, so nothing
				// opened through it is changed.
				using (Transaction myT = acApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
				{
					// The stations flag also opens this block even though the stations label was
					// already set from stationCount; these flags are only read here, never reset.
					if (bl_tabAlignmentStations_NeedsUpdating || bl_tabAlignmentDesignEntities_NeedsUpdating ||
						bl_tabAlignmentDesignPIs_NeedsUpdating || bl_tabSuperelevation_NeedsUpdating || bl_tabCantCurves_NeedsUpdating)
					{
						// The alignment is taken from whichever item is selected in lvAlignments.
						Alignment myAlignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(myT, lvAlignments, false);
						// Counting needs at least one entity; an empty or unselected alignment
						// leaves all four counts at 0, but the four labels below are still
						// rewritten.
						if (myAlignment != null && myAlignment.Entities.Count > 0)
						{
							alignmentEntities = NetApi.GetSubEntityCountFromAlignment(myT, myAlignment);
							// Example: a station set holding 3 PI stations gives a PI tab count of
							// 5.
							alignmentPis = myAlignment.GetStationSet(StationTypes.Sta3DPI).Length + 2; // plus 2 (since technically alignment will have a start-pi and end-pi)
							superelevationEntities = myAlignment.SuperelevationCriticalStations.Count;
							// timerObjectModified is passed by ref, so the called method may
							// change the form's field.
							cantCurvesForAlignment = NetApi.GetCANTCurvesCountFromAlignment(myT, myAlignment, ref timerObjectModified);
						}

						// sub entities
						setTabPageLabel(tPageAlignmentDesignSubEntities, 141, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_AlignmentEntities"), alignmentEntities.ToString()));
						// pis
						setTabPageLabel(tPageAlignmentDesignPIs, 148, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_AlignmentPIs"), alignmentPis.ToString()));
						// SE crit station
						setTabPageLabel(tPageSuperelevation, 145, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_SuperelevationCurves"), superelevationEntities.ToString()));
						// Cant Curves
						setTabPageLabel(tPageCantCurves, 58, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_CantCurves"), cantCurvesForAlignment.ToString()));
					}

					// profile sub entities count tab
					if (bl_tabProfileDesignEntities_NeedsUpdating || bl_tabProfileDesignPVIs_NeedsUpdating)
					{
						// The profile is read from the same lvAlignments selection, since profile
						// rows live in that list too.
						Profile myProfile = CvxListViewTools.GetProfileForReadFromSelectedListItem(myT, lvAlignments, false);

						if (myProfile != null)
						{
							// Only FG and File profiles are counted; any other type leaves both
							// profile tabs at 0.
							if (myProfile.ProfileType == ProfileType.FG || myProfile.ProfileType == ProfileType.File)
							{
								if (myProfile.Entities.Count > 0)
								{
									// The entity count comes from NetApi's ordered id list rather
									// than from myProfile.Entities.Count, which is only used as
									// the non-empty check.
									profileEntities = NetApi.GetOrderedProfileEntityIds(myProfile).Count;
									profilePvis = myProfile.PVIs.Count;
								}
							}
						}

						// sub entities
						setTabPageLabel(tPageProfileDesignEntities, 141, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_ProfileEntities"), profileEntities.ToString()));
						// pvis
						setTabPageLabel(tPageProfileDesignPVIs, 146, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_ProfilePVIs"), profilePvis.ToString()));
					}
				}
			}

			// property sets
			setTabPageLabel(tPageAlignmentPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.AlignmentOrProfile), propertySets.ToString()));
		}

		/// <summary>
		/// Sets the stations label alone from the supplied count; setAlignmentTabPageTitles calls
		/// it first, before any other label.
		/// </summary>
		private void setAlignmentStationsTabPageTitle(int stationCount)
		{
			setTabPageLabel(tPageAlignmentStations, 51, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_AlignmentStations"), stationCount.ToString()));
		}

		/// <summary>
		/// This and the following set...TabPageTitles methods read nothing from the drawing: each
		/// label gets a caller-supplied count. The property-set label takes its category text from
		/// CvxLocalize for the object type instead of a UITP resource.
		/// </summary>
		private void setAssemblyTabPageTitles(int subassemblyCount, int associatedCorridorRegionCount, int propertySetCount)
		{
			setTabPageLabel(tPageSubassemblies, 4, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_Subassemblies"), subassemblyCount.ToString()));
			// The corridor-references tab is given 0 as its number argument, as is the base
			// subassembly references tab below.
			setTabPageLabel(tPageAssemblyCorridorRefs, 0, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_AssemblyCorridorRefs"), associatedCorridorRegionCount.ToString()));
			setTabPageLabel(tPageAssemblyPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Assembly), propertySetCount.ToString()));
		}

		/// <summary>
		/// Subassembly parameters, corridor-region references and property sets, each labelled from
		/// the matching argument.
		/// </summary>
		private void setBaseSubassemblyTabPageTitles(int paramsCount, int regionCount, int propertySetCount)
		{
			setTabPageLabel(tPageBaseSubassemblyParams, 4, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_SubassemblyParams"), paramsCount.ToString()));
			setTabPageLabel(tPageBaseSubassemblyRefs, 0, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_AssemblyCorridorRefs"), regionCount.ToString()));
			setTabPageLabel(tPageBaseSubassemblyPsets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Subassembly), propertySetCount.ToString()));
		}

		/// <summary>
		/// Baselines, feature lines and property sets of the selected corridor, labelled from the
		/// supplied counts.
		/// </summary>
		private void setCorridorTabPageTitles(int baselineCount, int featureLineCount, int propertySetCount)
		{
			setTabPageLabel(tPageCorridorBaselines, 5, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_CorridorBaselines"), baselineCount.ToString()));
			setTabPageLabel(tPageCorridorFeaturelines, 16, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_CorridorFeatureLines"), featureLineCount.ToString()));
			setTabPageLabel(tPageCorridorPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Corridor), propertySetCount.ToString()));
		}

		/// <summary>
		/// The points label switches format on isFilterApplied; the property-set label is always
		/// written.
		/// </summary>
		private void setPointGroupTabPageTitles(int pointCount, int filterCount, bool isFilterApplied, int pSetCount)
		{
			// point count
			if (isFilterApplied)
			{
				// The filtered format gets three values: category, filtered count, total. Example:
				// filterCount 40 and pointCount 250 fill placeholders 1 and 2 with "40" and "250".
				setTabPageLabel(tPagePoints, 13, string.Format(Localizer.GetString("EXUI_0_Filtered_1_2"), Localizer.GetString("UITP_CogoPoints"), filterCount.ToString(), pointCount.ToString()));
			}
			else
			{
				setTabPageLabel(tPagePoints, 13, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_CogoPoints"), pointCount.ToString()));
			}
			setTabPageLabel(tPageCogoPointPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.PointGroup), pSetCount.ToString()));
		}

		/// <summary>
		/// Same filtered or plain switch as the point group, applied to the triangles tab.
		/// </summary>
		private void setTINSurfaceTabPageTitles(int triangleCount, int filterCount, bool isFilterApplied, int propertySetCount)
		{
			// triangle count
			if (isFilterApplied)
			{
				setTabPageLabel(tPageTriangles, 150, string.Format(Localizer.GetString("EXUI_0_Filtered_1_2"), Localizer.GetString("UITP_Triangles"), filterCount.ToString(), triangleCount.ToString()));
			}
			else
			{
				setTabPageLabel(tPageTriangles, 150, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_Triangles"), triangleCount.ToString()));
			}
			// A negative propertySetCount, such as -1, leaves the surface property-set tab text as
			// it was.
			if (propertySetCount >= 0)
			{
				setTabPageLabel(tPageSurfacePropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Surface), propertySetCount.ToString()));
			}
		}
		/// <summary>
		/// Writes to the same tPageTriangles tab as the TIN variant, but with the Cells category
		/// and a different number argument; triangleCount here holds the count shown for cells.
		/// </summary>
		private void setGRIDSurfaceTabPageTitles(int triangleCount, int filterCount, bool isFilterApplied, int propertySetCount)
		{
			// grid surface cell count
			if (isFilterApplied)
			{
				setTabPageLabel(tPageTriangles, 149, string.Format(Localizer.GetString("EXUI_0_Filtered_1_2"), Localizer.GetString("UITP_Cells"), filterCount.ToString(), triangleCount.ToString()));
			}
			else
			{
				setTabPageLabel(tPageTriangles, 149, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_Cells"), triangleCount.ToString()));
			}
			// Same guard as the TIN variant: a negative count skips the property-set label.
			if (propertySetCount >= 0)
			{
				setTabPageLabel(tPageSurfacePropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Surface), propertySetCount.ToString()));
			}
		}

		/// <summary>
		/// Feature line points and property sets, both from caller counts.
		/// </summary>
		private void setSiteFeatureLineTabPageTitles(int pointCount, int propertySetCount)
		{
			setTabPageLabel(tPageFeaturelinePoints, 51, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_SiteFeatureLinePoints"), pointCount.ToString()));
			setTabPageLabel(tPageFeatureLinePropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.SiteFeatureLine), propertySetCount.ToString()));
		}

		/// <summary>
		/// Parcel segments and property sets, both from caller counts.
		/// </summary>
		private void setParcelTabPageTitles(int segmentCount, int propertySetCount)
		{
			setTabPageLabel(tPageSegments, 124, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_ParcelSegments"), segmentCount.ToString()));
			setTabPageLabel(tPageParcelPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.SiteParcel), propertySetCount.ToString()));
		}

		/// <summary>
		/// Flow path segments, boundary points and property sets of a catchment.
		/// </summary>
		private void setCatchmentTabPageTitles(int flowSegmentCount, int bdryPointCount, int propertySetCount)
		{
			setTabPageLabel(tPageCatchmentSegments, 179, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_FlowPathSegments"), flowSegmentCount.ToString()));
			setTabPageLabel(tPageCatchmentBoundary, 178, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_CatchmentBdryPoints"), bdryPointCount.ToString()));
			setTabPageLabel(tPageCatchmentPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.Catchment), propertySetCount.ToString()));
		}

		/// <summary>
		/// intervalCount is what the pipe run tab shows next to its category.
		/// </summary>
		private void setPipeNetworkTabPageTitles(int structureCount, int pipeCount, int intervalCount, int pSetCount)
		{
			setTabPageLabel(tPageStructures, 35, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_Structures"), structureCount.ToString()));
			setTabPageLabel(tPagePipes, 34, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_Pipes"), pipeCount.ToString()));
			setTabPageLabel(tPagePipeRun, 126, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_PipeRun"), intervalCount.ToString()));
			setTabPageLabel(tPageNetworkPartPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.PipeNetwork), pSetCount.ToString()));
		}

		/// <summary>
		/// Pipes, fittings, appurtenances, pipe run intervals and property sets, each labelled from
		/// its own argument.
		/// </summary>
		private void setPressureNetworkTabPageTitles(int pipeCount, int fittingCount, int appurtenanceCount, int intervalCount, int propertySetCount)
		{
			setTabPageLabel(tPagePressurePipes, 154, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_Pressure_Pipes"), pipeCount.ToString()));
			setTabPageLabel(tPagePressureFittings, 155, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_Fittings"), fittingCount.ToString()));
			setTabPageLabel(tPagePressureAppurtenances, 156, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_Appurtenances"), appurtenanceCount.ToString()));
			setTabPageLabel(tPagePressurePipeRun, 153, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_PipeRun"), intervalCount.ToString()));
			setTabPageLabel(tPagePressurePartPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.PressureNetwork), propertySetCount.ToString()));
		}

		private void setSampleLineGroupTabPageTitles(int sampleLineCount, int sectionPointCount, int propertySetCount)
		{
			setTabPageLabel(tPageSampleLines, 37, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_SampleLines"), sampleLineCount.ToString()));
			setTabPageLabel(tPageSampleLinePoints, 51, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_SampleLinePoints"), sectionPointCount.ToString()));
			// As with surfaces, a negative count leaves the sample-line property-set tab
			// untouched.
			if (propertySetCount >= 0)
			{
				setTabPageLabel(tPageSampleLinePropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.SampleLineGroup), propertySetCount.ToString()));
			}
		}

		/// <summary>
		/// The references tab shows objectCount, but the filter dropdown below shows the number of
		/// rows currently in lvPropertySetRefs, so the two can differ.
		/// </summary>
		private void setPropertySetDefTabPageTitles(int objectCount)
		{
			setTabPageLabel(tPagePropertySetRefs, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_PropertySetReferences"), objectCount.ToString()));
			
			// set the tab count (and category filter count)
			if ((PropertySetRefType)ddPropertySetRefsFilter.Tag != PropertySetRefType.None)
			{
				// Only runs when the dropdown Tag is not PropertySetRefType.None; the Tag must
				// hold a PropertySetRefType, or the unboxing cast throws.
				ddPropertySetRefsFilter.Text = string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetRefTypeToCategoryString((PropertySetRefType)ddPropertySetRefsFilter.Tag), lvPropertySetRefs.Items.Count);
			}

			// can't edit the refs on a read-only property set def
			bool propertySetIsEditable = false;
			// Writability is checked only with exactly one definition selected; zero or several
			// leave propertySetIsEditable false, which disables removal.
			if (lvPropertySetDefs.SelectedItems.Count == 1)
			{
				propertySetIsEditable = NetApi.GetPropertySetDefinitionIsWriteable((ObjectId)lvPropertySetDefs.SelectedItems[0].Tag);
			}
			// Removal needs at least one selected reference and a writable definition; & on two
			// bools evaluates both sides, with the same result as &&.
			btnPSetRefRemove.Enabled = lvPropertySetRefs.SelectedItems.Count > 0 & propertySetIsEditable;
		}

		private void setBlockTabPageTitles(int referencesCount, int attributesCount, int pSetCount)
		{
			setTabPageLabel(tPageBlockRefs, 66, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_BlockReferences"), referencesCount.ToString()));
			setTabPageLabel(tPageBlockAttribs, 66, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_BlockAttributes"), attributesCount.ToString()));
			// pSetCount is passed as an int; string.Format renders it like the ToString calls used
			// elsewhere.
			setTabPageLabel(tPageBlockRefPropertySets, 166, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), CvxLocalize.PropertySetAssignmentTypeToString(CvxBaseObjectType.BlockTableRecord), pSetCount));
		}

		/// <summary>
		/// Both refs are reset first, so the caller gets null and an empty name when the selected
		/// tab is none of the listed primary pages. The checks are separate ifs rather than
		/// else-if; since SelectedTab equals one page at most, at most one assignment happens.
		/// </summary>
		private void getLastSelectedPrimaryObjectAndListViewItem(ref ListView listView, ref string selectedListItemName)
		{
			listView = null;
			selectedListItemName = string.Empty;

			if (tCtrlExplorerForm.SelectedTab == tPageAlignments)
			{
				listView = lvAlignments;
			}
			if (tCtrlExplorerForm.SelectedTab == tPageAssemblies)
			{
				listView = lvAssemblies;
			}
			if (tCtrlExplorerForm.SelectedTab == tPageBaseSubassemblies)
			{
				listView = lvBaseSubassemblies;
			}
			if (tCtrlExplorerForm.SelectedTab == tPageCorridors)
			{
				listView = lvCorridors;
			}
			if (tCtrlExplorerForm.SelectedTab == tPagePointGroups)
			{
				listView = lvPointGroups;
			}
			if (tCtrlExplorerForm.SelectedTab == tPageSurfaces)
			{
				listView = lvSurfaces;
			}
			if (tCtrlExplorerForm.SelectedTab == tPageFeatureLines)
			{
				listView = lvSiteFeaturelines;
			}
			if (tCtrlExplorerForm.SelectedTab == tPageParcels)
			{
				listView = lvParcels;
			}
			if (tCtrlExplorerForm.SelectedTab == tPageCatchments)
			{
				listView = lvCatchments;
			}
			if (tCtrlExplorerForm.SelectedTab == tPagePipeNetworks)
			{
				listView = lvPipeNetworks;
			}
			if (tCtrlExplorerForm.SelectedTab == tPagePressureNetworks)
			{
				listView = lvPressureNetworks;
			}
			if (tCtrlExplorerForm.SelectedTab == tPageSampleLineGroups)
			{
				listView = lvSampleLineGroups;
			}
			if (tCtrlExplorerForm.SelectedTab == tPagePropertySetDefs)
			{
				listView = lvPropertySetDefs;
			}
			if (tCtrlExplorerForm.SelectedTab == tPageBlocks)
			{
				listView = lvBlockTableRecords;
			}
			if (tCtrlExplorerForm.SelectedTab == tPageObjectSets)
			{
				listView = lvObjectSets;
			}
			if (listView != null)
			{
				// The selected item name is read only once a list view was found.
				selectedListItemName = CvxListViewTools.GetSelectedItemNameFromLv(listView);
			}
		}

		/// <summary>
		/// Returns the content type kept in the list view's Tag, or CvxListViewContentType.Null
		/// when Tag is null. A Tag of another type fails the unboxing cast. It is static and
		/// touches no form state.
		/// </summary>
		private static CvxListViewContentType updateLastClickedLvForLayoutOptionsForm(ListView listView)
		{
			if (listView.Tag != null)
			{
				return (CvxListViewContentType)listView.Tag;
			}
			return CvxListViewContentType.Null;
		}

		#region primary objects

		/// <summary>
		/// Builds all rows, alignments in alphanumeric name order, each followed by its own
		/// profiles in name order, inside one read transaction, then finalizes the list once after
		/// the transaction closes. mySite limits the alignments to one site; null means the whole
		/// drawing.
		/// </summary>
		private void fillAlignmentsListView(ListView myContentLv, TabControl subObjectTabCtrl, StatusStrip statusStrip, bool rebuildColumns, Site mySite, string[] selectedObjectHandles, ContextMenuStrip myMenu, bool honorProfileDisplayFilters, LayoutStyle lStyle, bool isEditable)
		{
			CivilDocument civDoc = CivilApplication.ActiveDocument;
			// Without an active Civil document nothing is cleared or filled.
			if (civDoc == null) return;

			// Sub-object lists are cleared before any rows are built.
			CvxListViewTools.ClearSubObjectListViews(subObjectTabCtrl, lStyle, totalsImage);

			// set this lv up for a generic update
			int[] fillListViewIndexMap = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.AlignmentDataColumns, false, CvxListViewContentType.AlignmentsAndProfiles, isEditable, statusStrip, lStyle, totalsImage);
			// Rows collect here and reach the list view only through
			// FinalizeListViewContentUpdate.
			List<ListViewItem> contentLvItems = new List<ListViewItem>();
			// Keyed by ObjectId, this holds each row's property strings, stops a profile id from
			// being added twice, and its count decides the empty-list viewer reset at the end.
			Dictionary<ObjectId, string[]> alignmentsStringDict = new Dictionary<ObjectId, string[]>();

			// get the needed object
			using (Transaction myT = acApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				// add the limiting option here for sites
				ObjectIdCollection ids = (mySite == null) ? civDoc.GetAlignmentIds() : mySite.GetAlignmentIds();

				// manually sort the alignments since for some reason the sort order that comes from the C3D API doesn't check for letters being case-sensitive
				SortedDictionary<string, ObjectId> alignmentIdDict = new SortedDictionary<string, ObjectId>(new CvxAlphanumericStringComparer());
				// Invalid ids and non-alignment objects are skipped; for duplicate names the first
				// id is kept and later same-named alignments get no row.
				foreach (ObjectId id in ids)
				{
					if (NetApi.IsValidObjectId(id))
					{
						using (Alignment myAlignment = myT.GetObject(id, OpenMode.ForRead) as Alignment)
						{
							if (myAlignment != null)
							{
								if (!alignmentIdDict.ContainsKey(myAlignment.Name))
								{
									alignmentIdDict.Add(myAlignment.Name, id);
								}
							}
						}
					}
				}

				// SortedDictionary values enumerate in comparer order, so rows follow the
				// alphanumeric name order.
				foreach (ObjectId id in alignmentIdDict.Values)
				{
					if (NetApi.IsValidObjectId(id))
					{
						using (Alignment myAlignment = myT.GetObject(id, OpenMode.ForRead) as Alignment)
						{
							// we need to save this until profiles and profile views are filled later
							string[] propertiesString = NetApi.GetAlignmentPropertiesByObjectId(myT, myAlignment, lStyle);
							// Alignment rows pass 0 as the first argument and the handle text as
							// the item name; profile rows below pass 1.
							ListViewItem alignmentLvItem = CvxListViewTools.CreateItemForConfigurableListView(0, NetApi.SetImageIndexByAlignmentType(myT, myAlignment, true), id, propertiesString, preferencesStyle, lStyle.AlignmentDataColumns, myAlignment.IsReferenceObject, myAlignment.Handle.ToString(), fillListViewIndexMap);

							// A fresh empty list is passed for each row.
							applyAlignmentViolationsToListViewItem(myT, myAlignment, alignmentLvItem, new List<string>());

							alignmentsStringDict.Add(id, propertiesString);
							contentLvItems.Add(alignmentLvItem);

							// now fill the profiles associated with this alignment
							SortedDictionary<string, ObjectId> profileDict = new SortedDictionary<string, ObjectId>(new CvxAlphanumericStringComparer()); // otherwise it sorts improperly using C3D API
							// Profiles of this alignment are gathered into their own name-sorted
							// dictionary; duplicate profile names keep the first id.
							foreach (ObjectId pId in myAlignment.GetProfileIds())
							{
								if (NetApi.IsValidObjectId(pId))
								{
									using (Profile myProfile = myT.GetObject(pId, OpenMode.ForRead) as Profile)
									{
										if (myProfile != null)
										{
											// before adding the profile, check to see if we shouldn't add some of these profile types
											if (honorProfileDisplayFilters)
											{
												// With honorProfileDisplayFilters, a profile whose
												// type is switched off in preferencesStyle is
												// skipped by the continue; types not listed always
												// pass. && binds tighter than ||, so each type is
												// paired with its own flag.
												if (myProfile.ProfileType == ProfileType.CorridorFeature && !preferencesStyle.ShowCorridorProfiles ||
													myProfile.ProfileType == ProfileType.CurbReturnProfile && !preferencesStyle.ShowCurbReturnProfiles ||
													myProfile.ProfileType == ProfileType.FG && !preferencesStyle.ShowFgProfiles ||
													myProfile.ProfileType == ProfileType.EG && !preferencesStyle.ShowEgProfiles ||
													myProfile.ProfileType == ProfileType.Superimposed && !preferencesStyle.ShowSuperimposedProfiles ||
													myProfile.ProfileType == ProfileType.OffsetProfile && !preferencesStyle.ShowOffsetProfiles ||
													myProfile.ProfileType == ProfileType.File && !preferencesStyle.ShowFileProfiles)
												{
													continue;
												}
											}
											if (!profileDict.ContainsKey(myProfile.Name))
											{
												profileDict.Add(myProfile.Name, pId);
											}
										}
									}
								}
							}

							// they should be sorted alphabetically now
							foreach (ObjectId pId in profileDict.Values)
							{
								// fill in the profile data
								using (Profile myProfile = myT.GetObject(pId, OpenMode.ForRead) as Profile)
								{
									if (myProfile != null)
									{
										// A profile id already present gets no second row.
										if (!alignmentsStringDict.ContainsKey(pId))
										{
											string[] profileLvItems = NetApi.GetProfilePropertiesByObjectId(myT, myAlignment, myProfile, lStyle);
											int imgIndex = NetApi.SetImageIndexByProfileType(myT, myProfile, true);
											// Profile rows take their item name from
											// setListViewItemNameByProfileType rather than a
											// handle.
											ListViewItem profileLvItem = CvxListViewTools.CreateItemForConfigurableListView(1, imgIndex, pId, profileLvItems, preferencesStyle, lStyle.AlignmentDataColumns, myProfile.IsReferenceObject, setListViewItemNameByProfileType(myProfile), fillListViewIndexMap);

											applyProfileViolationsToListViewItem(myT, myAlignment, myProfile, profileLvItem, new List<string>());

											alignmentsStringDict.Add(pId, profileLvItems);
											contentLvItems.Add(profileLvItem);
										}
									}
								}
							}
							// Emptied so each alignment starts its profile collection afresh.
							profileDict.Clear();
						}
					}
				}
				// The id collection is disposed only after both loops are done with it.
				ids.Dispose();
				alignmentIdDict.Clear();
			}

			// help update any user settings column widths
			CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, contentLvItems, false, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, myMenu, lStyle.AlignmentDataColumns, lStyle, statusStrip, totalsImage);

			// profile view
			if (alignmentsStringDict.Count == 0 && myContentLv == lvAlignments)
			{
				// When nothing was filled and the target is lvAlignments itself, the profile
				// viewer is zoomed to extents from the current length and elevation fields. Its
				// drag point is reset to the viewer center, then it is redrawn; other target list
				// views skip this.
				CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(pBoxProfileView, preferencesStyle.ProfileViewScaleExaggeration, profileView_AlignmentLength, 100, profileView_MinElevation, profileView_MaxElevation, ref profileView_HorizontalScale, ref profileView_VerticalScale);
				profileView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxProfileView.Width, pBoxProfileView.Height);
				redrawProfileView(profileView_DragCoords, false);
			}
		}
		#endregion
	}
}
