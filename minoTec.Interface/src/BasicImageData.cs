using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents the image data in basic structure.
    /// </summary>
    public class BasicImageData
    {
        private byte[] _data;
        private int _width;
        private int _height;


        /// <summary>
        /// Gets or sets the raw image data bytes.
        /// </summary>
        public byte[] ImageData
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Gets or sets the image width.
        /// </summary>
        public int Width
        {
            get { return _width; }
            set
            {
                _width = value;
                if (_width < 0)
                {
                    _width = 0;
                }
            }
        }

        /// <summary>
        /// Gets or sets the image height.
        /// </summary>
        public int Height
        {
            get { return _height; }
            set
            {
                _height = value;
                if (_height < 0)
                {
                    _height = 0;
                }
            }
        }

        /// <summary>
        /// Gets the length of the raw image data.
        /// </summary>
        public int DataLength
        {
            get
            {
                if (_data != null)
                {
                    return _data.Length;
                }

                return 0;
            }
        }


        /// <summary>
        /// Copy contents from another data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(BasicImageData data)
        {
            if (data != null)
            {
                if (data.ImageData == null)
                {
                    _data = null;
                }
                else
                {
                    int len = data.ImageData.Length;
                    _data = new byte[len];
                    data.ImageData.CopyTo(_data, 0);
                }

                Width = data.Width;
                Height = data.Height;
            }
        }

        public void Reset()
        {
            _data = null;
            Width = 0;
            Height = 0;
        }
    }
}
