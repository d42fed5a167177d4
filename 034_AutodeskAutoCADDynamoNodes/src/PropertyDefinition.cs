using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.DesignScript.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System.ComponentModel;
using Dynamo.Graph.Nodes;
using Aec = Autodesk.Aec;
using Adsk = Autodesk.Aec.PropertyData.DatabaseServices;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// PropertyDefinition is a wrapper class to represent properties of Property Definitions. 
    /// </summary>
    public class PropertyDefinition
    {

        //PROPERTIES
        /// <summary>
        /// Object is of type Aec.DatabaseServices.PropertyDefinition.
        /// </summary>
        internal Adsk.PropertyDefinition ThePropertyDefinition;
        /// <summary>
        /// Id for the belonging property set definition.
        /// </summary>
        internal ObjectId psdId;
        //CONSTRUCTORS
        /// <summary>
        /// Constructor taking in valid Aec.DatabaseServices.PropertyDefinition.
        /// </summary>
        /// <param name="pd">Property definition to wrap.</param>
        /// <param name="psd">Id of the belonging property set definition.</param>
        internal PropertyDefinition(Adsk.PropertyDefinition pd, ObjectId psd)
        {
            // A null definition is rejected here, so the members below can use
            // ThePropertyDefinition without a check.
            ThePropertyDefinition = pd ?? throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_PROPERTY_DEFINITION_ARGUMENT_NULL);
            psdId = psd;
        }
        //HELPER FUNCTIONS
        /// <summary>
        /// Reopens the belonging PropertySetDefinition object and returns it in a new transaction.
        /// </summary>
        /// <returns>A reopened PropertySetDefinition instance, or null if it could not be reopened.</returns>
        internal Adsk.PropertySetDefinition Reopen()
        {
            using (var doco = new DocumentContext(ThePropertyDefinition.Database))
            {
                // This returns null when the id does not open as a PropertySetDefinition. The
                // setters cast the result and call into it straight away, so a null here ends in a
                // NullReferenceException.
                if (doco.Transaction.GetObject(psdId, OpenMode.ForRead) is Adsk.PropertySetDefinition acob)
                    return acob;

                return null;
            }
        }


        /// <summary>
        /// Name of the property.
        /// </summary>
        public string Name
        {
            get { return ThePropertyDefinition.Name; }
        }
        /// <summary>
        /// Description of the Property.
        /// </summary>
        public string Description
        {
            get { return ThePropertyDefinition.Description; }
        }

        /// <summary>
        /// Gets both data type and description of that particular data type, returning as a dictionary type.
        /// </summary>
        /// <returns>Returns a dictionary type taking two entries, 'DataType' is a string and 'Description' is also a string.</returns>
        [MultiReturn(new[] { "Data Type", "Description" })]
        [NodeCategory("Query")]
        public Dictionary<string, string> DataType()
        {
            return new Dictionary<string, string>
            {
                { "Data Type", ThePropertyDefinition.DataType.ToString() },
                { "Description", PropertySetDefinition.PropertyDataTypes[ThePropertyDefinition.DataType] }
            };
        }
        /// <summary>
        /// True is the property is automatic type, false otherwise.
        /// </summary>
        public bool IsAutomatic
        {
            get { return ThePropertyDefinition.Automatic; }
        }

        /// <summary>
        /// Internal actual PropertyDefinition, returns the type of Aec.DatabaseServices.PropertyDefinition
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        internal Adsk.PropertyDefinition InternalPD
        {
            get
            {
                return ThePropertyDefinition;
            }
        }

        /// <summary>
        /// Returns the format of the data, string value varies by data type as follows:
        /// Area - Same format that exists in the display properties dialog box, i.e., "-1::1" to show 2 decimal places.
        /// Boolean - Specifies the value for a true value (ON/OFF or YES/NO).
        /// Distance - Same format that exists in the display properties dialog box, i.e., "-1::1" to show 2 decimal places.
        /// Number - Number format that exists in the display properties dialog box, i.e., "-1::0" to show whole numbers.
        /// Angle - Same format that exists in the display properties dialog box, i.e., "-1::1" to show 2 decimal places.
        /// Text - Specifies the default value for the data.
        /// </summary>
        public string DataFormat
        {
            get { return ThePropertyDefinition.FormatString; }
        }

        /// <summary>
        /// Default value to be used for this property.
        /// </summary>
        public object DefaultValue
        {
            get { return ThePropertyDefinition.DefaultData; }
        }

        /// <summary>
        /// The display order of the property definition
        /// </summary>
        public int DisplayOrder
        {
            get { return ThePropertyDefinition.DisplayOrder; }
        }

        /// <summary>
        /// Example value of the property, use this to give example values for the user.
        /// </summary>
        public string Example
        {
            get { return ThePropertyDefinition.ExampleString; }
        }
        
        /// <summary>
        /// True if the property definition is locked in the database, false otherwise.
        /// </summary>
        public bool IsLocked
        {
            get { return ThePropertyDefinition.IsLocked; }
        }

        /// <summary>
        /// True if this property is visible in the object window. 
        /// if object window display is true, certain properties do not show in the drop-downs but show only in the edit boxes at the top of the property manager.
        /// </summary>
        public bool IsVisible
        {
            get { return ThePropertyDefinition.IsVisible; }
        }

        /// <summary>
        /// Returns the type of the property definition, either manual or automatic.
        /// </summary>
        public string Type
        {
            get { 
                var type = InternalPD.GetType();
                // Only the base definition class is split into Automatic and Manual; a subclass
                // reports its type name without "PropertyDefinition", for example
                // "FormulaPropertyDefinition" becomes "Formula".
                if (type == typeof(Adsk.PropertyDefinition))
                {
                    if (IsAutomatic)
                    {
                        return "Automatic";
                    }
                    else
                    {
                        return "Manual";
                    }
                }
                return type.Name.Replace("PropertyDefinition", "");
            }
        }

        /// <summary>
        /// Sets the description of the property definition.
        /// </summary>
        /// <param name="description">Description as string.</param>
        /// <returns>Returns updated property definition.</returns>
        public PropertyDefinition SetDescription(string description)
        {
            // Write access is requested on the owning set definition, because the property
            // definition itself is written through that owner.
            var pd = (DBObject)Reopen();
            pd.UpgradeOpen();
            ThePropertyDefinition.Description = description;
            pd.DowngradeOpen();
            return this;
        }
        /// <summary>
        /// Sets the name of the property definition.
        /// </summary>
        /// <param name="name">Name as string.</param>
        /// <returns>Returns updated property definition.</returns>
        public PropertyDefinition SetName(string name)
        {
            var pd = (DBObject)Reopen();
            pd.UpgradeOpen();
            ThePropertyDefinition.Name = name;
            pd.DowngradeOpen();
            return this;
        }


        /// <summary>
        /// Sets the visibility of the property.
        /// </summary>
        /// <param name="visible">True to make the property visible.</param>
        /// <returns>Returns updated property definition.</returns>
        public PropertyDefinition SetVisible(bool visible)
        {
            var pd = (DBObject)Reopen();
            pd.UpgradeOpen();
            ThePropertyDefinition.IsVisible = visible;
            pd.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Returns the property definition as a string.
        /// </summary>
        /// <returns> Returns the property definition as a string.</returns>
        public override string ToString()
        {
            return String.Format("PropertyDefinition(Name = {0}, Type = {1})", this.Name, this.Type);
        }
        
    }

}
