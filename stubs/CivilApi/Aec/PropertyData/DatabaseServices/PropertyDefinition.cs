// Stand-in for the civil layer's property data API: one property of a property set definition.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public partial class PropertyDefinition
    {
        public PropertyDefinition() { }

        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public DataType DataType { get; set; } = DataType.Text;
        public object DefaultData { get; set; } = string.Empty;
        public bool DefaultIsUnspecified { get; set; }
        public bool Automatic { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsReadOnly { get; set; }
        public int DisplayOrder { get; set; }
        public ObjectId FormatId { get; set; }
        public ObjectId ListDefinitionId { get; set; }
        public string LocalizedName => Name;
        public bool IsLocked { get; set; }

        /// <summary>The database of the set definition that holds this property, once it is in one.</summary>
        public Database Database { get; internal set; }

        /// <summary>How values are shown, from the format: "Standard" shows them as they are.</summary>
        public string FormatString => "Standard";

        public string ExampleString
        {
            get
            {
                switch (DataType)
                {
                    case DataType.Integer:
                    case DataType.AutoIncrement: return "1";
                    case DataType.Real: return "1.000";
                    case DataType.TrueFalse: return "True";
                    default: return "Text";
                }
            }
        }

        /// <summary>For an automatic property: the class and the property of it whose value it shows.</summary>
        public string AutomaticSourceClass { get; private set; } = string.Empty;
        public string AutomaticSourceProperty { get; private set; } = string.Empty;

        public void SetToStandard(Database database)
        {
            DataType = DataType.Text;
            DefaultData = string.Empty;
            IsVisible = true;
        }

        public void SubSetDatabaseDefaults(Database database) { }

        /// <summary>Binds an automatic property to a public property of a host class; a class without it is refused.</summary>
        public void SetAutomaticData(string className, string sourcePropertyName)
        {
            var type = PropertyDataServices.FindClass(className);
            if (type == null || type.GetProperty(sourcePropertyName) == null)
                throw new ArgumentException(sourcePropertyName + " is not a property of " + className + ".");
            AutomaticSourceClass = className;
            AutomaticSourceProperty = sourcePropertyName;
            Automatic = true;
        }

        internal PropertyDefinition Copy() => (PropertyDefinition)MemberwiseClone();
    }
}
