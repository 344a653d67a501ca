/*
 * Holds static lists of handled image file extensions and maps ImageType values to extensions. The
 * static constructor fills the base list; the extended list then copies it and adds ".ipdx".
 */
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Utility
{
	public static class UtilImageFileName
	{
		private static List<string> _supportedImageFileExtensions;
		
		private static List<string> _allSupportedImageFileExtensions;
		
		static UtilImageFileName()
		{
			_supportedImageFileExtensions = new List<string>();
			_supportedImageFileExtensions.Add(".bmp");
			_supportedImageFileExtensions.Add(".jpg");
			_supportedImageFileExtensions.Add(".jpeg");
			_supportedImageFileExtensions.Add(".png");			
			_supportedImageFileExtensions.Add(".gif");
			_supportedImageFileExtensions.Add(".tif");
			_supportedImageFileExtensions.Add(".tiff");
			
			_allSupportedImageFileExtensions = new List<string>();
			_allSupportedImageFileExtensions.AddRange(_supportedImageFileExtensions);
			_allSupportedImageFileExtensions.Add(".ipdx");
		}
		
		/// <summary>
		/// Returns the shared list itself, so a caller's changes affect every later user;
		/// GetSupportedImageFileExtensions returns a copy instead.
		/// </summary>
		public static List<string> SupportedImageFileExtensions
		{
			get
			{
				return _supportedImageFileExtensions;
			}
		}
		
		public static List<string> AllSupportedImageFileExtensions
		{
			get
			{
				return _allSupportedImageFileExtensions;
			}
		}
		
		public static string GetImageFileExt(ImageType type)
		{
			// A type without a case falls through to the empty string, which GetImageFileName
			// replaces with ".jpg".
			string ret = "";
			switch(type)
			{
				case ImageType.Bmp:
					ret =  ".bmp";
					break;
					
				case ImageType.Gif:
					ret =  ".gif";
					break;
					
				case ImageType.Jpeg:
					ret =  ".jpg";
					break;
					
				case ImageType.Png:
					ret =  ".png";
					break;
					
				case ImageType.Tiff:
					ret =  ".tif";
					break;
					
				case ImageType.Ipdx:
					ret =  ".ipdx";
					break;
			}
			
			return ret;
		}
		
		/// <summary>
		/// The extension is appended without inspecting name, e.g. ("photo", Tiff) gives
		/// "photo.tif".
		/// </summary>
		public static string GetImageFileName(string name, ImageType type)
		{
			string ext = GetImageFileExt(type);
			if(string.IsNullOrEmpty(ext))
			{
				ext = ".jpg";
			}

			return name + ext;
		}
		
		public static List<string> GetSupportedImageFileExtensions()
		{
			List<string> ret = new List<string>();
			ret.AddRange(_supportedImageFileExtensions);			
			return ret;
		}
	}
}
