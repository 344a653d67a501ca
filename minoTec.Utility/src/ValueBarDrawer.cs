/*
 * Paints a horizontal gradient across the given rectangle, going from the HSV color with value 0
 * to the same hue and saturation at value 255. Hue and Saturation are write-only, both start at
 * 255 and take effect on the next DrawContent call.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Interface;

namespace minoTec.Utility
{
	class ValueBarDrawer: IContentPainter
	{
		public byte Hue
		{
			set
			{
				_hue = value;
			}
		}
		
		public byte Saturation
		{
			set
			{
				_saturation = value;
			}
		}

		private Padding _padding;
		public Padding ContentPadding
		{
			get
			{
				return _padding;
			}
			set
			{
				_padding = value;
			}
		}
		
		public void DrawContent(Graphics g, Rectangle r)
		{
			HSVColor color = new HSVColor();
			color.Hue = _hue;
			color.Saturation = _saturation;
			
			color.Value = 0;
			Color color0 = ColorConverter.FromHSV2RGB(color);

			color.Value = 255;
			Color color1 = ColorConverter.FromHSV2RGB(color);

			UtilDrawing.FillRectangleWithLinearGradientBrush(g, r, color0, color1, LinearGradientMode.Horizontal);
		}
		
		private byte _hue = 255;
		private byte _saturation = 255;
	}


}
