/*
 * Pairs a name and a preview bitmap with GlowSettings for a gallery entry. The full constructor
 * turns glow on, fills the color, blur and thickness from its arguments, and stores the bitmap
 * reference as given.
 */
using System.Drawing;

namespace minoTec.Interface
{
    public class GlowGalleryItem : IGalleryItem
    {
        private GlowSettings _data;
        private string _name;
        private Bitmap _bmp;

        #region Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public GlowSettings Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public Bitmap Bitmap
        {
            get { return _bmp; }
            set { _bmp = value; }
        }

        #endregion

        public GlowGalleryItem()
        {
            _name = "";
            _bmp = null;
            _data = new GlowSettings();
        }

        public GlowGalleryItem(string name, byte colorA, byte colorR, byte colorG,
            byte colorB, int thickness, int blurLevel, Bitmap bmp)
        {
            _name = name;
            _data = new GlowSettings();
            _data.UseGlow = true;
            _data.Color.SetColor(colorA, colorR, colorG, colorB);
            // These values go through the GlowSettings setters, which call ClampInt with 0 and
            // 100, so a thickness of 150 ends up at 100.
            _data.BlurLevel = blurLevel;
            _data.Thickness = thickness;
            _bmp = bmp;
        }
    }
}
