/*
 * Turns enum values used by the project explorer into display strings. Most methods are a single
 * switch that passes a fixed resource key to Localizer.GetString. Each method also has its own
 * fallback for values it does not list: an empty string, CvxStringConversions.strNone, an
 * "Unknown" key, a literal, or one of its listed cases. Two private helpers, surfaceTypesToString
 * and alignmentOrProfileTypesToString, read the given object ids from the active drawing's
 * database so that surface and alignment or profile selections get a more specific label.
 * BaseObjectEnumToString and PropertySetRefTypeToObjectTypeString call those helpers. The headless
 * selection and action modes each have two methods that use the same keys, one through GetString
 * and one through GetInvariantString.
 */
namespace ObreRel.C3D.ProjectExplorer
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Autodesk.AutoCAD.ApplicationServices.Core;
	using Autodesk.AutoCAD.DatabaseServices;
	using Autodesk.AutoCAD.Runtime;
	using Autodesk.Civil.ApplicationServices;
	using Autodesk.Civil.DatabaseServices;
	using Autodesk.Civil.DatabaseServices.Styles;
	using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
	using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

	/// <summary>
	/// Class containing helper functions to convert enums to localized text.
	/// </summary>
	internal static class CvxLocalize
	{
		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="pageSize">The enum value to convert.</param>
		/// <param name="unitSwitch">Unit switch (Metric or English).</param>
		/// <returns>The converted enum.</returns>
		internal static string PageSizesEnumToText( PageSize pageSize, PageUnit unitSwitch )
		{
			// Stays empty for any PageSize value that the chosen switch has no case for, so
			// callers can get a blank label rather than an exception.
			string pageSizeText = string.Empty;
			// Only PageUnit.Cm selects the metric key family. Every other unit value, Inches and
			// any value cast from an undefined integer included, takes the else branch and gets
			// the ENUM_PageSizeImperial_ keys. Example: (A4, Cm) gives "ENUM_PageSize_A4", while
			// (A4, Inches) gives "ENUM_PageSizeImperial_A4". Both switches list the same thirteen
			// page sizes, so the unit changes only which key family is used, never whether a size
			// has text.
			if ( unitSwitch == PageUnit.Cm )
				switch ( pageSize )
				{
					// In both key families, the key suffix is the PageSize member name. A member
					// added to PageSize returns an empty string here until it gets a case in this
					// switch and in the imperial one.
					case PageSize.Letter:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_Letter" );
						break;
					case PageSize.Legal:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_Legal" );
						break;
					case PageSize.Executive:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_Executive" );
						break;
					case PageSize.A3:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_A3" );
						break;
					case PageSize.A4:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_A4" );
						break;
					case PageSize.A5:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_A5" );
						break;
					case PageSize.B3:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_B3" );
						break;
					case PageSize.B4:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_B4" );
						break;
					case PageSize.B5:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_B5" );
						break;
					case PageSize.Folio:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_Folio" );
						break;
					case PageSize.Quarto:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_Quarto" );
						break;
					case PageSize.Statement:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_Statement" );
						break;
					case PageSize.Tabloid:
						pageSizeText = Localizer.GetString( "ENUM_PageSize_Tabloid" );
						break;
				}
			else
				switch ( pageSize )
				{
					// The imperial switch lists its cases in a different order from the metric
					// one. Case order has no effect on matching in a C# switch, so both switches
					// map the same members.
					case PageSize.A3:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_A3" );
						break;
					case PageSize.A4:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_A4" );
						break;
					case PageSize.A5:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_A5" );
						break;
					case PageSize.B3:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_B3" );
						break;
					case PageSize.B4:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_B4" );
						break;
					case PageSize.B5:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_B5" );
						break;
					case PageSize.Executive:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_Executive" );
						break;
					case PageSize.Folio:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_Folio" );
						break;
					case PageSize.Legal:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_Legal" );
						break;
					case PageSize.Letter:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_Letter" );
						break;
					case PageSize.Quarto:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_Quarto" );
						break;
					case PageSize.Statement:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_Statement" );
						break;
					case PageSize.Tabloid:
						pageSizeText = Localizer.GetString( "ENUM_PageSizeImperial_Tabloid" );
						break;
				}

			return pageSizeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="columnAlignment">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string HorizontalAlignmentEnumToText( HorizontalAlignment columnAlignment )
		{
			// Unlike most methods here, the default case gives an explicit Unknown key rather than
			// an empty string. Any HorizontalAlignment value other than Left, Right or Center,
			// including an integer cast to the enum, still yields a visible label.
			string columnAlignmentText = string.Empty;
			switch ( columnAlignment )
			{
				case HorizontalAlignment.Left:
					columnAlignmentText = Localizer.GetString( "ENUM_HorizontalAlignment_Left" );
					break;
				case HorizontalAlignment.Right:
					columnAlignmentText = Localizer.GetString( "ENUM_HorizontalAlignment_Right" );
					break;
				case HorizontalAlignment.Center:
					columnAlignmentText = Localizer.GetString( "ENUM_HorizontalAlignment_Center" );
					break;
				default:
					columnAlignmentText = Localizer.GetString( "ENUM_HorizontalAlignment_Unknown" );
					break;
			}

			return columnAlignmentText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="borderWidth">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string BorderWidthEnumToText( TableBorderWidth borderWidth )
		{
			// Nine widths map to keys whose suffix spells the point size, with an underscore in
			// place of the decimal point. For example, ThreeQuarterPoint gives
			// "ENUM_TableBorderWidth_0_75pt" and TwoPointTwoFivePoint gives
			// "ENUM_TableBorderWidth_2_25pt". Any other value returns an empty string.
			var borderWidthText = string.Empty;

			switch ( borderWidth )
			{
				case TableBorderWidth.QuarterPoint:
					borderWidthText = Localizer.GetString( "ENUM_TableBorderWidth_0_25pt" );
					break;
				case TableBorderWidth.HalfPoint:
					borderWidthText = Localizer.GetString( "ENUM_TableBorderWidth_0_5pt" );
					break;
				case TableBorderWidth.ThreeQuarterPoint:
					borderWidthText = Localizer.GetString( "ENUM_TableBorderWidth_0_75pt" );
					break;
				case TableBorderWidth.OnePoint:
					borderWidthText = Localizer.GetString( "ENUM_TableBorderWidth_1pt" );
					break;
				case TableBorderWidth.OnePointFivePoint:
					borderWidthText = Localizer.GetString( "ENUM_TableBorderWidth_1_5pt" );
					break;
				case TableBorderWidth.TwoPointTwoFivePoint:
					borderWidthText = Localizer.GetString( "ENUM_TableBorderWidth_2_25pt" );
					break;
				case TableBorderWidth.ThreePoint:
					borderWidthText = Localizer.GetString( "ENUM_TableBorderWidth_3pt" );
					break;
				case TableBorderWidth.FourPointFivePoint:
					borderWidthText = Localizer.GetString( "ENUM_TableBorderWidth_4_5pt" );
					break;
				case TableBorderWidth.SixPoint:
					borderWidthText = Localizer.GetString( "ENUM_TableBorderWidth_6pt" );
					break;
			}

			return borderWidthText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="borderWidth">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string AcadLineWeightEnumToText( LineWeight borderWidth )
		{
			var borderWidthText = string.Empty;

			// The default label is stacked with ByLayer. Any LineWeight without its own case, such
			// as an integer the enum does not define, is shown as ByLayer rather than as an empty
			// string. Placing default in the middle of the switch does not change matching,
			// because C# tests every case label before falling back to default.
			switch ( borderWidth )
			{
				case LineWeight.ByBlock:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_ByBlock" );
					break;
				case LineWeight.ByLayer:
				default:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_ByLayer" );
					break;
				case LineWeight.ByLineWeightDefault:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_Default" );
					break;
				// In the fixed weights, the three digits of the member name are hundredths of a
				// millimetre, and the key spells them out as millimetres. For example,
				// LineWeight053 gives "ENUM_LineWeight_0_53mm" and LineWeight211 gives
				// "ENUM_LineWeight_2_11mm".
				case LineWeight.LineWeight000:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_00mm" );
					break;
				case LineWeight.LineWeight005:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_05mm" );
					break;
				case LineWeight.LineWeight009:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_09mm" );
					break;
				case LineWeight.LineWeight013:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_13mm" );
					break;
				case LineWeight.LineWeight015:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_15mm" );
					break;
				case LineWeight.LineWeight018:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_18mm" );
					break;
				case LineWeight.LineWeight020:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_20mm" );
					break;
				case LineWeight.LineWeight025:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_25mm" );
					break;
				case LineWeight.LineWeight030:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_30mm" );
					break;
				case LineWeight.LineWeight035:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_35mm" );
					break;
				case LineWeight.LineWeight040:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_40mm" );
					break;
				case LineWeight.LineWeight050:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_50mm" );
					break;
				case LineWeight.LineWeight053:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_53mm" );
					break;
				case LineWeight.LineWeight060:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_60mm" );
					break;
				case LineWeight.LineWeight070:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_70mm" );
					break;
				case LineWeight.LineWeight080:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_80mm" );
					break;
				case LineWeight.LineWeight090:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_0_90mm" );
					break;
				case LineWeight.LineWeight100:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_1_00mm" );
					break;
				case LineWeight.LineWeight106:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_1_06mm" );
					break;
				case LineWeight.LineWeight120:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_1_20mm" );
					break;
				case LineWeight.LineWeight140:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_1_40mm" );
					break;
				case LineWeight.LineWeight158:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_1_58mm" );
					break;
				case LineWeight.LineWeight200:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_2_00mm" );
					break;
				case LineWeight.LineWeight211:
					borderWidthText = Localizer.GetString( "ENUM_LineWeight_2_11mm" );
					break;
			}

			return borderWidthText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="orient">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string PageOrientationEnumToText( PageOrientation orient )
		{
			// Only Landscape and Portrait get text. Any other PageOrientation value leaves this
			// empty string as the result.
			string pageOrientationText = string.Empty;
			if ( orient == PageOrientation.Landscape )
			{
				pageOrientationText = Localizer.GetString( "ENUM_PageOrientation_Landscape" );
			}
			else if ( orient == PageOrientation.Portrait )
			{
				pageOrientationText = Localizer.GetString( "ENUM_PageOrientation_Portrait" );
			}

			return pageOrientationText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="units">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string PageUnitsEnumToText( PageUnit units )
		{
			string pageUnitsText = string.Empty;
			// Only Cm and Inches are listed, and other values return an empty string.
			// PageSizesEnumToText behaves differently: it treats every unit except Cm as imperial
			// rather than blanking it.
			switch ( units )
			{
				case PageUnit.Cm:
					pageUnitsText = Localizer.GetString( "ENUM_PageUnits_cm" );
					break;
				case PageUnit.Inches:
					pageUnitsText = Localizer.GetString( "ENUM_PageUnits_inches" );
					break;
			}

			return pageUnitsText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="baseObjectType">The enum value to convert.</param>
		/// <param name="objectIds">The object Ids.</param>
		/// <returns>The converted enum.</returns>
		internal static string BaseObjectEnumToString( CvxBaseObjectType baseObjectType, List<ObjectId> objectIds )
		{
			// Stays empty for any CvxBaseObjectType without a case below.
			string baseObjectTypeText = string.Empty;
			switch ( baseObjectType )
			{
				// Alignment or profile selections do not get a fixed label. The helper opens the
				// given ids in the active drawing and can return the name of one shared alignment
				// or profile type. An empty list yields the generic alignment-or-profile text
				// without any database read.
				case CvxBaseObjectType.AlignmentOrProfile:
					baseObjectTypeText = alignmentOrProfileTypesToString( objectIds );
					break;
				// This case and the others that use a fixed key do not read objectIds, so the
				// label depends only on the enum value.
				case CvxBaseObjectType.Assembly:
					baseObjectTypeText = Localizer.GetString( "EXUI_Assembly" );
					break;
				case CvxBaseObjectType.Subassembly:
					baseObjectTypeText = Localizer.GetString( "EXUI_Subassembly" );
					break;
				// Corridor uses the "EXUI_Corridor_Baseline" key here.
				// PropertySetRefTypeToObjectTypeString uses "EXUI_Corridor" for its Corridor case.
				case CvxBaseObjectType.Corridor:
					baseObjectTypeText = Localizer.GetString( "EXUI_Corridor_Baseline" );
					break;
				case CvxBaseObjectType.PointGroup:
					baseObjectTypeText = Localizer.GetString( "EXUI_Point_Group" );
					break;
				// Surface selections go through the helper, which opens each id to tell plain TIN,
				// TIN volume, plain grid and grid volume surfaces apart. A mix of kinds gets the
				// generic surface text.
				case CvxBaseObjectType.Surface:
					baseObjectTypeText = surfaceTypesToString( objectIds );
					break;
				case CvxBaseObjectType.SiteFeatureLine:
					baseObjectTypeText = Localizer.GetString( "EXUI_Site_Feature_Line" );
					break;
				case CvxBaseObjectType.SiteParcel:
					baseObjectTypeText = Localizer.GetString( "EXUI_Parcel" );
					break;
				case CvxBaseObjectType.Catchment:
					baseObjectTypeText = Localizer.GetString( "EXUI_Catchment" );
					break;
				case CvxBaseObjectType.PipeNetwork:
					baseObjectTypeText = Localizer.GetString( "EXUI_Pipe_Network" );
					break;
				case CvxBaseObjectType.PressureNetwork:
					baseObjectTypeText = Localizer.GetString( "EXUI_Pressure_Network" );
					break;
				case CvxBaseObjectType.SampleLineGroup:
					baseObjectTypeText = Localizer.GetString( "EXUI_Sample_Line_Group" );
					break;
				case CvxBaseObjectType.BlockTableRecord:
					baseObjectTypeText = Localizer.GetString( "EXUI_AutoCAD_Block" );
					break;
				case CvxBaseObjectType.PropertySetDefinition:
					baseObjectTypeText = Localizer.GetString( "EXUI_Property_Set_Definition" );
					break;
			}

			return baseObjectTypeText;
		}


		/// <summary>
		/// Returns the PropertySetRefType enum as the object type localized text.
		/// </summary>
		/// <param name="refType">The PropertySetRefType enum value to convert.</param>
		/// <param name="objectId">The object Id.</param>
		/// <returns>The enum as object type localized text.</returns>
		internal static string PropertySetRefTypeToObjectTypeString( PropertySetRefType refType, ObjectId objectId )
		{
			// Starts from CvxStringConversions.strNone rather than an empty string, so any ref
			// type without a case returns that value.
			string refTypeText = CvxStringConversions.strNone;
			switch ( refType )
			{
				// Alignment and Profile share one path. The single id is wrapped in a one-item
				// list so the selection helper can be reused. The helper decides from the object's
				// actual class, not from refType, whether it reads an alignment type or a profile
				// type. For example, a profile id reaches the profile branch even if refType is
				// Alignment.
				case PropertySetRefType.Alignment:
				case PropertySetRefType.Profile:
					refTypeText = alignmentOrProfileTypesToString( new List<ObjectId> { objectId } );
					break;
				case PropertySetRefType.Assembly:
					refTypeText = Localizer.GetString( "EXUI_Assembly" );
					break;
				case PropertySetRefType.Subassembly:
					refTypeText = Localizer.GetString( "EXUI_Subassembly" );
					break;
				case PropertySetRefType.Corridor:
					refTypeText = Localizer.GetString( "EXUI_Corridor" );
					break;
				case PropertySetRefType.CogoPoint:
					refTypeText = Localizer.GetString( "EXUI_Cogo_Point" );
					break;
				// Both surface ref types go through the surface helper, and the label comes from
				// the object itself. A TIN volume surface id gives the TIN volume text even when
				// refType is SurfaceTin.
				case PropertySetRefType.SurfaceTin:
				case PropertySetRefType.SurfaceGrid:
					refTypeText = surfaceTypesToString( new List<ObjectId> { objectId } );
					break;
				case PropertySetRefType.Featureline:
					refTypeText = Localizer.GetString( "EXUI_Site_Feature_Line" );
					break;
				case PropertySetRefType.Parcel:
					refTypeText = Localizer.GetString( "EXUI_Parcel" );
					break;
				case PropertySetRefType.Catchment:
					refTypeText = Localizer.GetString( "EXUI_Catchment" );
					break;
				case PropertySetRefType.Structure:
					refTypeText = Localizer.GetString( "EXUI_Structure" );
					break;
				case PropertySetRefType.Pipe:
					refTypeText = Localizer.GetString( "EXUI_Pipe" );
					break;
				case PropertySetRefType.PressurePipe:
					refTypeText = Localizer.GetString( "EXUI_Pressure_Pipe" );
					break;
				case PropertySetRefType.Fitting:
					refTypeText = Localizer.GetString( "EXUI_Fitting" );
					break;
				case PropertySetRefType.Appurtenance:
					refTypeText = Localizer.GetString( "EXUI_Appurtenance" );
					break;
				case PropertySetRefType.SampleLineGroup:
					refTypeText = Localizer.GetString( "EXUI_Sample_Line_Group" );
					break;
				case PropertySetRefType.BlockReference:
					refTypeText = Localizer.GetString( "EXUI_Block_Reference" );
					break;
				case PropertySetRefType.Body:
					refTypeText = Localizer.GetString( "EXUI_Body" );
					break;
				case PropertySetRefType.Solid3d:
					refTypeText = Localizer.GetString( "EXUI_Solid3d" );
					break;
			}

			return refTypeText;
		}


		/// <summary>
		/// Returns the PropertySetRefType enum as the object category localized text.
		/// </summary>
		/// <param name="refType">The PropertySetRefType enum value to convert.</param>
		/// <returns>The enum as object category localized text.</returns>
		internal static string PropertySetRefTypeToCategoryString( PropertySetRefType refType )
		{
			// Category labels are group names with one key per ref type, and no database read
			// happens here. Unlike the object-type method above, Alignment and Profile get
			// separate keys, as do SurfaceTin and SurfaceGrid. Unlisted types return strNone.
			string refTypeText = CvxStringConversions.strNone;
			switch ( refType )
			{
				case PropertySetRefType.Alignment:
					refTypeText = Localizer.GetString( "EUIcategoryAlignments" );
					break;
				case PropertySetRefType.Profile:
					refTypeText = Localizer.GetString( "UITP_Profiles" );
					break;
				case PropertySetRefType.Assembly:
					refTypeText = Localizer.GetString( "EUIcategoryAssemblies" );
					break;
				case PropertySetRefType.Subassembly:
					refTypeText = Localizer.GetString( "UITP_Subassemblies" );
					break;
				case PropertySetRefType.Corridor:
					refTypeText = Localizer.GetString( "EUIcategoryCorridors" );
					break;
				case PropertySetRefType.CogoPoint:
					refTypeText = Localizer.GetString( "UITP_CogoPoints" );
					break;
				case PropertySetRefType.SurfaceTin:
					refTypeText = Localizer.GetString( "EXUI_TinSurfaces" );
					break;
				case PropertySetRefType.SurfaceGrid:
					refTypeText = Localizer.GetString( "EXUI_GridSurfaces" );
					break;
				case PropertySetRefType.Featureline:
					refTypeText = Localizer.GetString( "EUIcategoryFeatureLines" );
					break;
				case PropertySetRefType.Parcel:
					refTypeText = Localizer.GetString( "EUIcategoryParcels" );
					break;
				case PropertySetRefType.Catchment:
					refTypeText = Localizer.GetString( "EUIcategoryCatchments" );
					break;
				case PropertySetRefType.Structure:
					refTypeText = Localizer.GetString( "UITP_Structures" );
					break;
				case PropertySetRefType.Pipe:
					refTypeText = Localizer.GetString( "UITP_Pipes" );
					break;
				case PropertySetRefType.PressurePipe:
					refTypeText = Localizer.GetString( "UITP_Pressure_Pipes" );
					break;
				case PropertySetRefType.Fitting:
					refTypeText = Localizer.GetString( "UITP_Fittings" );
					break;
				case PropertySetRefType.Appurtenance:
					refTypeText = Localizer.GetString( "UITP_Appurtenances" );
					break;
				case PropertySetRefType.SampleLineGroup:
					refTypeText = Localizer.GetString( "EUIcategorySampleLineGroups" );
					break;
				case PropertySetRefType.BlockReference:
					refTypeText = Localizer.GetString( "UITP_BlockReferences" );
					break;
				case PropertySetRefType.Body:
					refTypeText = Localizer.GetString( "EXUI_Bodies" );
					break;
				case PropertySetRefType.Solid3d:
					refTypeText = Localizer.GetString( "EXUI_Solid3ds" );
					break;
			}

			return refTypeText;
		}


		/// <summary>
		/// Returns the CvxBaseObjectType enum as the PropertySetAssignment object type localized text.
		/// </summary>
		/// <param name="objectType">The CvxBaseObjectType enum value to convert.</param>
		/// <returns>The enum as PropertySetAssignment object type localized text.</returns>
		internal static string PropertySetAssignmentTypeToString( CvxBaseObjectType objectType )
		{
			// Each case returns directly. AlignmentOrProfile and the default case both use
			// "UITP_PropertySets", so PropertySetDefinition and any other unlisted value share
			// that generic label.
			switch ( objectType )
			{
				case CvxBaseObjectType.AlignmentOrProfile:
					return Localizer.GetString( "UITP_PropertySets" );
				case CvxBaseObjectType.Assembly:
					return Localizer.GetString( "UITP_Assembly_PropertySets" );
				case CvxBaseObjectType.Subassembly:
					return Localizer.GetString( "UITP_Subassembly_PropertySets" );
				case CvxBaseObjectType.Corridor:
					return Localizer.GetString( "UITP_Corridor_PropertySets" );
				case CvxBaseObjectType.PointGroup:
					return Localizer.GetString( "UITP_CogoPoint_PropertySets" );
				case CvxBaseObjectType.Surface:
					return Localizer.GetString( "UITP_Surface_PropertySets" );
				case CvxBaseObjectType.SiteFeatureLine:
					return Localizer.GetString( "UITP_FeatureLine_PropertySets" );
				case CvxBaseObjectType.SiteParcel:
					return Localizer.GetString( "UITP_Parcel_PropertySets" );
				case CvxBaseObjectType.Catchment:
					return Localizer.GetString( "UITP_Catchment_PropertySets" );
				// The NetworkPart and PressurePart keys are also used by the PropertySets cases of
				// the pipe network and pressure network sub-object methods below, so both places
				// show the same text.
				case CvxBaseObjectType.PipeNetwork:
					return Localizer.GetString( "UITP_NetworkPart_PropertySets" );
				case CvxBaseObjectType.PressureNetwork:
					return Localizer.GetString( "UITP_PressurePart_PropertySets" );
				case CvxBaseObjectType.SampleLineGroup:
					return Localizer.GetString( "UITP_SampleLineGroup_PropertySets" );
				case CvxBaseObjectType.BlockTableRecord:
					return Localizer.GetString( "UITP_BlockReference_PropertySets" );
				default:
					return Localizer.GetString( "UITP_PropertySets" );
			}
		}


		/// <summary>
		/// Return surface specific text based on the surface types in the selection
		/// </summary>
		/// <returns>string containing the surface type</returns>
		private static string surfaceTypesToString( List<ObjectId> objectIds )
		{
			// The four flags start true and are only ever cleared. Each one means that every
			// surface read so far is of that one kind. After the loop, the first flag still true,
			// checked in the order TIN, TIN volume, grid, grid volume, picks the label.
			bool allTINSurfaces = true;
			bool allGridSurfaces = true;
			bool allVolumeTinSurfaces = true;
			bool allVolumeGridSurfaces = true;

			// The transaction brackets the reads, because ObjectId.GetObject opens the object
			// through the database's top transaction. The transaction is only read from and is
			// ended by disposal at the close of the using block. Objects are read from the
			// database of the active document.
			using ( var trx = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction() )
			{
				foreach ( ObjectId objectId in objectIds )
				{
					// Ids rejected by NetApi.IsValidObjectId are skipped and clear no flag.
					if ( !NetApi.IsValidObjectId( objectId ) )
						continue;

					// The as-cast gives null for an object that is not a Civil surface. The null
					// check below then skips that object without touching the flags. The using
					// block disposes the opened object after each id.
					using ( var surface = objectId.GetObject( OpenMode.ForRead ) as Autodesk.Civil.DatabaseServices.Surface )
					{
						if ( surface != null )
						{
							// The extra volume test keeps TIN volume surfaces out of the plain TIN
							// flag. Example: one TinSurface plus one TinVolumeSurface. The volume
							// surface clears allTINSurfaces, the plain TIN clears
							// allVolumeTinSurfaces, and both clear the two grid flags, so the
							// generic surface text is returned. Two TinVolumeSurfaces keep only
							// allVolumeTinSurfaces and give the TIN volume text.
							if ( !(surface is TinSurface) || surface is TinVolumeSurface )
								allTINSurfaces = false;

							if ( !(surface is TinVolumeSurface) )
								allVolumeTinSurfaces = false;

							// The grid checks follow the same pattern as the TIN checks: a grid
							// volume surface clears the plain grid flag, and anything that is not
							// a grid volume surface clears allVolumeGridSurfaces.
							if ( !(surface is Autodesk.Civil.DatabaseServices.GridSurface) || surface is GridVolumeSurface )
								allGridSurfaces = false;

							if ( !(surface is GridVolumeSurface) )
								allVolumeGridSurfaces = false;
						}
					}
				}
			}

			// A single surface of each of the four kinds leaves exactly one flag true, and a
			// surface of any other class clears all four. With surfaces of one kind, exactly one
			// branch applies. The final else covers selections that mix kinds.
			if ( allTINSurfaces )
				return Localizer.GetString( "EXUI_TIN_Surface" ); //TIN
			else if ( allVolumeTinSurfaces )
				return Localizer.GetString( "EXUI_TIN_Volume_Surface" ); //TIN Volume
			else if ( allGridSurfaces )
				return Localizer.GetString( "EXUI_GRID_Surface" ); //GRID
			else if ( allVolumeGridSurfaces )
				return Localizer.GetString( "EXUI_GRID_Volume_Surface" ); //GRID Volume
			else
				return Localizer.GetString( "EXUI_Surface" ); //Mixture of surface types and/or not surfaces at all!
		}


		/// <summary>
		/// Returns alignment specific text based on the alignment & profile types in the selection
		/// </summary>
		/// <returns>string containing the alignment or profile type</returns>
		private static string alignmentOrProfileTypesToString( List<ObjectId> objectIds )
		{
			// An empty list returns before any database access, and the result is the same generic
			// text as for a mixed selection.
			if ( objectIds.Count == 0 )
				return Localizer.GetString( "EXUI_Alignment_or_Profile" ); //. Alignment or Profile

			// Compares each id's runtime class with the class registered for Alignment. Only an
			// exact class match counts, and the first id that does not match stops the scan.
			// ObjectClass is read from the id without opening the object.
			bool allAlignmentsSelected = true;
			foreach ( ObjectId o in objectIds )
			{
				if ( o.ObjectClass != RXObject.GetClass( typeof(Alignment) ) )
				{
					allAlignmentsSelected = false;
					break;
				}
			}

			//Alignments are selected first
			if ( allAlignmentsSelected )
			{
				// Collects alignment types in selection order. Only ids that open and cast to
				// Alignment add an entry.
				var alignmentTypes = new List<AlignmentType>();
				// This helper reads through trx.GetObject rather than ObjectId.GetObject. The
				// transaction is never committed and ends when the using block disposes it.
				using ( var trx = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction() )
				{
					foreach ( ObjectId objectId in objectIds )
					{
						var alignment = trx.GetObject( objectId, OpenMode.ForRead ) as Alignment;
						if ( alignment != null )
						{
							alignmentTypes.Add( alignment.AlignmentType );
						}
					}
				}

				// The Count check keeps alignmentTypes[0] from being indexed on an empty list. Any
				// then looks for a type that differs from the first one. Example: two alignments
				// of one type return that type's text from CvxStringConversions, while alignments
				// of two different types make Any true and return the plain alignment label.
				if ( alignmentTypes.Count == 0 || alignmentTypes.Any( o => o != alignmentTypes[0] ) )
				{
					return Localizer.GetString( "LAYS_Alignment" ); //Mixed types or not alignment
				}

				// The text for the shared type comes from CvxStringConversions, not from a
				// Localizer key in this class.
				return CvxStringConversions.ConvertAlignmentTypeToString( alignmentTypes[0] );
			}

			// Reached only when at least one id is not an Alignment. The same exact-class scan is
			// repeated for Profile.
			bool allProfilesSelected = true;
			foreach ( ObjectId o in objectIds )
			{
				if ( o.ObjectClass != RXObject.GetClass( typeof(Profile) ) )
				{
					allProfilesSelected = false;
					break;
				}
			}

			if ( allProfilesSelected ) //All profiles
			{
				// Collects profile types in selection order, in the same way as the alignment
				// branch.
				var profileTypes = new List<ProfileType>();
				using ( var trx = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction() )
				{
					foreach ( ObjectId objectId in objectIds )
					{
						var profile = trx.GetObject( objectId, OpenMode.ForRead ) as Profile;
						if ( profile != null )
						{
							profileTypes.Add( profile.ProfileType );
						}
					}
				}

				// Same rule as for alignments. For example, profiles of one ProfileType give that
				// type's text, and profiles of differing types give the plain profile label.
				if ( profileTypes.Count == 0 || profileTypes.Any( o => o != profileTypes[0] ) )
				{
					return Localizer.GetString( "EXUI_Profile" ); //Mixed types or not profiles
				}

				return CvxStringConversions.ConvertProfileTypeToString( profileTypes[0] );
			}

			// Reached for any selection that is neither all alignments nor all profiles. For
			// example, with one alignment and one profile, the first scan breaks at the profile
			// and the second at the alignment.
			return Localizer.GetString( "EXUI_Alignment_or_Profile" ); //. Alignment or Profile
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForAlignmentsAndProfilesEnumToText( int type )
		{
			// The int is cast to the enum without any check that the value is a defined member. An
			// int matching no member falls through the switch and returns an empty string. All the
			// ObjectSetItemSubObjectType methods below use this same pattern.
			string typeText = string.Empty;

			switch ( (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles)type )
			{
				case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeAlignments_Calculated_Stations" );
					break;
				case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignEntities:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeAlignments_Alignment_Entities" );
					break;
				case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeAlignments_Alignment_PIs" );
					break;
				case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeAlignments_Layout_Profile_Entities" );
					break;
				case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignPVIs:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeAlignments_Layout_Profile_PVIs" );
					break;
				case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationCriticalStations:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeAlignments_Superelevation_Critical_Stations" );
					break;
				case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.CantCurves:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeAlignments_Cant_Curves" );
					break;
				// PropertySets uses the shared "ENUM_SubObjectType_Property_Sets" key here. The
				// other families below use object-specific property-set keys.
				case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets:
					typeText = Localizer.GetString( "ENUM_SubObjectType_Property_Sets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForPipeNetworksEnumToText( int type )
		{
			string typeText = string.Empty;

			// Pipe network sub-objects. PropertySets reuses the same key that
			// PropertySetAssignmentTypeToString returns for PipeNetwork.
			switch ( (CvxObjectSetItemSubObjectTypeForPipeNetworks)type )
			{
				case CvxObjectSetItemSubObjectTypeForPipeNetworks.PipeRun:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeNetworks_Pipe_Run" );
					break;
				case CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeNetworks_Pipes_List" );
					break;
				case CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeNetworks_Structures_List" );
					break;
				case CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes:
					typeText = Localizer.GetString( "ENUM_SubObjectTypeNetworks_Structures_List_and_Pipes_List" );
					break;
				case CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets:
					typeText = Localizer.GetString( "UITP_NetworkPart_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForPressureNetworksEnumToText( int type )
		{
			string typeText = string.Empty;

			// Pressure network sub-objects. PipeRunSamplePoints maps to the key named
			// "ENUM_SubObjectTypePressure_PipeRun".
			switch ( (CvxObjectSetItemSubObjectTypeForPressureNetworks)type )
			{
				case CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes:
					typeText = Localizer.GetString( "ENUM_SubObjectTypePressure_Pipes_List" );
					break;
				case CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings:
					typeText = Localizer.GetString( "ENUM_SubObjectTypePressure_Fittings_List" );
					break;
				case CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances:
					typeText = Localizer.GetString( "ENUM_SubObjectTypePressure_Appurtenances_List" );
					break;
				case CvxObjectSetItemSubObjectTypeForPressureNetworks.PipeRunSamplePoints:
					typeText = Localizer.GetString( "ENUM_SubObjectTypePressure_PipeRun" );
					break;
				case CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets:
					typeText = Localizer.GetString( "UITP_PressurePart_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForAssembliesEnumToText( int type )
		{
			string typeText = string.Empty;

			// Assembly sub-objects. The corridor-region references key used here is also used by
			// the subassembly method below.
			switch ( (CvxObjectSetItemSubObjectTypeForAssemblies)type )
			{
				case CvxObjectSetItemSubObjectTypeForAssemblies.SubAssemblies:
					typeText = Localizer.GetString( "UITP_Subassemblies" );
					break;
				case CvxObjectSetItemSubObjectTypeForAssemblies.AssemblyCorridorRegionReferences:
					typeText = Localizer.GetString( "UITP_AssemblyCorridorRefs" );
					break;
				case CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets:
					typeText = Localizer.GetString( "UITP_Assembly_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForSubassembliesEnumToText( int type )
		{
			string typeText = string.Empty;
			// Subassembly sub-objects. CorridorRegionReferences reuses the assembly's
			// "UITP_AssemblyCorridorRefs" key, so both show the same text.
			switch ( (CvxObjectSetItemSubObjectTypeForBaseSubassemblies)type )
			{
				case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.SubassemblyParams:
					typeText = Localizer.GetString( "UITP_SubassemblyParams" );
					break;
				case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.CorridorRegionReferences:
					typeText = Localizer.GetString( "UITP_AssemblyCorridorRefs" );
					break;
				case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets:
					typeText = Localizer.GetString( "UITP_Subassembly_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForCorridorsEnumToText( int type )
		{
			string typeText = string.Empty;

			// Corridors have only two sub-object kinds here: feature lines and property sets.
			switch ( (CvxObjectSetItemSubObjectTypeForCorridors)type )
			{
				case CvxObjectSetItemSubObjectTypeForCorridors.FeatureLines:
					typeText = Localizer.GetString( "UITP_CorridorFeatureLines" );
					break;
				case CvxObjectSetItemSubObjectTypeForCorridors.PropertySets:
					typeText = Localizer.GetString( "UITP_Corridor_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForPointGroupEnumToText( int type )
		{
			string typeText = string.Empty;
			// CogoPoints uses the same "UITP_CogoPoints" key as the CogoPoint category in
			// PropertySetRefTypeToCategoryString.
			switch ( (CvxObjectSetItemSubObjectTypeForPointGroups)type )
			{
				case CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints:
					typeText = Localizer.GetString( "UITP_CogoPoints" );
					break;
				case CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets:
					typeText = Localizer.GetString( "UITP_CogoPoint_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForSiteFeatureLinesEnumToText( int type )
		{
			string typeText = string.Empty;

			// Site feature line sub-objects: points and property sets.
			switch ( (CvxObjectSetItemSubObjectTypeForSiteFeatureLines)type )
			{
				case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points:
					typeText = Localizer.GetString( "UITP_SiteFeatureLinePoints" );
					break;
				case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets:
					typeText = Localizer.GetString( "UITP_FeatureLine_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForParcelsEnumToText( int type )
		{
			string typeText = string.Empty;

			// Parcel sub-objects: segments and property sets.
			switch ( (CvxObjectSetItemSubObjectTypeForParcels)type )
			{
				case CvxObjectSetItemSubObjectTypeForParcels.Segments:
					typeText = Localizer.GetString( "UITP_ParcelSegments" );
					break;
				case CvxObjectSetItemSubObjectTypeForParcels.PropertySets:
					typeText = Localizer.GetString( "UITP_Parcel_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForCatchmentsEnumToText( int type )
		{
			string typeText = string.Empty;

			// Catchment sub-objects: flow path segments, boundary points and property sets.
			switch ( (CvxObjectSetItemSubObjectTypeForCatchments)type )
			{
				case CvxObjectSetItemSubObjectTypeForCatchments.FlowPathSegments:
					typeText = Localizer.GetString( "UITP_FlowPathSegments" );
					break;
				case CvxObjectSetItemSubObjectTypeForCatchments.BoundaryPoints:
					typeText = Localizer.GetString( "UITP_CatchmentBdryPoints" );
					break;
				case CvxObjectSetItemSubObjectTypeForCatchments.PropertySets:
					typeText = Localizer.GetString( "UITP_Catchment_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <param name="hasCells">Has Cells or Triangles</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForSurfacesEnumToText( int type, bool hasCells )
		{
			string typeText = string.Empty;

			// The enum value alone cannot tell cells from triangles, so the caller supplies
			// hasCells.
			switch ( (CvxObjectSetItemSubObjectTypeForSurfaces)type )
			{
				case CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:
					// hasCells true gives the "UITP_Cells" text and false gives "UITP_Triangles";
					// the PropertySets case ignores hasCells.
					typeText = hasCells ? Localizer.GetString( "UITP_Cells" ) : Localizer.GetString( "UITP_Triangles" );
					break;
				case CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:
					typeText = Localizer.GetString( "UITP_Surface_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForSampleLineGroupsEnumToText( int type )
		{
			string typeText = string.Empty;

			// Sample line group sub-objects: sample lines and property sets.
			switch ( (CvxObjectSetItemSubObjectTypeForSampleLineGroups)type )
			{
				case CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines:
					typeText = Localizer.GetString( "UITP_SampleLines" );
					break;
				case CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets:
					typeText = Localizer.GetString( "UITP_SampleLineGroup_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForBlocksEnumToText( int type )
		{
			string typeText = string.Empty;

			// Block sub-objects: references and property sets, with the BlockReferences key shared
			// with the category method above.
			switch ( (CvxObjectSetItemSubObjectTypeForBlocks)type )
			{
				case CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences:
					typeText = Localizer.GetString( "UITP_BlockReferences" );
					break;
				case CvxObjectSetItemSubObjectTypeForBlocks.PropertySets:
					typeText = Localizer.GetString( "UITP_BlockReference_PropertySets" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetItemSubObjectTypeForPropertySetDefsEnumToText( int type )
		{
			string typeText = string.Empty;

			// Property set definition sub-objects. PropertySets uses the generic
			// "UITP_PropertySets" key, the same one used for alignment or profile property set
			// assignments.
			switch ( (CvxObjectSetItemSubObjectTypeForPropertySetDefs)type )
			{
				case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySetReferences:
					typeText = Localizer.GetString( "UITP_PropertySetReferences" );
					break;
				case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets:
					typeText = Localizer.GetString( "UITP_PropertySets" );
					break;
			}

			return typeText;
		}

		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="type">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ReportFileTypeEnumToText( ReportOutputType type )
		{
			string typeText = string.Empty;

			// Nine output types are listed, and any other value returns an empty string. The
			// Telerik-prefixed members map to the DOCX, PDF, RTF and XLSX keys.
			switch ( type )
			{
				case ReportOutputType.CsvFile:
					typeText = Localizer.GetString( "ENUM_ReportOutputType_CSV_File" );
					break;

				case ReportOutputType.HtmlFile:
					typeText = Localizer.GetString( "ENUM_ReportOutputType_HTML_file" );
					break;

				case ReportOutputType.TelerikDocxFile:
					typeText = Localizer.GetString( "ENUM_ReportOutputType_DOCX_file" );
					break;

				case ReportOutputType.TelerikPdfFile:
					typeText = Localizer.GetString( "ENUM_ReportOutputType_PDF_file" );
					break;

				case ReportOutputType.TelerikRtfFile:
					typeText = Localizer.GetString( "ENUM_ReportOutputType_RTF_file" );
					break;

				case ReportOutputType.TelerikXlsxFile:
					typeText = Localizer.GetString( "ENUM_ReportOutputType_XLSX_file" );
					break;

				case ReportOutputType.TxtFile:
					typeText = Localizer.GetString( "ENUM_ReportOutputType_Text_File" );
					break;

				case ReportOutputType.JsonFile:
					typeText = Localizer.GetString( "ENUM_ReportOutputType_JSON_File" );
					break;

				case ReportOutputType.XmlFile:
					typeText = Localizer.GetString( "ENUM_ReportOutputType_XML_File" );
					break;
			}

			return typeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="columnAlignment">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string VerticalAlignmentEnumToText( VerticalAlignment columnAlignment )
		{
			string columnAlignmentText = string.Empty;
			// Like the horizontal version, any value other than Top, Bottom or Center falls to an
			// explicit Unknown key rather than an empty string.
			switch ( columnAlignment )
			{
				case VerticalAlignment.Top:
					columnAlignmentText = Localizer.GetString( "ENUM_VerticalAlignment_Top" );
					break;
				case VerticalAlignment.Bottom:
					columnAlignmentText = Localizer.GetString( "ENUM_VerticalAlignment_Bottom" );
					break;
				case VerticalAlignment.Center:
					columnAlignmentText = Localizer.GetString( "ENUM_VerticalAlignment_Center" );
					break;
				default:
					columnAlignmentText = Localizer.GetString( "ENUM_VerticalAlignment_Unknown" );
					break;
			}

			return columnAlignmentText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="totalRowMode">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string DataColumnTotalCellModeToText( DataColumnTotalCellMode totalRowMode )
		{
			string totalRowText = string.Empty;
			// Disable maps to the shared "EUI_No" text and Enable to "EUI_Yes". NotSupported and
			// Unknown are listed but leave the string empty, exactly as an unlisted value would.
			switch ( totalRowMode )
			{
				case DataColumnTotalCellMode.DisableTotalCell:
					totalRowText = Localizer.GetString( "EUI_No" );
					break;
				case DataColumnTotalCellMode.EnableTotalCell:
					totalRowText = Localizer.GetString( "EUI_Yes" );
					break;
				case DataColumnTotalCellMode.NotSupported:
				case DataColumnTotalCellMode.Unknown:
					break;
			}

			return totalRowText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="columnHeaderGroupMode">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string DataColumnGroupModeToText( DataColumnGroupMode columnHeaderGroupMode )
		{
			string columnHeaderGroupModeText = string.Empty;

			// Three header group modes are listed, and any other value returns an empty string.
			switch ( columnHeaderGroupMode )
			{
				case DataColumnGroupMode.StartNewHeaderGroup:
					columnHeaderGroupModeText = Localizer.GetString( "LSUI_ColumnGroupType_NewGroup" );
					break;
				case DataColumnGroupMode.AddToExistingHeaderGroup:
					columnHeaderGroupModeText = Localizer.GetString( "LSUI_ColumnGroupType_AddToGroup" );
					break;
				case DataColumnGroupMode.NoHeaderGroup:
					columnHeaderGroupModeText = Localizer.GetString( "LSUI_ColumnGroupType_NoGroup" );
					break;
			}

			return columnHeaderGroupModeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="columnHeaderDisplayType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string DataColumnDisplayTypeToText( DataColumnDisplayType columnHeaderDisplayType )
		{
			string columnHeaderDisplayTypeText = string.Empty;

			// Four display types collapse to two labels: Compared is shown with ReadOnly, and
			// EditableIncludingDREFs with Editable. Any other value returns an empty string.
			switch ( columnHeaderDisplayType )
			{
				case DataColumnDisplayType.ReadOnly:
				case DataColumnDisplayType.Compared:
					// These two results are fixed literals with no Localizer lookup, so they read
					// the same whatever resources are loaded.
					columnHeaderDisplayTypeText = ( "Read-only" );
					break;
				case DataColumnDisplayType.Editable:
				case DataColumnDisplayType.EditableIncludingDREFs:
					columnHeaderDisplayTypeText = ( "Editable" );
					break;
			}

			return columnHeaderDisplayTypeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="delimiterType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ValueDelimiterEnumToText( CsvValueDelimiter delimiterType )
		{
			string valueDelimiterText = string.Empty;
			// Any delimiter value other than caret, pipe, semicolon or space, including an
			// undefined integer cast to the enum, is shown as Comma, because Comma shares the
			// default label.
			switch ( delimiterType )
			{
				case CsvValueDelimiter.CaretDelimited:
					valueDelimiterText = Localizer.GetString( "ENUM_ValueDelimiter_Caret" );
					break;
				case CsvValueDelimiter.PipeDelimited:
					valueDelimiterText = Localizer.GetString( "ENUM_ValueDelimiter_Pipe" );
					break;
				case CsvValueDelimiter.SemiColonDelimited:
					valueDelimiterText = Localizer.GetString( "ENUM_ValueDelimiter_Semicolon" );
					break;
				case CsvValueDelimiter.SpaceDelimited:
					valueDelimiterText = Localizer.GetString( "ENUM_ValueDelimiter_Space" );
					break;
				case CsvValueDelimiter.CommaDelimited:
				default:
					valueDelimiterText = Localizer.GetString( "ENUM_ValueDelimiter_Comma" );
					break;
			}

			return valueDelimiterText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="encodingType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string JsonEncodingTypeEnumToText( CvxJsonEncodingType encodingType )
		{
			// Only Relaxed gets its own key. Every other CvxJsonEncodingType value is shown with
			// the Default text.
			return encodingType == CvxJsonEncodingType.Relaxed
				? Localizer.GetString( "ENUM_JsonEncodingType_Relaxed" )
				: Localizer.GetString( "ENUM_JsonEncodingType_Default" );
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="slopeType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string SlopeEnumToText( CvxSlopeType slopeType )
		{
			string slopeText = string.Empty;

			// Four slope notations are listed, and any other value returns an empty string.
			switch ( slopeType )
			{
				case CvxSlopeType.SlopeByPercent:
					slopeText = Localizer.GetString( "ENUM_SlopeType_Percent" );
					break;
				case CvxSlopeType.SlopeByRiseRun:
					slopeText = Localizer.GetString( "ENUM_SlopeType_Rise_Run" );
					break;
				case CvxSlopeType.SlopeByRunRise:
					slopeText = Localizer.GetString( "ENUM_SlopeType_Run_Rise" );
					break;
				case CvxSlopeType.SlopeByPerMille:
					slopeText = Localizer.GetString( "ENUM_SlopeType_Per_Mille" );
					break;
			}

			return slopeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="filterType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string AlignmentPiFilterEnumToText( CvxAlignmentPiFilter filterType )
		{
			string filterText = string.Empty;

			// Five PI filter choices are listed, and any other value returns an empty string.
			switch ( filterType )
			{
				case CvxAlignmentPiFilter.ShowAll:
					filterText = Localizer.GetString( "ENUM_PiFilter_ShowAll" );
					break;
				case CvxAlignmentPiFilter.PI:
					filterText = Localizer.GetString( "ENUM_PiFilter_PIsOnly" );
					break;
				case CvxAlignmentPiFilter.CurvePI:
					filterText = Localizer.GetString( "ENUM_PiFilter_CurvePIsOnly" );
					break;
				case CvxAlignmentPiFilter.SpiralPI:
					filterText = Localizer.GetString( "ENUM_PiFilter_SpiralPIsOnly" );
					break;
				case CvxAlignmentPiFilter.CurveAndSpiralPI:
					filterText = Localizer.GetString( "ENUM_PiFilter_CurveAndSpiralPIsOnly" );
					break;
			}

			return filterText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="speedType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string SpeedTypeEnumToText( CvxSpeedType speedType )
		{
			string speedTypeText = string.Empty;

			// Returns the name of the speed option. SpeedTypeEnumToUnits below covers the same
			// four members but returns unit strings.
			switch ( speedType )
			{
				case CvxSpeedType.MeterPerSecond:
					speedTypeText = Localizer.GetString( "ENUM_SpeedType_MetersPerSecond" );
					break;
				case CvxSpeedType.KilometerPerHour:
					speedTypeText = Localizer.GetString( "ENUM_SpeedType_KmPerHour" );
					break;
				case CvxSpeedType.FootPerSecond:
					speedTypeText = Localizer.GetString( "ENUM_SpeedType_FeetPerSecond" );
					break;
				case CvxSpeedType.MilePerHour:
					speedTypeText = Localizer.GetString( "ENUM_SpeedType_MilesPerHour" );
					break;
			}

			return speedTypeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="speedType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string SpeedTypeEnumToUnits( CvxSpeedType speedType )
		{
			string speedTypeText = string.Empty;

			// The results come from CvxStringConversions fields rather than Localizer keys.
			// Unlisted values return an empty string.
			switch ( speedType )
			{
				case CvxSpeedType.FootPerSecond:
					speedTypeText = CvxStringConversions.strUnitSpeedFeetPerSec;
					break;
				case CvxSpeedType.KilometerPerHour:
					speedTypeText = CvxStringConversions.strUnitSpeedKmPerHour;
					break;
				case CvxSpeedType.MeterPerSecond:
					speedTypeText = CvxStringConversions.strUnitSpeedMetersPerSec;
					break;
				case CvxSpeedType.MilePerHour:
					speedTypeText = CvxStringConversions.strUnitSpeedMilesPerHour;
					break;
			}

			return speedTypeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="azimuthType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string AzimuthEnumToText( CvxAzimuthType azimuthType )
		{
			string azimuthText = string.Empty;

			// Four azimuth conventions, combining north or south reference with clockwise or
			// anticlockwise direction, are listed; any other value returns an empty string.
			switch ( azimuthType )
			{
				case CvxAzimuthType.NorthAzimuthAnticlockwise:
					azimuthText = Localizer.GetString( "ENUM_AzimuthType_North_Azimuth_Anticlockwise" );
					break;
				case CvxAzimuthType.NorthAzimuthClockwise:
					azimuthText = Localizer.GetString( "ENUM_AzimuthType_North_Azimuth_Clockwise" );
					break;
				case CvxAzimuthType.SouthAzimuthAnticlockwise:
					azimuthText = Localizer.GetString( "ENUM_AzimuthType_South_Azimuth_Anti_clockwise" );
					break;
				case CvxAzimuthType.SouthAzimuthClockwise:
					azimuthText = Localizer.GetString( "ENUM_AzimuthType_South_Azimuth_Clockwise" );
					break;
			}

			return azimuthText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="findBy">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string CorridorViewSearchTypeEnumToText( CvxCorridorViewSearchType findBy )
		{
			string displayPartsToReportBy = string.Empty;

			// Four corridor search types are listed, and any other value returns an empty string.
			switch ( findBy )
			{
				case CvxCorridorViewSearchType.LinkCodes:
					displayPartsToReportBy = Localizer.GetString( "ENUM_CorridorViewSearchType_Link_Code" );
					break;
				case CvxCorridorViewSearchType.PointCodes:
					displayPartsToReportBy = Localizer.GetString( "ENUM_CorridorViewSearchType_Point_Code" );
					break;
				case CvxCorridorViewSearchType.ShapeCodes:
					displayPartsToReportBy = Localizer.GetString( "ENUM_CorridorViewSearchType_Shape_Codes" );
					break;
				case CvxCorridorViewSearchType.SubAssemblyNames:
					displayPartsToReportBy = Localizer.GetString( "ENUM_CorridorViewSearchType_Sub_Assembly_Name" );
					break;
			}

			return displayPartsToReportBy;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="findBy">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string PropertySetSearchTypeEnumToText( CvxPropertySetSearchType findBy )
		{
			string columnDataType = string.Empty;

			// Four property set search types are listed, and any other value returns an empty
			// string.
			switch ( findBy )
			{
				case CvxPropertySetSearchType.PropertyNameAndValue:
					columnDataType = Localizer.GetString( "ENUM_PropertySetSearchType_PropertyNameAndValue" );
					break;
				case CvxPropertySetSearchType.PropertyValue:
					columnDataType = Localizer.GetString( "ENUM_PropertySetSearchType_PropertyValue" );
					break;
				case CvxPropertySetSearchType.PropertyName:
					columnDataType = Localizer.GetString( "ENUM_PropertySetSearchType_PropertyName" );
					break;
				case CvxPropertySetSearchType.PropertySetName:
					columnDataType = Localizer.GetString( "ENUM_PropertySetSearchType_PropertySetName" );
					break;
			}

			return columnDataType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="filter">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string AssemblyFilterEnumToText( CvxAssemblyFilter filter )
		{
			string assemblyFilterText = string.Empty;

			// Five assembly filters are listed, and any other value returns an empty string.
			switch ( filter )
			{
				case CvxAssemblyFilter.ShowAllAssemblies:
					assemblyFilterText = Localizer.GetString( "ENUM_AssemblyFilter_Show_All_Assemblies" );
					break;
				case CvxAssemblyFilter.ShowReferencedAssemblies:
					assemblyFilterText = Localizer.GetString( "ENUM_AssemblyFilter_Show_Referenced_Assemblies" );
					break;
				case CvxAssemblyFilter.ShowUnreferencedAssemblies:
					assemblyFilterText = Localizer.GetString( "ENUM_AssemblyFilter_Show_Unreferenced_Assemblies" );
					break;
				case CvxAssemblyFilter.ShowViolatedAssemblies:
					assemblyFilterText = Localizer.GetString( "ENUM_AssemblyFilter_Show_Violated_Assemblies" );
					break;
				case CvxAssemblyFilter.ShowUnviolatedAssemblies:
					assemblyFilterText = Localizer.GetString( "ENUM_AssemblyFilter_Show_Unviolated_Assemblies" );
					break;
			}

			return assemblyFilterText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="filter">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string BaseSubassemblyFilterEnumToText( CvxBaseSubassemblyFilter filter )
		{
			string subassemblyFilterText = string.Empty;

			// Nine subassembly filters are listed, and any other value returns an empty string.
			switch ( filter )
			{
				case CvxBaseSubassemblyFilter.ShowAllSubassemblies:
					subassemblyFilterText = Localizer.GetString( "ENUM_SubassemblyFilter_ShowAllSubassemblies" );
					break;
				case CvxBaseSubassemblyFilter.ShowOutOfDateSubassemblies:
					subassemblyFilterText = Localizer.GetString( "ENUM_SubassemblyFilter_ShowOutOfDateSubassemblies" );
					break;
				case CvxBaseSubassemblyFilter.ShowUpToDateSubassemblies:
					subassemblyFilterText = Localizer.GetString( "ENUM_SubassemblyFilter_ShowUpToDateSubassemblies" );
					break;
				case CvxBaseSubassemblyFilter.ShowFileNotFoundSubassemblies:
					subassemblyFilterText = Localizer.GetString( "ENUM_SubassemblyFilter_ShowFileNotFoundSubassemblies" );
					break;
				case CvxBaseSubassemblyFilter.ShowReferencedSubassemblies:
					subassemblyFilterText = Localizer.GetString( "ENUM_SubassemblyFilter_ShowReferencedSubassemblies" );
					break;
				case CvxBaseSubassemblyFilter.ShowUnreferencedSubassemblies:
					subassemblyFilterText = Localizer.GetString( "ENUM_SubassemblyFilter_ShowUnreferencedSubassemblies" );
					break;
				case CvxBaseSubassemblyFilter.ShowViolatedSubassemblies:
					subassemblyFilterText = Localizer.GetString( "ENUM_SubassemblyFilter_ShowViolatedSubassemblies" );
					break;
				case CvxBaseSubassemblyFilter.ShowUnviolatedSubassemblies:
					subassemblyFilterText = Localizer.GetString( "ENUM_SubassemblyFilter_ShowUnviolatedSubassemblies" );
					break;
				case CvxBaseSubassemblyFilter.ShowOtherSubassemblies:
					subassemblyFilterText = Localizer.GetString( "ENUM_SubassemblyFilter_ShowOtherSubassemblies" );
					break;
			}

			return subassemblyFilterText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="filter">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string PropertySetDefFilterEnumToText( CvxPropertySetDefsFilter filter )
		{
			string propertySetDefFilterText = string.Empty;

			// Seven property set definition filters are listed, and any other value returns an
			// empty string.
			switch ( filter )
			{
				case CvxPropertySetDefsFilter.ShowAllPropertySetDefs:
					propertySetDefFilterText = Localizer.GetString( "ENUM_PropertySetDefFilter_Show_All" );
					break;
				case CvxPropertySetDefsFilter.ShowVisiblePropertySetDefs:
					propertySetDefFilterText = Localizer.GetString( "ENUM_PropertySetDefFilter_Show_Visible" );
					break;
				case CvxPropertySetDefsFilter.ShowHiddenPropertySetDefs:
					propertySetDefFilterText = Localizer.GetString( "ENUM_PropertySetDefFilter_Show_Hidden" );
					break;
				case CvxPropertySetDefsFilter.ShowReferencedPropertySetDefs:
					propertySetDefFilterText = Localizer.GetString( "ENUM_PropertySetDefFilter_Show_Referenced" );
					break;
				case CvxPropertySetDefsFilter.ShowUnreferencedPropertySetDefs:
					propertySetDefFilterText = Localizer.GetString( "ENUM_PropertySetDefFilter_Show_Unreferenced" );
					break;
				case CvxPropertySetDefsFilter.ShowViolatedPropertySetDefs:
					propertySetDefFilterText = Localizer.GetString( "ENUM_PropertySetDefFilter_Show_Violated" );
					break;
				case CvxPropertySetDefsFilter.ShowUnviolatedPropertySetDefs:
					propertySetDefFilterText = Localizer.GetString( "ENUM_PropertySetDefFilter_Show_Unviolated" );
					break;
			}

			return propertySetDefFilterText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="accessType">The enum value to convert.</param>
		/// <param name="lStyle">Layout Style</param>
		/// <returns>The converted enum.</returns>
		internal static string SubassemblyParamAccessTypeEnumToText( CvxParamAccessType accessType, LayoutStyle lStyle )
		{
			// The literal "Unknown" is not looked up through Localizer. It is returned unchanged
			// for any access type that reaches the default case.
			string strAccessType = "Unknown";

			switch ( accessType )
			{
				// InputAndOutput is shown with the same Input text as Input.
				case CvxParamAccessType.Input:
				case CvxParamAccessType.InputAndOutput:
					var strInput = Localizer.GetString( "ENUM_ParamAccessType_Input" );
					strAccessType = strInput;
					break;

				case CvxParamAccessType.Output:
					var strOutput = Localizer.GetString( "ENUM_ParamAccessType_Output" );
					strAccessType = strOutput;
					break;

				case CvxParamAccessType.None:
					var strLabelNone = Localizer.GetString( "ENUM_ParamAccessType_None" );
					strAccessType = strLabelNone;
					break;

				case CvxParamAccessType.Varies:
					// lStyle is read only in this case, where its GenericLabelPropertyValueVaries
					// text becomes the result. The other cases never touch lStyle.
					strAccessType = lStyle.GenericLabelPropertyValueVaries;
					break;

				default:
					// Keep "Unknown";
					break;
			}

			return strAccessType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="myAssemblyType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string GetAssemblyTypeEnumToText( AssemblyType myAssemblyType )
		{
			string strAssemblyType = string.Empty;

			// Six assembly types are listed, and anything else gets the explicit Unknown key
			// rather than an empty string.
			switch ( myAssemblyType )
			{
				case AssemblyType.DividedCrownedRoad:
					strAssemblyType = Localizer.GetString( "ENUM_AssemblyType_Divided_Crowned_Road" );
					break;
				case AssemblyType.DividedPlanarRoad:
					strAssemblyType = Localizer.GetString( "ENUM_AssemblyType_Divided_Planar_Road" );
					break;
				case AssemblyType.Railway:
					strAssemblyType = Localizer.GetString( "ENUM_AssemblyType_Railway" );
					break;
				case AssemblyType.UndividedCrownedRoad:
					strAssemblyType = Localizer.GetString( "ENUM_AssemblyType_Undivided_Crowned_Road" );
					break;
				case AssemblyType.UndividedPlanarRoad:
					strAssemblyType = Localizer.GetString( "ENUM_AssemblyType_Undivided_Planar_Road" );
					break;
				case AssemblyType.Other:
					strAssemblyType = Localizer.GetString( "ENUM_AssemblyType_Other" );
					break;
				default:
					strAssemblyType = Localizer.GetString( "ENUM_AssemblyType_Unknown" );
					break;
			}

			return strAssemblyType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="myLockType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string GetCorridorRegionLockTypeEnumToText( Autodesk.Civil.CorridorRegionLockType myLockType )
		{
			string strLockType = string.Empty;

			// Only the Geometry and Station lock types get text; any other value returns an empty
			// string.
			switch ( myLockType )
			{
				case Autodesk.Civil.CorridorRegionLockType.Geometry:
					strLockType = Localizer.GetString( "ENUM_RegionLockType_Geometry_Locking" );
					break;
				case Autodesk.Civil.CorridorRegionLockType.Station:
					strLockType = Localizer.GetString( "ENUM_RegionLockType_Station_Locking" );
					break;
			}

			return strLockType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="methodType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string FlowDirectionTypeEnumToText( FlowDirectionType methodType )
		{
			string strMethodType = string.Empty;

			// FlowDirectionType and FlowDirectionMethodType below use separate key families. Only
			// the method type has BySlope, and each falls back to its own Unknown key.
			switch ( methodType )
			{
				case FlowDirectionType.Bidirectional:
					strMethodType = Localizer.GetString( "ENUM_FlowDirectionType_Bi_directional" );
					break;
				case FlowDirectionType.EndToStart:
					strMethodType = Localizer.GetString( "ENUM_FlowDirectionType_End_to_Start" );
					break;
				case FlowDirectionType.StartToEnd:
					strMethodType = Localizer.GetString( "ENUM_FlowDirectionType_Start_to_End" );
					break;
				default:
					strMethodType = Localizer.GetString( "ENUM_FlowDirectionType_Unknown" );
					break;
			}

			return strMethodType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="methodType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string FlowDirectionMethodTypeEnumToText( FlowDirectionMethodType methodType )
		{
			string strMethodType = string.Empty;

			// The method type adds BySlope to the three directions of FlowDirectionType. Unlisted
			// values get the method family's Unknown key.
			switch ( methodType )
			{
				case FlowDirectionMethodType.Bidirectional:
					strMethodType = Localizer.GetString( "ENUM_FlowDirectionMethodType_Bi_directional" );
					break;
				case FlowDirectionMethodType.BySlope:
					strMethodType = Localizer.GetString( "ENUM_FlowDirectionMethodType_By_Slope" );
					break;
				case FlowDirectionMethodType.EndToStart:
					strMethodType = Localizer.GetString( "ENUM_FlowDirectionMethodType_End_to_Start" );
					break;
				case FlowDirectionMethodType.StartToEnd:
					strMethodType = Localizer.GetString( "ENUM_FlowDirectionMethodType_Start_to_End" );
					break;
				default:
					strMethodType = Localizer.GetString( "ENUM_FlowDirectionMethodType_Unknown" );
					break;
			}

			return strMethodType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="partType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string PressurePartTypeEnumToText( PressurePartType partType )
		{
			string strPartType = string.Empty;

			// Fitting, pipe and appurtenance part types share one enum and one switch. Any value
			// not listed returns an empty string.
			switch ( partType )
			{
				//Fitting
				case PressurePartType.Cap:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Cap" );
					break;
				case PressurePartType.Coupling:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Coupling" );
					break;
				case PressurePartType.Cross:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Cross" );
					break;
				case PressurePartType.Elbow:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Elbow" );
					break;
				case PressurePartType.Hydrant:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Hydrant" );
					break;
				case PressurePartType.Plug:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Plug" );
					break;

				//PressurePipe & PressureNetwork
				case PressurePartType.PressurePipe:
					strPartType = Localizer.GetString( "C3D_PressurePartType_PressurePipe" );
					break;

				//Appurtenance
				case PressurePartType.Pump:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Pump" );
					break;
				case PressurePartType.Reducer:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Reducer" );
					break;
				case PressurePartType.Tee:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Tee" );
					break;
				case PressurePartType.Valve:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Valve" );
					break;
				case PressurePartType.Wye:
					strPartType = Localizer.GetString( "C3D_PressurePartType_Wye" );
					break;
			}

			return strPartType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="unitsValue">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string UnitsValueEnumToText( UnitsValue unitsValue )
		{
			var sScaleUnits = string.Empty;

			// UnitsValue.Undefined is shown with the Unitless key. Units with no case here return
			// an empty string.
			switch ( unitsValue )
			{
				case UnitsValue.Undefined:
					sScaleUnits = Localizer.GetString( "ENUM_UnitsValue_Unitless" );
					break;
				case UnitsValue.Feet:
					sScaleUnits = Localizer.GetString( "ENUM_UnitsValue_Feet" );
					break;
				case UnitsValue.Inches:
					sScaleUnits = Localizer.GetString( "ENUM_UnitsValue_Inches" );
					break;
				case UnitsValue.Centimeters:
					sScaleUnits = Localizer.GetString( "ENUM_UnitsValue_cm" );
					break;
				case UnitsValue.Meters:
					sScaleUnits = Localizer.GetString( "ENUM_UnitsValue_Meters" );
					break;
				case UnitsValue.Millimeters:
					sScaleUnits = Localizer.GetString( "ENUM_UnitsValue_mm" );
					break;
				case UnitsValue.Miles:
					sScaleUnits = Localizer.GetString( "ENUM_UnitsValue_Miles" );
					break;
				case UnitsValue.Kilometers:
					sScaleUnits = Localizer.GetString( "ENUM_UnitsValue_km" );
					break;
			}

			return sScaleUnits;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="actionType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetActionTypeEnumToText( ObjectSetActionType actionType )
		{
			string strActionType = string.Empty;
			// Only Manual and Dynamic get text; any other value returns an empty string.
			switch ( actionType )
			{
				case ObjectSetActionType.Manual:
					var strManual = Localizer.GetString( "ENUM_ObjectSetActionType_Manual" );
					strActionType = strManual;
					break;

				case ObjectSetActionType.Dynamic:
					var strDynamic = Localizer.GetString( "ENUM_ObjectSetActionType_Dynamic" );
					strActionType = strDynamic;
					break;
			}

			return strActionType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="action">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string ObjectSetActionEnumToText( ObjectSetAction action )
		{
			string strAction = string.Empty;

			// None uses the shared CvxStringConversions.strNone value rather than a key. Actions
			// without a case return an empty string.
			switch ( action )
			{
				case ObjectSetAction.None:
					strAction = CvxStringConversions.strNone;
					break;
				case ObjectSetAction.GenerateReportToTextFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Report_to_Text_File" );
					break;
				case ObjectSetAction.GenerateReportToCsvFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Report_to_CSV_File" );
					break;
				case ObjectSetAction.GenerateReportToHTMLFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Report_to_HTML_File" );
					break;
				case ObjectSetAction.GenerateReportToPDFFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Report_to_PDF_File" );
					break;
				case ObjectSetAction.GenerateReportToDOCXFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Report_to_DOCX_File" );
					break;
				case ObjectSetAction.GenerateReportToRTFFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Report_to_RTF_File" );
					break;
				case ObjectSetAction.GenerateReportToXLSXFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Report_to_XLSX_File" );
					break;
				case ObjectSetAction.ExportTo2dDWGFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Export_to_2D_AutoCAD_DWG_File" );
					break;
				case ObjectSetAction.ExportTo3dDWGFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Export_to_3D_AutoCAD_DWG_File" );
					break;
				case ObjectSetAction.ExportToModelSpaceTable:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Export_to_AutoCAD_Table_in_MODEL_Space" );
					break;
				case ObjectSetAction.ExportToPaperSpaceTable:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Export_to_AutoCAD_Table_in_PAPER_Space" );
					break;
				case ObjectSetAction.GenerateReportToJSONFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Report_to_JSON_File" );
					break;
				case ObjectSetAction.GenerateReportToXMLFile:
					strAction = Localizer.GetString( "ENUM_ObjectSetAction_Report_to_XML_File" );
					break;
			}

			return strAction;
		}

		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="mySumpType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string StructureControlSumpTypeEnumToText( StructureControlSumpType mySumpType )
		{
			string strSumpType = string.Empty;

			// Only Depth and Elevation get text; any other value returns an empty string.
			switch ( mySumpType )
			{
				case StructureControlSumpType.Depth:
					strSumpType = Localizer.GetString( "ENUM_StructureControlSumpType_Depth" );
					break;

				case StructureControlSumpType.Elevation:
					strSumpType = Localizer.GetString( "ENUM_StructureControlSumpType_Elevation" );
					break;
			}

			return strSumpType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="boundingShape">The enum value to convert.</param>
		/// <param name="myContextTypes">PartContext types.</param>
		/// <returns>The converted enum.</returns>
		internal static string StructureBoundingShapeTypeEnumToText( BoundingShapeType boundingShape, PartContextType[] myContextTypes )
		{
			string strBoundingShape = string.Empty;

			// Text is produced only when the context array contains PartContextType.CatalogPart;
			// otherwise the result is empty whatever boundingShape is. Enumerable.Contains throws
			// ArgumentNullException if the array is null. Example: [CatalogPart] with Box gives
			// the box text, and an empty array gives an empty string.
			if ( myContextTypes.Contains( PartContextType.CatalogPart ) )
			{
				switch ( boundingShape )
				{
					case BoundingShapeType.Box:
						strBoundingShape = Localizer.GetString( "ENUM_BoundingShapeType_Box" );
						break;
					case BoundingShapeType.Cylinder:
						strBoundingShape = Localizer.GetString( "ENUM_BoundingShapeType_Cylinder" );
						break;
					case BoundingShapeType.Sphere:
						strBoundingShape = Localizer.GetString( "ENUM_BoundingShapeType_Sphere" );
						break;
					case BoundingShapeType.Undefined:
						strBoundingShape = Localizer.GetString( "ENUM_BoundingShapeType_Undefined" );
						break;
				}
			}

			return strBoundingShape;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="partType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string StructurePartTypeEnumToText( PartType partType )
		{
			string strPartType = string.Empty;

			// Structure part types only. PipePartTypeEnumToText takes the same PartType enum, so a
			// pipe kind passed here returns an empty string, and a structure kind passed there
			// does the same.
			switch ( partType )
			{
				case PartType.EquipmentStructure:
					strPartType = Localizer.GetString( "ENUM_StructurePartType_Equipment_Structure" );
					break;

				case PartType.GeneralStructure:
					strPartType = Localizer.GetString( "ENUM_StructurePartType_General_Structure" );
					break;

				case PartType.InletOutletStructure:
					strPartType = Localizer.GetString( "ENUM_StructurePartType_Inlet_Outlet_Structure" );
					break;

				case PartType.JunctionStructure:
					strPartType = Localizer.GetString( "ENUM_StructurePartType_Junction_Structure" );
					break;

				case PartType.NullStructure:
					strPartType = Localizer.GetString( "ENUM_StructurePartType_Null_Structure" );
					break;
			}

			return strPartType;
		}

		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="partType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string PipePartTypeEnumToText( PartType partType )
		{
			string strPartType = string.Empty;

			// Gravity pipe kinds only; structure kinds and other values return an empty string.
			switch ( partType )
			{
				//GravityPipe
				case PartType.Channel:
					strPartType = Localizer.GetString( "ENUM_PipePartType_Channel" );
					break;

				case PartType.Conduit:
					strPartType = Localizer.GetString( "ENUM_PipePartType_Conduit" );
					break;

				case PartType.Pipe:
					strPartType = Localizer.GetString( "ENUM_PipePartType_Pipe" );
					break;

				case PartType.Wire:
					strPartType = Localizer.GetString( "ENUM_PipePartType_Wire" );
					break;
			}

			return strPartType;
		}

		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="subEntityType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string PipeSubEntityTypeEnumToText( PipeSubEntityType subEntityType )
		{
			string strSubEntityType = string.Empty;

			// Unlisted sub-entity types get an explicit Unknown key rather than an empty string.
			switch ( subEntityType )
			{
				case PipeSubEntityType.Curved:
					strSubEntityType = Localizer.GetString( "ENUM_PipeSubEntityType_Curved" );
					break;

				case PipeSubEntityType.Flexible:
					strSubEntityType = Localizer.GetString( "ENUM_PipeSubEntityType_Flexible" );
					break;

				case PipeSubEntityType.Segmented:
					strSubEntityType = Localizer.GetString( "ENUM_PipeSubEntityType_Segmented" );
					break;

				case PipeSubEntityType.Straight:
					strSubEntityType = Localizer.GetString( "ENUM_PipeSubEntityType_Straight" );
					break;

				default:
					strSubEntityType = Localizer.GetString( "ENUM_PipeSubEntityType_Unknown" );
					break;
			}

			return strSubEntityType;
		}

		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="shapeType">The enum value to convert.</param>
		/// <param name="myContextTypes">PartContext types.</param>
		/// <returns>The converted enum.</returns>
		internal static string PipeSweptShapeEnumToText( SweptShapeType shapeType, PartContextType[] myContextTypes )
		{
			string strShapeType = string.Empty;

			// As with bounding shapes, text appears only for catalog parts. This gives two
			// distinct fallbacks: an empty string when CatalogPart is absent, and the Unknown key
			// when it is present but the shape has no case.
			if ( myContextTypes.Contains( PartContextType.CatalogPart ) )
			{
				switch ( shapeType )
				{
					case SweptShapeType.Arched:
						strShapeType = Localizer.GetString( "ENUM_PipeSweptShape_Arched" );
						break;
					case SweptShapeType.Circular:
						strShapeType = Localizer.GetString( "ENUM_PipeSweptShape_Circular" );
						break;
					case SweptShapeType.Custom:
						strShapeType = Localizer.GetString( "ENUM_PipeSweptShape_Custom_Shape" );
						break;
					case SweptShapeType.EggShaped:
						strShapeType = Localizer.GetString( "ENUM_PipeSweptShape_Egg_Shaped" );
						break;
					case SweptShapeType.Elliptical:
						strShapeType = Localizer.GetString( "ENUM_PipeSweptShape_Elliptical" );
						break;
					case SweptShapeType.HorizontalEllipse:
						strShapeType = Localizer.GetString( "ENUM_PipeSweptShape_Horizontal_Elliptical" );
						break;
					case SweptShapeType.Rectangular:
						strShapeType = Localizer.GetString( "ENUM_PipeSweptShape_Rectangular" );
						break;
					case SweptShapeType.Undefined:
						strShapeType = Localizer.GetString( "ENUM_PipeSweptShape_Undefined" );
						break;
					default:
						strShapeType = Localizer.GetString( "ENUM_PipeSweptShape_Unknown" );
						break;
				}
			}

			return strShapeType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="calculationMethod">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string CatchmentTimeOfConcentrationEnumToText(
			TimeOfConcentrationCalculationMethod calculationMethod )
		{
			string strMethodType = string.Empty;

			// Only TR55 and UserDefined get text; any other method returns an empty string.
			switch ( calculationMethod )
			{
				case TimeOfConcentrationCalculationMethod.TR55:
					strMethodType = Localizer.GetString( "C3D_Catchment_TimeOfConcentrationMethod_TR55" );
					break;

				case TimeOfConcentrationCalculationMethod.UserDefined:
					strMethodType = Localizer.GetString( "C3D_Catchment_TimeOfConcentrationMethod_UserDefined" );
					break;
			}

			return strMethodType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="flowType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string CatchmentFlowSegmentTypeEnumToText( TR55FlowSegmentType flowType )
		{
			string strFlowType = string.Empty;

			// Three TR55 flow segment types are listed, and any other value returns an empty
			// string.
			switch ( flowType )
			{
				case TR55FlowSegmentType.Channel:
					strFlowType = Localizer.GetString( "C3D_FlowSegmentType_FlowTypeChannel" );
					break;

				case TR55FlowSegmentType.ShallowConcentrated:
					strFlowType = Localizer.GetString( "C3D_FlowSegmentType_FlowTypeShallowConc" );
					break;

				case TR55FlowSegmentType.Sheet:
					strFlowType = Localizer.GetString( "C3D_FlowSegmentType_FlowTypeSheet" );
					break;
			}

			return strFlowType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="surfaceType">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string CatchmentFlowSurfaceTypeEnumToText( ShallowFlowSurfaceType surfaceType )
		{
			string strSurfaceType = string.Empty;

			// Eight shallow flow surface types are listed, and any other value returns an empty
			// string.
			switch ( surfaceType )
			{
				case ShallowFlowSurfaceType.CultivatedStraightRows:
					strSurfaceType = Localizer.GetString( "C3D_FlowSurfaceType_CultivatedStraightRows" );
					break;

				case ShallowFlowSurfaceType.ForestHeavyLitter:
					strSurfaceType = Localizer.GetString( "C3D_FlowSurfaceType_Forest_HeavyLitter" );
					break;

				case ShallowFlowSurfaceType.GrassedWaterway:
					strSurfaceType = Localizer.GetString( "C3D_FlowSurfaceType_GrassedWaterway" );
					break;

				case ShallowFlowSurfaceType.NearlyBare:
					strSurfaceType = Localizer.GetString( "C3D_FlowSurfaceType_NearlyBare" );
					break;

				case ShallowFlowSurfaceType.Paved:
					strSurfaceType = Localizer.GetString( "C3D_FlowSurfaceType_Paved" );
					break;

				case ShallowFlowSurfaceType.ShortGrassPasture:
					strSurfaceType = Localizer.GetString( "C3D_FlowSurfaceType_ShortGrassPasture" );
					break;

				case ShallowFlowSurfaceType.Unpaved:
					strSurfaceType = Localizer.GetString( "C3D_FlowSurfaceType_Unpaved" );
					break;

				case ShallowFlowSurfaceType.Woodland:
					strSurfaceType = Localizer.GetString( "C3D_FlowSurfaceType_Woodland" );
					break;
			}

			return strSurfaceType;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="status">The enum value to convert.</param>
		/// <param name="lStyle">Layout Style</param>
		/// <returns>The converted enum.</returns>
		internal static string SubassemblyStatusEnumToText( SubassemblyStatus status, LayoutStyle lStyle )
		{
			// Each case returns directly. lStyle is read only when the status is not UpToDate,
			// FileNotFound or OutOfDate.
			switch ( status )
			{
				case SubassemblyStatus.UpToDate:
					return Localizer.GetString( "C3D_UpToDate" );

				case SubassemblyStatus.FileNotFound:
					return Localizer.GetString( "C3D_FileNotFound" );

				case SubassemblyStatus.OutOfDate:
					return Localizer.GetString( "C3D_OutOfDate" );

				default:
					return lStyle.GenericLabelNone;
			}
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="mode">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string SubassemblyGenerateModeEnumToText( SubassemblyGeometryGenerateMode mode )
		{
			// DotNetScript is shown with the key named "NETA_SubAssemblyType_HardCoded". Any mode
			// not listed gets the Unknown key.
			switch ( mode )
			{
				case SubassemblyGeometryGenerateMode.NET:
					return Localizer.GetString( "NETA_SubAssemblyType_NET" );

				case SubassemblyGeometryGenerateMode.COM:
					return Localizer.GetString( "NETA_SubAssemblyType_COM" );

				case SubassemblyGeometryGenerateMode.VBA:
					return Localizer.GetString( "NETA_SubAssemblyType_VBA" );

				case SubassemblyGeometryGenerateMode.DotNetScript:
					return Localizer.GetString( "NETA_SubAssemblyType_HardCoded" );

				default:
					return Localizer.GetString( "NETA_SubAssemblyType_Unknown" );
			}
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="mode">the enum value to convert</param>
		/// <returns>The localized text</returns>
		internal static string CvxHeadlessSelectionModeEnumToText( CvxHeadlessSelectionMode mode )
		{
			string actionModeText;
			// Every path assigns actionModeText, which is why it needs no initial value. The
			// default case stands for All and also catches any other value.
			switch ( mode )
			{
				case CvxHeadlessSelectionMode.Index:
					actionModeText = Localizer.GetString( "ENUM_HeadlessSelectionMode_Index" );
					break;

				case CvxHeadlessSelectionMode.Name:
					actionModeText = Localizer.GetString( "ENUM_HeadlessSelectionMode_Name" );
					break;

				case CvxHeadlessSelectionMode.Type:
					actionModeText = Localizer.GetString( "ENUM_HeadlessSelectionMode_Type" );
					break;

				default: //All
					actionModeText = Localizer.GetString( "ENUM_HeadlessSelectionMode_All" );
					break;
			}

			return actionModeText;
		}


		/// <summary>
		/// Returns the enum as english text.
		/// </summary>
		/// <param name="mode">the enum value to convert</param>
		/// <returns>The english text</returns>
		internal static string CvxHeadlessSelectionModeEnumToGlobalName( CvxHeadlessSelectionMode mode )
		{
			string actionModeText;
			// Uses the same keys as CvxHeadlessSelectionModeEnumToText but passes them to
			// GetInvariantString instead of GetString. A key added to one method should be added
			// to the other, or the two methods stop mapping the same modes.
			switch ( mode )
			{
				case CvxHeadlessSelectionMode.Index:
					actionModeText = Localizer.GetInvariantString( "ENUM_HeadlessSelectionMode_Index" );
					break;

				case CvxHeadlessSelectionMode.Name:
					actionModeText = Localizer.GetInvariantString( "ENUM_HeadlessSelectionMode_Name" );
					break;

				case CvxHeadlessSelectionMode.Type:
					actionModeText = Localizer.GetInvariantString( "ENUM_HeadlessSelectionMode_Type" );
					break;

				default: //All
					actionModeText = Localizer.GetInvariantString( "ENUM_HeadlessSelectionMode_All" );
					break;
			}

			return actionModeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="mode">the enum value to convert</param>
		/// <returns>The localized text</returns>
		internal static string CvxHeadlessActionModeEnumToText( CvxHeadlessActionMode mode )
		{
			string actionModeText;
			// The default case stands for All and also catches any other value, so every input
			// gets some text.
			switch ( mode )
			{
				case CvxHeadlessActionMode.Report:
					actionModeText = Localizer.GetString( "ENUM_HeadlessActionMode_Report" );
					break;

				case CvxHeadlessActionMode.Export:
					actionModeText = Localizer.GetString( "ENUM_HeadlessActionMode_Export" );
					break;

				case CvxHeadlessActionMode.Table:
					actionModeText = Localizer.GetString( "ENUM_HeadlessActionMode_Table" );
					break;

				case CvxHeadlessActionMode.Dynamic:
					actionModeText = Localizer.GetString( "ENUM_HeadlessActionMode_Dynamic" );
					break;

				default: //Default "All"
					actionModeText = Localizer.GetString( "ENUM_HeadlessActionMode_All" );
					break;
			}

			return actionModeText;
		}


		/// <summary>
		/// Returns the enum as english text.
		/// </summary>
		/// <param name="mode">the enum value to convert</param>
		/// <returns>The english text</returns>
		internal static string CvxHeadlessActionModeEnumToGlobalName( CvxHeadlessActionMode mode )
		{
			string actionModeText;
			// Counterpart of CvxHeadlessActionModeEnumToText, with the same keys passed to
			// GetInvariantString. The two switches must list the same modes to stay paired.
			switch ( mode )
			{
				case CvxHeadlessActionMode.Report:
					actionModeText = Localizer.GetInvariantString( "ENUM_HeadlessActionMode_Report" );
					break;

				case CvxHeadlessActionMode.Export:
					actionModeText = Localizer.GetInvariantString( "ENUM_HeadlessActionMode_Export" );
					break;

				case CvxHeadlessActionMode.Table:
					actionModeText = Localizer.GetInvariantString( "ENUM_HeadlessActionMode_Table" );
					break;

				case CvxHeadlessActionMode.Dynamic:
					actionModeText = Localizer.GetInvariantString( "ENUM_HeadlessActionMode_Dynamic" );
					break;

				default: //Default "All"
					actionModeText = Localizer.GetInvariantString( "ENUM_HeadlessActionMode_All" );
					break;
			}

			return actionModeText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="columnStyle">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string BaseObjectTableLayoutToString( BaseObjectTableLayout columnStyle )
		{
			//Use for report types that are Table Based: (CSV)
			//Can't be HTML! (HTML supports various "views".)
			string localizedText;
			// Any value other than the two UseData members gets the exclude-table text.
			switch ( columnStyle )
			{
				case BaseObjectTableLayout.UseDataColumns:
					localizedText = Localizer.GetString( "EUI_IncludeObjectTable" );
					break;

				case BaseObjectTableLayout.UseDataRows:
					localizedText = Localizer.GetString( "EUI_IncludeTransposedObjectTable" );
					break;

				default:
					localizedText = Localizer.GetString( "EUI_ExcludeObjectTable" );
					break;
			}

			return localizedText;
		}


		/// <summary>
		/// Returns the enum as localized text.
		/// </summary>
		/// <param name="columnStyle">The enum value to convert.</param>
		/// <returns>The converted enum.</returns>
		internal static string SubObjectTableLayoutToString( SubObjectTableLayout columnStyle )
		{
			//Use for report types that are Table Based: (CSV)
			//Can't be HTML! (HTML supports various "views".)
			string localizedText;
			// Only UseDataColumns gives the include text. Every other SubObjectTableLayout value,
			// including any undefined integer cast to the enum, falls to the else branch and gets
			// the exclude text.
			if ( columnStyle == SubObjectTableLayout.UseDataColumns )
			{
				// Use data-columns for SubObject's (or smth like this) !
				localizedText = Localizer.GetString( "EUI_IncludeSubObjectTables" );
			}
			else
			{
				// Use data-rows for SubObject's (or smth like this) !
				localizedText = Localizer.GetString( "EUI_ExcludeSubObjectTables" );
			}

			return localizedText;
		}
	}
}
