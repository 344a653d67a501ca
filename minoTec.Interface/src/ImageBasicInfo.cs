using System;
using System.Drawing.Imaging;

namespace minoTec.Interface
{
    /// <summary>
    /// Image basic info
    /// </summary>
    public class ImageBasicInfo
    {
        //constructor
        public ImageBasicInfo()
        {
            _file = string.Empty;
            // Defaults to the current time until a real file time is set.
            _fileDateTime = DateTime.Now;
        }

        //image file
        private String _file;
        //image file date time
        private DateTime _fileDateTime;
        //image file size
        private long _sizeFile;
        
        //image dimension
        private int _widthImage;
        /// <summary>
        /// Image and canvas sizes are held separately and can differ.
        /// </summary>
        private int _heightImage;
        private int _widthCanvas;
        private int _heightCanvas;
        
        //image format
        private float _horizontalResolution;
        /// <summary>
        /// Resolution in the units given by System.Drawing's image resolution.
        /// </summary>
        private float _verticalResoution;
        /// <summary>
        /// Starts at the default value of the PixelFormat enum.
        /// </summary>
        private PixelFormat _pixelFormat;

        #region public properties ------------------------------

        /// <summary>
        /// Gets the image file name
        /// </summary>
        public String ImageFile
        {
            get { return _file; }
            set { _file = value; }
        }

        /// <summary>
        /// Gets the image file modified date and time
        /// </summary>
        public DateTime FileDateTime
        {
            get { return _fileDateTime; }
            set { _fileDateTime = value; }
        }
        
        /// <summary>
        /// Gets the img file size
        /// </summary>
        public long FileSize
        {
            get { return _sizeFile; }
            set { _sizeFile = value; }
        }


        /// <summary>
        /// Gets the image width
        /// </summary>
        public int ImageWidth
        {
            get { return _widthImage; }
            set { _widthImage = value; }
        }

        /// <summary>
        /// Gets the image height
        /// </summary>
        public int ImageHeight
        {
            get { return _heightImage; }
            set { _heightImage = value; }
        }

        /// <summary>
        /// Gets the canvas width
        /// </summary>
        public int CanvasWidth
        {
            get { return _widthCanvas; }
            set { _widthCanvas = value; }
        }

        /// <summary>
        /// Gets the canvas height
        /// </summary>
        public int CanvasHeight
        {
            get { return _heightCanvas; }
            set { _heightCanvas = value; }
        }


        /// <summary>
        /// Gets the horizontal resolution
        /// </summary>
        public float HorizontalResolution
        {
            get { return _horizontalResolution; }
            set { _horizontalResolution = value; }
        }

        /// <summary>
        /// Gets the vertical resolution
        /// </summary>
        public float VerticalResolution
        {
            get { return _verticalResoution; }
            set { _verticalResoution = value; }
        }

        /// <summary>
        /// Gets the pixel format
        /// </summary>
        public PixelFormat PixelFormat
        {
            get { return _pixelFormat; }
            set { _pixelFormat = value; }
        }

        #endregion public properties ----------------------------
    }
}
