using System;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// The property represents a data field on a user objects property set.
    /// </summary>
    public class Property
    {

        /// <summary>
        /// The property name other data is mapped from. 
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// The current value of the property.
        /// </summary>
        public object Value { get; private set; }
        /// <summary>
        /// Property Set which this property is connected to.
        /// </summary>
        public PropertySet PropertySet { get; private set; }
        /// <summary>
        /// Property Definition which holds properties of this property.
        /// </summary>
        public PropertyDefinition PropertyDefinition { get; private set; }



        /// <summary>
        /// Sets the value of the property.
        /// </summary>
        /// <param name="value">Value to be set, mind to give valid value type that this property accepts.</param>
        /// <returns>New property with the updated value.</returns>
        public Property SetValue(object value)
        {
            // The property set writes the value and then rebuilds its list of Property objects, so
            // the result is a new Property looked up by name and not this one.
            return this.PropertySet.UpdatePropertyValue(Name, value).PropertyByName(Name);
        }

        /// <summary>
        /// Constructor of property with property set and property definiton objects.
        /// </summary>
        /// <param name="ps">Property set PropertySet.</param>
        /// <param name="pd">Property Definition PropertyDefinition.</param>
        internal Property(PropertySet ps, Aec.PropertyData.DatabaseServices.PropertyDefinition pd)
        {
            // The definition is checked before ps is used, so a null pd is reported even when ps
            // is null too.
            if (null == pd)
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_PROPERTY_DEFINITION_ARGUMENT_NULL);
            }
            Name = pd.Name;
            this.Value = null;

            this.PropertySet = ps;
            if (null == this.PropertySet)
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_PROPERTY_SET_ARGUMENT_NULL);
            }

            // This is the wrapper definition taken from the set's definition by name, which is
            // separate from the raw pd passed in.
            this.PropertyDefinition = ps.PropertySetDefinition.PropertyDefinitionByName(Name);

            try
            {
                // The match is on the name and ignores case. Any property whose name contains
                // "objectid" or "object id" shows the attached object's id in place of stored
                // data, for example "Object ID Ref".
                if (pd.Name.ToLower().Contains("objectid") || pd.Name.ToLower().Contains("object id"))
                {
                    Value = ps._ps.ObjectAttachedTo.ToString();
                }
                else if (pd.Name.ToLower().Contains("handle"))
                {
                    Value = ps._ps.ObjectAttachedTo.Handle.ToString();
                }
                else
                {
                    object objValue = ps._ps.GetAt(ps._ps.PropertyNameToId(pd.Name));

                    Value = objValue;
                }
            }
            catch (Exception ex)
            {
                // A failed read stops the whole construction, and only the message of the error is
                // kept.
                throw new InvalidOperationException(ex.Message);
            }
        }

        /// <summary>
        /// Returns the property as a string.
        /// </summary>
        /// <returns> Returns the property as a string.</returns>
        public override string ToString()
        {
            return String.Format("Property(Name = {0}, Value = {1})", Name, Value);
        }
    }
}
