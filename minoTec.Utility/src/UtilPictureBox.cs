/*
 * Picks a PictureBox display mode: the image is centred at its natural size when it fits in both
 * dimensions, otherwise it is zoomed to fit. A null box or null image leaves the box unchanged.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public class UtilPictureBox
    {
        public static void AdjustImageSize(PictureBox picBox)
        {
            if (picBox != null && picBox.Image != null)
            {
                Size szImage = picBox.Image.Size;
                Size szPictureBox = picBox.Size;

                // Example: a 200x100 image in a 300x150 box is centred, while a 400x100 image in
                // the same box is zoomed because its width is too large.
                if (szImage.Width <= szPictureBox.Width && szImage.Height <= szPictureBox.Height)
                {
                    picBox.SizeMode = PictureBoxSizeMode.CenterImage;
                }
                else
                {
                    picBox.SizeMode = PictureBoxSizeMode.Zoom;
                }
            }
        }
    }
}
