/*
 * Fills an ImageBasicMetaData from an image's EXIF properties. ReadBasicMetaData clears the target
 * and indexes the image's property items by tag id once. It then reads the orientation tag and the
 * GPS block from that index. Each GPS reader takes its magnitude from the tag value and its sign
 * from the matching reference tag (N/S, E/W). Each returns a bool saying whether a usable value
 * was found, so absent or unusable tags leave the corresponding fields unset.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Utility
{
	public class UtilImageBasicMetaData
	{
		public static void ReadBasicMetaData(Image img, ImageBasicMetaData metaData)
		{
			if((null == img) || (null ==  metaData))
				return;

			metaData.Clear();
			
			Dictionary<int, PropertyItem> dictItems = GetPropertyItems(img);
			
			metaData.ImageExifOrientation = ReadOrientationInfo(dictItems);
						
			ReadGPSData(dictItems, metaData.GPSData);						
		}
		
		
		private static ExifImageOrientation ReadOrientationInfo(Dictionary<int, PropertyItem> vItems)
		{
			ExifImageOrientation ret = ExifImageOrientation.Unknown;
			// 0x0112 is the EXIF Orientation tag; a value that does not come back as UInt16 leaves
			// the result Unknown.
			int nOrientationTag = 0x0112;
			if(vItems.ContainsKey(nOrientationTag))
			{
				object val = ImagePropertyHelper.GetValue(vItems[nOrientationTag]);
				if(val is UInt16)
				{
					ret = (ExifImageOrientation)((UInt16)val);
				}
			}
			
			return ret;
		}

		
		private static bool ReadGPSData(Dictionary<int, PropertyItem> vItems, ImageGPSData data)
		{
			double dblValue = 0;
			
			// Latitude and longitude are all-or-nothing. If either is missing or lacks a valid
			// reference, neither is written and false is returned, even if altitude or direction
			// tags exist.
			if(!GetLatitude(vItems, out dblValue))
			{
				return false;
			}
			
			double dblLongitude = 0;

			if(!GetLongitude(vItems, out dblLongitude))
			{
				return false;
			}
			
			data.Latitude = dblValue;
			data.Longitude = dblLongitude;
			
			if(GetAltitude(vItems, out dblValue))
			{
				data.Altitude = dblValue;
			}
			
			if(GetImageDirection(vItems, out dblValue))
			{
				data.ImageDirection = dblValue;
			}
			else
			{
				// -361 lies outside every compass bearing and marks the direction as absent.
				data.ImageDirection = -361;
			}
						
			return true;
		}
		
		
		private static Dictionary<int, PropertyItem> GetPropertyItems(Image img)
		{
			Dictionary<int, PropertyItem> dictItems = new Dictionary<int, PropertyItem>();
			if((null == img) || (null == img.PropertyItems))
				return dictItems;
			
			PropertyItem[] items = img.PropertyItems;
			foreach(PropertyItem item in items)
			{
				// Only the first item for each tag id is kept, so a duplicate id cannot make
				// Dictionary.Add throw.
				if(!dictItems.ContainsKey(item.Id))
				{
					dictItems.Add(item.Id, item);
				}
			}
			
			return dictItems;
		}
		
		private static NavigationDirection GetNavigationDirection(Dictionary<int, PropertyItem> vItems, int nTag)
		{
			NavigationDirection ret = NavigationDirection.Unknown;
			
			if(vItems.ContainsKey(nTag))
			{
				ret = ImagePropertyHelper.GetNavigationDirection(vItems[nTag]);
			}
			
			return ret;
		}
		
		private static bool GetLatitude(Dictionary<int, PropertyItem> vItems, out double latitude)
		{
			// Latitude is in GPS tag 0x0002, with its N/S reference in 0x0001. South negates, so
			// 40.5 with reference S gives -40.5. A missing or unrecognised reference makes the
			// read fail.
			int latitudeTagID = 0x0002;
			bool bSet = false;
			latitude = 0;
						
			if(vItems.ContainsKey(latitudeTagID))
			{
				MeasureDMS meter = ImagePropertyHelper.GetMeasureDMSValue(vItems[latitudeTagID]);
				if(null == meter)
				{
					return false;
				}
				
				NavigationDirection nd = GetNavigationDirection(vItems,
				                                                0x0001);
				switch(nd)
				{
					case NavigationDirection.North:
						latitude = meter.GetValue();
						bSet = true;
						break;
						
					case NavigationDirection.South:
						latitude = (-1) * meter.GetValue();
						bSet = true;
						break;
						
					default:
						return false;
				}
			}		
			
			return bSet;
		}
		
		private static bool GetLongitude(Dictionary<int, PropertyItem> vItems, out double longitude)
		{
			int longitudeTagID = 0x0004;
			bool bSet = false;
			longitude = 0;
						
			if(vItems.ContainsKey(longitudeTagID))
			{
				MeasureDMS meter = ImagePropertyHelper.GetMeasureDMSValue(vItems[longitudeTagID]);
				if(null == meter)
				{
					return false;
				}
				
				NavigationDirection nd = GetNavigationDirection(vItems, 0x0003);
				switch(nd)
				{
					case NavigationDirection.East:
						longitude = meter.GetValue();
						bSet = true;
						break;
						
					case NavigationDirection.West:
						longitude = (-1) * meter.GetValue();
						bSet = true;
						break;
						
					default:
						return false;
				}
			}		
			
			return bSet;
		}

		private static bool GetAltitude(Dictionary<int, PropertyItem> vItems, out double altitude)
		{
			// The altitude fraction is taken as is; no reference tag is consulted, so the result
			// is never negated here.
			int altitudeTagID = 0x0006;
			bool bSet = false;
			altitude = 0;
			Fraction flt = null;
			if(vItems.ContainsKey(altitudeTagID)
 			   && (ImagePropertyHelper.GetValue(vItems[altitudeTagID]) is Fraction)
			   )
			{
				flt = ImagePropertyHelper.GetValue(vItems[altitudeTagID]) as Fraction;
			}
				
			if(null != flt)
			{
				altitude= flt.DoubleValue;
				bSet= true;
			}
			return bSet;
		}

		private static bool GetImageDirection(Dictionary<int, PropertyItem> vItems, out double direction)
		{
			int imageDirectionTag = 0x0011;
			int imageDirectionRefTag = 0x0010;
			bool bSet = false;
			direction = -361;
			
			// Only the true-direction reference is accepted, compared case-insensitively; any
			// other reference, such as "M", yields false and keeps -361.
			if(!(vItems.ContainsKey(imageDirectionRefTag)))
				return false;
			
			string sValue = ImagePropertyHelper.GetValue(vItems[imageDirectionRefTag]) as string;
			if(string.IsNullOrEmpty(sValue))
				return false;
			
			string sValueT = "T"; // True Direction
			if(!sValue.Equals(sValueT, StringComparison.InvariantCultureIgnoreCase))
				return false;
			
			if(vItems.ContainsKey(imageDirectionTag))
			{
				Fraction flt = ImagePropertyHelper.GetValue(vItems[imageDirectionTag]) as Fraction;
				if(null != flt)
				{
					direction = flt.DoubleValue;
					bSet = true;
				}
			}
			
			return bSet;
		}
	}
}
