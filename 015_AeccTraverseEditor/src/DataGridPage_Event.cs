/*
 * Shared constants for the data grid page: file dialog filter pieces, two traverse file extensions
 * with .trv2 as the dialog default, and enums for grid column positions and the theme.
 */
using System;
using System.Windows.Forms;

namespace AeccTraverseEditor
{
	public partial class DataGridPage : UserControl
	{
		private static String FILE_FILTER_STAR = "*";
		private static String FILE_FILTER_SEMICOLON = ";";
		private static String FILE_EXT_TRV2 = ".trv2";
		private static String FILE_EXT_TRVX = ".trvx";
		private static String FILE_DLG_DEFAULT_EXT = FILE_EXT_TRV2;

        /// <summary>
        /// Members count from 0, so eColTBD is 12 and eColMaxIndex is 13, which matches the 13-slot
        /// row arrays that the polyline importer fills.
        /// </summary>
        public enum DataGridColumnIndex
        {
            eColSide,
            eColLocation,
            eColAngle,
            eColDistance,
            eColRadialAngle,
            eColRadius,
            eColDeltaAngle,
            eColArcLength,
            eColNorth,
            eColEast,
            eColPointNumOrName,
            eColPointDescription,
            eColTBD,
            eColMaxIndex
        }

        public enum THEME_DARK_OR_LIGHT
        {
            THEME_DARK,
            THEME_LIGHT
        }
	}
}
