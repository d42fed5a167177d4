using System;
using System.Collections.Generic;
using Autodesk.DesignScript.Runtime;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DatabaseServices;
using Dynamo.Graph.Nodes;
using System.Linq;
using AutoCAD = Autodesk.AutoCAD;
using Aec = Autodesk.Aec;
using Adsk = Autodesk.Aec.PropertyData.DatabaseServices;

namespace Autodesk.AutoCAD.DynamoNodes
{

    /// <summary>
    /// PropertySet is a wrapper class to represent user data which is under user object.
    /// </summary>
    /// <seealso cref="UserObject"/>
    public class PropertySet : ObjectBase
    {
        /// <summary>
        /// The wrapped property set.
        /// </summary>
        internal Adsk.PropertySet _ps;
        /// <summary>
        /// The property set definition of the wrapped property set.
        /// </summary>
        internal Adsk.PropertySetDefinition _psd;

        //PROPERTIES
        /// <summary>
        /// A value object for Name is kept to be overriden - always up-to-date.
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Reference to the property set definition of type Adsk.PropertySetDefinition.
        /// </summary>
        public PropertySetDefinition PropertySetDefinition { get; private set; }
        /// <summary>
        /// Property set is applied to which given entity is stored in this object
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public object AppliesTo { get; private set; }
        /// <summary>
        /// Internal actual property set, returns the type of AutoCAD.DatabaseServices.PropertySet.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public Adsk.PropertySet InternalPS
        {
            get
            {
                return _ps;
            }
        }
        //CONSTRUCTORS
        /// <summary>
        /// Constructor taking in valid Adsk.PropertySet.
        /// </summary>
        /// <param name="ps">Property set to wrap.</param>
        /// <param name="isDynamoOwned">True if the object is owned by Dynamo.</param>
        internal PropertySet(Adsk.PropertySet ps, bool isDynamoOwned = false) : base(ps, isDynamoOwned)
        {
            if (null == ps)
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_PROPERTY_SET_ARGUMENT_NULL);
            }
            _ps = ps;
            // The definition has to be resolved before Update, which reads _psd to build AppliesTo
            // and Properties.
            _psd = PropertySetUtils.GetPropertySetDefinitionByPropertySet(ps);
            this.PropertySetDefinition = new PropertySetDefinition(_psd, false);
            this.Name = _psd.Name;
            // Properties is filled here, so PropertyByName can be used right after construction.
            this.Update();

