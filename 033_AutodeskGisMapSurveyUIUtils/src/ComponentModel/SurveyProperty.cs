using System;
using System.ComponentModel;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// One attribute value as a property grid shows it: the value, whether it is null, and whether
    /// it was changed since it was read. A new value counts as changed until a reader clears IsDirty.
    /// </summary>
    [TypeConverter(typeof(StringDataConverter))]
    public class SurveyProperty
    {
        private object value;
        private bool isNull;
        private bool isDirty;

        public SurveyProperty() : this(true, null)
        {
        }

        public SurveyProperty(bool isNull, object value)
        {
            this.value = isNull ? null : value;
            this.isNull = isNull || value == null;
            this.isDirty = true;
        }

        /// <summary>
        /// Setting a value marks the property changed; setting null makes it null.
        /// </summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                isNull = value == null;
                isDirty = true;
            }
        }

        public bool IsNull
        {
            get { return isNull; }
        }

        public bool IsDirty
        {
            get { return isDirty; }
            set { isDirty = value; }
        }

        /// <summary>
        /// The value as text; a null property gives empty text.
        /// </summary>
        public override string ToString()
        {
            return isNull ? String.Empty : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
