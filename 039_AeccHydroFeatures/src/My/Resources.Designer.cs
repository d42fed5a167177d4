using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace AeccHydroFeatures.My.Resources
{
	internal static class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (ReferenceEquals(resourceMan, null))
				{
					resourceMan = new ResourceManager("AeccHydroFeatures.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string AeccHF_ExportDataToGeoFile => ResourceManager.GetString("AeccHF_ExportDataToGeoFile", resourceCulture);
		internal static string AeccHF_GeoFileFilters => ResourceManager.GetString("AeccHF_GeoFileFilters", resourceCulture);
		internal static string AeccHF_HHDash => ResourceManager.GetString("AeccHF_HHDash", resourceCulture);
		internal static string AeccHF_NoPolylinesSelected => ResourceManager.GetString("AeccHF_NoPolylinesSelected", resourceCulture);
		internal static string AeccHF_NoSurfaces_Exiting => ResourceManager.GetString("AeccHF_NoSurfaces_Exiting", resourceCulture);
		internal static string AeccHF_NotApplicable => ResourceManager.GetString("AeccHF_NotApplicable", resourceCulture);
		internal static string AeccHF_SelectPolylinesRepresentingContours => ResourceManager.GetString("AeccHF_SelectPolylinesRepresentingContours", resourceCulture);
		internal static string AeccHF_SelectSingleAlignment => ResourceManager.GetString("AeccHF_SelectSingleAlignment", resourceCulture);
		internal static string AeccHF_SelectSinglePlineOrAlignment => ResourceManager.GetString("AeccHF_SelectSinglePlineOrAlignment", resourceCulture);
		internal static string AeccHF_SelectSingleSurface => ResourceManager.GetString("AeccHF_SelectSingleSurface", resourceCulture);
		internal static string AeccHF_SelectSurfaceContainingContours => ResourceManager.GetString("AeccHF_SelectSurfaceContainingContours", resourceCulture);
		internal static string AeccHF_TempPlines => ResourceManager.GetString("AeccHF_TempPlines", resourceCulture);
		internal static string AeccHF_TinSurfaceNotSelected => ResourceManager.GetString("AeccHF_TinSurfaceNotSelected", resourceCulture);
	}
}
