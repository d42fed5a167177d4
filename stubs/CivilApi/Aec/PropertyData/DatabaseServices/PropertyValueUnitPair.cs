// Stand-in for the civil layer's property data API: a property's value with the kind of unit it is measured in.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public sealed class PropertyValueUnitPair : IDisposable
    {
        internal PropertyValueUnitPair(object value, UnitType unitType)
        {
            Value = value;
            UnitType = unitType;
        }

        public object Value { get; }

        public UnitType UnitType { get; }

        public void Dispose() { }
    }
}
