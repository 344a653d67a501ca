/*
 * Paints a horizontal gradient across the saturation range for one hue and value. The left end is
 * the color at saturation 0 and the right end the color at 255, both converted by
 * ColorConverter.FromHSV2RGB. Hue and Value are write-only inputs set before DrawContent, and
 * ContentPadding is only stored here.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace minoTec.Utility {
    class SaturationBarDrawer : IContentPainter {
        Padding _padding;
        byte _hue = 255;
        byte _value = 255;
        public byte Hue {
            set { _hue = value; }
        }
        public byte Value {
            set { _value = value; }
        }

        #region IContentPainter 接口实现

        public Padding ContentPadding {
            get { return _padding; }
            set { _padding = value; }
        }

        public void DrawContent(Graphics g, Rectangle r) {
            HSVColor hsvColor = new HSVColor();
            hsvColor.Hue = _hue;
            hsvColor.Value = _value;

            hsvColor.Saturation = 0;
            Color cr1 = ColorConverter.FromHSV2RGB(hsvColor);

            hsvColor.Saturation = 255;
            Color cr2 = ColorConverter.FromHSV2RGB(hsvColor);

            UtilDrawing.FillRectangleWithLinearGradientBrush(g, r, cr1, cr2, LinearGradientMode.Horizontal);
        }

        #endregion

    }
}
