/*
 * Keeps one decoded image in an ImageStorage that is shared with an ImageDrawer, and refreshes it
 * from embedded image bytes, bullet-list settings or a ready Image. The byte-based updates hash
 * the data with CRC32 and skip decoding when the hash matches the stored one; for embedded images
 * the processing options must also match. If the input is empty or decoding fails, the storage is
 * cleared and the remembered options are reset. The CRC is written only after a successful update,
 * so the stored image and its hash always describe the same data.
 */
using System;
using minoTec.Interface;
using minoTec.Utility;
using System.Drawing;
using System.IO;

namespace minoTec.Render
{
    /// <summary>
    /// 管理矢量字形需要使用到的图片资源。
    /// </summary>
    public class ImageResourceManager
    {
        private ImageDrawer _imgDrawer;
        private ImageStorage _imgStorage;

        /// <summary>
        /// Processing options last applied to the stored image; they are compared on the next
        /// embedded-image update so that an option change forces reprocessing even when the bytes
        /// are unchanged.
        /// </summary>
        private ImageSimpleOptions _options;

        public Image Image
        {
            get { return _imgStorage.Image; }
        }

        public ImageDrawer ImageDrawer
        {
            get { return _imgDrawer; }
        }

        public ImageResourceManager()
        {
            _imgStorage = new ImageStorage();
            // The drawer is given the same storage instance, so every SetImage or Clear done here
            // changes what the drawer sees.
            _imgDrawer = new ImageDrawer(_imgStorage);

            _options = new ImageSimpleOptions();
        }

        // 清除内部图片资源。
        public void Clear()
        {
            _imgStorage.Clear();
            // Resetting the options as well ensures a later update cannot match against options of
            // an image that is gone.
            _options.Reset();
        }

        public void UpdateImage(EmbeddedImage imgSettings)
        {
            // With null or empty data, crc stays 0 and ok stays false, so the method ends by
            // clearing.
            uint crc = 0;
            bool ok = false;

            if (imgSettings.ImageData != null && imgSettings.ImageData.Length > 0)
            {
                crc = CRC32.CalcCrc32(imgSettings.ImageData);
                // 图片数据没有变化时，保留原始的图片资源。
                if (crc == _imgStorage.ImageCRC && _options.Equals(imgSettings.ImageOptions))
                {
                    ok = true;
                }
                else
                {
                    Bitmap image = null;
                    Stream imgStream = null;

                    // When reading fails, ok stays false and the Clear at the end discards the old
                    // image.
                    if (UtilImage.ReadImageFromBinary(imgSettings.ImageData, out image, out imgStream))
                    {
                        ok = true;

                        // 进行必要的图片处理。
                        if (ProcessImageHelper.NeedProcessImage(imgSettings.ImageOptions))
                        {
                            Bitmap temp = ProcessImageHelper.ProcessImage(image, imgSettings.ImageOptions);

                            // Only the processed copy is stored, so the decoded original is
                            // disposed here.
                            image.Dispose();

                            image = temp;
                        }

                        _imgStorage.SetImage(image, imgStream);
                    }

                    // 完成图片设置以后，保存用到的相关属性。
                    _options.CopyFrom(imgSettings.ImageOptions);
                }
            }

            if (ok)
            {
                _imgStorage.ImageCRC = crc;
            }
            else
            {
                Clear();
            }

        }

        /// <summary>
        /// Bullet images are matched by CRC alone, with no option comparison; data is checked for
        /// null before BulletImage is read.
        /// </summary>
        public void UpdateImage(BulletedListSettings data)
        {
            // 当图片存在时，才需要更新图片资源。
            if (data == null || data.BulletType != BulletType.Image || data.BulletImage.DataLength <= 0)
            {
                Clear();
                return;
            }

            uint crc = 0;
            bool ok = false;

            crc = CRC32.CalcCrc32(data.BulletImage.ImageData);
            // 图片数据没有变化时，保留原始的图片资源。
            if (crc == _imgStorage.ImageCRC)
            {
                ok = true;
            }
            else
            {
                Bitmap image = null;
                Stream imgStream = null;

                if (UtilImage.ReadImageFromBinary(data.BulletImage.ImageData, out image, out imgStream))
                {
                    ok = true;
                    _imgStorage.SetImage(image, imgStream);
                }
             
            }

            if (ok)
            {
                _imgStorage.ImageCRC = crc;
            }
            else
            {
                Clear();
            }

        }

        public void UpdateImage(Image image)
        {
            if (image == null)
            {
                Clear();
                return;
            }

            // A CRC of 0 marks an image that did not come from bytes; a later byte update keeps it
            // only if that data also hashes to 0.
            _imgStorage.SetImage(image, null);
            _imgStorage.ImageCRC = 0;

        }


    }
}
