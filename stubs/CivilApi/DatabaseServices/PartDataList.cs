// Stand-in for the civil layer: the values a part data field may take, with the kind of value they are.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PartDataList : List<object>, System.IDisposable
    {
        public PartDataList() { }

        /// <summary>The kind of the values: that of the first one (numbers as double, whole numbers, text, true/false).</summary>
        public PartCatalogDataType DataType
        {
            get
            {
                if (Count == 0)
                    return PartCatalogDataType.Unknown;
                switch (this[0])
                {
                    case double _:
                    case float _: return PartCatalogDataType.Double;
                    case int _:
                    case long _: return PartCatalogDataType.Integer;
                    case bool _: return PartCatalogDataType.Boolean;
                    default: return PartCatalogDataType.String;
                }
            }
        }

        public void Dispose() { }
    }
}
