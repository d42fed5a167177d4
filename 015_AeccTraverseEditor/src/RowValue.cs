namespace AeccTraverseEditor
{
    /// <summary>
    /// The grid cells a picked value is written to: the location (point), the angle (bearing),
    /// the distance, and the COGO point's number or name and description.
    /// </summary>
    internal static class RowValue
    {
        public const int ePoint = (int)DataGridPage.DataGridColumnIndex.eColLocation;
        public const int eBearing = (int)DataGridPage.DataGridColumnIndex.eColAngle;
        public const int eDistance = (int)DataGridPage.DataGridColumnIndex.eColDistance;
        public const int ePointNumber = (int)DataGridPage.DataGridColumnIndex.eColPointNumOrName;
        public const int eDesc = (int)DataGridPage.DataGridColumnIndex.eColPointDescription;
    }
}
