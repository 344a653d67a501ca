/*
 * Wraps a System.Drawing Image and exposes chosen metadata property items as typed values. Each
 * getter reads the item from the live image on every call, converts it with
 * ImagePropertyHelper.GetValue and casts the result; the two date properties also parse the text
 * through ExifDTToDateTime.
 */
using System;
using System.Drawing;
using System.Collections;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class ImageInfo
    {
        private Image _image;
        private Hashtable _propertyItems;

        #region public properties

        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public String DateTime
        {
            // _image must be set before any of these getters is used. If the image has no item
            // with this tag id, Image.GetPropertyItem throws ArgumentException, and a value of
            // another type makes the cast throw InvalidCastException.
            get { return (String)ImagePropertyHelper.GetValue(_image.GetPropertyItem(306)); }
        }

        public DateTime DTOrig
        {
            get { return ExifDTToDateTime((string)ImagePropertyHelper.GetValue(_image.GetPropertyItem(36867))); }
        }

        public DateTime DTDigitized
        {
            get { return ExifDTToDateTime((string)ImagePropertyHelper.GetValue(_image.GetPropertyItem(36868))); }
        }

        public ushort ISOSpeed
        {
            get { return (ushort)ImagePropertyHelper.GetValue(_image.GetPropertyItem(34855)); }
        }

        public Fraction FocalLength
        {
            get { return (Fraction)ImagePropertyHelper.GetValue(_image.GetPropertyItem(37386)); }
        }

        public Fraction FNumber
        {
            get { return (Fraction)ImagePropertyHelper.GetValue(_image.GetPropertyItem(33437)); }
        }

        #endregion

        #region constructors
        public ImageInfo()
        {
        }

        public ImageInfo(Image anImage)
        {
            _image = anImage;
        }
        #endregion

        #region utility methods
        /// <summary>
        /// Expects text of the form "yyyy:MM:dd HH:mm:ss". Replacing the space with a colon gives
        /// six colon-separated fields, parsed in order as year, month, day, hour, minute and
        /// second. Fewer fields throw IndexOutOfRangeException, non-numeric fields throw
        /// FormatException, and out-of-range values throw from the DateTime constructor.
        /// </summary>
        private static DateTime ExifDTToDateTime(string exifDT)
        {
            exifDT = exifDT.Replace(' ', ':');
            string[] items = exifDT.Split(new char[] { ':' });
            int y = Int32.Parse(items[0]);
            int m = Int32.Parse(items[1]);
            int d = Int32.Parse(items[2]);
            int hh = Int32.Parse(items[3]);
            int mm = Int32.Parse(items[4]);
            int ss = Int32.Parse(items[5]);

            return new DateTime(y, m, d, hh, mm, ss);
        }

        #endregion
    }
}
