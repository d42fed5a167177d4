using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using ProtoCore.DSASM;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Aec.PropertyData;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using DataType = Autodesk.Aec.PropertyData.DataType;
using Point = Autodesk.DesignScript.Geometry.Point;
using Autodesk.AutoCAD.DynamoNodes.Resources;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public class PropertySetDefinition : ObjectBase
    {
        internal Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition _psd;

        /// <summary>
        /// Gets a fresh read-only copy of the stored definition through its id, so the setters
        /// below do not depend on the state of the _psd instance. Throws if the id no longer points
        /// to a property set definition.
        /// </summary>
        private Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition Reopen()
        {
            using (var tx = new DocumentContext(_psd.Database))
            {
                if (tx.Transaction.GetObject(_psd.ObjectId, OpenMode.ForRead) is Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition psd)
                {
                    return psd;
                }
                throw new ArgumentException(Resources.Resources.EXCEPTION_CANNOT_REOPEN_PROPERTY_SET_DEFINITION);
            }
        }

        /// <summary>
        /// Gets the name of the property set definition.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the description of the property set definition.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Gets whether this property set definition should be applied to all objects.
        /// </summary>
        public bool AppliesToAll { get; private set; }

        /// <summary>
        /// Gets the class names of objects that this property set definition should be applied to.
        /// </summary>
        public IList<string> AppliesToFilter { get; private set; }

        /// <summary>
        /// The stored property definitions in the property set definition.
        /// </summary>
        public IList<PropertyDefinition> PropertyDefinitions { get; private set; }

        /// <summary>
        /// Get a single propertyDefinition by its name.
        /// </summary>
        /// <param name="propertyDefinitionName"></param>
        /// <returns></returns>
        public PropertyDefinition PropertyDefinitionByName(string propertyDefinitionName)
        {
            // Name match is exact and case-sensitive. The first match wins, and null is returned
            // when there is none.
            foreach (var propertyDefinition in PropertyDefinitions)
            {
                if (propertyDefinition.Name == propertyDefinitionName)
                {
                    return propertyDefinition;
                }
            }
            return null;
        }

        #region Internal Properties

        /// <summary>
        /// The internal Property Set Definition object (inherited from DBObject).
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        internal Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition InternalPSD
        {
            get { return _psd; }
        }

        /// <summary>
        /// Constructor for a PropertySetDefinition that already exists in the document.
        /// </summary>
        /// <param name="psd"></param>
        /// <param name="isDynamoOwned"></param>
        internal PropertySetDefinition(Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition psd, bool isDynamoOwned) : base(psd, isDynamoOwned)
        {
            // A null definition throws here, before any member is read from it.
            _psd = psd ?? throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_PROPERTY_SET_DEFINITION_ARGUMENT_NULL);

            Name = psd.Name;
            Description = psd.Description;
            AppliesToAll = psd.AppliesToAll;
            AppliesToFilter = new List<string>();
            PropertyDefinitions = new List<PropertyDefinition>();

            foreach (string filterString in psd.AppliesToFilter)
            {
                AppliesToFilter.Add(filterString);
            }

            // Any failure while wrapping a property definition is rethrown as
            // InvalidOperationException with only the message kept, and it stops the whole
            // construction.
            foreach (Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition pd in psd.Definitions)
            {
                try
                {
                    var pDef = new PropertyDefinition(pd, psd.ObjectId);
                    PropertyDefinitions.Add(pDef);
                }
                catch(System.Exception e)
                {
                    throw new InvalidOperationException(e.Message);
                }
            }
            SetHandle(string.Empty,false);
        }

        #endregion

        #region Public Static constructors

        /// <summary>
        /// Gets a PropertySetDefinition with the specified name, or null if none is found.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <returns>The specified PropertySetDefinition.</returns>
        [NodeCategory("Actions")]
        public static PropertySetDefinition GetPropertySetDefinitionByName([DefaultArgument("null")] Document document = null, string name = null)
        {
            // If document is not passed, use the current one as default
            document ??= Document.Current;

            using (var tx = new DocumentContext(document.AcDocument))
            using (var psdList = new DictionaryPropertySetDefinitions(tx.Database))
            {
                // Has is called first because GetAt is only used for names known to exist. A
                // missing name returns null rather than throwing.
                if (psdList.Has(name, tx.Transaction))
                {
                    var id = psdList.GetAt(name);
                    if (tx.Transaction.GetObject(id, OpenMode.ForRead) is Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition psd && psd is not null)
                    {
                        return new PropertySetDefinition(psd, false);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets a list of PropertySetDefinitions currently in the document, or an empty list if none is found.
        /// </summary>
        /// <param name="document"></param>
        /// <returns>A list of PropertySetDefinitions.</returns>
        public static IList<PropertySetDefinition> GetPropertySetDefinitions(Document document)
        {
            // If document is not passed, use the current one as default
            document ??= Document.Current;

            using (var tx = new DocumentContext(document.AcDocument))
            using (var dict = new DictionaryPropertySetDefinitions(tx.Database))
            {
                var psdList = new List<PropertySetDefinition>();
                var ids = dict.Records;
                foreach (ObjectId id in ids)
                {
                    // Records whose object is not a property set definition are skipped, so the
                    // result may hold fewer entries than the dictionary.
                    if (tx.Transaction.GetObject(id, OpenMode.ForRead) is Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition psd && psd is not null)
                    {
                        psdList.Add(new PropertySetDefinition(psd,false));
                    }
                }

                return psdList;
            }
        }

        #endregion

        #region Public Non-static constructors

        /// <summary>
        /// Adds a new automatic PropertyDefinition to the PropertySetDefinition.
        /// </summary>
        /// <param name="sourcePropertyName"></param>
        /// <param name="dataFormat">Data format type. If not specified, uses "Standard".</param>
        /// <param name="visible">Visibility of the property definition. If not specified, uses <c>true</c>.</param>
        /// <returns>The added PropertyDefinition, or <c>null</c> if no PropertyDefinition is added.</returns>
        public PropertyDefinition AddAutomaticPropertyDefinition(string sourcePropertyName, string dataFormat = "Standard", bool visible = true)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(sourcePropertyName);
            ArgumentException.ThrowIfNullOrWhiteSpace(dataFormat);

            // db is the document's own database, so it is not disposed here; only the
            // transaction context is.
            var db = _psd.Database;
            using (var doc = new DocumentContext(db))
            {
                var propertySetApplyToClasses = _psd.AppliesToFilter;

                // Validate that the data format exists - as a safeguard
                var formats = new DictionaryPropertyDataFormat(db);
                // The format is checked before the set is opened for write, so an unknown format
                // throws without changing anything.
                if (!formats.Has(dataFormat, doc.Transaction)) throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_DATA_FORMAT_NOT_FOUND, dataFormat));
                var formatId = formats.GetAt(dataFormat);

                bool newProperty = false; // flag to indicate add new property definition

                var propertySetDef = doc.Transaction.GetObject(_psd.ObjectId, OpenMode.ForWrite) as Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition;
                if(propertySetDef is null) { return null; };

                Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition newPropertyDef = null;
                // The search runs over the write-opened propertySetDef, the same object a new
                // definition is added to below.
                foreach (var obj in propertySetDef.Definitions)
                {
                    if (obj is not Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition temp ||
                        !temp.Name.Equals(sourcePropertyName)) continue;

                    newPropertyDef = temp;
                    break;
                }

                // Check if this is actually a manual property definition
                if (newPropertyDef is not null && CheckType(newPropertyDef) != "Automatic") throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_ANOTHER_PROPERTY_DEFINITION_EXISTS, newPropertyDef.Name));

                //if the property definition is null, then it is a new definition that we will add to PropertySetDefinition.Definitions
                if (newPropertyDef is null)
                {
                    newPropertyDef = new Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition();
                    newPropertyDef.Name = sourcePropertyName;
                    newPropertyDef.SetToStandard(_psd.Database);
                    newPropertyDef.SubSetDatabaseDefaults(_psd.Database);
                    newProperty = true;
                }

                newPropertyDef.Automatic = true;

                // When the set applies to all objects, the filter is replaced by every eligible
                // class name, so the loop below probes each class that could receive this set. The
                // list cleared here is the one read from _psd, not from the write-opened copy.
                if (propertySetDef.AppliesToAll) // check class names in _psd.AppliesToFilter
                {
                    // Clear the custom properties if this applies to all
                    // Does not need to be reloaded into dynamo as this data is not accessible from the AddAutomaticPropertyDefinition function
                    propertySetApplyToClasses.Clear();

                    var validClassNames = PropertyDataServices.FindEligibleClassNames();
                    propertySetApplyToClasses.AddRange(validClassNames);
                }

                //Check if the source property exists in all the classes that have filters applied.
                var propertySetApplyToClassesPass = 0;
                // SetAutomaticData throws for a class that lacks the source property; each failure
                // is counted rather than stopping the loop, so one matching class is enough to
                // keep going.
                foreach (string className in propertySetApplyToClasses)
                {
                    try
                    {
                        newPropertyDef.SetAutomaticData(className, sourcePropertyName);
                    }
                    catch
                    {
                        propertySetApplyToClassesPass++;
                    }
                }

                //If source does not exist across all the classes in the filter, do not create a new property definition.
                if (propertySetApplyToClassesPass == propertySetApplyToClasses.Count)
                {
                    throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_AUTO_PROPERTY_NOT_EXISTS, sourcePropertyName));
                }

                newPropertyDef.IsVisible = visible;
                newPropertyDef.FormatId = formatId;

                // Only a newly built definition is added; an existing one was changed in place,
                // and adding it again would duplicate it in Definitions.
                if (newProperty) { propertySetDef.Definitions.Add(newPropertyDef); }

                propertySetDef.DowngradeOpen();

                // The wrapper is built from the definition object itself and this set's id, so it
                // reflects the values just set.
                return new PropertyDefinition(newPropertyDef, InternalObjectId);
            }
        }

        /// <summary>
        /// Adds a new manual or list PropertyDefinition to the PropertySetDefinition.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type">Type of the input field. Allowed values are: <c>Integer</c>, <c>AutoIncrement</c>, <c>AlphaIncrement</c>, <c>Real</c>, <c>Text</c>, <c>TrueFalse</c> or <c>List</c>.</param>
        /// <param name="listDefinition">ListDefinition object. Required if defined type is List.</param>
        /// <param name="dataFormat">Data format type. If not specified, uses Standard.</param>
        /// <param name="visible">Visibility of the property definition.</param>
        /// <param name="description">Property description for AutoCAD to provide information for properties to users.</param>
        /// <returns>The added or modified propertyDefinition. Returns <c>null</c> if the propertyDefinition was not added or modified.</returns>
        public PropertyDefinition AddManualPropertyDefinition(string name,
            string type,
            [DefaultArgument("null")] ListDefinition listDefinition = null,
            string dataFormat = "Standard",
            bool visible = true,
            string description = "")
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(name);
            ArgumentException.ThrowIfNullOrWhiteSpace(type);
            ArgumentException.ThrowIfNullOrWhiteSpace(dataFormat);

            using (var doc = new DocumentContext(_psd.Database))
            {
                //Validate that the data format exists - as a safeguard
                var formats = new DictionaryPropertyDataFormat(_psd.Database);
                if (!formats.Has(dataFormat, doc.Transaction)) throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_DATA_FORMAT_NOT_FOUND, dataFormat));

                // A List type needs a list definition that targets manual list properties; both
                // are checked before the set is opened for write.
                if (type == "List")
                {
                    if (listDefinition == null)
                    {
                        throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_LIST_DEFINITION_REQUIRED);
                    }
                    if (!listDefinition.TheListDefinition.AppliesToFilter.Contains("AecListUserManualPropertyDef"))
                    {
                        throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_LIST_DEFINITION_NOT_MANUAL, listDefinition.Name));
                    }
                }

                var formatId = formats.GetAt(dataFormat);

                bool newProperty = false; // flag to indicate add new property definition

                var psdef = doc.Transaction.GetObject(_psd.ObjectId, OpenMode.ForWrite) as Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition;
                if (psdef is null) { return null; };

                Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition newPropertyDef = null;
                foreach (var obj in psdef.Definitions)
                {
                    if (obj is not Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition temp ||
                        !temp.Name.Equals(name)) continue;

                    newPropertyDef = temp;
                    break;
                }

                // Check if this is actually an automatic property definition
                if (newPropertyDef is not null && CheckType(newPropertyDef) != "Manual") throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_ANOTHER_PROPERTY_DEFINITION_EXISTS, newPropertyDef.Name));

                // Enum.Parse is case-sensitive and throws for a name that is not a DataType
                // member, so type must match a member exactly, e.g. "Real". It runs before
                // anything is added, so a bad type changes no definition.
                var propDataType = Enum.Parse<DataType>(type);

                //if the property definition does not already exist, then it is a new definition that we will add to PropertySetDefinition.Definitions
                if (newPropertyDef is null)
                {
                    newPropertyDef = new Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition { DataType = propDataType };
                    newPropertyDef.SetToStandard(_psd.Database);
                    newPropertyDef.SubSetDatabaseDefaults(_psd.Database);
                    SetDefaultValue(newPropertyDef);
                    newProperty = true;
                }


                newPropertyDef.Name = name;

                // Only an existing definition can reach this with a different type; its old
                // default would not fit the new type, so a fresh default is set.
                if (newPropertyDef.DataType != propDataType) // Clear the old default values as type has changed
                {
                    newPropertyDef.DataType = propDataType;
                    SetDefaultValue(newPropertyDef);
                }

                newPropertyDef.Description = description;
                newPropertyDef.IsVisible = visible;

                // A list definition is also applied when type is not List, as long as one is
                // given.
                if (listDefinition is not null)
                {
                    newPropertyDef.ListDefinitionId = listDefinition.TheListDefinition.Id;
                    try
                    {
                        newPropertyDef.DefaultIsUnspecified = false;
                        // Takes the first item of the "Name" column as the default. An empty list,
                        // or a missing column, throws and leaves the default unspecified.
                        string lastListItem = listDefinition.Items()["Name"][0];
                        newPropertyDef.DefaultData = lastListItem;
                    }
                    catch
                    {
                        newPropertyDef.DefaultIsUnspecified = true;
                    }
                }

                newPropertyDef.FormatId = formatId;

                if (newProperty) { psdef.Definitions.Add(newPropertyDef); }

                return new PropertyDefinition(newPropertyDef, InternalObjectId);
            }
        }

        /// <summary>
        /// Data types without a case here, such as List, keep whatever default they already had.
        /// </summary>
        private static void SetDefaultValue(Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition pd)
        {
            switch (pd.DataType)
            {
                case DataType.Real:
                    pd.DefaultData = 0.0;
                    break;
                case DataType.Integer:
                    pd.DefaultData = 0;
                    break;
                case DataType.TrueFalse:
                    // TrueFalse defaults to true, not false.
                    pd.DefaultData = true;
                    break;
                case DataType.AutoIncrement:
                    pd.DefaultData = 0;
                    break;
                case DataType.Text:
                case DataType.AlphaIncrement:
                    pd.DefaultData = "";
                    break;
            }
        }

        /// <summary>
        /// <c>ImmutableDictionary</c> that maps between <c>PropertyDataTypes</c>, and display names of the same.
        /// </summary>
        public static readonly System.Collections.Immutable.ImmutableDictionary<object, String> PropertyDataTypes = System.Collections.Immutable.ImmutableDictionary.CreateRange(new KeyValuePair<object, string>[]
        {
            KeyValuePair.Create((object)DataType.AlphaIncrement, Resources.Resources.PROPERTY_DATA_TYPE_ALPHA_INCREMENT),
            KeyValuePair.Create((object)DataType.AutoIncrement, Resources.Resources.PROPERTY_DATA_TYPE_AUTO_INCREMENT),
            KeyValuePair.Create((object)DataType.Integer, Resources.Resources.PROPERTY_DATA_TYPE_INTEGER),
            KeyValuePair.Create((object)DataType.List, Resources.Resources.PROPERTY_DATA_TYPE_LIST),
            KeyValuePair.Create((object)DataType.Real, Resources.Resources.PROPERTY_DATA_TYPE_REAL),
            KeyValuePair.Create((object)DataType.Text, Resources.Resources.PROPERTY_DATA_TYPE_STRING),
            KeyValuePair.Create((object)DataType.TrueFalse, Resources.Resources.PROPERTY_DATA_TYPE_BOOLEAN),
        });

        /// <summary>
        /// Returns "Automatic" or "Manual" only for the exact PropertyDefinition type; any derived
        /// type returns its own type name, so callers comparing with "Automatic" or "Manual" reject
        /// it.
        /// </summary>
        private static string CheckType(Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition pd)
        {
            if (pd.GetType() != typeof(Autodesk.Aec.PropertyData.DatabaseServices.PropertyDefinition)) // Not a regular property definition object
            {
                return pd.GetType().Name;
            }

            return pd.Automatic ? "Automatic" : "Manual";
        }

        /// <summary>
        /// Creates a new PropertySetDefinition in the current document with the specified name and optional specified cast type.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="appliesTo"></param>
        /// <param name="appliesToAll">A boolean flag of whether this property set definition should be applied to all objects in the drawing.</param>
        /// <param name="description"></param>
        /// <returns>A new PropertySetDefinition.</returns>
        public static PropertySetDefinition ByName(string name, List<string> appliesTo, bool appliesToAll = false, string description = "")
        {
            using var doc = new DocumentContext(Document.Current.AcDocument);
            var tr = doc.Transaction;
            var db = Document.Current.AcDocument.Database;
            var psdef = new Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition();
            psdef.SetToStandard(db);
            psdef.SubSetDatabaseDefaults(db);
            ObjectId psdefId;
            var psdefList = new DictionaryPropertySetDefinitions(db);

            // An existing set with this name is reused and its description and filter are
            // overwritten. The psdef built above is then never added to the database.
            if (psdefList.Has(name, tr))
            {
                psdefId = psdefList.GetAt(name);
            }
            else
            {
                // The record must be added to the dictionary before ObjectId is read, because a
                // new object has no id until then.
                psdefList.AddNewRecord(name, psdef);
                psdefId = psdef.ObjectId;
                tr.AddNewlyCreatedDBObject(psdef, true);
            }

            var psd = (Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition)tr.GetObject(psdefId, OpenMode.ForWrite);
            psd.Description = description;

            // appliesTo is ignored when appliesToAll is true; otherwise appliesTo must not be null
            // or ToArray throws. Passing false does not clear an existing AppliesToAll flag on a
            // reused set.
            if (appliesToAll)
            {
                psd.AppliesToAll = true;
            }
            else
            {
                var classNames = new System.Collections.Specialized.StringCollection();
                classNames.AddRange(appliesTo.ToArray());
                psd.SetAppliesToFilter(classNames, false);
            }

            return new PropertySetDefinition(psd, false);
        }


        #endregion

        #region Public Non-static Methods

        /// <summary>
        /// Flag to indicate if the property set definition is locked for modification.
        /// </summary>
        public bool IsLocked
        {
            get { return _psd.IsLocked; }
        }

        /// <summary>
        /// Sets the AppliesToAll flag on a PropertySetDefinition.
        /// </summary>
        /// <param name="appliesToAll"></param>
        /// <returns>Modified PropertySetDefinition.</returns>
        public PropertySetDefinition SetAppliesToAll(bool appliesToAll)
        {
            // Each setter opens for write only around the single change and then returns to read.
            // The cached Name, Description and filter properties of this wrapper are not
            // refreshed.
            using var tx = new DocumentContext(_psd.Database);
            var psd = Reopen();
            psd.UpgradeOpen();
            psd.AppliesToAll = appliesToAll;
            psd.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Sets the AppliesToFilter on a PropertySetDefinition.
        /// </summary>
        /// <param name="appliesTo"></param>
        /// <returns>Modified PropertySetDefinition.</returns>
        public PropertySetDefinition SetAppliesToFilter(List<string> appliesTo)
        {
            using var tx = new DocumentContext(_psd.Database);
            var psd = Reopen();
            psd.UpgradeOpen();
            var classNames = new System.Collections.Specialized.StringCollection();
            classNames.AddRange(appliesTo.ToArray());
            psd.SetAppliesToFilter(classNames, false);
            psd.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Sets the description on a PropertySetDefinition.
        /// </summary>
        /// <param name="description"></param>
        /// <returns>Modified PropertySetDefinition.</returns>
        public PropertySetDefinition SetDescription(string description)
        {
            using var tx = new DocumentContext(_psd.Database);
            var psd = Reopen();
            psd.UpgradeOpen();
            psd.Description = description;
            psd.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Setter for property set definition locking.
        /// </summary>
        /// <param name="locked">Whether the property set definition is locked or unlocked.</param>
        /// <returns></returns>
        public PropertySetDefinition SetLocked(bool locked)
        {
            using var tx = new DocumentContext(_psd.Database);
            var psd = Reopen();
            psd.UpgradeOpen();
            psd.IsLocked = locked;
            psd.DowngradeOpen();
            return this;
        }

        public override string ToString()
        {
            return "PropertySetDefinition(Name = " + _psd.Name + ")";
        }
        #endregion
    }
}
