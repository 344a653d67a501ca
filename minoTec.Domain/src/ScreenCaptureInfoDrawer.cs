/*
 * Draws a small information box on the capture overlay. It shows either the pixel size of the
 * selected region, anchored at the middle of the region's bottom edge, or the current mouse
 * coordinates. Both public methods build a rectangle for the whole screen. They pass it, an anchor
 * point and the formatted text to one shared InfoBoxDrawer, which the constructor configures once.
 */
using System.Drawing;

namespace minoTec.Domain {

    /// <summary>
    /// 截屏时，绘制截屏区域的大小信息或鼠标位置信息。
    /// </summary>
    internal class ScreenCaptureInfoDrawer {

        /// <summary>
        /// 屏幕大小信息绘制的管理器
        /// </summary>
        private minoTec.Utility.InfoBoxDrawer _infoDrawer;

        public ScreenCaptureInfoDrawer() {
            this._infoDrawer = new Utility.InfoBoxDrawer();
            // The configuration is applied once here, and every call from both drawing methods
            // shares it.
            Utility.InfoBoxDrawer.ConfigDrawerAtBoxBottom(this._infoDrawer);
        }

        /// <summary>
        /// 根据传入的参数，绘制屏幕截图大小信息
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ft">截图用的字体</param>
        /// <param name="region">要绘制的区域</param>
        /// <param name="screenWidth">屏幕大小的宽度</param>
        /// <param name="screenHeight">屏幕大小的高度</param>
        public void DrawRegionInfo(Graphics g, Font ft, Rectangle region, int screenWidth, int screenHeight) {
            // Nothing is drawn while the region is 1×1 or smaller, for example after a click
            // without a drag. A 1×50 strip still gets its size shown, because only one side needs
            // to exceed 1.
            if (region.Width > 1 || region.Height > 1) {
                string imageSizeInfo = Utility.UtilFormatedText.SizeToString(region.Size.Width, region.Size.Height, "px");
                Rectangle rcScreen = new Rectangle(0, 0, screenWidth, screenHeight);
                // The anchor is the horizontal centre of the region at its bottom edge. For
                // example, a region at X=100 with width 200 and Bottom=300 anchors the box at
                // (200, 300).
                _infoDrawer.ShowInfoAt(g, rcScreen, region.X + region.Width / 2, region.Bottom, imageSizeInfo);
            }
        }

        /// <summary>
        /// 根据传入的参数，绘制位置信息
        /// </summary>
        /// <param name="g"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="screenWidth"></param>
        /// <param name="screenHeight"></param>
        public void DrawPositionInfo(Graphics g, int x, int y, int screenWidth, int screenHeight) {
            string posInfo = Utility.UtilFormatedText.PointToString(x, y);
            Rectangle rcScreen = new Rectangle(0, 0, screenWidth, screenHeight);
            _infoDrawer.ShowInfoAt(g, rcScreen, x, y, posInfo);
        }
    }
}
