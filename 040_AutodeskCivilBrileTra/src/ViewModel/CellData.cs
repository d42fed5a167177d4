namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>
    /// One report cell: its value and the value it is compared with or shown against (a
    /// tolerance, the original value); either may be null for a blank cell.
    /// </summary>
    public class CellData
    {
        public CellData(double? value, double? comparedValue = null)
        {
            Value = value;
            ComparedValue = comparedValue;
        }

        public double? Value { get; set; }

        public double? ComparedValue { get; set; }
    }
}
