// Stand-in for the host CAD program's API: one cell of a table (text or typed value, or a block).
using System;
using System.Globalization;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Cell
    {
        private object value;

        public Cell() { }

        public string Style { get; set; } = string.Empty;
        public ObjectId BlockTableRecordId { get; set; }

        /// <summary>The type of the value held; an empty cell has none.</summary>
        public DataTypeParameter? DataType
        {
            get
            {
                if (value == null && BlockTableRecordId.IsNull)
                    return null;
                return new DataTypeParameter(TypeOf(value), UnitType.Unitless);
            }
        }

        /// <summary>The value as shown: numbers and dates in the invariant culture, text as written.</summary>
        public string TextString
        {
            get => value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
            set => this.value = value;
        }

        public object Value
        {
            get => value;
            set => this.value = value;
        }

        /// <summary>Takes a value; text is read as a number or date where it is one, unless its formatting is to be kept.</summary>
        public void SetValue(object newValue, ParseOption nOption)
        {
            if (newValue is string s && nOption != ParseOption.PreserveMtextFormat)
            {
                if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var l)) { value = l; return; }
                if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) { value = d; return; }
            }
            value = newValue;
        }

        private static DataType TypeOf(object v)
        {
            switch (v)
            {
                case null: return DatabaseServices.DataType.Unknown;
                case string _: return DatabaseServices.DataType.String;
                case int _:
                case long _:
                case short _: return DatabaseServices.DataType.Long;
                case double _:
                case float _: return DatabaseServices.DataType.Double;
                case DateTime _: return DatabaseServices.DataType.Date;
                case Point2d _: return DatabaseServices.DataType.Point;
                case Point3d _: return DatabaseServices.DataType.Point3d;
                case ObjectId _: return DatabaseServices.DataType.ObjectId;
                case ResultBuffer _: return DatabaseServices.DataType.ResultBuffer;
                case byte[] _: return DatabaseServices.DataType.Buffer;
                default: return DatabaseServices.DataType.General;
            }
        }
    }
}
