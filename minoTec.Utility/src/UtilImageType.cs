/*
 * Maps file extensions to ImageType values through a lookup table filled once in the static
 * constructor. GetImageTypeByFile takes the extension with Path.GetExtension and passes it to
 * GetImageTypeByFileExt. That method trims and lowercases the extension before the lookup, so
 * ".JPG " and ".jpg" give the same result.
 */
using System;
using System.Collections.Generic;

using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// 原来通用的类来自 Drawing 目录
    /// </summary>
    public static class UtilImageType
    {
        /// <summary>
        /// 文件扩展名与图片类型之间的映射关系
        /// </summary>
        private static Dictionary<string, ImageType> _imageExtTypes
            = new Dictionary<string, ImageType>();

        /// <summary>
        /// Keys must be lowercase and include the leading dot, matching a lowercased
        /// Path.GetExtension result. Add throws on a duplicate key, so each extension may appear
        /// only once.
        /// </summary>
        static UtilImageType()
        {
            _imageExtTypes.Add(".bmp", ImageType.Bmp);
            _imageExtTypes.Add(".jpg", ImageType.Jpeg);
            _imageExtTypes.Add(".jpeg", ImageType.Jpeg);
            _imageExtTypes.Add(".gif", ImageType.Gif);
            _imageExtTypes.Add(".tif", ImageType.Tiff);
            _imageExtTypes.Add(".tiff", ImageType.Tiff);
            _imageExtTypes.Add(".png", ImageType.Png);
            _imageExtTypes.Add(".ipdx", ImageType.Ipdx);
        }

        /// <summary>
        /// 从扩展名中返回图片的类型
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static ImageType GetImageTypeByFileExt(string ext)
        {
            // 文件中不带后缀
            if (string.IsNullOrWhiteSpace(ext))
            {
                return ImageType.Unknown;
            }

            // 先去除空格
            ext = ext.Trim();

            // 改为小写，方便后续匹配
            ext = ext.ToLower();

            // 根据扩展名，确定文件类型
            // 与区分大小写无关，所以转化为小写，方便
            if (!_imageExtTypes.ContainsKey(ext))
            {
                return ImageType.Unknown;
            }

            return _imageExtTypes[ext];
        }

        /// <summary>
        /// 通过文件判断图片类型
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static ImageType GetImageTypeByFile(string file)
        {
            // A file name without an extension gives an empty string and therefore Unknown.
            return GetImageTypeByFileExt(System.IO.Path.GetExtension(file));
        }
    }
}
