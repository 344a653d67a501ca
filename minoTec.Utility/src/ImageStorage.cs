/*
 * Holds one image together with the stream it came from and a CRC value. Image and stream are
 * released whenever a new image is set, on Clear, or on Dispose. SetImage(byte[]) decodes through
 * UtilImage.ReadImageFromBinary and passes the result to SetImage(Image, Stream), so every
 * replacement goes through ClearImage first.
 */
using System;
using System.Drawing;
using System.IO;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class ImageStorage: IDisposable, IImageStorage
    {
        private Image _img;
        private Stream _stream;
        private bool _disposed;
        private uint _crc32;

        public Image Image 
        {
            get { return _img; }
            // The storage takes ownership of value. The previous image and its stream are disposed
            // first, so afterwards no stream is held.
            set
            {
                ClearImage();
                _img = value;
            }
        }
        public Size ImageSize
        {
            get
            {
                if (Image != null)
                {
                    return Image.Size;
                }
                return new Size(0, 0);
            }
        }
        public uint ImageCRC
        {
            get { return _crc32; }
            set { _crc32 = value; }
        }

        public ImageStorage()
        {
            _disposed = false;
            _img = null;
            _stream = null;
        }
        /// <summary>
        /// The finalizer only marks the object disposed. Image and stream are not touched here
        /// because they are managed objects that may already have been finalized.
        /// </summary>
        ~ImageStorage()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // dipose managed resource
                    ClearImage();
                }
                _disposed = true;
            }
        }

        private void ClearImage()
        {
            if (_img != null)
            {
                _img.Dispose();
                _img = null;
            }
            if (_stream != null)
            {
                _stream.Dispose();
                _stream = null;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Unlike the Image setter and SetImage, this also resets ImageCRC to 0.
        /// </summary>
        public void Clear()
        {
            ClearImage();
            _crc32 = 0;
        }

        public void SetImage(Image img, Stream stream)
        {
            ClearImage();
            _img = img;
            _stream = stream;
        }

        public void SetImage(byte[] data)
        {
            Bitmap bmpImage = null;
            Stream streamImage = null;

            // Null or empty data leaves both outputs null, so the call clears the storage.
            if (data != null && data.Length > 0)
            {
                UtilImage.ReadImageFromBinary(data, out bmpImage, out streamImage);
            }
            SetImage(bmpImage, streamImage);
        }
    }
}
