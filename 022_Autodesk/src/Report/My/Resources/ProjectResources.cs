/*
 * Typed accessors for the reports' strings and toolbar images. Each string property looks its key
 * up through one shared ResourceManager over the embedded resources named
 * Report.My.Resources.ProjectResources, in Culture when set. The two image properties go through
 * Resources.Image by name instead of this ResourceManager.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Report.My.Resources
{
    /// <summary>The reports' strings and toolbar images.</summary>
    internal static class ProjectResources
    {
        /// <summary>
        /// Left null until ResourceManager is first read, then kept for every later lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// The base name has to match the embedded resource's full name; if no resource set is
        /// found, GetString throws MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Report.My.Resources.ProjectResources", typeof(ProjectResources).Assembly));

        /// <summary>
        /// While null, GetString uses the current UI culture; setting it switches every string
        /// property at once.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static Bitmap png_generic_check_all => Resources.Image("png_generic_check_all");

        internal static Bitmap png_generic_uncheck_all => Resources.Image("png_generic_uncheck_all");

        /// <summary>
        /// GetString returns null for a key the resource set lacks, so a missing string shows up as
        /// null, not an exception.
        /// </summary>
        internal static string AlignRelationReport_Html_Title => ResourceManager.GetString("AlignRelationReport_Html_Title", Culture);

        internal static string AlignSta_Html_Align_Name => ResourceManager.GetString("AlignSta_Html_Align_Name", Culture);

        internal static string AlignSta_Html_TblTitle_Direction => ResourceManager.GetString("AlignSta_Html_TblTitle_Direction", Culture);

        internal static string AlignSta_Html_TblTitle_Distance => ResourceManager.GetString("AlignSta_Html_TblTitle_Distance", Culture);

        internal static string AlignSta_Html_TblTitle_Easting => ResourceManager.GetString("AlignSta_Html_TblTitle_Easting", Culture);

        internal static string AlignSta_Html_TblTitle_Northing => ResourceManager.GetString("AlignSta_Html_TblTitle_Northing", Culture);

        internal static string AlignSta_Html_TblTitle_Sta => ResourceManager.GetString("AlignSta_Html_TblTitle_Sta", Culture);

        internal static string AlignSta_Html_Title => ResourceManager.GetString("AlignSta_Html_Title", Culture);

        internal static string Alignment_Html_Station_Range => ResourceManager.GetString("Alignment_Html_Station_Range", Culture);

        internal static string Alignment_Msg_SelectOneFirst => ResourceManager.GetString("Alignment_Msg_SelectOneFirst", Culture);

        internal static string Common_Html_Description_One_Param => ResourceManager.GetString("Common_Html_Description_One_Param", Culture);

        internal static string ProfileCriVer_Html_Header => ResourceManager.GetString("ProfileCriVer_Html_Header", Culture);

        internal static string ProfileCriVer_Html_ProfileNameLabel => ResourceManager.GetString("ProfileCriVer_Html_ProfileNameLabel", Culture);

        internal static string ProfileCriVer_Html_Title => ResourceManager.GetString("ProfileCriVer_Html_Title", Culture);

        internal static string Profile_Msg_SelectOneFirst => ResourceManager.GetString("Profile_Msg_SelectOneFirst", Culture);

        internal static string Str_AlignmentLength => ResourceManager.GetString("Str_AlignmentLength", Culture);

        internal static string Str_Begin => ResourceManager.GetString("Str_Begin", Culture);

        internal static string Str_Caption_Civil_3D_Reports => ResourceManager.GetString("Str_Caption_Civil_3D_Reports", Culture);

        internal static string Str_End => ResourceManager.GetString("Str_End", Culture);

        internal static string Str_File => ResourceManager.GetString("Str_File", Culture);

        internal static string Str_Msg_Offset_Alignment_Only_One_Alignment => ResourceManager.GetString("Str_Msg_Offset_Alignment_Only_One_Alignment", Culture);

        /// <summary>
        /// Like the other string properties, it is looked up again on each access; only the
        /// ResourceManager itself is cached.
        /// </summary>
        internal static string Str_ReportDate => ResourceManager.GetString("Str_ReportDate", Culture);
    }
}
