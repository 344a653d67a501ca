/*
 * Keeps one fixed margin (7 left, 7 top, 8 right, 8 bottom) around a picture view and removes it
 * from view sizes only when it fits.
 */
using System.Windows.Forms;

namespace minoTec.ImageViewer
{
    class PicBoxPadding
    {
        public static int Left { get { return _padding.Left; } }
        public static int Top { get { return _padding.Top; } }
        public static int Right { get { return _padding.Right; } }
        public static int Bottom { get { return _padding.Bottom; } }
        
        /// <summary>
        /// True only when the margin is strictly smaller than the view on both axes; a 15-wide view
        /// fails, since 7 plus 8 is not under 15.
        /// </summary>
        public static bool ReserveSpaceForShadow(int viewWidth, int viewHeight)
        {
            return ((_padding.Left + _padding.Right < viewWidth) &&
                    (_padding.Top + _padding.Bottom < viewHeight));
        }

        /// <summary>
        /// Uses the same test as ReserveSpaceForShadow, so sizes never drop to zero or below;
        /// otherwise they stay unchanged.
        /// </summary>
        public static void AdjustViewSize(ref int viewWidth, ref int viewHeight)
        {
            if ((_padding.Left + _padding.Right < viewWidth) &&
                (_padding.Top + _padding.Bottom < viewHeight))
            {
                viewWidth = viewWidth - _padding.Left - _padding.Right;
                viewHeight = viewHeight - _padding.Top - _padding.Bottom;
            }
        }

        private static System.Windows.Forms.Padding _padding
            = new System.Windows.Forms.Padding(7, 7, 8, 8);
    }
}
