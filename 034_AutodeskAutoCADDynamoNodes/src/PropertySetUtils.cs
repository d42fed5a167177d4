/*
 * Reads, attaches, detaches, updates and copies AEC property sets on AutoCAD database objects, and
 * filters wrapped objects by a property's value. The readers open a DocumentContext on the
 * object's database, ask PropertyDataServices for the object's property-set ids and open each one
 * ForRead in that context's transaction. Each set found is wrapped as a PropertySet. The add,
 * remove and update operations first find a property-set definition by name in the object's
 * document and throw ArgumentException when it is absent. CopyPropertySet works in a transaction
 * supplied by the caller. FilterObjectsByProperty builds on GetPropertySetsFromObject and
 * AutoCADUtility.FilterByValueOperator.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;

using Autodesk.Aec.PropertyData.DatabaseServices;
using DBObject = Autodesk.AutoCAD.DatabaseServices.DBObject;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using OpenMode = Autodesk.AutoCAD.DatabaseServices.OpenMode;
using AcDbTransaction = Autodesk.AutoCAD.DatabaseServices.Transaction;
using AcPropertySet = Autodesk.Aec.PropertyData.DatabaseServices.PropertySet;
using AcPropertySetDefinition = Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition;
using AcPropertyDefinition = Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition;
/// <summary>
/// Utilities for dealing with AutoCAD PropertySet.
/// </summary>
namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Holds static helpers that bridge AutoCAD database objects and the Dynamo PropertySet
    /// wrappers.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public static class PropertySetUtils
    {
        /// <summary>
        /// Names of the properties that identify where an exported corridor solid came from; the
        /// civil nodes filter solids by them.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static class CommonProperties
        {
            public const string CorridorName = "Corridor Name";
            public const string BaselineName = "Baseline Name";
            public const string BaselineRegionName = "Baseline Region Name";
            public const string AssemblyName = "Assembly Name";
            public const string SubassemblyCode = "Subassembly Code";
            public const string Side = "Side";
        }

        /// <summary>
        /// Returns true when every requested pair is matched by some property on any of the
        /// object's sets. The values are compared as strings, and an empty key matches the value
        /// under any property name. For example, ("", "Left") is satisfied by any property whose
        /// value text is "Left". An empty nameValues list returns true.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static bool ContainPropertiesInObject(DBObject obj, IList<KeyValuePair<string,string>> nameValues)
        {
            // Get all propertySets from object
            var propertySets = GetPropertySetsFromObject(obj);

            //Get all Name value pairs for the propertysets
            IList<KeyValuePair<string, string>> objectNameValues = new List<KeyValuePair<string, string>>();

            foreach (var ps in propertySets)
            {
                foreach (var p in ps.Properties)
                {
                    // Names and values from all sets are pooled into one list, so the set a
                    // property belongs to plays no part in matching.
                    objectNameValues.Add(new KeyValuePair<string, string>(p.Name, p.Value.ToString()));
                }
            }

            bool result = true;

            foreach (var nameValue in nameValues)
            {
                // A pair with no matching entry ends the search at once with false.
                if(objectNameValues.Count(v => v.Value == nameValue.Value && (nameValue.Key == string.Empty || v.Key == nameValue.Key)) < 1)
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a wrapper for each property set attached to the object that opens as a
        /// PropertySet; if none opens, the list is empty.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static IList<PropertySet> GetPropertySetsFromObject(DBObject obj)
        {
            using (var context = new DocumentContext(obj?.Database))
            {
                var ids = Autodesk.Aec.PropertyData.DatabaseServices.PropertyDataServices.GetPropertySets(obj);
                var result = new List<PropertySet>();

                foreach (ObjectId id in ids)
                {
                    var ps = context.Transaction.GetObject(id, OpenMode.ForRead) as AcPropertySet;
                    if (ps != null)
                    {
                        // Each wrapper is built while the transaction is still open.
                        result.Add(new PropertySet(ps));
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the first attached set whose definition name equals propertySetDefinitionName,
        /// compared case-sensitively. It returns null when no set matches.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static PropertySet GetPropertySetFromObject(DBObject obj, string propertySetDefinitionName)
        {
            using (var context = new DocumentContext(obj?.Database))
            {
                var ids = Autodesk.Aec.PropertyData.DatabaseServices.PropertyDataServices.GetPropertySets(obj);

                foreach (ObjectId id in ids)
                {
                    var ps = context.Transaction.GetObject(id, OpenMode.ForRead) as AcPropertySet;
                    if (ps != null && ps.PropertySetDefinitionName == propertySetDefinitionName)
                    {
                        return new PropertySet(ps);
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Attaches an instance of the named definition to the object. The definition is found in
        /// the object's own document, and ArgumentException is thrown when it is absent.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static void AddPropertySetToObject(DBObject obj, string propertySetDefinitionName)
        {
            using (var context = new DocumentContext(obj?.Database))
            {
                var psd = PropertySetDefinition.GetPropertySetDefinitionByName(new Document(context.Document), propertySetDefinitionName);

                if (psd == null)
                {
                    throw new System.ArgumentException(
                        string.Format(Resources.Resources.EXCEPTION_MESSAGE_ERROR_PROPERTY_SET_DEFINITION_NOT_EXISTING, propertySetDefinitionName));
                }

                // The definition's ObjectId, not its name, is what PropertyDataServices needs.
                PropertyDataServices.AddPropertySet(obj, psd.InternalPSD.ObjectId);
            }
        }

        /// <summary>
        /// Detaches the set of the named definition from the object, after the same definition
        /// lookup and check as AddPropertySetToObject.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static void RemovePropertySetFromObject(DBObject obj, string propertySetDefinitionName)
        {
            using (var context = new DocumentContext(obj?.Database))
            {
                var psd = PropertySetDefinition.GetPropertySetDefinitionByName(new Document(context.Document), propertySetDefinitionName);

                if (psd == null)
                {
                    throw new System.ArgumentException(
                        string.Format(Resources.Resources.EXCEPTION_MESSAGE_ERROR_PROPERTY_SET_DEFINITION_NOT_EXISTING, propertySetDefinitionName));
                }

                PropertyDataServices.RemovePropertySet(obj, psd.InternalPSD.ObjectId);
            }
        }

        /// <summary>
        /// Writes the given values into the object's set for the named definition. It throws if the
        /// definition is absent, if any name is not among its properties, or if the object has no
        /// such set.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static void UpdatePropertyValuesToObject(DBObject obj, string propertySetDefinitionName, IList<KeyValuePair<string, object>> nameValues )
        {
            using (var context = new DocumentContext(obj?.Database))
            {
                var psd = PropertySetDefinition.GetPropertySetDefinitionByName(new Document(context.Document), propertySetDefinitionName);

                if (psd == null)
                {
                    throw new System.ArgumentException(
                        string.Format(Resources.Resources.EXCEPTION_MESSAGE_ERROR_PROPERTY_SET_DEFINITION_NOT_EXISTING, propertySetDefinitionName));
                }

                //validate the propertySetDefinition contains all properties
                foreach (var nameValue in nameValues)
                {
                    // Every name is validated before any value is written, so an unknown name
                    // leaves all values unchanged.
                    if (psd.PropertyDefinitions.Count(v => v.Name == nameValue.Key) < 1)
                    {
                        throw new System.ArgumentException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_ERROR_PROPERTY_NOT_EXISTING_IN_PROPERTY_SET_DEFINITION,
                            nameValue.Key, propertySetDefinitionName));
                    }
                }

                // The lookup opens its own DocumentContext inside this one.
                var ps = GetPropertySetFromObject(obj, propertySetDefinitionName);
                if (ps == null)
                {
                    throw new System.ArgumentException(
                        string.Format(Resources.Resources.EXCEPTION_MESSAGE_ERROR_PROPERTY_SET_NOT_EXISTING, propertySetDefinitionName));
                }

                foreach (var nameValue in nameValues)
                {
                    ps.UpdatePropertyValue(nameValue.Key, nameValue.Value);
                }
            }
        }

        /// <summary>
        /// Opens the definition that a raw property set points to, in a context on the set's
        /// database.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static AcPropertySetDefinition GetPropertySetDefinitionByPropertySet(AcPropertySet ps)
        {
            using (var context = new DocumentContext(ps.Database))
            {
                var psd = context.Transaction.GetObject(ps.PropertySetDefinition, OpenMode.ForRead) as AcPropertySetDefinition;

                return psd;
            }
        }
        /// <summary>
        /// Attaches each definition found on source to dest and copies the manual values across.
        /// The caller's transaction is used and nothing is committed here, so the caller must
        /// commit it.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static void CopyPropertySet( AcDbTransaction trans, DBObject source, DBObject dest )
        {
            var ids = PropertyDataServices.GetPropertySets( source );

            if (ids != null)
            {
                foreach (ObjectId id in ids)
                {
                    var ps = trans.GetObject(id, OpenMode.ForRead) as AcPropertySet;
                    if (ps != null)
                    {
                        // check to see if the property set exists in current database

                        var psd = trans.GetObject(ps.PropertySetDefinition, OpenMode.ForRead) as AcPropertySetDefinition;

                        if (psd != null)
                        {
                            // The same definition id is reused, so source and dest are assumed to
                            // be in the same database.
                            PropertyDataServices.AddPropertySet(dest, ps.PropertySetDefinition);
                            foreach (AcPropertyDefinition pd in psd.Definitions)
                            {
                                // Automatic properties are skipped; their values are computed
                                // rather than stored, so only manual values are copied.
                                if (!pd.Automatic)
                                {
                                    // The index comes from the source set and is applied to the
                                    // dest set; both sets use the same definition.
                                    var pIndex = ps.PropertyNameToId(pd.Name);

                                    var value = ps.GetAt(pIndex);
                                    if (value != null)
                                    {
                                        // The dest set is looked up again for each property and
                                        // reopened ForWrite before its value is set.
                                        var myPSId = PropertyDataServices.GetPropertySet(dest, ps.PropertySetDefinition);

                                        if (!myPSId.IsNull)
                                        {
                                            var myPS = trans.GetObject(myPSId, OpenMode.ForWrite) as AcPropertySet;
                                            if (myPS != null)
                                            {
                                                myPS.SetAt(pIndex, value);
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

        // helper function. Similar to CheckPropertyValue in Query FilterUtils
        internal static IList<Object> FilterObjectsByProperty(IList<Object> objects, string propertySetName, string propertyName, 
                                                                          object propertyValue, string valueOperator)
        {
            // Keeps the objects that have a property named propertyName whose value passes
            // FilterByValueOperator against propertyValue. An empty propertySetName searches all
            // of the object's sets. An object is added once for each matching property, so a match
            // in two sets adds it twice.
            IList<Object> foundObjects = new List<Object>();
            if (objects != null)
            {
                foreach (var o in objects)
                {
                    // Each object's sets are read through GetPropertySetsFromObject, so every
                    // object opens its own document context.
                    var propertySets = GetPropertySetsFromObject(o.InternalDBObject);
                    if (propertySets != null)
                    {
                        foreach (var p in propertySets)
                        {
                            //if a specific propertySetName is specified, otherwise check all of them...
                            if (string.IsNullOrEmpty(propertySetName) || p.Name == propertySetName)
                            {
                                // Sets with no properties are skipped.
                                if (p.Properties != null && p.Properties.Count > 0)
                                {
                                    foreach (var prop in p.Properties)
                                    {
                                        if (prop.Name == propertyName)
                                        {
                                            // How the value and operator are compared is decided
                                            // entirely by AutoCADUtility.FilterByValueOperator.
                                            if (AutoCADUtility.FilterByValueOperator(prop.Value, propertyValue, valueOperator))
                                            {
                                                foundObjects.Add(o);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A null input list gives an empty list, not null.
            return foundObjects;
        }
    }
}
