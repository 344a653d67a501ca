using System.IO;
using minoTec.Utility;

namespace minoTec.Domain
{
	/// <summary>
	/// Application files with configurable location in application folder: global/local.
	/// </summary>
	class UtilAppFilePath
	{
		/// <summary>
		/// User settings file of application.
		/// </summary>
		/// <returns></returns>
		public static string GetAppSettingsFile()
		{
			// All files here live under UtilPath.DataPath except the Outlook signature file. The
			// names are fixed, and renaming one leaves existing user data unread.
			return Path.Combine(UtilPath.DataPath, "AppSettings.xml");
		}

		/// <summary>
		/// Brief info file of this application.
		/// </summary>
		/// <returns></returns>
		public static string GetAppBriefInfoFile()
		{
			return Path.Combine(UtilPath.DataPath, "AppBriefInfo.xml");
		}

		/// <summary>
		/// Custom draw items file of this application.
		/// </summary>
		/// <returns></returns>
		public static string GetExtendedToolboxItemsFile()
		{
			// The file name differs from the method name. Existing data is stored under this name,
			// so keep it.
			return Path.Combine(UtilPath.DataPath, "CustomDrawItems.xml");
		}

		/// <summary>
		/// Marker styles file of this application.
		/// </summary>
		/// <returns></returns>
		public static string GetMarkStylesFile()
		{
			return Path.Combine(UtilPath.DataPath, "MarkerStyles.xml");
		}

		/// <summary>
		/// Line styles file of this application.
		/// </summary>
		/// <returns></returns>
		public static string GetLineStylesFile()
		{
			return Path.Combine(UtilPath.DataPath, "LineStyles.xml");
		}

		/// <summary>
		/// Fill styles file of this application.
		/// </summary>
		/// <returns></returns>
		public static string GetFillStylesFile()
		{
			return Path.Combine(UtilPath.DataPath, "FillStyles.xml");
		}

		/// <summary>
		/// file for watermarks.
		/// </summary>
		/// <returns></returns>
		public static string GetWatermarksFile()
		{
			return Path.Combine(UtilPath.DataPath, "Watermarks.xml");
		}

		/// <summary>
		/// file for Color Palettes.
		/// </summary>
		/// <returns></returns>
		public static string GetColorPalettesFile()
		{
			return Path.Combine(UtilPath.DataPath, "ColorPalettes.xml");
		}

		/// <summary>
		/// file for Line Arrow Heads.
		/// </summary>
		/// <returns></returns>
		public static string GetLineArrowHeadsFile()
		{
			return Path.Combine(UtilPath.DataPath, "LineArrowHeads.xml");
		}

		/// <summary>
		/// File path for Outlook signature file.
		/// </summary>
		/// <returns></returns>
		public static string GetOutlookSignatureFile()
		{
			// Under UtilPath.OfficePath rather than DataPath, so it is not grouped with the other
			// application data files.
			return Path.Combine(UtilPath.OfficePath, "OutlookSignature.xml");
		}
	}
}
