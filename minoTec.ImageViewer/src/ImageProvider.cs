/*
 * Holds two ImageStorage objects: one for the loaded source image and one for an optional
 * processed version. It exposes both as Bitmaps. Image and ImageSize prefer the processed image
 * when one is set and fall back to the source. The resolution values and OriginalImageSize always
 * come from the source. Both stores are created in the constructor, and HasImage looks only at the
 * source.
 */
using System.Drawing;
using System.IO;

using minoTec.Utility;

namespace minoTec.ImageViewer
{
    public class ImageProvider
    {
        private ImageStorage _imgStorageOrg;            //源图像存储对象
        private ImageStorage _imgStorageProcessed;      //处理过的可用图像存储对象

        //源图像
        public Bitmap OriginalImage
        {
            // Explicit cast: a stored image that is not a Bitmap throws InvalidCastException here,
            // and the same holds for ProcessedImage and Image.
            get { return (Bitmap)_imgStorageOrg.Image; }
        }

        // 处理过的图像
        public Bitmap ProcessedImage
        {
            get { return (Bitmap)_imgStorageProcessed.Image; }
        }

        public Bitmap Image
        {
            get 
            {
                // A processed image, once set, takes precedence over the source until
                // ClearProcessedImage or Clear removes it.
                if (_imgStorageProcessed.Image != null)
                {
                    return (Bitmap)_imgStorageProcessed.Image;
                }

                return (Bitmap)_imgStorageOrg.Image;
            }
        }

        // 是否有图像
        public bool HasImage
        {
            get
            {
                if (_imgStorageOrg != null)
                    return _imgStorageOrg.Image != null;
                else
                    return false;
            }
        }

        // 图像尺寸
        public Size OriginalImageSize
        {
            get { return _imgStorageOrg.ImageSize; }
        }
        public Size ImageSize
        {
            get 
            {
                if (_imgStorageProcessed.Image != null)
                {
                    return _imgStorageProcessed.Image.Size;
                }
                else if (_imgStorageOrg.Image != null)
                {
                    return _imgStorageOrg.Image.Size;
                }
                else
                {
                    // With neither image present the size is (0, 0) rather than an exception.
                    return new Size(0, 0);
                }
            }
        }

        //图像分辨率
        public double ImageHorizontalResolution
        {
            get
            {
                // Resolution is 0 when there is no source image, and it is taken from the source
                // even while a processed image is displayed.
                double dRet = 0;
                if (_imgStorageOrg.Image != null)
                {
                    dRet = _imgStorageOrg.Image.HorizontalResolution;
                }
                return dRet;
            }
        }
        public double ImageVerticalResolution
        {
            get
            {
                double dRet = 0;
                if (_imgStorageOrg.Image != null)
                {
                    dRet = _imgStorageOrg.Image.VerticalResolution;
                }
                return dRet;
            }
        }        

        public ImageProvider()
        {
            _imgStorageOrg = new ImageStorage();
            _imgStorageProcessed = new ImageStorage();
        }

        //清除所有保留的图像
        public void Clear()
        {
            // Clearing both stores makes Image null and ImageSize (0, 0).
            _imgStorageOrg.Clear();
            _imgStorageProcessed.Clear();
        }

        //设定新图
        public void SetOriginalImage(Image img, Stream stream)
        {
            _imgStorageOrg.SetImage(img, stream);
        }
        public void SetOriginalImage(byte[] buf)
        {
            _imgStorageOrg.SetImage(buf);
        }

        //设新图
        public void SetProcessedImage(Bitmap bmp)
        {
            // A processed bitmap has no backing stream, so null is passed.
            _imgStorageProcessed.SetImage(bmp, null);
        }

        public void ClearProcessedImage()
        {
            // After this, Image and ImageSize fall back to the source image.
            _imgStorageProcessed.Clear();
        }
    }
}
