/*
 * Reads and writes the EXIF orientation tag (0x0112) directly on a Bitmap's property items.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using minoTec.Interface;

namespace minoTec.Utility
{
	public class UtilImageMetaData
	{
		public static bool SetImageOrientation(Bitmap bmp, ExifImageOrientation orientation)
		{
			if(null == bmp)
				return false;
			
			int nOrientationTag = 0x0112;
			PropertyItem pi = GetPropertyItem(bmp, nOrientationTag);
			if(null == pi)
			{
				// PropertyItem has no public constructor, so a blank instance is created without
				// running one and given the tag id before its value is set.
				pi = (PropertyItem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(PropertyItem));
				pi.Id = nOrientationTag;
			}
			ImagePropertyHelper.SetUShortValue(pi, (UInt16) orientation);
			// SetPropertyItem adds the tag, or replaces an existing one with the same id.
			bmp.SetPropertyItem(pi);
			return true;
		}
		
		public static ExifImageOrientation ReadOrientationInfo(Bitmap bmp)
		{
			ExifImageOrientation ret = ExifImageOrientation.Unknown;
			int nOrientationTag = 0x0112;
			PropertyItem pi = GetPropertyItem(bmp, nOrientationTag);
			if(null != pi)
			{
				object val = ImagePropertyHelper.GetValue(pi);
				if(val is UInt16)
				{
					ret = (ExifImageOrientation)((UInt16)val);
				}
			}
			
			return ret;
		}
		
		public static PropertyItem GetPropertyItem(Bitmap bmp, int id)
		{
			if(null == bmp)
				return null;
			
			// PropertyItems returns copies, so a found item must go back through SetPropertyItem
			// for edits to apply. The search returns the first match, or null.
			PropertyItem[] pi = bmp.PropertyItems;
			if(null == pi)
				return null;
			
			PropertyItem ret = null;
			foreach(PropertyItem info in pi)
			{
				if(info.Id == id)
				{
					ret = info;
					break;
				}
			}
			
			return ret;
		}		
	}
}
