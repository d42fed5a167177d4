// Stand-in for the host CAD program's API: a named parameter of a dynamic block insert.
using System;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DynamicBlockReferenceProperty
    {
        private readonly object defaultValue;
        private object value;

        public DynamicBlockReferenceProperty(string propertyName, object value, object[] allowedValues, bool readOnly, bool show, string description)
        {
            PropertyName = propertyName;
            defaultValue = value;
            this.value = value;
            AllowedValues = allowedValues ?? new object[0];
            ReadOnly = readOnly;
            Show = show;
            Description = description ?? string.Empty;
        }

        public string PropertyName { get; }
        public bool ReadOnly { get; }
        public bool Show { get; }
        public string Description { get; }

        private object[] AllowedValues { get; }

        public object Value
        {
            get => value;
            set
            {
                if (ReadOnly)
                    throw new Exception(ErrorStatus.NotApplicable, "The property is read-only.");
                if (AllowedValues.Length > 0 && Array.IndexOf(AllowedValues, value) < 0)
                    throw new Exception(ErrorStatus.InvalidInput, "The value is not one of the allowed values.");
                this.value = value;
            }
        }

        public object[] GetAllowedValues() => (object[])AllowedValues.Clone();

        internal void Reset() => value = defaultValue;

        internal DynamicBlockReferenceProperty Copy() => new DynamicBlockReferenceProperty(PropertyName, value, AllowedValues, ReadOnly, Show, Description);
    }
}
