namespace AeccTraverseEditor
{
    /// <summary>
    /// Column indices of the traverse grid, in the order DataGridColumnIndex gives them. The grid
    /// has no elevation column: COL_ELEVATION is the description column, whose edits go to the
    /// row's COGO point.
    /// </summary>
    internal static class DataGridPageConstants
    {
        public const int COL_SIDE = (int)DataGridPage.DataGridColumnIndex.eColSide;
        public const int COL_LOCATION = (int)DataGridPage.DataGridColumnIndex.eColLocation;
        public const int COL_ANGLE = (int)DataGridPage.DataGridColumnIndex.eColAngle;
        public const int COL_DISTANCE = (int)DataGridPage.DataGridColumnIndex.eColDistance;
        public const int COL_RADIAL = (int)DataGridPage.DataGridColumnIndex.eColRadialAngle;
        public const int COL_RADIUS = (int)DataGridPage.DataGridColumnIndex.eColRadius;
        public const int COL_DELTA = (int)DataGridPage.DataGridColumnIndex.eColDeltaAngle;
        public const int COL_LENGTH = (int)DataGridPage.DataGridColumnIndex.eColArcLength;
        public const int COL_NORTHING = (int)DataGridPage.DataGridColumnIndex.eColNorth;
        public const int COL_EASTING = (int)DataGridPage.DataGridColumnIndex.eColEast;
        public const int COL_POINTNUMBER = (int)DataGridPage.DataGridColumnIndex.eColPointNumOrName;
        public const int COL_ELEVATION = (int)DataGridPage.DataGridColumnIndex.eColPointDescription;
    }
}
