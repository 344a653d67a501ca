/*****************************************************************************
 * This file contains the implementation of the class
 * ExportImageOptions
 * ***************************************************************************/

namespace minoTec.Interface
{
    /// <summary>
    /// Holds export width, height and JPEG quality. A negative width or height becomes 0, and 0 is
    /// also their default.
    /// </summary>
    public class ExportImageOptions
    {
        int _widthImage;

        public int ImageWidth
        {
            get { return _widthImage; }
            set 
            {
                _widthImage = value;
                if (_widthImage < 0)
                    _widthImage = 0;
            }
        }

        int _heightImage;

        public int ImageHeight
        {
            get { return _heightImage; }
            set
            {
                _heightImage = value;
                if (_heightImage < 0)
                    _heightImage = 0;
            }
        }

        /// <summary>
        /// Held to 0–100 inside the setter: 120 becomes 100, and -3 becomes 0.
        /// </summary>
        int _qualityJPG;
        public int JpegImageQuality
        {
            get { return _qualityJPG; }
            set 
            { 
                _qualityJPG = value;
                if (_qualityJPG < 0)
                    _qualityJPG = 0;
                if (_qualityJPG > 100)
                    _qualityJPG = 100;
            }
        }

        public ExportImageOptions()
        {
            _widthImage = 0;
            _heightImage = 0;

            _qualityJPG = 95;
        }

        /// <summary>
        /// Copies the fields directly. Every write path of the source keeps them in range, so no
        /// check is needed. Null data is ignored.
        /// </summary>
        public void CopyFrom(ExportImageOptions data)
        {
            if (data != null)
            {
                _widthImage = data.ImageWidth;
                _heightImage = data.ImageHeight;
                _qualityJPG = data.JpegImageQuality;
            }
        }


        /// <summary>
        /// Same values as the constructor: no size and quality 95.
        /// </summary>
        public void Clear()
        {
            _widthImage = 0;
            _heightImage = 0;

            _qualityJPG = 95;
        }
    }
}
