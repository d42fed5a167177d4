/*
 * Reads AEC property set definitions and the property sets attached to drawing objects in the
 * active document, turns them into Cvx view objects, and writes edited values back. The overloads
 * that take no transaction start one on the active database, delegate to the overload that takes a
 * transaction, and never commit it. For a multi-object selection, each object's property sets are
 * gathered, narrowed to the definitions they share, and merged into the first object's sets; every
 * merged property records the ids of all matching property sets so that SetPropertySetsValue can
 * later write to each of them. Definitions are summarized with reference counts and rule
 * violations, and the shared supportedPropertySetRefs map (reference type to class name) decides
 * which hosts count as supported and which objects may receive a set.
 */
using Autodesk.Aec;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using Acaop = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using DBObject = Autodesk.AutoCAD.DatabaseServices.DBObject;
using Exception = Autodesk.AutoCAD.Runtime.Exception;
namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        #region Property Sets

        /// <summary>
        /// Builds one CvxPropertySetProperty for each visible property of the definition, reading
        /// its current value from the given property set; hidden properties are skipped and produce
        /// no entry. When the property has a valid format id that opens as a PropertyDataFormat,
        /// the value is formatted with its unit type. Otherwise it is the raw value's ToString. If
        /// the format id is valid but the object is not a format, the value stays empty.
        /// </summary>
        private static List<CvxPropertySetProperty> getPropertySetDefinitionDetails(Transaction ts, PropertySetDefinition c3dpSetDef, PropertySet c3dpSet, LayoutStyle lStyle)
        {
            var ret = new List<CvxPropertySetProperty>();
            foreach (PropertyDefinition defProp in c3dpSetDef.Definitions)
            {
                if (defProp.IsVisible)
                {
                    var curValue = string.Empty;
                    try
                    {
                        using (var valPair = c3dpSet.GetValueAndUnitAt(defProp.Id))
                        {
                            if (IsValidObjectId(defProp.FormatId))
                            {
                                if (ts.GetObject(
                                            defProp.FormatId,
                                            OpenMode.ForRead)
                                        is PropertyDataFormat fmt)
                                {
                                    using (fmt)
                                    {
                                        if (fmt != null)
                                        {
                                            curValue = fmt.FormatObjectExtend(valPair.Value, valPair.UnitType, true);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                curValue = c3dpSet.GetValueAndUnitAt(defProp.Id).Value.ToString();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A runtime exception while reading or formatting leaves a label in place
                        // of the value rather than failing the whole list: status 261 gets the
                        // no-project label and any other status gets the generic error label.
                        ErrorStatus es = ex.ErrorStatus;
                        switch (es)
                        {
                            case (ErrorStatus)261:
                                curValue = lStyle.GenericLabelErrorNoProject;
                                break;
                            default:
                                curValue = lStyle.GenericLabelErrorGettingValue;
                                break;
                        }
                    }
                    // Base is the fallback when the property matches none of the specialised
                    // definition subclasses below. The checks run in order, so the first matching
                    // subclass decides the type.
                    var defPropType = CvxPropertyDefinitionType.Base;
                    if (defProp is PropertyDefinitionAnchor)
                    {
                        defPropType = CvxPropertyDefinitionType.Anchor;
                    }
                    else if (defProp is PropertyDefinitionClassification)
                    {
                        defPropType = CvxPropertyDefinitionType.Classification;
                    }
                    else if (defProp is PropertyDefinitionFormula)
                    {
                        defPropType = CvxPropertyDefinitionType.Formula;
                    }
                    else if (defProp is PropertyDefinitionGraphic)
                    {
                        defPropType = CvxPropertyDefinitionType.Graphic;
                    }
                    else if (defProp is PropertyDefinitionLocation)
                    {
                        defPropType = CvxPropertyDefinitionType.Location;
                    }
                    else if (defProp is PropertyDefinitionProject)
                    {
                        defPropType = CvxPropertyDefinitionType.Project;
                    }
                    // A property counts as read-only when either the property itself is read-only
                    // or its whole definition is not writeable.
                    var isReadOnly = defProp.IsReadOnly || !c3dpSetDef.IsWriteable;
                    ret.Add(new CvxPropertySetProperty(defProp.Name, curValue, defPropType, c3dpSet.Id)
                    {
                        DataType = defProp.DataType,
                        FormatId = defProp.FormatId,
                        Id = defProp.Id,
                        DisplayOrder = defProp.DisplayOrder,
                        Description = SanitizeDescriptionValue(defProp.Description, lStyle),
                        IsAutomatic = defProp.Automatic,
                        IsLocked = defProp.IsLocked,
                        HasFields = defProp.ContainsFields,
                        IsReadOnly = isReadOnly
                    });
                }
            }
            return ret;
        }

        #endregion
        #region Property Sets Definitions

        /// <summary>
        /// Counts definitions in a throwaway read transaction on the active document.
        /// </summary>
        internal static int GetPropertySetDefinitionsCount()
        {
            var pSetCount = 0;
            using (var tr = Acaop.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                pSetCount = GetPropertySetDefinitionsCount(tr);
            }
            return pSetCount;
        }

        /// <summary>
        /// Convenience overload that wraps the transaction-based merge in its own read transaction;
        /// nothing is committed.
        /// </summary>
        internal static List<CvxPropertySet> GetCommonPropertySetsByIdList(List<ObjectId> entityIds, ObjectId pSetDefId, LayoutStyle lStyle, bool excludeHiddenDefs)
        {
            var ret = new List<CvxPropertySet>();
            using (var tr = Acaop.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                ret = GetCommonPropertySetsByIdList(tr, entityIds, pSetDefId, lStyle, excludeHiddenDefs);
            }
            return ret;
        }

        /// <summary>
        /// Produces the property sets common to all given objects, with differing values replaced
        /// by the "varies" label. An empty id list returns an empty list. When pSetDefinitionId is
        /// valid, only that definition is kept. Otherwise only definitions present on every object
        /// are kept. The first object's lists serve as the result, and they are modified in place.
        /// </summary>
        internal static List<CvxPropertySet> GetCommonPropertySetsByIdList(Transaction ts, List<ObjectId> entityIds, ObjectId pSetDefinitionId, LayoutStyle lStyle, bool excludeHiddenDefs)
        {
            var ret = new List<CvxPropertySet>();
            if (entityIds.Count == 0)
            {
                return ret;
            }

            // firewall build off of the 0th selected entity
            var propertySetsForAllEntities = new List<CvxPropertySet>[entityIds.Count];
            for (var i = 0; i < entityIds.Count; i++)
            {
                propertySetsForAllEntities[i] = GetPropertySetsByObjectId(ts, entityIds[i], lStyle, excludeHiddenDefs);
            }

            // create a list of unique pSetDefIds that should be considered for the build, and trim the lists of
            // pSetDefIds if we are filtering on a given pSetDefId
            var uniqueDefIds = new ObjectIdCollection();
            // A valid filter id is taken as-is without checking that every object carries it;
            // objects lacking it simply end up with empty lists after the pruning below.
            if (IsValidObjectId(pSetDefinitionId))
            {
                uniqueDefIds.Add(pSetDefinitionId);
            }
            else
            {
                // Without a filter, first collect every distinct definition id seen on any object.
                foreach (var curEntityPSets in propertySetsForAllEntities)
                {
                    foreach (var curProperty in curEntityPSets)
                    {
                        if (!uniqueDefIds.Contains(curProperty.DefinitionId))
                        {
                            uniqueDefIds.Add(curProperty.DefinitionId);
                        }
                    }
                }

                // No object carries any property set, so there is nothing to merge.
                if (uniqueDefIds.Count == 0)
                {
                    return ret;
                }

                // prune taret lists for only the pSetDefIds we want per our filter
                foreach (var curEntityPSets in propertySetsForAllEntities)
                {
                    // Walks backwards so removals do not shift indexes still to be visited;
                    // removing ids that any object lacks leaves the intersection. Example: object
                    // A has {X,Y} and B has {Y,Z}, giving {X,Y,Z}; pruning by A drops Z and
                    // pruning by B drops X, leaving {Y}.
                    for (var i = uniqueDefIds.Count - 1; i >= 0; i--)
                    {
                        if (!curEntityPSets.Any(pSet => pSet.DefinitionId == uniqueDefIds[i]))
                        {
                            uniqueDefIds.Remove(uniqueDefIds[i]);
                        }
                    }
                }
            }

            // prune property sets outside of this filter now that uniqueDefId list is complete
            foreach (var curEntityPSets in propertySetsForAllEntities)
            {
                // Reverse loop again, so removing an entry does not skip the next one.
                for (var i = curEntityPSets.Count - 1; i >= 0; i--)
                {
                    if (!uniqueDefIds.Contains(curEntityPSets[i].DefinitionId)) { curEntityPSets.Remove(curEntityPSets[i]); }
                }
            }

            // our "stencil set" for how this build should look will be all property sets at the 0th array position
            ret = propertySetsForAllEntities[0];

            // now fill in the stencil with data from all entities in the unlikely event they vary;
            // values that vary will be made blank, and the value of the pSetPropertyId is recorded
            foreach (var curStencilSet in ret)
            {
                foreach (var curPropertySetList in propertySetsForAllEntities)
                {
                    foreach (var curPropertySet in curPropertySetList)
                    {
                        if (curStencilSet.DefinitionId == curPropertySet.DefinitionId)
                        {
                            // Properties are paired by position, so sets of the same definition
                            // are expected to list their properties in the same order. The stencil
                            // also compares against itself, since index 0 is part of the array,
                            // which adds its own set id to PsetIds.
                            for (int i = 0; i < curPropertySet.Properties.Count; i++)
                            {
                                // Once a value is replaced by the "varies" label it differs from
                                // any real value, so it stays that label for the rest of the loop.
                                // Example: values "5", "5", "7" end as the label.
                                if (curStencilSet.Properties[i].Value != curPropertySet.Properties[i].Value)
                                {
                                    curStencilSet.Properties[i].Value = lStyle.GenericLabelPropertyValueVaries;
                                }

                                // PsetIds collects each distinct property set id once; these are
                                // the targets SetPropertySetsValue writes to.
                                if (!curStencilSet.Properties[i].PsetIds.Contains(curPropertySet.Id))
                                {
                                    curStencilSet.Properties[i].PsetIds.Add(curPropertySet.Id);
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes one value to every property set recorded in the property's PsetIds, so a merged
        /// multi-selection edit reaches each object. Non-editable properties return at once. Ids
        /// that do not open as a PropertySet are skipped. The caller's transaction must allow write
        /// access and must be committed by the caller.
        /// </summary>
        internal static void SetPropertySetsValue(Transaction ts, CvxPropertySetProperty pSetProp, object value, UnitType unitType)
        {
            if (!pSetProp.IsEditable) { return; }
            foreach (var pSetId in pSetProp.PsetIds)
            {
                if (ts.GetObject(pSetId, OpenMode.ForWrite) is PropertySet pSet)
                {
                    using (pSet)
                    {
                        if (pSet != null)
                        {
                            pSet.SetAt(pSetProp.Id, value, unitType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the property whose id matches pSetProp.Id in the given definition and returns the
        /// localized names of its list definition's items. Keys are assigned as 0, 1, 2 … in list
        /// order, taken from the running count. Invalid or non-ListItem entries are skipped without
        /// leaving gaps. A property without a valid list definition yields an empty dictionary.
        /// </summary>
        internal static Dictionary<int, string> GetUnformattedAecListItems(Transaction ts, CvxPropertySetProperty pSetProp, ObjectId definitionId)
        {
            var ret = new Dictionary<int, string>();
            if (ts.GetObject(definitionId, OpenMode.ForRead) is PropertySetDefinition pSetDef)
            {
                foreach (PropertyDefinition pDef in pSetDef.Definitions)
                {
                    if (pDef.Id == pSetProp.Id)
                    {
                        if (IsValidObjectId(pDef.ListDefinitionId))
                        {
                            if (ts.GetObject(pDef.ListDefinitionId, OpenMode.ForRead) is ListDefinition list)
                            {
                                using (list)
                                {
                                    if (list != null)
                                    {
                                        using (var listItems = list.GetListItems())
                                        {
                                            foreach (ObjectId listItemId in listItems)
                                            {
                                                if (IsValidObjectId(listItemId))
                                                {
                                                    if (ts.GetObject(listItemId, OpenMode.ForRead) is ListItem listItem)
                                                    {
                                                        using (listItem)
                                                        {
                                                            if (listItem != null)
                                                            {
                                                                ret.Add(ret.Count, listItem.LocalizedName);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Formats each list item name through the property's data format, keeping the same keys.
        /// </summary>
        internal static Dictionary<int, string> GetFormattedAecListItems(Transaction ts, CvxPropertySetProperty pSetProp, UnitType unitType, Dictionary<int, string> unformattedDict)
        {
            var ret = new Dictionary<int, string>();
            if (ts.GetObject(pSetProp.FormatId, OpenMode.ForRead) is PropertyDataFormat pFormat)
            {
                using (pFormat)
                {
                    if (pFormat != null)
                    {
                        foreach (var kvp in unformattedDict)
                        {
                            ret.Add(kvp.Key, pFormat.FormatObjectExtend(kvp.Value, unitType, true));
                        }
                    }
                }
            }

            // not sure why this is happening inconsistenly but it's time to put out fires and pray
            if (ret.Count == unformattedDict.Count) { return ret; } else { return unformattedDict; }
        }

        /// <summary>
        /// Returns key 0 for false and key 1 for true. The localized No/Yes strings are the
        /// defaults and are replaced by the property's format output when its format opens.
        /// </summary>
        internal static Dictionary<int, string> GetFormattedBooleanValues(Transaction ts, CvxPropertySetProperty pSetProp, UnitType unitType)
        {
            var booleanFalse = Localizer.GetString("EUI_No");
            var booleanTrue = Localizer.GetString("EUI_Yes");
            if (ts.GetObject(pSetProp.FormatId, OpenMode.ForRead) is PropertyDataFormat pFormat)
            {
                using (pFormat)
                {
                    if (pFormat != null)
                    {
                        booleanFalse = pFormat.FormatObjectExtend(false, unitType, true);
                        booleanTrue = pFormat.FormatObjectExtend(true, unitType, true);
                    }
                }
            }
            return new Dictionary<int, string>() { { 0, booleanFalse }, { 1, booleanTrue } };
        }

        /// <summary>
        /// Counts the entries of the active database's property set definition dictionary that open
        /// as PropertySetDefinition. Any exception is swallowed, and the count reached so far is
        /// returned, so a failure part-way yields a partial count rather than an error.
        /// </summary>
        internal static int GetPropertySetDefinitionsCount(Transaction ts)
        {
            var propertySetCount = 0;
            var db = Acaop.DocumentManager.MdiActiveDocument.Database;
            try
            {
                using (var pSetDict = new DictionaryPropertySetDefinitions(db))
                {
                    foreach (ObjectId pSetId in pSetDict.Records)
                    {
                        if (ts.GetObject(pSetId, OpenMode.ForRead) is PropertySetDefinition pSet)
                        {
                            using (pSet)
                            {
                                if (pSet != null)
                                {
                                    propertySetCount++;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return propertySetCount;
        }

        /// <summary>
        /// Summarizes every property set definition of the active document within one uncommitted
        /// read transaction. As with the count, any exception ends the loop silently and returns
        /// the definitions gathered so far.
        /// </summary>
        internal static List<CvxPropertySetDefinition> GetPropertySetDefinitions(LayoutStyle lStyle)
        {
            var ret = new List<CvxPropertySetDefinition>();
            var db = Acaop.DocumentManager.MdiActiveDocument.Database;
            try
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    using (var propertySetDict = new DictionaryPropertySetDefinitions(db))
                    {
                        foreach (ObjectId pSetId in propertySetDict.Records)
                        {
                            if (tr.GetObject(pSetId, OpenMode.ForRead) is PropertySetDefinition pSetDef)
                            {
                                using (pSetDef)
                                {
                                    if (pSetDef != null)
                                    {
                                        ret.Add(GetPropertySetDefinition(tr, pSetDef, lStyle));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Combines the definition's reference counts, property count, name (with a no-name label
        /// when empty) and sanitized description into one CvxPropertySetDefinition. Violations are
        /// computed last because they depend on the counts set here.
        /// </summary>
        internal static CvxPropertySetDefinition GetPropertySetDefinition(Transaction ts, PropertySetDefinition pSetDef, LayoutStyle lStyle)
        {
            getPropertySetReferenceCount(ts, pSetDef, out var referenceCount, out var unsupportedReferenceCount);
            var definitionCount = getPropertySetDefinitionPropertyCount(ts, pSetDef);
            var pSetDefName = string.IsNullOrEmpty(pSetDef.Name) ? lStyle.GenericLabelNoName : pSetDef.Name;
            var description = SanitizeDescriptionValue(pSetDef.Description, lStyle);
            var cvxPset = new CvxPropertySetDefinition(pSetDefName, description, pSetDef.Id)
            {
                IsVisible = pSetDef.IsVisible,
                AppliesToCount = pSetDef.AppliesToFilter.Count,
                PropertyCount = definitionCount,
                SupportedReferencesCount = referenceCount,
                UnsupportedReferencesCount = unsupportedReferenceCount
            };
            // AppliesToCount uses -1 to mean "applies to all" and 0 when the filter's only entry
            // is "None". Otherwise it keeps the filter's entry count; for example, a filter of two
            // class names gives 2.
            if (pSetDef.AppliesToAll)
            {
                cvxPset.AppliesToCount = -1;
            }
            else if (pSetDef.AppliesToFilter.Count == 1 && pSetDef.AppliesToFilter[0] == "None")
            {
                cvxPset.AppliesToCount = 0;
            }
            cvxPset.Violations = GetPropertySetDefinitionViolations(cvxPset);

            return cvxPset;
        }

        /// <summary>
        /// Counts property sets that reference this definition, split by whether the object each
        /// set is attached to has a class name listed in supportedPropertySetRefs. Referencing
        /// objects that are not PropertySet, and sets whose attached id is invalid, are counted in
        /// neither total.
        /// </summary>
        private static void getPropertySetReferenceCount(Transaction ts, PropertySetDefinition pSetDef, out int pSetRefSupportedCount, out int pSetRefUnsupportedCount)
        {
            pSetRefSupportedCount = 0;
            // the reason the "unsupported" counter is not eliminated;  property sets could have been assigned to entities
            // added in future versions of Civil 3D
            pSetRefUnsupportedCount = 0;

            var relMan = new DBObjectRelationshipManager(Acaop.DocumentManager.MdiActiveDocument.Database);
            var dbObjRelationshipCollection = relMan.GetReferencesToThisObject(pSetDef);
            foreach (DBObjectRelationship curRelationshipRecord in dbObjRelationshipCollection)
            {
                if (curRelationshipRecord.Id.ObjectClass == RXObject.GetClass(typeof(PropertySet)))
                {
                    if (ts.GetObject(curRelationshipRecord.Id, OpenMode.ForRead) is PropertySet pSet)
                    {
                        using (pSet)
                        {
                            if (pSet != null)
                            {
                                var attachedId = pSet.ObjectAttachedTo;
                                if (IsValidObjectId(attachedId))
                                {
                                    if (supportedPropertySetRefs.ContainsValue(attachedId.ObjectClass.Name))
                                    {
                                        pSetRefSupportedCount++;
                                    }
                                    else
                                    {
                                        pSetRefUnsupportedCount++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
        #region Layout

        /// <summary>
        /// Wraps the transaction-based reference lookup in an uncommitted read transaction on the
        /// active document.
        /// </summary>
        internal static List<CvxPropertySetReference> GetPropertySetReferencesByDefinition(ObjectId pSetDefId, LayoutStyle lStyle)
        {
            var ret = new List<CvxPropertySetReference>();
            using (var tr = Acaop.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                ret = GetPropertySetReferencesByDefinition(tr, pSetDefId, lStyle);
            }
            return ret;
        }

        /// <summary>
        /// Lists each supported object carrying a property set of the given definition, with
        /// display name, parent name, type string and image index, sorted by
        /// CvxPropertySetReference.CompareTo. Sets attached to classes outside
        /// supportedPropertySetRefs are left out, and a definition id that does not open yields an
        /// empty list.
        /// </summary>
        internal static List<CvxPropertySetReference> GetPropertySetReferencesByDefinition(Transaction ts, ObjectId pSetDefId, LayoutStyle lStyle)
        {
            var ret = new List<CvxPropertySetReference>();
            var relMan = new DBObjectRelationshipManager(Acaop.DocumentManager.MdiActiveDocument.Database);
            if (ts.GetObject(pSetDefId, OpenMode.ForRead) is PropertySetDefinition pSetDef)
            {
                using (pSetDef)
                {
                    if (pSetDef != null)
                    {
                        var dbObjRelationshipCollection = relMan.GetReferencesToThisObject(pSetDef);
                        foreach (DBObjectRelationship curRelationshipRecord in dbObjRelationshipCollection)
                        {
                            var curPSetId = curRelationshipRecord.Id;
                            if (curPSetId.ObjectClass != RXObject.GetClass(typeof(PropertySet))) { continue; }
                            if (ts.GetObject(curRelationshipRecord.Id, OpenMode.ForRead) is PropertySet pSet)
                            {
                                using (pSet)
                                {
                                    if (pSet != null)
                                    {
                                        var attachedId = pSet.ObjectAttachedTo;
                                        if (IsValidObjectId(attachedId) && supportedPropertySetRefs.ContainsValue(attachedId.ObjectClass.Name))
                                        {
                                            var supportedObjType = PropertySetRefType.Unknown;
                                            if (supportedPropertySetRefs.Values.Contains(attachedId.ObjectClass.Name))
                                            {
                                                // The reference type is the key of the first map
                                                // entry whose value equals the host's class name.
                                                supportedObjType = supportedPropertySetRefs.First(x => x.Value == attachedId.ObjectClass.Name).Key;
                                            }
                                            var refName = string.Empty;
                                            // The lookup kind passed to GetSubObjectName depends
                                            // on the host: point group for CogoPoint, block table
                                            // record for BlockReference, and the property set
                                            // definition kind for every other type.
                                            switch (supportedObjType)
                                            {
                                                case PropertySetRefType.CogoPoint:
                                                    refName = GetSubObjectName(CvxBaseObjectType.PointGroup, attachedId, lStyle.GenericLabelNoName);
                                                    break;

                                                case PropertySetRefType.BlockReference:
                                                    refName = GetSubObjectName(CvxBaseObjectType.BlockTableRecord, attachedId, lStyle.GenericLabelNoName);
                                                    break;

                                                default:
                                                    refName = GetSubObjectName(CvxBaseObjectType.PropertySetDefinition, attachedId, lStyle.GenericLabelNoName);
                                                    break;
                                            }
                                            var refType = CvxLocalize.PropertySetRefTypeToObjectTypeString(supportedObjType, attachedId);
                                            var refTypeIndex = SetImageIndexByObjectType(ts, attachedId);
                                            var refParentName = GetParentNameByObjectId(ts, attachedId, lStyle.GenericLabelNone, lStyle.GenericLabelNoName);
                                            ret.Add(new CvxPropertySetReference(refName, refParentName, refType, supportedObjType, attachedId, pSetDefId, refTypeIndex));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            ret.Sort((x, y) => x.CompareTo(y));
            return ret;
        }

        #endregion
        #region Tools

        /// <summary>
        /// Returns one formatted tooltip string per rule the definition breaks, in a fixed order.
        /// Several can apply at once; for example, a hidden definition with no references and no
        /// properties gets three entries. AppliesToCount of -1 (applies to all) is not treated as
        /// empty.
        /// </summary>
        internal static string[] GetPropertySetDefinitionViolations(CvxPropertySetDefinition cvxPSetDef)
        {
            var ret = new List<string>();
            if (cvxPSetDef.SupportedReferencesCount == 0 && cvxPSetDef.UnsupportedReferencesCount == 0)
            {
                ret.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_VIOL_Unreferenced_PropertySetDefinition")));
            }
            if (cvxPSetDef.UnsupportedReferencesCount > 0)
            {
                ret.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_VIOL_OutOfScope_PropertySetDefinition")));
            }
            if (cvxPSetDef.AppliesToCount == 0)
            {
                ret.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_VIOL_AppliesToNull_PropertySetDefinition")));
            }
            if (cvxPSetDef.PropertyCount == 0)
            {
                ret.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_VIOL_NoProperties_PropertySetDefinition")));
            }
            if (!cvxPSetDef.IsVisible)
            {
                ret.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_VIOL_Invisible_PropertySetDefinition")));
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Decides whether the definition may be attached to the entity. The checks run in order
        /// (hidden/unwriteable, class filter, already attached, supported class), and each guard
        /// tests assignable, so the first failure stops the rest. As a result, at most one counter
        /// is incremented per call. The counters are passed by ref so a caller can accumulate them
        /// across many entities.
        /// </summary>
        internal static bool CanPropertySetDefinitionBeAssigned(
            PropertySetDefinition pSetDef,
            DBObject entity,
            ref int unsupportedinPECount,
            ref int unsupportedinDefCount,
            ref int alreadyAssignedCount,
            ref bool isHiddenDef,
            bool allowHiddenDefs)
        {
            var assignable = true;
            // If a non-writable property definition is part of a property set catalog then trying to add one of those sets to an entity
            // will OVERWRITE a property set already applied to that entity if it's the same UID =*(
            // https://forums.autodesk.com/t5/autocad-civil-3d-forum/property-set-can-not-be-overwritten-definition-id-changing/td-p/12670068

            // a property set that's both not visible and not writeable was robbed of it's properties, yada yada
            if (!pSetDef.IsVisible || !pSetDef.IsWriteable)
            {
                if (!allowHiddenDefs)
                {
                    assignable = false;
                }
                isHiddenDef = true;
            }

            if (assignable &&
                !pSetDef.AppliesToAll)
            {
                // Unless the definition applies to all, the entity's runtime class name must
                // appear in its applies-to filter.
                if (!pSetDef.AppliesToFilter.Contains(entity.ObjectId.ObjectClass.Name))
                {
                    assignable = false;
                    unsupportedinDefCount++;
                }
            }

            // check to see if we're already assigned the PSet
            if (assignable)
            {

                // A lookup that throws leaves the id null, which is then treated as "not yet
                // attached".
                var attachedPsetId = ObjectId.Null;
                try
                {
                    attachedPsetId = PropertyDataServices.GetPropertySet(entity, pSetDef.ObjectId);
                }
                catch
                {
                }
                if (IsValidObjectId(attachedPsetId))
                {
                    assignable = false;
                    alreadyAssignedCount++;
                }
            }

            if (assignable)
            {
                // Even when the definition accepts the entity, the entity's class must also be one
                // listed in supportedPropertySetRefs.
                if (!supportedPropertySetRefs.ContainsValue(entity.ObjectId.ObjectClass.Name))
                {
                    assignable = false;
                    unsupportedinPECount++;
                }
            }
            return assignable;
        }

        /// <summary>
        /// Detaches the given definition's property set from each listed object under a document
        /// lock in one write transaction. The single commit comes only after all removals, so an
        /// exception part-way leaves the transaction uncommitted and none of the removals take
        /// effect.
        /// </summary>
        internal static void RemovePropertySetRefs(ObjectId pSetDefId, List<ObjectId> pSetRefIds)
        {
            var db = Acaop.DocumentManager.MdiActiveDocument.Database;
            using (Acaop.DocumentManager.MdiActiveDocument.LockDocument())
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    foreach (var curPSetRefId in pSetRefIds)
                    {
                        // Each object is opened for write, as removing a property set changes it.
                        using (var dbObj = tr.GetObject(curPSetRefId, OpenMode.ForWrite))
                        {
                            if (dbObj != null)
                            {
                                PropertyDataServices.RemovePropertySet(dbObj, pSetDefId);
                            }
                        }
                    }
                    tr.Commit();
                }
            }
        }

        #endregion
    }
}
