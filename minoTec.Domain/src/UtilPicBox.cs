using System.Drawing;
using System.IO;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Loads an image into a preview picture box; an image that cannot be had empties the box.
    /// </summary>
    internal static class UtilPicBox
    {
        /// <summary>
        /// Shows the bitmap (the box takes it over); null empties the box.
        /// </summary>
        public static bool LoadImage(IPicBox picBox, Bitmap bmp)
        {
            if (bmp == null)
            {
                picBox.Clear();
                return false;
            }

            picBox.SetImage(bmp, null, null);
            return true;
        }

        /// <summary>
        /// Reads the image file and shows it; the stream stays open with the bitmap, as GDI+ needs.
        /// </summary>
        public static bool LoadImage(IPicBox picBox, string file)
        {
            Bitmap bmp = null;
            Stream stream = null;
            if (File.Exists(file) && UtilImage.ReadImageFromFile(file, out bmp, out stream, null) && bmp != null)
            {
                picBox.SetImage(bmp, stream, null);
                return true;
            }

            picBox.Clear();
            return false;
        }

        /// <summary>
        /// Reads the image file through the persister (which also reads the program's own
        /// project files) and shows it.
        /// </summary>
        public static bool LoadImage(IPicBox picBox, string file, ImagePersister persister)
        {
            Bitmap bmp;
            Stream stream;
            if (persister != null && persister.LoadImage(file, out bmp, out stream) && bmp != null)
            {
                picBox.SetImage(bmp, stream, null);
                return true;
            }

            picBox.Clear();
            return false;
        }
    }
}
