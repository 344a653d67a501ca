/*
 * Applies horizontal and vertical flip settings to GDI+ images or to raw pixel arrays. The
 * single-setting overloads flip from an unflipped state. The two-setting overload takes an image
 * already in one flip state to another. It relies on each flip being its own inverse.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
	public class UtilImageFlip
	{
		public static void FlipImage(Image img, FlipSettings flipSettings)
		{
			if((null != img) && (null != flipSettings))
			{
				RotateFlipType ft = UtilImageFlip.GetFlipType(flipSettings);
				img.RotateFlip(ft);
			}
		}
		
		public static void FlipImage(Image img, FlipSettings fromFlipSettings, FlipSettings toFlipSettings)
		{
			if((null != img) && (null != fromFlipSettings) && (null != toFlipSettings))
			{
				RotateFlipType ft = UtilImageFlip.GetFlipType(fromFlipSettings, toFlipSettings);
				img.RotateFlip(ft);
			}
		}
		
		public static void FlipImage(Color[] vColors, int width, int height, FlipSettings flipSettings)
		{
			if((null != vColors) && (null != flipSettings) && (width > 0) && (height > 0 ))
			{
				// Horizontal runs before vertical; the two flips commute, so the order does not
				// change the result.
				if(flipSettings.HorizontalFlip)
				{
					UtilArray.HorizontalFlipArray<Color>(vColors, width, height);
				}
				
				if(flipSettings.VerticalFlip)
				{
					UtilArray.VerticalFlipArray<Color>(vColors, width, height);
				}
			}
		}
		
		private static RotateFlipType GetFlipType(FlipSettings flipStatus)
		{
			if(flipStatus.HorizontalFlip && flipStatus.VerticalFlip)
			{
				// Rotate180FlipNone equals flipping on both axes, and the Rotate180FlipX returned
				// below equals a vertical flip alone.
				return RotateFlipType.Rotate180FlipNone;
			}
			
			if(flipStatus.HorizontalFlip)
			{
				return RotateFlipType.RotateNoneFlipX;
			}
			
			if(flipStatus.VerticalFlip)
			{
				return RotateFlipType.Rotate180FlipX;
			}
			
			return RotateFlipType.RotateNoneFlipNone;
		}
		
		private static RotateFlipType GetFlipType(FlipSettings fromFlipStatus, FlipSettings toFlipStatus)
		{
			// The needed transform is the per-axis difference between the two states: an axis is
			// flipped when from and to disagree. For example, going from horizontal-only to
			// vertical-only differs on both axes and gives Rotate180FlipNone. Equal states give
			// RotateNoneFlipNone.
			if(fromFlipStatus.HorizontalFlip 
			   && fromFlipStatus.VerticalFlip)
			{
				if(toFlipStatus.HorizontalFlip
				   && toFlipStatus.VerticalFlip)
				{
					return RotateFlipType.RotateNoneFlipNone;
				}
				
				if(toFlipStatus.HorizontalFlip)
				{
					return RotateFlipType.Rotate180FlipX;
				}
				
				if(toFlipStatus.VerticalFlip)
				{
					return RotateFlipType.RotateNoneFlipX;
				}
				
				return RotateFlipType.Rotate180FlipNone;
			}
			
			if(fromFlipStatus.HorizontalFlip)
			{
				if(toFlipStatus.HorizontalFlip 
				   && toFlipStatus.VerticalFlip)
				{
					return RotateFlipType.Rotate180FlipX;
				}
				
				if(toFlipStatus.HorizontalFlip)
				{
					return RotateFlipType.RotateNoneFlipNone;
				}
				
				if(toFlipStatus.VerticalFlip)
				{
					return RotateFlipType.Rotate180FlipNone;
				}
				
				return RotateFlipType.RotateNoneFlipX;
			}
			
			if(fromFlipStatus.VerticalFlip)
			{
				if(toFlipStatus.HorizontalFlip
				   && toFlipStatus.VerticalFlip)
				{
					return RotateFlipType.RotateNoneFlipX;
				}
				
				if(toFlipStatus.HorizontalFlip)
				{
					return RotateFlipType.Rotate180FlipNone;
				}
				
				if(toFlipStatus.VerticalFlip)
				{
					return RotateFlipType.RotateNoneFlipNone;
				}
				
				return RotateFlipType.Rotate180FlipX;
			}
			
			if(toFlipStatus.HorizontalFlip && toFlipStatus.VerticalFlip)
			{
				return RotateFlipType.Rotate180FlipNone;
			}
			
			if(toFlipStatus.HorizontalFlip)
			{
				return RotateFlipType.RotateNoneFlipX;
			}
			
			if(toFlipStatus.VerticalFlip)
			{
				return RotateFlipType.Rotate180FlipX;
			}
			
			return RotateFlipType.RotateNoneFlipNone;
		}
	}
}
