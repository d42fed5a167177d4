/*
 * Writes property set definitions and property sets of an object set item into an XML report. For
 * a definition item, WritePropertySetDefinitionToXMLFile reads the filter from the item's raw
 * filter string and builds the report rows. It then writes the base block, an optional sub-object
 * block holding either references or property sets, and the notes, and then closes the element.
 * The property-sets path goes through WriteSubObjectPropertySetDataBlockToXML, which wraps
 * WritePropertySetDataBlockToXML in an element naming the sub-object.
 * WritePropertySetDataBlockToXML picks its filter parser by the item's base object type and writes
 * each property set whose name passes the search. All writers share one XmlWriter, so the order of
 * calls sets the element nesting.
 */
using Autodesk.Aec.PropertyData;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Text;
using System.IO.Compression;
using ObreRel.C3D.ProjectExplorer;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        private static void WritePropertySetDefinitionToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem,
            ReportStyle rStyle, LayoutStyle lStyle)
        {
            // Opened read-only inside the caller's transaction, and the using block disposes the
            // wrapper once writing ends. If the id does not refer to a property set definition,
            // the as-cast yields null and nothing at all is written for this item.
            using (PropertySetDefinition propSet = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as PropertySetDefinition)
            {
                if (propSet == null) { return; }

                PropertySetRefType propertySetRefType;
                CvxPropertySetFilter filter;
                // The reference type and the filter both come from the stored filter string. The
                // filter is needed again below to build the sub-object name in the PropertySets
                // case.
                CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString,
                    out propertySetRefType, out filter);

                List<List<string>> propSetDefReportRowData = new List<List<string>>();
                List<string[]> propSetRefReportRowData;
                // Fills the definition rows by ref and the reference rows as an out value in one
                // call, so the reference rows already exist when the PropertySetReferences case
                // writes them.
                getPropertySetDefintionReportContent(cvxItem, lStyle, ts, propSet, ref propSetDefReportRowData,
                    out propSetRefReportRowData, filter, propertySetRefType);

                // The rows passed here are already filtered, hence CvxUsingPreFilteredData.Yes,
                // and an empty list is passed for the extra key/value pairs.
                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.PropertySetDefinitionDataColumns,
                    CvxUsingPreFilteredData.Yes, propSetDefReportRowData, rStyle, lStyle, CvxXmlKey.PropertySetDefinition,
                    new List<KeyValuePair<CvxXmlKey, string>>());

                if (cvxItem.UseSubObjectTable)
                {
                    // SubObjectType is cast to the definition-specific enum. A value matching
                    // neither case writes no sub-object block, and the notes still follow.
                    CvxObjectSetItemSubObjectTypeForPropertySetDefs subObjectType = (CvxObjectSetItemSubObjectTypeForPropertySetDefs)cvxItem.SubObjectType;
                    switch (subObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySetReferences:
                            {
                                WriteSubObjectDataBlockToXML(xmlWriter, lStyle.PropertySetReferenceDataColumns, CvxUsingPreFilteredData.Yes,
                                    CvxXmlKey.PropertySetReferences, CvxXmlKey.PropertySetReference, propSetRefReportRowData, rStyle, lStyle);
                                break;
                            }
                        case CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySets:
                            {
                                string subObjectName = filter.GetSubObjectName(CvxBaseObjectType.PropertySetDefinition, Localizer.GetString("EUI_MultipleObjects"));
                                // Passes the PropertySetReference key, so the wrapper labels the
                                // block with an attribute-name pair rather than a COGO point
                                // number.
                                WriteSubObjectPropertySetDataBlockToXML(ts, cvxItem, xmlWriter, subObjectName, CvxXmlKey.PropertySetReference, rStyle, lStyle);
                                break;
                            }
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);
                // Ends this item's element after the base, sub-object and notes blocks, so all of
                // those must be written before this call.
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }
        
        private static void WritePropertySetDataBlockToXML(Transaction ts, CvxObjectSetItem cvxItem, XmlWriter xmlWriter,
            ReportStyle rStyle, LayoutStyle lStyle)
        {
            // Counters for the number of sets written and the sum of their property counts,
            // reported once after the array is closed.
            int psCount = 0;
            int psValueCount = 0;

            CvxBaseObjectType cvxBaseObjectType = cvxItem.BaseObjectType;
            CvxPropertySetFilter filter;
            // Each base object type keeps its filter inside the raw string in a different form, so
            // the matching parser is chosen. Only the filter is used afterwards, and the other out
            // values are dropped.
            switch (cvxBaseObjectType)
            {
                case CvxBaseObjectType.AlignmentOrProfile:
                    {
                        bool isAlignment;
                        double hStart;
                        double hEnd;
                        CvxAlignmentPiFilter piType;
                        ObjectId alignId;
                        CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(ts, cvxItem.RawFilterString, out isAlignment,
                            out hStart, out hEnd, out filter, out piType, out alignId);
                        break;
                    }
                case CvxBaseObjectType.Corridor:
                    {
                        string[] sRegions;
                        int baselineIndex;
                        int sIndexStart;
                        int sIndexEnd;
                        int subAssemblyIndex;
                        bool includeOptionisInBaseLine;
                        CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(ts, cvxItem.RawFilterString,
                            out sRegions, out baselineIndex, out sIndexStart, out sIndexEnd, out subAssemblyIndex,
                            out includeOptionisInBaseLine, out filter);
                        break;
                    }
                case CvxBaseObjectType.PipeNetwork:
                    {
                        ObjectId aliId;
                        ObjectId netPipWeirNotchId;
                        CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxItem.RawFilterString, out aliId,
                            out netPipWeirNotchId, out filter);
                        break;
                    }
                case CvxBaseObjectType.PressureNetwork:
                    {
                        ObjectId pressNetworkId;
                        CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, cvxItem.RawFilterString, out pressNetworkId,
                            out filter);
                        break;
                    }
                case CvxBaseObjectType.PropertySetDefinition:
                    {
                        PropertySetRefType propertySetRefType;
                        CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(cvxItem.RawFilterString,
                            out propertySetRefType, out filter);
                        break;
                    }
                default:
                    {
                        CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out filter);
                        break;
                    }
            }

            // Lowercased once so that the mask match against lowercased set names ignores case.
            string searchText = filter.SearchString.ToLower();
            // Splits the filter into flags. isSearch gates the name match below, and all four
            // flags are handed on to each set's ToXml.
            filter.GetPropertySetFilterType(out bool isSearch, out bool isApplySetItem, out bool isApplySet, out bool isApplySetDef);

            List<CvxPropertySet> propertySets = GetPropertySetsByObjectSetItem(ts, cvxItem, filter, lStyle);
            CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.PropertySets);
            // With no checked property set columns the array element is still written but left
            // empty, and both counts stay zero.
            if (lStyle.PropertySetDataColumns.HasCheckedColumns)
            {
                foreach (CvxPropertySet set in propertySets)
                {
                    // A set is written when no search is active or when its lowercased name
                    // matches the mask. For example, two matching sets with 3 and 5 properties end
                    // with psCount 2 and psValueCount 8.
                    if (!isSearch || CvxUtilities.RegexFromMask(searchText).IsMatch(set.Name.ToLower()))
                    {
                        set.ToXml(xmlWriter, lStyle, rStyle, searchText, isSearch, isApplySetItem, isApplySet, isApplySetDef);
                        psCount++;
                        psValueCount += set.Properties.Count;
                    }
                }
            }
            CvxXmlTools.WriteArrayEndElement(xmlWriter);

            // Reports the two counts together with the item's base object type once all sets are
            // written.
            WriteAdpWaypointForPropertySetsOutput(cvxItem.BaseObjectType, psCount, psValueCount);
        }

        private static void WriteSubObjectPropertySetDataBlockToXML(Transaction ts, CvxObjectSetItem cvxItem, XmlWriter xmlWriter,
            string subObjectName, CvxXmlKey xmlKey, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // Opens the element named by xmlKey. The name pair and the whole property sets array
            // are nested inside it before it is closed.
            CvxXmlTools.WriteStartElement(xmlWriter, xmlKey);
            // A COGO point sub-object is labeled by its number, written as an integer value. Any
            // other key gets an attribute-name pair that holds the name as a string.
            if (xmlKey == CvxXmlKey.CogoPoint)
            {
                CvxXmlTools.WriteXmlPropertyPair(xmlWriter, CvxXmlTools.GetXmlKeyString(CvxXmlKey.CogoPointNumber), string.Empty,
                    subObjectName, DataColumnValueType.IntegerValue, lStyle, rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCase,
                    new List<KeyValuePair<CvxXmlKey, string>>());
            }
            else
            {
                CvxXmlTools.WriteXmlPropertyPair(xmlWriter, CvxXmlTools.GetXmlKeyString(CvxXmlKey.AttributeName), string.Empty,
                    subObjectName, DataColumnValueType.StringValue, lStyle, rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCase,
                    new List<KeyValuePair<CvxXmlKey, string>>());
            }
            WritePropertySetDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle);
            CvxXmlTools.WriteEndElement(xmlWriter);
        }
    }
}
