/*
 * Plain holder pairing a Screen with a captured Bitmap, a selection flag and a content rectangle;
 * it does no work of its own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
    internal class ScreenSnapshot
    {
        #region public property
        public Screen Screen
        {
            get;
            set;
        }

        public Bitmap Bitmap
        {
            get;
            set;
        }

        public bool Selected
        {
            get;
            set;
        }

        public Rectangle ContentArea
        {
            get;
            set;
        }
        #endregion
    }
}
