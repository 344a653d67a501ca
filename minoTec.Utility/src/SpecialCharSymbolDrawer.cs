/*
 * Draws one SpecialCharSymbol gallery item as its character centred in the cell. It uses an owned
 * Font measured in pixels, starting as Arial 18, and a foreground color. The highlighted overload
 * first paints a highlight box slightly larger than the cell and then draws the character over it.
 * Every font change goes through CreateFont, which disposes the old font before making a new one,
 * so at most one font is held at a time.
 */
using System;
using minoTec.Interface;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// 字符符号的绘制器对象。
    /// </summary>
    public class SpecialCharSymbolDrawer : IGalleryItemDrawer, IDisposable
    {
        private bool _disposed = false;    //To detect redundant calls
        private Font _fnt;                 // 绘制时所使用字体

        /// <summary>
        /// 字符符号的尺寸
        /// </summary>
        public float FontSize
        {
            get
            {
                if (_fnt != null)
                {
                    // After Dispose the font is null, so this getter returns 0.
                    return _fnt.Size;
                }

                return 0;
            }
            set
            {
                // The setter always uses Arial, so a face set through SetDisplayFont is dropped
                // whenever the size changes.
                CreateFont("Arial", value);
            }
        }

        /// <summary>
        /// The foreground color defaults to black and is read on every draw.
        /// </summary>
        private Color _crForeground = Color.Black;

        /// <summary>
        /// 字符符号的字体色。
        /// </summary>
        public Color ForeGroundColor
        {
            get { return _crForeground; }
            set { _crForeground = value; }
        }

        /// <summary>
        /// 构造一个字符符号绘制器对象。
        /// </summary>
        public SpecialCharSymbolDrawer()
        {
            _disposed = false;
            // The starting font is Arial at 18 pixels.
            CreateFont("Arial", 18);
        }

        /// <summary>
        /// 释放该绘制器对象占用的资源，
        /// </summary>
        ~SpecialCharSymbolDrawer()
        {
            Dispose(false);
        }

        /// <summary>
        /// 释放特殊字符显示器占有的资源。
        /// </summary>
        /// <param name="disposing">是否析构。</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The font is released only on an explicit Dispose, never from the finalizer.
                if (disposing)
                {
                    // Free other state (managed objects).
                    if (_fnt != null)
                    {
                        _fnt.Dispose();
                        _fnt = null;
                    }
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// 指定绘制时可能使用的字体。
        /// </summary>
        /// <param name="fontName"></param>
        public void SetDisplayFont(string fontName)
        {
            // The current size is kept, or 18 is used when no font exists, for example after
            // Dispose.
            float fntSize = (_fnt == null) ? 18.0F : _fnt.Size;
            CreateFont(fontName, fntSize);
        }

        /// <summary>
        /// 根据现有的设置绘制特殊的字符符号。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="item"></param>
        /// <param name="r"></param>
        public void DrawItem(Graphics g, IGalleryItem item, Rectangle r)
        {
            char c = '\0';
            // Items that are not SpecialCharSymbol are skipped and nothing is drawn.
            if (item is SpecialCharSymbol)
            {
                c = ((SpecialCharSymbol)item).Symbol;
            }
            else
            {
                return;
            }

            // The text is drawn while a ClipRegionSetter built from g and r is in scope; that
            // setter is disposed immediately after the drawing.
            using (new ClipRegionSetter(g, r))
            {
                UtilDrawing.DrawTextAtCenter(g, r, _fnt, c.ToString(), _crForeground);
            }
        }

        /// <summary>
        /// 根据现有的设置绘制特殊的字符符号,并高亮强调出来。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="item"></param>
        /// <param name="r"></param>
        /// <param name="highLighted"></param>
        public void DrawItem(Graphics g, IGalleryItem item, Rectangle r, bool highLighted)
        {
            if (highLighted)
            {
                // Example: r (10,10,32,32) becomes (7,7,37,37), which extends 3 pixels left and up
                // and 2 pixels right and down. The box is drawn before the character so the
                // character sits on top.
                Rectangle rectNew = new Rectangle(r.X - 3, r.Y - 3, r.Width + 5, r.Height + 5);
                HighlightBoxDrawer.DrawHighlightRect(g, rectNew);
            }
            this.DrawItem(g, item, r);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region private helper function

        /// <summary>
        /// 使用指定的字体名称和字体大小来创建 Font 对象。
        /// </summary>
        /// <param name="fntName"></param>
        /// <param name="fntSize"></param>
        private void CreateFont(string fntName, float fntSize)
        {
            if (_fnt != null)
            {
                // The old font is disposed first. If the new Font constructor throws, _fnt stays
                // null and FontSize reports 0.
                _fnt.Dispose();
                _fnt = null;
            }
            // GraphicsUnit.Pixel makes the size a pixel height rather than a point size.
            _fnt = new Font(fntName, fntSize, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        #endregion
       
    }   //  End of class SpecialCharSymbolDrawer.

}   //  End of namespace minoTec.Utility