            // nullify handle, is same for partialclass
            SetHandle(string.Empty, false);
        }
        /// <summary>
        /// List of the properties this user object contains.
        /// </summary>
        public IList<Property> Properties { get; private set; }

        /// <summary>
        /// Finds a property with the given name.
        /// </summary>
        /// <param name="propertyName">String value of a propertyname.</param>
        /// <returns>A property with the given name. If not found returns null.</returns>
        public Property PropertyByName(string propertyName)
        {
            // Names are compared exactly and are case-sensitive, unlike the lookup by list
            // definition name.
            foreach (var property in this.Properties)
            {
                if (property.Name == propertyName)
                {

                    return property;
                }

            }
            return null;
        }

        /// <summary>
        /// Updates a property value to this UserObjects property set.
        /// </summary>
        /// <param name="name">Name of the property to update the value on.</param>
        /// <param name="value">Value to be set, mind to give valid value type that the property accepts.</param>
        /// <returns>Returns updated user object.</returns>
        [IsVisibleInDynamoLibrary(false)]
        public PropertySet UpdatePropertyValue(string name, object value)
        {

            int propId = 0;
            try
            {
                // Any error in the name lookup is reported as a missing property.
                propId = _ps.PropertyNameToId(name);
            }
            catch
            {
                throw new ArgumentException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_PROPERTY_NOT_EXISTING, name));
            }
            // This only checks that the set still opens as a PropertySet. Writes go through the
            // _ps instance opened again in the transaction below.
            this.Reopen();
            using (var doco = new DocumentContext(_ps.Database))
            {
                _ps = (Adsk.PropertySet)doco.Transaction.GetObject(_ps.ObjectId, OpenMode.ForRead);
                Adsk.PropertySetData data = null;
                try
                {
                    data = _ps.GetPropertySetDataAt(propId);
                }
                catch
                {
                    throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_PROPERTY_VALUE_CANNOT_BE_MODIFIED, name));
                }

                // The value is converted to the stored type before writing, for example the text
                // "12" becomes 12 for Integer. The Convert calls throw on text they cannot parse,
                // and a null value becomes 0 or false.
                switch (data.DataType)
                {
                    case Aec.PropertyData.DataType.Integer:
                    case Aec.PropertyData.DataType.AutoIncrement:
                        value = Convert.ToInt32(value);
                        break;
                    case Aec.PropertyData.DataType.Real:
                        value = Convert.ToDouble(value);
                        break;
                    case Aec.PropertyData.DataType.Text:
                    case Aec.PropertyData.DataType.AlphaIncrement:
                    case Aec.PropertyData.DataType.List:
                        if (value == null)
                        {
                            value = string.Empty;
                        }
                        else
                        {
                            value = value.ToString();
                        }
                        break;
                    case Aec.PropertyData.DataType.TrueFalse:
                        value = Convert.ToBoolean(value);
                        break;
                    default:
                        // Data types not listed above cannot be written through this method.
                        throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_VALUE_TYPE_DOES_NOT_MATCH_PROPERTY_TYPE, name));
                }
                try
                {
                    // Update runs after SetAt, so Properties shows the written value and every
                    // Property is rebuilt. The finally block makes sure the set is downgraded
                    // again even when the write fails.
                    _ps.UpgradeOpen();
                    _ps.SetAt(propId, value);
                    this.Update();
                }
                catch (System.Exception ex)
                {
                    throw new InvalidOperationException(ex.Message);
                }
                finally
                {
                    _ps.DowngradeOpen();
                }
            }
            return this;

        }

        /// <summary>
        /// Internal method to update the state of the class from the original object.
        /// </summary>
        private void Update()
        {
            // A set that applies to everything reports a single entry, "All", and does not list
            // its filter.
            AppliesTo = _psd.AppliesToAll ? (object)new[] { "All" } : _psd.AppliesToFilter.Cast<string>().ToList();

            this.Properties = new List<Property>();
            foreach (Adsk.PropertyDefinition pdef in _psd.Definitions)
            {

                try
                {
                    var p = new Property(this, pdef);
                    this.Properties.Add(p);
                }
                catch (Exception ex)
                {
                    // One failing property stops the whole rebuild, and the error message names
                    // the set definition.
                    throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_ERROR_PROPERTY_UPDATE, _psd.Name, ex.Message));
                }
            }
        }

        /// <summary>
        /// Returns the object in Dynamo which the property set is connected to.
        /// </summary>
        /// <returns>Returns the object which the property set is connected to, can return null as well if no similar object is found.</returns>
        public Object ObjectAttachedTo()
        {
            // The current document's database is used for the lookup, not _ps.Database, so the
            // attached object is found only while its drawing is active.
            var db = Document.Current.AcDocument.Database;
            if (db == null)
            {
                return null;
            }

            using (new DocumentContext(db))
            {
                // The attached object must be an Entity; for anything else the method returns
                // null.
                var acEn = AutoCADUtility.GetAutoCADObjectById(_ps.ObjectAttachedTo, null) as Entity;
                if (acEn == null)
                {
                    return null;
                }
                return AutoCADUtility.CreateDynamoObject(acEn, false);
            }
        }

        /// <summary>
        /// Reopens the PropertySet object to check that it still exists in the database.
        /// </summary>
        /// <exception cref="InvalidOperationException">Exception if the object could not be reopened.</exception>
        private void Reopen()
        {
            using (var doco = new DocumentContext(_ps.Database))
            {
                if (doco.Transaction.GetObject(_ps.ObjectId, OpenMode.ForRead) is Adsk.PropertySet)
                    return;

                throw new InvalidOperationException(Resources.Resources
                    .EXCEPTION_MESSAGE_ERROR_REOPENING_PROPERTY_SET);
            }
        }

        /// <summary>
        /// Returns the property set as a string.
        /// </summary>
        /// <returns> Returns the property set as a string.</returns>
        public override string ToString()
        {
            return "PropertySet(Name = " + this.Name + ")";
        }
    }
}
