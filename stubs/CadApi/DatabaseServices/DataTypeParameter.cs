// Stand-in for the host CAD program's API: a cell's data type and unit type.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct DataTypeParameter
    {
        public DataTypeParameter(DataType dataType, UnitType unitType)
        {
            DataType = dataType;
            UnitType = unitType;
        }

        public DataType DataType { get; }
        public UnitType UnitType { get; }
    }
}
