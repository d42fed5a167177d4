/*
 * Turns report rows and single property values into XML elements, and maps the fixed CvxXmlKey set
 * to element and attribute names. WriteXmlDataRow pairs each cell with its filtered column,
 * collects group attributes and hands each cell to WriteXmlPropertyPair. WriteXmlPropertyPair
 * applies upper-casing, adds a name attribute and picks a writer by value type, sometimes moving a
 * unit suffix into a units attribute first. The type-specific writers add a type attribute and end
 * in WriteStringElement, so one attribute list is built up along this path before it is written.
 * Callers open and close nested elements with the start/end helpers, and each start must be
 * matched by an end call for the XmlWriter to produce a balanced document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace ObreRel.C3D.ProjectExplorer
{
	/// <summary>
	/// Stateless static helpers; every method works only on the XmlWriter and arguments it is
	/// given.
	/// </summary>
	class CvxXmlTools
	{

		#region internal methods

		/// <summary>
		/// Writes row of data as xml
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="dataColumns"></param>
		/// <param name="rowContent"></param>
		/// <param name="rStyle"></param>
		/// <param name="lStyle"></param>
		internal static void WriteXmlDataRow(XmlWriter xmlWriter, DataColumnCollection dataColumns, string[] rowContent, ReportStyle rStyle, LayoutStyle lStyle)
		{
			// Both case flags are read once per row and used for every cell in it.
			bool blnForceUpperCaseHeaderCells = rStyle.ForceUpperCaseHeaderRows;
			bool blnForceUpperCaseValueCells = rStyle.ForceUpperCase;

			// write the individual properties
			for (int columnIndex = 0; columnIndex < rowContent.Length; columnIndex++)
			{
				// Cells line up with the filtered column list by position, so the row must have
				// been built from that same filtered list.
				DataColumn dataColumn = dataColumns.FilteredDataColumns[columnIndex];

				string propertyName = dataColumn.ObjectName;
				string propertyLabel = dataColumn.LabelName;

				// A fresh list is made for each cell because the writers below append to it;
				// sharing one list would carry attributes into later cells.
				List<KeyValuePair<CvxXmlKey, string>> customAttributes = new List<KeyValuePair<CvxXmlKey, string>>();

				// check for column grouping
				int[] columnGroupColumnIndexes = dataColumns.GetColumnGroupColumnIndexes(dataColumn, columnIndex);
				// Group attributes are added only when the column belongs to a group; for a group
				// of 3 columns, group-span becomes "3" and group-name holds the group label.
				if (columnGroupColumnIndexes.Length > 0)
				{
					// Count() gives the same number as Length here.
					string groupSpan = columnGroupColumnIndexes.Count().ToString();
					// The group name follows the header upper-case setting, not the value setting.
					string groupName = CvxUtilities.SetCellTextCase(dataColumn.GroupName, rStyle.ForceUpperCaseHeaderRows);
					customAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeGroupedDataColumnSpan, groupSpan));
					customAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeGroupedDataColumnName, groupName));
				}

				string propertyValue = rowContent[columnIndex];
				// The value type is read at the same filtered index as the column, and it decides
				// how the cell is written.
				DataColumnValueType dataColumnValueType = dataColumns.FilteredValueTypes[columnIndex];

				// write the property
				WriteXmlPropertyPair(xmlWriter, propertyName, propertyLabel, propertyValue, dataColumnValueType, lStyle, blnForceUpperCaseHeaderCells, blnForceUpperCaseValueCells, customAttributes);
			}
		}

		/// <summary>
		/// Writes property name/value pair as xml
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="propertyName"></param>
		/// <param name="propertyLabel"></param>
		/// <param name="propertyValue"></param>
		/// <param name="dataType"></param>
		/// <param name="lStyle"></param>
		/// <param name="isPropertyUpperCase"></param>
		/// <param name="isValueUpperCase"></param>
		/// <param name="customAttributes"></param>
		internal static void WriteXmlPropertyPair(XmlWriter xmlWriter, string propertyName, string propertyLabel, string propertyValue, DataColumnValueType dataType, LayoutStyle lStyle, bool isPropertyUpperCase, bool isValueUpperCase, List<KeyValuePair<CvxXmlKey, string>> customAttributes)
		{
			// change the case of the cells
			propertyLabel = CvxUtilities.SetCellTextCase(propertyLabel, isPropertyUpperCase);
			// Case is changed before type handling, so the boolean check and the unit search see
			// the converted text; both compare without regard to case, so upper-casing does not
			// stop a match.
			propertyValue = CvxUtilities.SetCellTextCase(propertyValue, isValueUpperCase);

			// add an attribute with the friendly label
			if (!string.IsNullOrEmpty(propertyLabel))
			{
				// The label is inserted first in the list, but WriteStringElement sorts attributes
				// by key, so the final attribute order comes from the CvxXmlKey values, not from
				// list position.
				customAttributes.Insert(0, new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeName, propertyLabel));
			}

			// Each branch ends in WriteStringElement; the branches differ only in the attributes
			// they add and in how they trim the value text.
			switch (dataType)
			{
				case DataColumnValueType.BoolValue:
					CvxXmlTools.WriteBooleanElement(xmlWriter, propertyName, propertyValue, customAttributes, lStyle);
					break;

				// These plain double types are written as the text they arrive with; no parsing or
				// unit removal is done for them.
				case DataColumnValueType.DoubleValue:
				case DataColumnValueType.DoubleValueArea:
				case DataColumnValueType.DoubleValueElevation:
				case DataColumnValueType.DoubleValueStation:
				case DataColumnValueType.DoubleValueVolume:
					CvxXmlTools.WriteDoubleElement(xmlWriter, propertyName, propertyValue, customAttributes);
					break;

				// Bearings get a units attribute from the layout's bearing display type before
				// being written as a double.
				case DataColumnValueType.DoubleValueBearing:
					CvxXmlTools.WriteDoubleBearingElement(xmlWriter, propertyName, propertyValue, customAttributes, lStyle);
					break;

				// Trace for "0.029179 %": the "%" is found at index 9, the text is cut to
				// "0.029179 ", a units="%" attribute is added, and Trim gives "0.029179".
				case DataColumnValueType.DoubleValueCantGradient:
				case DataColumnValueType.DoubleValueSlope:
					//
					// e.g. "0.029179 %"
					//
					propertyValue = StripUnitsFromNumericString(propertyValue, "%", ref customAttributes);
					// Per-mille runs on the result of the percent pass; a value with neither sign
					// passes through unchanged apart from Trim.
					propertyValue = StripUnitsFromNumericString(propertyValue, "‰", ref customAttributes);
					propertyValue = propertyValue.Trim();
					CvxXmlTools.WriteDoubleElement(xmlWriter, propertyName, propertyValue, customAttributes);
					break;

				// Each unit is searched in the text left by the previous pass, and a match cuts
				// off everything from the unit onward; a unit that sat only in a part already cut
				// off is not found again.
				case DataColumnValueType.DoubleValueCant:
				case DataColumnValueType.DoubleValueSpeed:
					//
					// e.g. "219.09 m/sec"
					// e.g. "219.09 fps"
					// e.g. "42 "
					// e.g. "0.1735 ft/inch"
					//
					propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitAccelerationFeetPerSecSquared, ref customAttributes);
					propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitAccelerationMetersPerSecSquared, ref customAttributes);
					propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitSpeedFeetPerSec, ref customAttributes);
					propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitSpeedMetersPerSec, ref customAttributes);
					propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitSpeedMilesPerHour, ref customAttributes);
					propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitSpeedKmPerHour, ref customAttributes);
					propertyValue = StripUnitsFromNumericString(propertyValue, CvxStringConversions.strUnitDimensionMM, ref customAttributes);
					// The literal double-quote character is removed the same way as the named
					// units.
					propertyValue = StripUnitsFromNumericString(propertyValue, "\"", ref customAttributes);
					// Trim drops the space left between the number and the removed unit.
					propertyValue = propertyValue.Trim();
					CvxXmlTools.WriteDoubleElement(xmlWriter, propertyName, propertyValue, customAttributes);
					break;

				// Although default is listed before IntegerValue, C# picks default only when no
				// case label matches, so integers still reach their own case.
				default:
					CvxXmlTools.WriteStringElement(xmlWriter, propertyName, propertyValue, customAttributes);
					break;

				case DataColumnValueType.IntegerValue:
					int intPropertyValue;
					// Only text that int.TryParse accepts gets the integer type attribute;
					// anything else, such as a value with grouping separators, is written as a
					// plain string with no type attribute. The original text is written, not the
					// parsed number.
					if (int.TryParse(propertyValue, out intPropertyValue))
					{
						CvxXmlTools.WriteIntegerElement(xmlWriter, propertyName, propertyValue, customAttributes);
					}
					else
					{
						CvxXmlTools.WriteStringElement(xmlWriter, propertyName, propertyValue, customAttributes);
					}
					break;
			}

			return;
		}

		/// <summary>
		/// Removes unit values from a string (e.g. "%")
		/// </summary>
		/// <param name="propertyValue"></param>
		/// <param name="strUnits"></param>
		/// <param name="customAttributes"></param>
		/// <returns></returns>
		private static string StripUnitsFromNumericString(string propertyValue, string strUnits, ref List<KeyValuePair<CvxXmlKey, string>> customAttributes)
		{
			// e.g. "0.029179 %"
			int unitsIndex = propertyValue.IndexOf(strUnits, StringComparison.InvariantCultureIgnoreCase);
			// The search ignores case, so "FPS" would match a lower-case "fps" unit; when nothing
			// is found the value is returned unchanged and no attribute is added.
			if (unitsIndex != -1)
			{
				// propertyValue is numeric so remove the "%" and replace with "value-units" attribute
				customAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeUnits, strUnits));
				// Remove(index) drops everything from the start of the unit to the end of the
				// string, including any text that followed the unit.
				propertyValue = propertyValue.Remove(unitsIndex);
			}
			return propertyValue;
		}

		/// <summary>
		/// Writes a boolean element
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="propertyName"></param>
		/// <param name="propertyValue"></param>
		/// <param name="customAttributes"></param>
		/// <param name="lStyle"></param>
		private static void WriteBooleanElement(XmlWriter xmlWriter, string propertyName, string propertyValue, List<KeyValuePair<CvxXmlKey, string>> customAttributes, LayoutStyle lStyle)
		{
			// The boolean type attribute is added before the value is checked, so text matching
			// neither label is still marked as boolean.
			customAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeValueType, "boolean"));
			// The layout's yes and no labels are mapped to "true" and "false", compared ordinally
			// without case; any other text is written as it is.
			if (propertyValue.Equals(lStyle.GenericLabelBooleanYes, StringComparison.OrdinalIgnoreCase))
			{
				CvxXmlTools.WriteStringElement(xmlWriter, propertyName, "true", customAttributes);
			}
			else if (propertyValue.Equals(lStyle.GenericLabelBooleanNo, StringComparison.OrdinalIgnoreCase))
			{
				CvxXmlTools.WriteStringElement(xmlWriter, propertyName, "false", customAttributes);
			}
			else
			{
				CvxXmlTools.WriteStringElement(xmlWriter, propertyName, propertyValue, customAttributes);
			}
		}

		/// <summary>
		/// Writes an integer element
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="propertyName"></param>
		/// <param name="propertyValue"></param>
		/// <param name="customAttributes"></param>
		private static void WriteIntegerElement(XmlWriter xmlWriter, string propertyName, string propertyValue, List<KeyValuePair<CvxXmlKey, string>> customAttributes)
		{
			// Adds the integer type marker and writes the text unchanged.
			customAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeValueType, "integer"));
			CvxXmlTools.WriteStringElement(xmlWriter, propertyName, propertyValue, customAttributes);
		}

		/// <summary>
		/// Writes a double element
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="propertyName"></param>
		/// <param name="propertyValue"></param>
		/// <param name="customAttributes"></param>
		private static void WriteDoubleElement(XmlWriter xmlWriter, string propertyName, string propertyValue, List<KeyValuePair<CvxXmlKey, string>> customAttributes)
		{
			// Shared end point for all double variants: it adds type="double" and writes the text
			// as given, so any unit removal must happen before this call.
			customAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeValueType, "double"));
			CvxXmlTools.WriteStringElement(xmlWriter, propertyName, propertyValue, customAttributes);
		}

		/// <summary>
		/// Writes a bearing element
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="propertyName"></param>
		/// <param name="propertyValue"></param>
		/// <param name="customAttributes"></param>
		/// <param name="lStyle"></param>
		private static void WriteDoubleBearingElement(XmlWriter xmlWriter, string propertyName, string propertyValue, List<KeyValuePair<CvxXmlKey, string>> customAttributes, LayoutStyle lStyle)
		{
			// DecimalDegrees, DegreesMinutesSeconds and Grads each map to a units value; any other
			// display type adds no units attribute, but the value is still marked as double.
			switch (lStyle.BearingDisplayType)
			{
				case CvxBearingDisplayType.DecimalDegrees:
					customAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeUnits, "degrees"));
					break;
				case CvxBearingDisplayType.DegreesMinutesSeconds:
					customAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeUnits, "dms"));
					break;
				case CvxBearingDisplayType.Grads:
					customAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeUnits, "grads"));
					break;
				default:
					break;
			}
			CvxXmlTools.WriteDoubleElement(xmlWriter, propertyName, propertyValue, customAttributes);
		}

		/// <summary>
		///  Provides a name string for writing an XmlKey
		/// </summary>
		/// <param name="xmlKey"></param>
		/// <returns></returns>
		internal static string GetXmlKeyString(CvxXmlKey xmlKey)
		{
			// One name table serves both elements and attributes; keys not listed fall to "data".
			string elementName = "";

			switch (xmlKey)
			{
				case CvxXmlKey.Drawing:
					elementName = "drawing";
					break;
				case CvxXmlKey.DrawingPath:
					elementName = "path";
					break;
				case CvxXmlKey.ReportHeader:
					elementName = "report-header";
					break;
				case CvxXmlKey.ReportFooter:
					elementName = "report-footer";
					break;
				case CvxXmlKey.Notes:
					elementName = "notes";
					break;

				case CvxXmlKey.Alignments:
					elementName = "alignments";
					break;
				case CvxXmlKey.Alignment:
					elementName = "alignment";
					break;
				case CvxXmlKey.Profiles:
					elementName = "profiles";
					break;
				case CvxXmlKey.Profile:
					elementName = "profile";
					break;

				case CvxXmlKey.AlignmentStationSamples:
					elementName = "calculated-stations";
					break;
				case CvxXmlKey.AlignmentStationSample:
					elementName = "calculated-station";
					break;

				case CvxXmlKey.AlignmentDesignEntities:
					elementName = "alignment-entities";
					break;
				case CvxXmlKey.AlignmentDesignEntity:
					elementName = "alignment-entity";
					break;

				case CvxXmlKey.AlignmentDesignPIs:
					elementName = "alignment-pis";
					break;
				case CvxXmlKey.AlignmentDesignPI:
					elementName = "alignment-pi";
					break;

				case CvxXmlKey.ProfileDesignEntities:
					elementName = "profile-entities";
					break;
				case CvxXmlKey.ProfileDesignEntity:
					elementName = "profile-entity";
					break;

				case CvxXmlKey.ProfileDesignPVIs:
					elementName = "profile-pvis";
					break;
				case CvxXmlKey.ProfileDesignPVI:
					elementName = "profile-pvi";
					break;

				case CvxXmlKey.SuperelevationStations:
					elementName = "superelevation-stations";
					break;
				case CvxXmlKey.SuperelevationStation:
					elementName = "superelevation-station";
					break;

				case CvxXmlKey.CantCurves:
					elementName = "cant-curves";
					break;
				case CvxXmlKey.CantCurve:
					elementName = "cant-curve";
					break;

				case CvxXmlKey.CantTransitionInRegion:
					elementName = "transition-in-region";
					break;
				case CvxXmlKey.CantTransitionOutRegion:
					elementName = "transition-out-region";
					break;
				case CvxXmlKey.CantCriticalStations:
					elementName = "critical-stations";
					break;
				case CvxXmlKey.CantCriticalStation:
					elementName = "critical-station";
					break;

				case CvxXmlKey.Assemblies:
					elementName = "assemblies";
					break;
				case CvxXmlKey.Assembly:
					elementName = "assembly";
					break;

				case CvxXmlKey.Subassemblies:
					elementName = "subassemblies";
					break;
				case CvxXmlKey.Subassembly:
					elementName = "subassembly";
					break;

				// Assembly, subassembly and corridor region keys all map to "corridor-regions" and
				// "corridor-region", so the name alone does not tell which parent produced them.
				case CvxXmlKey.AssemblyCorridorRegions:
					elementName = "corridor-regions";
					break;
				case CvxXmlKey.AssemblyCorridorRegion:
					elementName = "corridor-region";
					break;

				case CvxXmlKey.SubassemblyParameters:
					elementName = "parameters";
					break;
				case CvxXmlKey.SubassemblyParameter:
					elementName = "parameter";
					break;

				case CvxXmlKey.SubassemblyCorridorRegions:
					elementName = "corridor-regions";
					break;
				case CvxXmlKey.SubassemblyCorridorRegion:
					elementName = "corridor-region";
					break;

				case CvxXmlKey.CorridorBaselines:
					elementName = "corridor-baselines";
					break;
				case CvxXmlKey.CorridorBaseline:
					elementName = "corridor-baseline";
					break;

				case CvxXmlKey.CorridorRegions:
					elementName = "corridor-regions";
					break;
				case CvxXmlKey.CorridorRegion:
					elementName = "corridor-region";
					break;

				case CvxXmlKey.CorridorOffsetBaselines:
					elementName = "corridor-offset-baselines";
					break;
				case CvxXmlKey.CorridorOffsetBaseline:
					elementName = "corridor-offset-baseline";
					break;

				case CvxXmlKey.CorridorFeaturelines:
					elementName = "corridor-featurelines";
					break;
				case CvxXmlKey.CorridorFeatureline:
					elementName = "corridor-featureline";
					break;

				// Corridor featureline points and site featureline points share the names
				// "featureline-points" and "featureline-point".
				case CvxXmlKey.CorridorFeaturelinePoints:
					elementName = "featureline-points";
					break;
				case CvxXmlKey.CorridorFeaturelinePoint:
					elementName = "featureline-point";
					break;

				case CvxXmlKey.PointGroups:
					elementName = "point-groups";
					break;
				case CvxXmlKey.PointGroup:
					elementName = "point-group";
					break;

				case CvxXmlKey.CogoPoints:
					elementName = "cogo-points";
					break;
				case CvxXmlKey.CogoPoint:
					elementName = "cogo-point";
					break;
				case CvxXmlKey.CogoPointNumber:
					elementName = "point-number";
					break;

				case CvxXmlKey.Surfaces:
					elementName = "surfaces";
					break;
				case CvxXmlKey.Surface:
					elementName = "surface";
					break;

				case CvxXmlKey.SurfaceTriangles:
					elementName = "triangles";
					break;
				case CvxXmlKey.SurfaceTriangle:
					elementName = "triangle";
					break;

				case CvxXmlKey.SurfaceCells:
					elementName = "cells";
					break;
				case CvxXmlKey.SurfaceCell:
					elementName = "cell";
					break;

				case CvxXmlKey.Featurelines:
					elementName = "featurelines";
					break;
				case CvxXmlKey.Featureline:
					elementName = "featureline";
					break;

				case CvxXmlKey.FeaturelinePoints:
					elementName = "featureline-points";
					break;
				case CvxXmlKey.FeaturelinePoint:
					elementName = "featureline-point";
					break;

				case CvxXmlKey.Parcels:
					elementName = "parcels";
					break;
				case CvxXmlKey.Parcel:
					elementName = "parcel";
					break;

				case CvxXmlKey.ParcelSegments:
					elementName = "segments";
					break;
				case CvxXmlKey.ParcelSegment:
					elementName = "segment";
					break;

				case CvxXmlKey.Catchments:
					elementName = "catchments";
					break;
				case CvxXmlKey.Catchment:
					elementName = "catchment";
					break;

				case CvxXmlKey.CatchmentFlowSegments:
					elementName = "flow-segments";
					break;
				case CvxXmlKey.CatchmentFlowSegment:
					elementName = "flow-segment";
					break;

				case CvxXmlKey.CatchmentBoundaryPoints:
					elementName = "boundary-points";
					break;
				case CvxXmlKey.CatchmentBoundaryPoint:
					elementName = "boundary-point";
					break;

				case CvxXmlKey.PipeNetworks:
					elementName = "pipe-networks";
					break;
				case CvxXmlKey.PipeNetwork:
					elementName = "pipe-network";
					break;

				case CvxXmlKey.GravityPipes:
					elementName = "gravity-pipes";
					break;
				case CvxXmlKey.GravityPipe:
					elementName = "gravity-pipe";
					break;

				case CvxXmlKey.Structures:
					elementName = "structures";
					break;
				case CvxXmlKey.Structure:
					elementName = "structure";
					break;

				case CvxXmlKey.GravityPipeRunSamples:
					elementName = "gravity-pipe-run-samples";
					break;
				case CvxXmlKey.GravityPipeRunSample:
					elementName = "gravity-pipe-run-sample";
					break;

				case CvxXmlKey.PipeNetworkPart:
					elementName = "pipe-network-part";
					break;

				case CvxXmlKey.PressureNetworks:
					elementName = "pressure-networks";
					break;
				case CvxXmlKey.PressureNetwork:
					elementName = "pressure-network";
					break;

				case CvxXmlKey.PressurePipes:
					elementName = "pressure-pipes";
					break;
				case CvxXmlKey.PressurePipe:
					elementName = "pressure-pipe";
					break;

				case CvxXmlKey.PressureFittings:
					elementName = "pressure-fittings";
					break;
				case CvxXmlKey.PressureFitting:
					elementName = "pressure-fitting";
					break;

				case CvxXmlKey.PressureAppurtenances:
					elementName = "pressure-appurtenances";
					break;
				case CvxXmlKey.PressureAppurtenance:
					elementName = "pressure-appurtenance";
					break;

				case CvxXmlKey.PressurePipeRunSamples:
					elementName = "pressure-pipe-run-samples";
					break;
				case CvxXmlKey.PressurePipeRunSample:
					elementName = "pressure-pipe-run-sample";
					break;

				case CvxXmlKey.PressureNetworkPart:
					elementName = "pressure-network-part";
					break;

				case CvxXmlKey.SampleLineGroups:
					elementName = "sample-line-groups";
					break;
				case CvxXmlKey.SampleLineGroup:
					elementName = "sample-line-group";
					break;

				case CvxXmlKey.SampleLines:
					elementName = "sample-lines";
					break;
				case CvxXmlKey.SampleLine:
					elementName = "sample-line";
					break;

				case CvxXmlKey.SectionLines:
					elementName = "section-lines";
					break;
				case CvxXmlKey.SectionLine:
					elementName = "section-line";
					break;

				case CvxXmlKey.SectionLinePoints:
					elementName = "section-line-points";
					break;
				case CvxXmlKey.SectionLinePoint:
					elementName = "section-line-point";
					break;

				case CvxXmlKey.BlockTableRecords:
					elementName = "block-table-records";
					break;
				case CvxXmlKey.BlockTableRecord:
					elementName = "block-table-record";
					break;
				case CvxXmlKey.BlockReferences:
					elementName = "block-references";
					break;
				case CvxXmlKey.BlockReference:
					elementName = "block-reference";
					break;
				case CvxXmlKey.BlockAttributes:
					elementName = "block-attributes";
					break;
				case CvxXmlKey.BlockAttribute:
					elementName = "block-attribute";
					break;

				case CvxXmlKey.PropertySetDefinitions:
					elementName = "property-set-definitions";
					break;
				case CvxXmlKey.PropertySetDefinition:
					elementName = "property-set-definition";
					break;
				case CvxXmlKey.PropertySetReferences:
					elementName = "property-set-references";
					break;
				case CvxXmlKey.PropertySetReference:
					elementName = "property-set-reference";
					break;
				case CvxXmlKey.PropertySets:
					elementName = "property-sets";
					break;
				case CvxXmlKey.PropertySet:
					elementName = "property-set";
					break;
				case CvxXmlKey.PropertySetValues:
					elementName = "values";
					break;
				case CvxXmlKey.PropertySetValue:
					elementName = "value";
					break;

				// From here on the keys name attributes; WriteAttribute uses this same table to
				// get them.
				case CvxXmlKey.AttributeName:
					elementName = "name";
					break;
				case CvxXmlKey.AttributeHandle:
					elementName = "handle";
					break;
				case CvxXmlKey.AttributeValueType:
					elementName = "type";
					break;
				case CvxXmlKey.AttributeUnits:
					elementName = "units";
					break;
				case CvxXmlKey.AttributeAlignmentName:
					elementName = "alignment-name";
					break;
				case CvxXmlKey.AttributeAlignmentHandle:
					elementName = "alignment-handle";
					break;
				case CvxXmlKey.AttributeGroupedDataColumnName:
					elementName = "group-name";
					break;
				case CvxXmlKey.AttributeGroupedDataColumnSpan:
					elementName = "group-span";
					break;

				default:
					elementName = "data";
					break;
			}
			return elementName;
		}

		/// <summary>
		/// Returns the array collection key for a given base object type
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		internal static CvxXmlKey GetXmlKeyByBaseObjectType(CvxBaseObjectType type)
		{
			// Maps an object type to the key of the collection element that holds objects of that
			// type.
			CvxXmlKey arrayKey;

			switch (type)
			{
				// Alignments and profiles share one collection key, and corridors map to their
				// baselines collection.
				case CvxBaseObjectType.AlignmentOrProfile:
					arrayKey = CvxXmlKey.Alignments;
					break;

				case CvxBaseObjectType.Assembly:
					arrayKey = CvxXmlKey.Assemblies;
					break;

				case CvxBaseObjectType.Subassembly:
					arrayKey = CvxXmlKey.Subassemblies;
					break;

				case CvxBaseObjectType.Corridor:
					arrayKey = CvxXmlKey.CorridorBaselines;
					break;

				case CvxBaseObjectType.PointGroup:
					arrayKey = CvxXmlKey.PointGroups;
					break;

				case CvxBaseObjectType.Surface:
					arrayKey = CvxXmlKey.Surfaces;
					break;

				case CvxBaseObjectType.SiteFeatureLine:
					arrayKey = CvxXmlKey.Featurelines;
					break;

				case CvxBaseObjectType.SiteParcel:
					arrayKey = CvxXmlKey.Parcels;
					break;

				case CvxBaseObjectType.Catchment:
					arrayKey = CvxXmlKey.Catchments;
					break;

				case CvxBaseObjectType.PipeNetwork:
					arrayKey = CvxXmlKey.PipeNetworks;
					break;

				case CvxBaseObjectType.PressureNetwork:
					arrayKey = CvxXmlKey.PressureNetworks;
					break;

				case CvxBaseObjectType.SampleLineGroup:
					arrayKey = CvxXmlKey.SampleLineGroups;
					break;

				case CvxBaseObjectType.BlockTableRecord:
					arrayKey = CvxXmlKey.BlockTableRecords;
					break;

				case CvxBaseObjectType.PropertySetDefinition:
					arrayKey = CvxXmlKey.PropertySetDefinitions;
					break;

				default:
					// Any object type not listed throws NotImplementedException rather than
					// falling back to a default key.
					throw new NotImplementedException();
			}
			return arrayKey;
		}

		/// <summary>
		/// Returns an XML-compliant string for a given element name.
		/// </summary>
		/// <param name="elementName"></param>
		/// <returns></returns>
		private static string SanitizeName(string elementName)
		{
			// VerifyNCName returns the name when it is already a valid XML local name and throws
			// XmlException otherwise, which sends the name to the encoding path.
			try
			{
				return XmlConvert.VerifyNCName(elementName);
			}
			catch (XmlException)
			{
				// EncodeLocalName escapes characters that are not allowed in an XML name, so a
				// column name with a space or a leading digit still gives a usable element name.
				return XmlConvert.EncodeLocalName(elementName);
			}
		}

		/// <summary>
		/// Writes the start of an array element
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="xmlKey"></param>
		internal static void WriteArrayStartElement(XmlWriter xmlWriter, CvxXmlKey xmlKey)
		{
			// Array starts are written exactly like ordinary starts; callers close them with
			// WriteArrayEndElement.
			WriteStartElement(xmlWriter, xmlKey);
		}

		/// <summary>
		/// Writes the end of an array element
		/// </summary>
		/// <param name="xmlWriter"></param>
		internal static void WriteArrayEndElement(XmlWriter xmlWriter)
		{
			// Closes whichever element is innermost and still open, so array and ordinary end
			// calls must follow the order of their starts.
			WriteEndElement(xmlWriter);
		}

		/// <summary>
		/// Writes the start of an ordinary element
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="xmlKey"></param>
		internal static void WriteStartElement(XmlWriter xmlWriter, CvxXmlKey xmlKey)
		{
			// The key is first turned into its table name, so an unmapped key opens a "data"
			// element.
			string elementName = CvxXmlTools.GetXmlKeyString(xmlKey);
			WriteStartElement(xmlWriter, elementName);
		}

		/// <summary>
		/// Takes a raw name, such as a column object name, that has not gone through the key table,
		/// and sanitizes it before writing.
		/// </summary>
		private static void WriteStartElement(XmlWriter xmlWriter, string elementName)
		{
			string writeName = SanitizeName(elementName);
			xmlWriter.WriteStartElement(writeName);
		}

		/// <summary>
		/// Writes the end of an ordinary element
		/// </summary>
		/// <param name="xmlWriter"></param>
		internal static void WriteEndElement(XmlWriter xmlWriter)
		{
			// XmlWriter tracks nesting itself; this call closes the element opened most recently
			// that is still open.
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Writes an attribute's name and value
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="xmlKey"></param>
		/// <param name="attributeValue"></param>
		internal static void WriteAttribute(XmlWriter xmlWriter, CvxXmlKey xmlKey, string attributeValue)
		{
			// Attribute names come from the same key table as element names and are sanitized the
			// same way.
			string attributeName = CvxXmlTools.GetXmlKeyString(xmlKey);
			string writeName = SanitizeName(attributeName);
			// The attribute value is passed to WriteAttributeString, which escapes it.
			xmlWriter.WriteAttributeString(writeName, attributeValue);
		}

		/// <summary>
		/// Writes an element
		/// </summary>
		/// <param name="xmlWriter"></param>
		/// <param name="elementName"></param>
		/// <param name="elementValue"></param>
		/// <param name="customAttributes"></param>
		internal static void WriteStringElement(XmlWriter xmlWriter, string elementName, string elementValue, List<KeyValuePair<CvxXmlKey, string>> customAttributes)
		{
			// The element is opened first because attributes can only be written while its start
			// tag is still open.
			CvxXmlTools.WriteStartElement(xmlWriter, elementName);

			// OrderBy sorts by the numeric CvxXmlKey value and keeps insertion order among equal
			// keys, so the attribute order in the output does not depend on the order the helpers
			// added them.
			foreach (KeyValuePair<CvxXmlKey, string> kvp in customAttributes.OrderBy(x => x.Key))
			{
				CvxXmlTools.WriteAttribute(xmlWriter, kvp.Key, kvp.Value);
			}

			// Text is written after all attributes, which closes the start tag; WriteString
			// escapes markup characters in the value.
			xmlWriter.WriteString(elementValue);
			CvxXmlTools.WriteEndElement(xmlWriter);
		}
		#endregion internal methods

	}
}
